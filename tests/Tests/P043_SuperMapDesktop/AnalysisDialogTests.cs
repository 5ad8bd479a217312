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
    /// <summary>Commands of the plugin's .config that open analysis dialogs, run on a workspace with one datasource.</summary>
    [Collection("Windows Forms")]
    public class AnalysisDialogTests
    {
        [Fact]
        public void EachOverlayCommandOpensTheDialogOnItsOwnMethod()
        {
            Assert.Equal("Clip: Clip, sources Wells Parcels, Update: Update, sources Parcels, no exception", Support.DesktopDomain.Run(OpenOverlays));
        }

        private static string OpenOverlays()
        {
            Support.RecordingOutput output = Start();
            string result = "";
            foreach (string name in new[] { "Clip", "Update" })
            {
                result += name + ": " + RunAnswering<_FormOverlayAnalyst>(name, form =>
                {
                    ComboBox sources = (ComboBox)form.Controls.Find("m_comboBoxSourceDataset", true).Single();
                    return form.OverlayAnalystType + ", sources " + string.Join(" ", sources.Items.Cast<object>().Select(item => sources.GetItemText(item)));
                }) + ", ";
            }
            return result + Exceptions(output);
        }

        [Fact]
        public void IsolinesOfAllGridsAndRbfInterpolationOpenTheirDialogs()
        {
            Assert.Equal("isolines Line, interpolation opened, no exception", Support.DesktopDomain.Run(OpenIsolinesAndRbf));
        }

        private static string OpenIsolinesAndRbf()
        {
            Support.RecordingOutput output = Start();
            string isolines = RunAnswering<_FormSurfaceExtractAll>("ExtrsctIsoLineAll", form => form.ExtractType.ToString());
            string rbf = RunAnswering<_FormInterpolationAnalyst>("InterpolatorRBF", form => "opened");
            return "isolines " + isolines + ", interpolation " + rbf + ", " + Exceptions(output);
        }

        // The desktop with a workspace holding one writable datasource of a point and a region dataset.
        private static Support.RecordingOutput Start()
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
            return output;
        }

        // Runs the config's command _CtrlAction<name>; when its dialog shows, read tells what it shows, and the dialog is closed.
        private static string RunAnswering<T>(string name, Func<T, string> read) where T : Form
        {
            XMLCommand button = SpatialAnalystTests.ConfigButtons().Single(b => b.CtrlActionClass == "SuperMap.Desktop._CtrlAction" + name);
            button.BuildCtrlAction(null, null);
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    shown = read(form);
                    form.Close();
                }
            };
            timer.Start();
            button.CtrlAction.Run();
            timer.Dispose();
            return shown;
        }

        private static string Exceptions(Support.RecordingOutput output)
        {
            return output.Lines.Count == 0 ? "no exception" : "output: " + string.Join(" | ", output.Lines);
        }
    }
}
