using Create3DMap;
using SuperMap.Data;
using SuperMap.Desktop;
using Tests.Support;
using Xunit;

namespace Tests.P052_Create3DMap
{
    /// <summary>
    /// The sample plugin as the desktop joins it (its .config in WorkEnvironment/Default read by the core's loader),
    /// and the making of the 2.5D datasets up to the licence check of the dissolve.
    /// </summary>
    [Collection("Windows Forms")]
    public class Create3DMapTests
    {
        private static RecordingOutput Start()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            RecordingOutput output = new RecordingOutput();
            SuperMap.Desktop.Application.ActiveApplication.Output = output;
            return output;
        }

        [Fact]
        public void ConfigLoadsThePluginAndBuildsItsActionWhichStaysOffWithoutAWorkspace()
        {
            Assert.Equal("DesktopPlugin loaded, Create3DMap.MyCtrlAction built, disabled", DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Find(p => p.Name == "Create3DMap");
            info.ParseUI();
            Plugin plugin = Plugin.CreatePlugin(info);
            SuperMap.Desktop.Application.ActiveApplication.PluginManager.Load(plugin, -1);
            XMLCommand button = (XMLCommand)info.RibbonDefine.Tabs[0].Items[0].Items[0];
            bool built = button.BuildCtrlAction(null, null);
            // The workspace is made only behind the licence check, which refuses here.
            return plugin.GetType().Name + (SuperMap.Desktop.Application.ActiveApplication.PluginManager.Count == 1 ? " loaded, " : " not loaded, ")
                + button.CtrlActionClass + (built ? " built, " : " not built, ") + (button.CtrlAction.Enable() ? "enabled" : "disabled");
        }

        [Fact]
        public void TopAndWallDatasetsAreMadeFromTheSourceThenTheDissolveStopsAtTheLicence()
        {
            Assert.Equal("no result; Buildings, HouseTop, HouseSideTemp; licence refused", DesktopDomain.Run(MakeData));
        }

        private static string MakeData()
        {
            RecordingOutput output = Start();
            Datasource datasource = new Datasource { Alias = "City" };
            DatasetVector buildings = datasource.Datasets.Create(new DatasetVectorInfo { Name = "Buildings", Type = DatasetType.Region });
            DatasetVector[] result = new CreateData(buildings, "Height", datasource).CreateTopSideData("House");
            string names = string.Empty;
            foreach (Dataset dataset in datasource.Datasets)
            {
                names += (names.Length == 0 ? "" : ", ") + dataset.Name + (dataset.Type == DatasetType.Region ? "" : "?");
            }
            return (result == null ? "no result; " : "result; ") + names + (output.Lines.Count == 1 && output.Lines[0] == License.GetErrorMessage(new License().Verify()) ? "; licence refused" : "; " + string.Join("|", output.Lines));
        }
    }
}
