// Stand-in de iTuner.UsbManager (detecção de unidades USB do Windows).
// No Linux, observa a pasta de mídias montadas (VELVEBEX_MEDIA, padrão /media): cada entrada é
// um volume USB (Model = nome da entrada; Name = caminho terminado em '/'). StateChanged é
// postado na thread da janela, como as mensagens da janela oculta do original.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace iTuner
{
    public enum UsbStateChange
    {
        Added,
        Removed
    }

    public class UsbDisk
    {
        public string Name { get; set; }
        public string Model { get; set; }
    }

    public class UsbStateChangedEventArgs : EventArgs
    {
        public UsbStateChangedEventArgs(UsbStateChange state, UsbDisk disk)
        {
            State = state;
            Disk = disk;
        }

        public UsbStateChange State { get; private set; }
        public UsbDisk Disk { get; private set; }
    }

    public delegate void UsbStateChangedEventHandler(UsbStateChangedEventArgs e);

    public class UsbManager
    {
        public event UsbStateChangedEventHandler StateChanged;

        private readonly System.Threading.Timer timer;
        private readonly SynchronizationContext janela;
        private string[] volumes;

        public UsbManager()
        {
            janela = SynchronizationContext.Current;
            volumes = listarVolumes();
            timer = new System.Threading.Timer(verificar, null, 500, 500);
        }

        /// <summary>
        /// Compara as entradas da pasta e posta cada mudança na thread da janela (como uma mensagem,
        /// atendida também dentro de um diálogo modal).
        /// </summary>
        private void verificar(object estado)
        {
            lock (timer)
            {
                string[] atuais = listarVolumes(), anteriores = volumes;
                volumes = atuais;
                foreach (string volume in atuais.Except(anteriores))
                {
                    janela.Post(delegate { avisar(UsbStateChange.Added, volume); }, null);
                }
                foreach (string volume in anteriores.Except(atuais))
                {
                    janela.Post(delegate { avisar(UsbStateChange.Removed, volume); }, null);
                }
            }
        }

        private void avisar(UsbStateChange estado, string volume)
        {
            if (StateChanged != null)
            {
                StateChanged(new UsbStateChangedEventArgs(estado, new UsbDisk { Name = volume + "/", Model = Path.GetFileName(volume) }));
            }
        }

        internal static string[] listarVolumes()
        {
            string pasta = Environment.GetEnvironmentVariable("VELVEBEX_MEDIA") ?? "/media";
            return Directory.Exists(pasta) ? Directory.GetFileSystemEntries(pasta) : new string[0];
        }
    }
}
