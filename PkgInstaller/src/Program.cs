using System;
using System.Windows.Forms;

namespace PkgInstaller
{
    static class Program
    {
        /// <summary>
        /// ApkManager reads the command line and does the rest.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new ApkManager();
        }
    }
}
