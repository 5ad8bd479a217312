using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop;

namespace $safeprojectname$
{
    static class Program
    {
        /// <summary>
        /// Starts the desktop: its Application reads the startup XML, checks the licence, loads the
        /// plugins of the work environment and runs the main form.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
                SuperMap.Desktop.Application.ActiveApplication.Initialize();
                SuperMap.Desktop.Application.ActiveApplication.Run();
                SuperMap.Desktop.Application.ActiveApplication.Exit();
            }
            catch (LicenseException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
