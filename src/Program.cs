using System;
using System.Windows.Forms;

namespace ZalneVan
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
            // This must run before any window is created, so it comes before new main().
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new main());
        }
    }
}
