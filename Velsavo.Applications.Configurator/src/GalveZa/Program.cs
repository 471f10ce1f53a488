/*
 * Starts the Windows Forms application with visual styles and GDI text rendering, then runs the
 * message loop on a ConnectionForm until it closes.
 */
using System;
using System.Windows.Forms;
using log4net;

namespace GalveZa
{
    static class Program
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program).Name);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Velsavo.Applications.Configurator.ConnectionForm());
        }
    }
}
