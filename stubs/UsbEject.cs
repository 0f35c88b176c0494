// Stand-in de UsbEject (ejeção de unidades USB do Windows).
// No Linux, cada entrada da pasta de mídias (VELVEBEX_MEDIA, padrão /media) é um volume com um disco;
// ejetar desfaz a entrada (o link da unidade montada).
using System;
using System.Collections.Generic;
using System.IO;

namespace UsbEject
{
    public class VolumeDeviceClass
    {
        public List<Volume> Devices { get; private set; }

        public VolumeDeviceClass()
        {
            Devices = new List<Volume>();
            foreach (string entrada in iTuner.UsbManager.listarVolumes())
            {
                Devices.Add(new Volume(entrada));
            }
        }
    }

    public class Volume
    {
        public List<Device> Disks { get; private set; }

        public Volume(string entrada)
        {
            Disks = new List<Device> { new Device(entrada) };
        }
    }

    public class Device
    {
        private readonly string entrada;

        public Device(string caminho)
        {
            entrada = caminho;
        }

        public string FriendlyName
        {
            get { return Path.GetFileName(entrada); }
        }

        /// <summary>
        /// Ejeta a unidade: retorna null em caso de sucesso, senão a mensagem de erro.
        /// </summary>
        public string Eject(bool allowUI)
        {
            try
            {
                File.Delete(entrada);
                return null;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
