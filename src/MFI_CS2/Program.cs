using System;
using System.Windows.Forms;

namespace MFI_CS2
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Create and run the main form
            Application.Run(new Mfi_cs2());
        }
    }
}
