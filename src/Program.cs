using System;
using System.Windows.Forms;

namespace DataLink
{
    internal static class Program
    {
        /// <summary>The program start: log4net from the exe's config, then the main window.</summary>
        [STAThread]
        private static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
