using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Desktop;
using Xunit;

namespace Tests.P048_SuperMapDesktop
{
    /// <summary>The help viewer that part 005's plugin starts.</summary>
    [Collection("Windows Forms")]
    public class HelperFormTests
    {
        // The viewer in Bin/, where the plugin finds it beside itself.
        private static string Viewer()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "Bin", "SuperMap.Desktop.HelperForm.exe");
        }

        [Fact]
        public void TheViewerStartsAsThePluginStartsItAndStaysOpenUnderTheTitleThePluginSeeks()
        {
            // The plugin starts the program by its file name.
            Process viewer = Process.Start(new ProcessStartInfo(Viewer()) { UseShellExecute = false, RedirectStandardError = true });
            bool exited = viewer.WaitForExit(5000);
            string windows = string.Empty;
            if (!exited)
            {
                // Its window carries the title the plugin seeks it by: the desktop's title from the startup settings and " Help".
                using (Process list = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    windows = list.StandardOutput.ReadToEnd();
                    list.WaitForExit();
                }
                viewer.Kill();
            }
            Assert.False(exited, exited ? viewer.StandardError.ReadToEnd() : "");
            Assert.Contains("\"GIS Desktop Help\"", windows);
        }

        [Fact]
        public void TheViewerListsItsHelpBooksUnderTheTitleThePluginSeeksAndTakesTheTopicItIsSent()
        {
            Assert.Equal("title found True; contents: Getting started; index: Start page; topic Guide/start.htm, found True", Support.DesktopDomain.Run(ShowHelp));
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static string Property(object value, string name)
        {
            return (string)value.GetType().GetProperty(name).GetValue(value);
        }

        private static string ShowHelp()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            SuperMap.Desktop.Application.ActiveApplication.Output = new Support.RecordingOutput();
            // A help book in ../Help/ beside the program's folder, where the viewer reads them.
            string book = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Help", "Guide"));
            Directory.CreateDirectory(book);
            string entry = "<object type=\"text/sitemap\"><param name=\"Name\" value=\"{0}\"><param name=\"Local\" value=\"start.htm\"></object>";
            File.WriteAllText(Path.Combine(book, "Guide.hhc"), "<html><body><ul><li>" + string.Format(entry, "Getting started") + "</li></ul></body></html>");
            File.WriteAllText(Path.Combine(book, "Guide.hhk"), "<html><body><ul><li>" + string.Format(entry, "Start page") + "</li></ul></body></html>");
            File.WriteAllText(Path.Combine(book, "start.htm"), "<html><body>Start</body></html>");
            try
            {
                // As the viewer's start does.
                Type viewer = Assembly.LoadFrom(Viewer()).GetType("SuperMap.Desktop.FormHelp");
                Form form = (Form)Activator.CreateInstance(viewer);
                viewer.GetMethod("LoadHelp").Invoke(form, null);
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                string title = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle() + SuperMap.Desktop.Properties.CoreResources.String_MessageBox_Help;
                string result = "title found " + (form.Text == title) + "; contents: " + string.Join(", ", Field<TreeView>(form, "m_contentTree").Nodes.Cast<TreeNode>().Select(n => n.Text))
                    + "; index: " + string.Join(", ", Field<System.Collections.Generic.List<ListViewItem>>(form, "m_virualItems").Select(i => i.Text));

                // The plugin's request: its help information in a WM_COPYDATA message to that window.
                HelpInfo info = new HelpInfo { LocalRoot = book, IndexPath = "start.htm" };
                _XMLTag.DATASTRUCTCOPYSTRING data = new _XMLTag.DATASTRUCTCOPYSTRING { dwData = (IntPtr)100, lpData = info.ToString() };
                IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
                Marshal.StructureToPtr(data, pointer, false);
                viewer.GetMethod("DefWndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Message.Create(form.Handle, 0x004A, IntPtr.Zero, pointer) });
                Marshal.FreeHGlobal(pointer);
                object topic = Field<object>(form, "m_currentHelpInfo");
                result += "; topic " + (topic == null ? "none" : Path.GetFileName(Property(topic, "LocalRoot").TrimEnd('\\', '/')) + "/" + Property(topic, "IndexPath")
                    + ", found " + File.Exists(Path.Combine(Property(topic, "LocalRoot").TrimEnd('\\'), Property(topic, "IndexPath"))));
                form.Dispose();
                return result;
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(book), true);
            }
        }
    }
}
