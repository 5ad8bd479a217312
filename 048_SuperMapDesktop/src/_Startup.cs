using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The help viewer's start: the help plugin starts SuperMap.Desktop.HelperForm.exe and finds its window by title.
    /// The viewer loads its contents and index from the help books before it shows.
    /// </summary>
    internal static class _Startup
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // The desktop's application reads its startup settings: the desktop's title, under which the plugin seeks the
            // viewer's window, and the help source; and it gives the viewer its output.
            Application.ActiveApplication = new Application();
            FormHelp form = new FormHelp();
            form.LoadHelp();
            System.Windows.Forms.Application.Run(form);
        }
    }
}
