using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The help viewer's start: the help plugin starts SuperMap.Desktop.HelperForm.exe and finds its window by title.
    /// </summary>
    internal static class _Startup
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new FormHelp());
        }
    }
}
