/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs the main
 * window until it closes.
 */
using System;
using System.Windows.Forms;

namespace CheReAd
{
    static class Program
    {
        // главная точка входа в приложение
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrm());
        }
    }
}
