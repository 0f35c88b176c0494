using System;
using System.Windows.Forms;

namespace VelveBex
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal da aplicação.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ITCform());
        }
    }
}
