using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImportTxt;
using SuperMap.Data;
using SuperMap.Desktop;
using Tests.Support;
using Xunit;

namespace Tests.P053_ImportTxt
{
    /// <summary>
    /// The sample plugin as the desktop joins it (its .config in WorkEnvironment/Default read by the core's loader),
    /// and the import form that its button opens, on a text file the test writes.
    /// </summary>
    [Collection("Windows Forms")]
    public class ImportTxtTests
    {
        [Fact]
        public void ConfigLoadsThePluginAndBuildsItsSixCommands()
        {
            Assert.Equal("DesktopPlugin loaded, ImportTxt.MyCtrlAction ImportTxt.MyCtrlActionCheckBox ImportTxt.MyCtrlActionColorButton "
                + "ImportTxt.MyCtrlActionComboBox ImportTxt.MyCtrlActionNum ImportTxt.MyCtrlActionTextBox, dock bar ImportTxt.MyControl", DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Find(p => p.Name == "ImportTxt");
            info.ParseUI();
            Plugin plugin = Plugin.CreatePlugin(info);
            SuperMap.Desktop.Application.ActiveApplication.PluginManager.Load(plugin, -1);
            XMLRibbonGroup group = (XMLRibbonGroup)info.RibbonDefine.Tabs[0].Items[0];
            string built = string.Empty;
            for (int i = 0; i < group.Items.Count; i++)
            {
                XMLCommand command = (XMLCommand)group.Items[i];
                built += (i == 0 ? "" : " ") + (command.BuildCtrlAction(null, null) ? command.CtrlAction.GetType().FullName : "not built");
            }
            return plugin.GetType().Name + (SuperMap.Desktop.Application.ActiveApplication.PluginManager.Count == 1 ? " loaded, " : " not loaded, ")
                + built + ", dock bar " + ((XMLDockBar)info.DockBarDefines.DockBars[0]).ControlClass;
        }

        [Fact]
        public void ImportReadsTheTextFileThenStopsAtTheUdbThatOnlyTheNativeEngineMakes()
        {
            // The points, lines and regions boxes start checked; the engine stand-in makes no UDB file datasource,
            // so the point import meets none and the form reports the error and stays open.
            Assert.Equal("open on the desktop's workspace; 5 lines read, header ID X Y H{dbDouble} CODE{dbText}; no UDB datasource, "
                + "message: Object reference not set to an instance of an object, still open", DesktopDomain.Run(Import));
        }

        private static string Import()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            string folder = Path.Combine(Path.GetTempPath(), "ImportTxtTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "survey.txt");
            File.WriteAllText(file, "ID X Y H{dbDouble} CODE{dbText}\n1 10 20 5.5 a\n2 11 21 6.5 a\n\nbreak\n3 12 22 7.5 b\n");
            string result = string.Empty;
            // Mono's message box keeps its text in a field of its form.
            string message = "none";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                ImportTxtForm form = System.Windows.Forms.Application.OpenForms.OfType<ImportTxtForm>().FirstOrDefault();
                if (form == null || result.Length > 0)
                {
                    return;
                }
                result = "open on " + (form.s_workspace == SuperMap.Desktop.Application.ActiveApplication.Workspace ? "the desktop's workspace; " : "another workspace; ");
                // The desktop makes its workspace behind the licence check, which refuses here: the test hands the form one.
                form.s_workspace = new Workspace { Datasources = new Datasources() };
                form.Controls.Find("textBoxML", true)[0].Text = file;
                form.Controls.Find("textBoxUDB", true)[0].Text = folder;
                form.Controls.Find("textBoxUdbName", true)[0].Text = "Survey";
                ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
                result += form.LineList.Count + " lines read, header " + form.LineList[0] + "; "
                    + (form.s_datasource == null ? "no UDB datasource" : "datasource " + form.s_datasource.Alias) + ", message: " + message + ", " + (form.Visible ? "still open" : "closed");
                form.Close();
            };
            timer.Start();
            Timer messages = new Timer { Interval = 100 };
            messages.Tick += (sender, e) =>
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    message = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                    f.Close();
                }
            };
            messages.Start();
            new MyCtrlAction().Run();
            timer.Dispose();
            messages.Dispose();
            Directory.Delete(folder, true);
            return result;
        }
    }
}
