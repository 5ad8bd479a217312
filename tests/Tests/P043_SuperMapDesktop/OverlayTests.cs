using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P043_SuperMapDesktop
{
    /// <summary>The overlay analysis commands of the plugin's .config and the dialog they open.</summary>
    [Collection("Windows Forms")]
    public class OverlayTests
    {
        [Fact]
        public void EachOverlayCommandOpensTheDialogOnItsOwnMethod()
        {
            Assert.Equal("Clip: Clip, sources Wells Parcels, Update: Update, sources Parcels, no exception", Support.DesktopDomain.Run(OpenOverlays));
        }

        private static string OpenOverlays()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "data", EngineType = EngineType.Memory });
            datasource.IsConnected = true;
            datasource.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            datasource.Datasets.Create(new DatasetVectorInfo("Parcels", DatasetType.Region));
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            DesktopApplication.ActiveDatasources = new[] { datasource };
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.SpatialAnalyst.config");
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(file));
            info.ParseUI();
            XMLCommand[] buttons = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c])).OfType<XMLCommand>().ToArray();
            string result = "";
            foreach (string name in new[] { "Clip", "Update" })
            {
                XMLCommand button = buttons.Single(b => b.CtrlActionClass == "SuperMap.Desktop._CtrlAction" + name);
                button.BuildCtrlAction(null, null);
                string shown = "no dialog";
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    _FormOverlayAnalyst form = System.Windows.Forms.Application.OpenForms.OfType<_FormOverlayAnalyst>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        ComboBox sources = (ComboBox)form.Controls.Find("m_comboBoxSourceDataset", true).Single();
                        shown = form.OverlayAnalystType + ", sources " + string.Join(" ", sources.Items.Cast<object>().Select(item => sources.GetItemText(item)));
                        form.Close();
                    }
                };
                timer.Start();
                button.CtrlAction.Run();
                timer.Dispose();
                result += name + ": " + shown + ", ";
            }
            return result + (output.Lines.Count == 0 ? "no exception" : "output: " + string.Join(" | ", output.Lines));
        }
    }
}
