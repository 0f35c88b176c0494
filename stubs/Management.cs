// Stand-in de System.Management (WMI do Windows), que o Mono não implementa
// (ManagementObjectSearcher.Get() lança NotImplementedException).
// Responde apenas à consulta de Win32_SerialPort: um objeto por link da pasta by-id
// (no Linux, /dev/serial/by-id; a variável VELVEBEX_BYID aponta outra pasta).
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string consulta;

        public ManagementObjectSearcher(string queryString)
        {
            consulta = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Only checks that the query names Win32_SerialPort. The rest of the query is ignored,
            // unlike WMI, which applies it.
            if (consulta.IndexOf("Win32_SerialPort", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new ManagementException("Classe inválida: " + consulta);
            }
            ManagementObjectCollection portas = new ManagementObjectCollection();
            foreach (string link in VelveBex.UsbNotification.listarEntradas())
            {
                portas.Add(new ManagementObject(link));
            }
            return portas;
        }

        public void Dispose() { }
    }

    /// <summary>As portas encontradas (descartável, como a coleção do WMI).</summary>
    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose() { Clear(); }
    }

    public class ManagementObject : IDisposable
    {
        private readonly string link;

        public ManagementObject(string caminho)
        {
            link = caminho;
        }

        public object this[string propertyName]
        {
            get
            {
                switch (propertyName)
                {
                    case "Description": return Path.GetFileName(link);
                    case "DeviceID": return link;
                    case "Status": return File.Exists(link) ? "OK" : "Error";
                    default: throw new ManagementException("Propriedade não encontrada: " + propertyName);
                }
            }
        }

        public void Dispose() { }
    }
}
