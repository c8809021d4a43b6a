using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Mouse_Trapper

{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, otherwise the call throws.
            Application.SetCompatibleTextRenderingDefault(false);


            Application.Run(new MouseTrapper());
        }
    }
}
