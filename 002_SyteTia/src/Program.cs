using System;
using System.Windows.Forms;

namespace SyteTia
{
    static class Program
    {
        /// <summary>
        /// Runs the updater as a tray program: SyteTiaForm hides its window and shows the tray icon.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SyteTiaForm());
        }
    }
}
