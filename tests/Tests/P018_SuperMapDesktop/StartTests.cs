using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.P018_SuperMapDesktop
{
    [Collection("Windows Forms")]
    public class StartTests
    {
        [Fact]
        public void StartReachesTheLicenceCheckAndShowsTheInvalidLicenceForm()
        {
            Assert.Equal("_FormInvalidLicense shown, no crash dump", Support.DesktopDomain.Run(Start));
        }

        /// <summary>Runs the executable's Main as the program does, closes the window it shows and tells which it was.</summary>
        private static string Start()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            int dumps = Directory.GetFiles(baseDirectory, "CrashDump-*.log").Length;
            Thread main = new Thread(() => System.Reflection.Assembly.LoadFrom(Path.Combine(baseDirectory, "SuperMap.Desktop.exe")).EntryPoint.Invoke(null, new object[] { new string[0] }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();

            Form shown = null;
            DateTime until = DateTime.Now.AddSeconds(60);
            while (shown == null && main.IsAlive && DateTime.Now < until)
            {
                Thread.Sleep(200);
                shown = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
            }
            if (shown != null)
            {
                shown.Invoke(new Action(shown.Close));
            }
            main.Join(30000);
            string crash = Directory.GetFiles(baseDirectory, "CrashDump-*.log").Length == dumps ? "no crash dump" : "crash dump written";
            return (shown == null ? "no window" : shown.GetType().Name + " shown") + ", " + crash;
        }
    }
}
