// Stand-in de iTuner.UsbManager (detecção de unidades USB do Windows).
// No Linux, observa a pasta de mídias montadas (VELVEBEX_MEDIA, padrão /media): cada entrada é
// um volume USB (Model = nome da entrada; Name = caminho terminado em '/'). StateChanged é
// disparado na thread da janela, como a janela oculta do original faria.
using System;
using System.IO;
using System.Linq;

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

        private readonly System.Windows.Forms.Timer timer;
        private string[] volumes;

        public UsbManager()
        {
            volumes = listarVolumes();
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += delegate
            {
                string[] atuais = listarVolumes(), anteriores = volumes;
                volumes = atuais;
                foreach (string volume in atuais.Except(anteriores))
                {
                    avisar(UsbStateChange.Added, volume);
                }
                foreach (string volume in anteriores.Except(atuais))
                {
                    avisar(UsbStateChange.Removed, volume);
                }
            };
            timer.Start();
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
