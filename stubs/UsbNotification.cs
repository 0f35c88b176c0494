// Stand-in das notificações de dispositivos USB do Windows (RegisterDeviceNotification / WM_DEVICECHANGE).
// No Linux, observa a pasta by-id das portas seriais (VELVEBEX_BYID, padrão /dev/serial/by-id):
// quando um link aparece ou some, a janela registrada recebe WM_DEVICECHANGE em seu WndProc,
// com DBT_DEVICEARRIVAL ou DBT_DEVICEREMOVECOMPLETE, como o Windows enviaria.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VelveBex
{
    public static class UsbNotification
    {
        public const int WmDevicechange = 0x0219;
        public const int DbtDevicearrival = 0x8000;
        public const int DbtDeviceremovecomplete = 0x8004;

        internal static Timer timerObservador;

        public static void RegisterUsbDeviceNotification(IntPtr windowHandle)
        {
            Control janela = Control.FromHandle(windowHandle);
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            string[] entradas = listarEntradas();
            timerObservador = new Timer();
            timerObservador.Interval = 500;
            timerObservador.Tick += delegate
            {
                string[] atuais = listarEntradas();
                if (atuais.Except(entradas).Any())
                {
                    enviar(janela, wndProc, DbtDevicearrival);
                }
                if (entradas.Except(atuais).Any())
                {
                    enviar(janela, wndProc, DbtDeviceremovecomplete);
                }
                entradas = atuais;
            };
            timerObservador.Start();
        }

        private static void enviar(Control janela, MethodInfo wndProc, int evento)
        {
            Message m = Message.Create(janela.Handle, WmDevicechange, (IntPtr)evento, IntPtr.Zero);
            wndProc.Invoke(janela, new object[] { m });
        }

        internal static string[] listarEntradas()
        {
            string pasta = Environment.GetEnvironmentVariable("VELVEBEX_BYID") ?? "/dev/serial/by-id";
            return Directory.Exists(pasta) ? Directory.GetFileSystemEntries(pasta) : new string[0];
        }
    }

    public static class SerialPortService
    {
        /// <summary>
        /// Encerra a observação das portas seriais.
        /// </summary>
        public static void CleanUp()
        {
            if (UsbNotification.timerObservador != null)
            {
                UsbNotification.timerObservador.Stop();
            }
        }
    }
}
