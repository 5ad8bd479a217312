using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SuperMap.Analyst.TerrainAnalyst;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P024_SuperMapDesktop
{
    /// <summary>The hydrology plugin as the desktop joins it: its .config in the work environment, its command and the workflow it lays out.</summary>
    [Collection("Windows Forms")]
    public class HydrologyAnalystTests
    {
        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.HydrologyAnalyst.config");
        }

        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        // The command as the core builds it from the work environment's plugin information.
        private static ICtrlAction Command()
        {
            WorkEnvironment environment = new WorkEnvironment("Default");
            environment.InitializePluginInfos();
            PluginInfo info = environment.PluginInfos.Cast<PluginInfo>().Single(p => p.ClassName == "SuperMap.Desktop._PluginHydrologyAnalyst");
            XMLCommand command = (XMLCommand)info.RibbonDefine.Tabs["SpatialAnalyst"].Items["SpatialAnalystHydrologyGroup"].Items["SpatialAnalystHydrologyAnalyst"];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhichTheLicenceStandInRefuses()
        {
            Assert.Equal("SuperMap.Desktop.HydrologyAnalyst.dll, default config is the file, not loaded, 1 of 1 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginHydrologyAnalyst");
            Assembly assembly = Assembly.Load("SuperMap.Desktop.HydrologyAnalyst");
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.AssemblyName + ", default config is "
                + (SuperMap.Desktop.Properties.HydrologyAnalystResources.SuperMap_Desktop_HydrologyAnalyst == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => assembly.GetType(c) != null) + " of " + commands.Length + " commands found";
            try
            {
                Plugin.CreatePlugin(info);
                return result + ", created";
            }
            catch (TargetInvocationException e)
            {
                return result + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void CommandStaysOffWhileTheCoreHoldsNoWorkspace()
        {
            Assert.Equal("False", Support.DesktopDomain.Run(() => { Start(); return Command().Enable().ToString(); }));
        }

        [Fact]
        public void RunLaysOutTheWorkflowFromTheConfiguredStepsOnce()
        {
            Assert.Equal("Hydrology analysis: 11 steps, 20 lines, active FillSink, FillSink at {X=200,Y=40}, Watershed after FlowDirection+PourPoint; again: 11 steps, 20 lines; 0 failures",
                Support.DesktopDomain.Run(RunWorkflow));
        }

        private static string RunWorkflow()
        {
            Support.RecordingOutput output = Start();
            ICtrlAction action = Command();
            action.Run();
            FormProcessContainer form = FormProcessContainer.GetFormProcessContainer();
            WorkWindow window = form.ActiveWorkWindow;
            IProcess[] steps = window.VisiableProcessNodes.Where(n => !string.IsNullOrEmpty(n.ProcessType)).ToArray();
            IProcess watershed = steps.Single(n => n.ProcessType == "Watershed");
            string result = window.Caption + ": " + steps.Length + " steps, " + window.ProcessLines.Count + " lines, active "
                + string.Join("+", steps.Where(n => n.IsActive).Select(n => n.ProcessType))
                + ", FillSink at " + steps.Single(n => n.ProcessType == "FillSink").NodeLocation
                + ", Watershed after " + string.Join("+", watershed.PreProcessNodes.Select(n => n.ProcessType));
            action.Run();
            result += "; again: " + form.ActiveWorkWindow.VisiableProcessNodes.Count(n => !string.IsNullOrEmpty(n.ProcessType)) + " steps, " + form.ActiveWorkWindow.ProcessLines.Count + " lines";
            form.Close();
            return result + "; " + output.Lines.Count(l => l.StartsWith("Exception: ")) + " failures";
        }

        [Fact]
        public void InTheMainWindowFillSinksThenFlowDirectionAndFlowAccumulationOnItsResultsEachRunToTheirEnd()
        {
            Assert.Equal("Hydrology analysis shown; FillSink lists dem cost: Success, done; FlowDirection lists dem cost FillSinkResult: Fail, done; "
                + "FlowAccumulation lists dem cost FillSinkResult: Fail, done; errors: ",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(GridsInMainWindow, OpenInMainWindow, FillSinksInMainWindow)));
        }

        // A memory datasource of two grids in the main window's workspace; the user clicks the Analysis tab, then the command.
        private static string GridsInMainWindow(_FormMain main)
        {
            SuperMap.Data.Datasource data = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "data", EngineType = SuperMap.Data.EngineType.Memory });
            foreach (string grid in new[] { "dem", "cost" })
            {
                data.Datasets.Create(new SuperMap.Data.DatasetGridInfo { Name = grid, Width = 10, Height = 5, Bounds = new SuperMap.Data.Rectangle2D(0, 0, 100, 50) });
            }
            Support.MainWindow.Select(data);
            Support.MainWindow.TabButtons(main).Single(b => b.Text == "Analysis").PerformClick();
            return null;
        }

        private static string OpenInMainWindow(_FormMain main)
        {
            Support.MainWindow.Click(main, "Hydrology Analysis");
            FormProcessContainer form = System.Windows.Forms.Application.OpenForms.OfType<FormProcessContainer>().SingleOrDefault();
            return form == null ? "no workflow window" : form.ActiveWorkWindow.Caption + (form.Visible ? " shown" : " hidden");
        }

        [Fact]
        public void StepsWithoutASourceDatasourceAreNotReady()
        {
            Assert.Equal("FlowDirection False, FlowAccumulation False, FlowLength False, Basin False, PourPoint False, Watershed False, GetStream False, StreamLink False, StreamOrder False, StreamToLine False",
                Support.DesktopDomain.Run(StepsReady));
        }

        // Each step's control as the process container makes it when its node is clicked, asked whether it can run.
        private static string StepsReady()
        {
            Start();
            Command().Run();
            FormProcessContainer form = FormProcessContainer.GetFormProcessContainer();
            string result = string.Join(", ", form.ActiveWorkWindow.VisiableProcessNodes.Where(n => !string.IsNullOrEmpty(n.ProcessType) && n.ProcessType != "FillSink").Select(n =>
            {
                ControlProcessBase control = (ControlProcessBase)DesktopApplication.ActiveApplication.ProcessManager.CreateControlProcess(n.AssemblyName, n.ClassName);
                control.ProcessContainer = form.ProcessContainer;
                control.Process = n;
                return n.ProcessType + " " + control.IsReady;
            }));
            form.Close();
            return result;
        }

        [Fact]
        public void StreamOrderBoxOffersBothOrdersAndFallsBackToShreve()
        {
            Assert.Equal("Shreve, Strahler; Strahler; unknown: Shreve", Support.DesktopDomain.Run(StreamOrderBox));
        }

        private static string StreamOrderBox()
        {
            Start();
            using (ComboBoxStreamOrderType box = new ComboBoxStreamOrderType())
            {
                box.SelectedStreamOrderType = StreamOrderType.Strahler;
                string names = string.Join(", ", box.Items.Cast<object>().Select(i => i.ToString()));
                string chosen = box.SelectedStreamOrderType.ToString();
                box.SelectedStreamOrderType = (StreamOrderType)0;
                return names + "; " + chosen + "; unknown: " + box.SelectedStreamOrderType;
            }
        }

        // The user picks dem in the fill sinks step, readies and executes it, then flow direction and flow accumulation on its
        // result (the engine stand-in computes neither); each run's thread is waited for (ten seconds at most). Errors: the
        // output's stack traces.
        private static string FillSinksInMainWindow(_FormMain main)
        {
            FormProcessContainer form = FormProcessContainer.GetFormProcessContainer();
            ProcessContainer container = form.ProcessContainer;
            IProcess[] steps = form.ActiveWorkWindow.VisiableProcessNodes.Where(n => !string.IsNullOrEmpty(n.ProcessType)).ToArray();
            Func<string, object> field = name => typeof(ProcessContainer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(container);
            Func<string, string, string> run = (type, grid) =>
            {
                container.ActiveProcessNode = steps.Single(n => n.ProcessType == type);
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.ComboBox surfaces = (System.Windows.Forms.ComboBox)((System.Windows.Forms.Control)container.ActiveProcessNode.ControlProcess).Controls.Find("m_ComboBoxSourceDataset", true).Single();
                string result = type + " lists " + string.Join(" ", surfaces.Items.Cast<object>().Select(i => surfaces.GetItemText(i)));
                surfaces.SelectedIndex = surfaces.FindStringExact(grid);
                ((System.Windows.Forms.Button)field("m_buttonReady")).PerformClick();
                ((System.Windows.Forms.Button)field("m_buttonExecute")).PerformClick();
                System.Threading.Thread thread = (System.Threading.Thread)field("m_thread");
                for (int i = 0; i < 500 && thread.IsAlive; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                return result + ": " + P013_SuperMapDesktop.RouteStepsTests.Name(container.ActiveProcessNode.State) + (thread.IsAlive ? ", running" : ", done");
            };
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            string results = run("FillSink", "dem") + "; " + run("FlowDirection", "FillSinkResult") + "; " + run("FlowAccumulation", "FillSinkResult");
            form.Close();
            return results + "; errors: " + Support.MainWindow.Output(from, line => line.Contains("  at "));
        }

        [Fact]
        public void InTheMainWindowAStepWaitingOnAnUnreadyStepEndsItsRun()
        {
            Assert.Equal("Hydrology analysis shown; FlowDirection Ready, done, window enabled",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(GridsInMainWindow, OpenInMainWindow, WaitingStepInMainWindow)));
        }

        // The user readies flow direction on dem while fill sinks, before it, is not ready, and executes; the run's thread is
        // waited for (ten seconds at most).
        private static string WaitingStepInMainWindow(_FormMain main)
        {
            FormProcessContainer form = FormProcessContainer.GetFormProcessContainer();
            ProcessContainer container = form.ProcessContainer;
            Func<string, object> field = name => typeof(ProcessContainer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(container);
            container.ActiveProcessNode = form.ActiveWorkWindow.VisiableProcessNodes.Single(n => n.ProcessType == "FlowDirection");
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.ComboBox surfaces = (System.Windows.Forms.ComboBox)((System.Windows.Forms.Control)container.ActiveProcessNode.ControlProcess).Controls.Find("m_ComboBoxSourceDataset", true).Single();
            surfaces.SelectedIndex = surfaces.FindStringExact("dem");
            ((System.Windows.Forms.Button)field("m_buttonReady")).PerformClick();
            ((System.Windows.Forms.Button)field("m_buttonExecute")).PerformClick();
            System.Threading.Thread thread = (System.Threading.Thread)field("m_thread");
            for (int i = 0; i < 500 && thread.IsAlive; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            string result = "FlowDirection " + P013_SuperMapDesktop.RouteStepsTests.Name(container.ActiveProcessNode.State) + (thread.IsAlive ? ", running" : ", done")
                + (((System.Windows.Forms.SplitContainer)field("m_splitContainer")).Panel1.Enabled ? ", window enabled" : ", window disabled");
            form.Close();
            return result;
        }
    }
}
