using System;
using System.Collections.Generic;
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
        public void ImportTextFromTheMainWindowRefusesAnEmptyPathThenReadsTwoGroupsOfPointsIntoPointsLinesAndRegions()
        {
            Assert.Equal("refused: Empty path name is not legal.; datasource Points, Point 6, Line 2, Region 2 records", DesktopDomain.Run(() => MainWindow.Run(ImportInMain)));
        }

        private static string ImportInMain(_FormMain main)
        {
            string folder = Programs.NewFolder("importtxt"), file = Path.Combine(folder, "survey.txt");
            // Two groups of three points, the second after a separator row (a row of fewer than three words starts the next CODE).
            File.WriteAllText(file, "ID X Y H{dbDouble} CODE{dbText}\n1 10 20 5.5 a\n2 11 21 6.5 a\n3 12 22 7.5 a\n-\n4 13 23 8.5 b\n5 14 24 9.5 b\n6 15 22 9.0 b\nend\n");
            List<string> messages = new List<string>();
            Action<Form, string, string, Action> ok = (import, text, udb, then) =>
            {
                import.Controls.Find("textBoxML", true)[0].Text = text;
                import.Controls.Find("textBoxUDB", true)[0].Text = folder;
                import.Controls.Find("textBoxUdbName", true)[0].Text = udb;
                import.BeginInvoke((Action)(() =>
                {
                    ((Button)import.Controls.Find("buttonOK", true)[0]).PerformClick();
                    then();
                }));
            };
            MainWindow.ShowTab(main, "Import Text");
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => MainWindow.Click(main, "Import Text File"), form =>
            {
                if (form is ImportTxtForm)
                {
                    // The user forgets the text file at first; that try made the datasource Survey before reading the text, so the user names another.
                    ok(form, string.Empty, "Survey", () => ok(form, file, "Points", form.Close));
                    return null;
                }
                // Mono's message box keeps its text in a field of its form.
                messages.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
                form.BeginInvoke((Action)form.Close);
                return null;
            });
            Datasource points = SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources["Points"];
            return "refused: " + messages[0] + "; " + (points == null ? "no datasource" : "datasource Points, " + string.Join(", ", new[] { "Point", "Line", "Region" }.Select(name =>
                name + " " + (points.Datasets[name] == null ? "none" : ((DatasetVector)points.Datasets[name]).RecordCount.ToString()))) + " records");
        }
    }
}
