using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Mapping;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>
    /// The map window plugin's jobs in the desktop's own main window with a map window the plugin opened,
    /// each command built from the .config by the core, each check in a domain of its own.
    /// </summary>
    [Collection("Windows Forms")]
    public class MapWindowJobTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.MapView.config");
        }

        // The desktop's main window, shown, with the output kept.
        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            FormBase main = new FormBase();
            DesktopApplication.ActiveApplication.MainForm = main;
            main.Show();
            return output;
        }

        // A map window opened by the plugin, holding a layer over each dataset, the first ones active.
        private static FormMap OpenMap(string name, int active, params Dataset[] datasets)
        {
            FormMap window = (FormMap)_PluginMapView.ShowMap(name);
            List<Layer> layers = datasets.Select(d => window.MapControl.Map.Layers.Add(d, true)).ToList();
            window.ActiveLayers = layers.Take(active).ToArray();
            return window;
        }

        private static DatasetVector Vector(string name, DatasetType type, params string[] fields)
        {
            DatasetVector dataset = new DatasetVector { Name = name, Type = type, Datasource = new Datasource { Alias = "Data" } };
            dataset.FieldInfos.Add(new FieldInfo("SmID") { IsSystemField = true });
            foreach (string field in fields)
            {
                dataset.FieldInfos.Add(new FieldInfo(field));
            }
            return dataset;
        }

        // The command under this id in a ribbon group or a menu of the .config, built as the core builds it.
        private static ICtrlAction Command(string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(document.DocumentElement.OuterXml);
            XMLRibbon ribbon = new XMLRibbon(info);
            ribbon.Load(document);
            XMLContextMenus menus = new XMLContextMenus(info);
            menus.Load(document);
            XmlElement item = document.GetElementsByTagName("*").Cast<XmlElement>().First(e => e.GetAttribute("id") == id);
            XmlElement group = (XmlElement)item.ParentNode, tab = (XmlElement)group.ParentNode;
            XMLCommand command = tab.Name == "tab"
                ? (XMLCommand)ribbon.Tabs[tab.GetAttribute("id")].Items[group.GetAttribute("id")].Items[id]
                : (XMLCommand)menus.ContextMenus[tab.GetAttribute("menuStrip")].Groups[0].Items[id];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        // Runs the command; the modal window it shows is described and closed from a timer, as a user would close it.
        private static string RunAndClose(ICtrlAction command, Func<Form, string> describe)
        {
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form != null)
                {
                    timer.Stop();
                    shown = describe(form);
                    form.Close();
                }
            };
            timer.Start();
            command.Run();
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void AMapWindowShowsItsMapSavesAsANewOneAndLayerVisibleAndRemoveLayerWork()
        {
            Assert.Equal("window Roads, map Roads, layers 3; saved as Form save as map: Roads; hidden True, shown True; asked Validate remove range title, left Lakes Roads",
                Support.DesktopDomain.Run(MapLayers));
        }

        private static string MapLayers()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources(), Maps = new Maps() };
            typeof(DesktopApplication).GetField("m_workspace", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            FormMap window = OpenMap("Roads", 1, Vector("Roads", DatasetType.Line), Vector("Rivers", DatasetType.Line), Vector("Lakes", DatasetType.Region));
            Layers layers = window.MapControl.Map.Layers;
            string result = "window " + window.Text + ", map " + window.MapControl.Map.Name + ", layers " + layers.Count + "; ";
            result += "saved as " + RunAndConfirm(Command("MapViewMapWndSaveAs")) + ": " + string.Join(" ", Enumerable.Range(0, workspace.Maps.Count).Select(i => workspace.Maps[i])) + "; ";
            ICtrlAction visible = Command("MapViewLayerVisible");
            visible.Run();
            result += "hidden " + !window.ActiveLayers[0].IsVisible;
            visible.Run();
            result += ", shown " + window.ActiveLayers[0].IsVisible + "; ";
            window.ActiveLayers = new[] { layers.FindLayer("Rivers") };
            result += "asked " + RunAndConfirm(Command("MapViewRemoveLayer"));
            return result + ", left " + string.Join(" ", Enumerable.Range(0, layers.Count).Select(i => layers[i].Name));
        }

        // Runs the command; the user answers the modal window it shows with its OK button. Answers the window's title.
        private static string RunAndConfirm(ICtrlAction command)
        {
            Timer timer = new Timer { Interval = 100 };
            string asked = "nothing";
            timer.Tick += delegate
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                IButtonControl ok = form == null ? null : form.AcceptButton ?? Descendants(form).OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                if (ok != null)
                {
                    timer.Stop();
                    asked = form.Text;
                    ok.PerformClick();
                }
            };
            timer.Start();
            command.Run();
            timer.Dispose();
            return asked;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void AMapSavedAsANewOneClosedAndReopenedFromTheWorkspaceTreeHasItsLayers()
        {
            Assert.Equal("saved as City map; reopened City map: Lakes Wells Roads, Wells hidden, Lakes editable",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(SaveAndReopen)));
        }

        private static string SaveAndReopen(_FormMain main)
        {
            FormMap window = SavedCityMap();
            window.Close();
            SuperMap.UI.WorkspaceTree tree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            tree.SelectedNodes = new[] { Tree(tree.Nodes).First(n => n.Text == "City map") };
            // The map plugin stops at the licence, so its maps menu is not in the main window: its command is built from its .config.
            Command("MapViewMapBrowser").Run();
            Map map = _PluginMapView.CurrentFormMap.MapControl.Map;
            return "saved as " + window.Text + "; reopened " + _PluginMapView.CurrentFormMap.Text + ": " + string.Join(" ", Enumerable.Range(0, map.Layers.Count).Select(i => map.Layers[i].Name))
                + ", " + string.Join(" ", Enumerable.Range(0, map.Layers.Count).Where(i => !map.Layers[i].IsVisible).Select(i => map.Layers[i].Name)) + " hidden, "
                + string.Join(" ", Enumerable.Range(0, map.Layers.Count).Where(i => map.Layers[i].IsEditable).Select(i => map.Layers[i].Name)) + " editable";
        }

        // A map window on the user's data, the wells hidden and the lakes editable, saved as City map by the map plugin's Save As.
        internal static FormMap SavedCityMap()
        {
            Datasource data = Support.CityData.Create();
            FormMap window = (FormMap)_PluginMapView.ShowMap("Roads");
            foreach (string name in new[] { "Roads", "Wells", "Lakes" })
            {
                window.MapControl.Map.Layers.Add(data.Datasets[name], true);
            }
            window.MapControl.Map.Layers["Wells"].IsVisible = false;
            window.MapControl.Map.Layers["Lakes"].IsEditable = true;
            P023_SuperMapDesktop.RoundFiveTests.Answer(Command("MapViewMapWndSaveAs").Run, form =>
            {
                Descendants(form).Single(c => c.Name == "m_textBoxMapName").Text = "City map";
                form.BeginInvoke((System.Action)(() => ((Button)form.AcceptButton).PerformClick()));
                return form.Text;
            });
            return window;
        }

        private static IEnumerable<TreeNode> Tree(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Tree(n.Nodes)));
        }

        [Fact]
        public void ADatasetAddedToTheCurrentMapShowsInTheLayerManagerAndNoExceptionIsLogged()
        {
            Assert.Equal("before: 0 layers, exceptions: ; added: New_Point", Support.DesktopDomain.Run(() => Support.MainWindow.Run(AddToMap)));
        }

        // A map from the Maps node's menu (its dataset browser cancelled), the output window showing exceptions (the start-up file's default), then a
        // point dataset made and added by Layers > Dataset Add To Current Map.
        private static string AddToMap(_FormMain main)
        {
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick,
                dialog => P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnCancel"));
            SuperMap.UI.LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            string result = "before: " + tree.Nodes.Count + " layers, exceptions: " + Support.MainWindow.Output(from, line => line.Contains("  at "));
            P023_SuperMapDesktop.MainWindowSceneTests.NewDataset(main, DatasetType.Point);
            P023_SuperMapDesktop.MainWindowSceneTests.Click(main, "Layers", "Dataset Add To Current Map");
            return result + "; added: " + string.Join(", ", tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        [Fact]
        public void SelectLineThenSelectRegionAndMapDistanceWorkInOneMapWindowWritingNothing()
        {
            Assert.Equal("GeometrySelect, SelectRegion, CreatePolyline; output: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(SelectThenMeasure)));
        }

        // A map window on the user's Roads; on the Map tab Select Line, Select Region, then Map Distance, the map's action read after each.
        private static string SelectThenMeasure(_FormMain main)
        {
            FormMap window = (FormMap)_PluginMapView.ShowMap("Roads");
            window.MapControl.Map.Layers.Add(Support.CityData.Create().Datasets["Roads"], true);
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            List<string> actions = new List<string>();
            Support.MainWindow.ShowTab(main, "Map");
            foreach (string command in new[] { "Select Line", "Select Region", "Map Distance" })
            {
                Support.MainWindow.Click(main, command);
                actions.Add(window.MapControl.Action.ToString());
            }
            // The map's performance window needs the charting that Mono lacks (as MapStatusBarTests finds).
            return string.Join(", ", actions) + "; output: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0 && !line.Contains("Performance") && !line.Contains("Charting"));
        }

        [Fact]
        public void HidingALayerOfASavedMapTurnsMapSaveOnWhichSavesIt()
        {
            Assert.Equal("Map Save False; hidden: Map Save True; saved: Map Save False, Roads stored hidden",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(HideAndSave)));
        }

        private static string HideAndSave(_FormMain main)
        {
            FormMap window = SavedCityMap();
            ICtrlAction save = Command("MapViewMapSave");
            string result = "Map Save " + save.Enable();
            window.ActiveLayers = new[] { window.MapControl.Map.Layers["Roads"] };
            Command("MapViewLayerVisible").Run();
            result += "; hidden: Map Save " + save.Enable();
            save.Run();
            return result + "; saved: Map Save " + save.Enable() + ", Roads stored " + (DesktopApplication.ActiveApplication.Workspace.Maps.GetMapXML("City map").Contains("Dataset=\"Roads\" Datasource=\"Data\" Visible=\"false\"") ? "hidden" : "shown");
        }

        [Fact]
        public void NewMapOpensAWindowOnTheThreeDatasetsChosenInTheBrowser()
        {
            Assert.Equal("OK off, 3 chosen; window Towns@Data, map Towns@Data, layers Towns Roads Lakes", Support.DesktopDomain.Run(NewMap));
        }

        private static string NewMap()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources(), Maps = new Maps() };
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Data", EngineType = EngineType.Memory });
            datasource.Datasets.Create(new DatasetVectorInfo("Towns", DatasetType.Point));
            datasource.Datasets.Create(new DatasetVectorInfo("Lakes", DatasetType.Region));
            datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            typeof(DesktopApplication).GetField("m_workspace", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            // The user selects every dataset the browser lists and clicks OK.
            string chosen = P023_SuperMapDesktop.RoundFiveTests.Answer(Command("MapViewNewMap").Run, form =>
            {
                ListView list = Descendants(form).OfType<ListView>().Single();
                Button ok = Descendants(form).OfType<Button>().Single(b => b.Name == "m_btnOk");
                string answer = "OK " + (ok.Enabled ? "on" : "off");
                foreach (ListViewItem item in list.Items)
                {
                    item.Selected = true;
                }
                ok.PerformClick();
                return answer + ", " + list.SelectedItems.Count + " chosen";
            });
            FormMap window = _PluginMapView.CurrentFormMap;
            Layers layers = window.MapControl.Map.Layers;
            return chosen + "; window " + window.Text + ", map " + window.MapControl.Map.Name + ", layers " + string.Join(" ", Enumerable.Range(0, layers.Count).Select(i => layers[i].Name));
        }

        [Fact]
        public void MapGradingAsksForAMapAndRefusesOutsideTheGradingEditions()
        {
            Assert.Equal("without a map False, with a map True; License error title", Support.DesktopDomain.Run(MapGrading));
        }

        private static string MapGrading()
        {
            Start();
            ICtrlAction command = Command("MapViewMapGrading");
            string result = "without a map " + command.Enable();
            OpenMap("Roads", 1, Vector("Roads", DatasetType.Line));
            result += ", with a map " + command.Enable();
            // The licence stand-in grants no edition: the command tells so instead of opening the grading dialog.
            return result + "; " + RunAndClose(command, f => f.Text);
        }

        [Fact]
        public void DefaultUniqueThemeTakesTheFieldOfTheFirstKnownNameOnAVectorLayer()
        {
            Assert.Equal("image False, vector True; field GBID; no dialog; layers 2", Support.DesktopDomain.Run(UniqueTheme));
        }

        private static string UniqueTheme()
        {
            Start();
            ICtrlAction command = Command("MapViewThemeUniqueDefault");
            DatasetImage image = new DatasetImage { Name = "Photo", Type = DatasetType.Image };
            FormMap window = OpenMap("Photo", 1, image);
            string result = "image " + command.Enable();
            Layer roads = window.MapControl.Map.Layers.Add(Vector("Roads", DatasetType.Line, "WIDTH", "NAME_CODE", "GBID"), true);
            // The layer's display filter as the engine answers it: no joined tables.
            roads.DisplayFilter = new QueryParameter();
            window.ActiveLayers = new[] { roads };
            result += ", vector " + command.Enable();
            result += "; field " + ((_CtrlActionThemeUniqueDefault)command).GetDefaultLabelField(roads, FunctionID.ThemeUniqueWithOneClick);
            // The engine stand-in makes no theme from a dataset without records: nothing is asked and no theme layer is added.
            result += "; " + RunAndClose(command, f => f.Text);
            return result + "; layers " + window.MapControl.Map.Layers.Count;
        }

        [Fact]
        public void DefaultRangeThemeFallsBackToTheAreaFieldWhenNoNumericFieldHoldsValues()
        {
            Assert.Equal("no active layer False, region True; field SmArea; no dialog; layers 1", Support.DesktopDomain.Run(RangeTheme));
        }

        private static string RangeTheme()
        {
            Start();
            ICtrlAction command = Command("MapViewThemeRangeDefault");
            DatasetVector lakes = Vector("Lakes", DatasetType.Region, "NAME", "ELEV");
            lakes.FieldInfos.Add(new FieldInfo("SmArea", FieldType.Double) { IsSystemField = true });
            lakes.FieldInfos["ELEV"].Type = FieldType.Double;
            FormMap window = OpenMap("Lakes", 0, lakes);
            Layer layer = window.MapControl.Map.Layers[0];
            layer.DisplayFilter = new QueryParameter();
            string result = "no active layer " + command.Enable();
            window.ActiveLayers = new[] { layer };
            result += ", region " + command.Enable();
            // The stand-in dataset holds no records, so ELEV, though numeric and of a preferred name, has no values.
            result += "; field " + ((_CtrlActionThemeRangeDefault)command).GetDefaultField(lakes.Query(new QueryParameter()));
            result += "; " + RunAndClose(command, f => f.Text);
            return result + "; layers " + window.MapControl.Map.Layers.Count;
        }

        [Fact]
        public void SavingAMapAsANewOneTakesOnlyANonEmptyLawfulName()
        {
            Assert.Equal("empty False, blank False, with a bar False, plain True", Support.DesktopDomain.Run(SaveAsName));
        }

        private static string SaveAsName()
        {
            Start();
            _FormSaveAsMap form = new _FormSaveAsMap();
            Control ok = (Control)form.AcceptButton;
            Func<string, bool> accepts = name => { form.MapName = name; return ok.Enabled; };
            form.MapName = "Roads";
            return "empty " + accepts("") + ", blank " + accepts("   ") + ", with a bar " + accepts("Roads|Rivers") + ", plain " + accepts("Roads 2");
        }

        [Fact]
        public void LayersManagerShowsTheActiveMapsLayers()
        {
            Assert.Equal("_FormLayersManager, its tree on the window's map True", Support.DesktopDomain.Run(LayersManager));
        }

        private static string LayersManager()
        {
            Start();
            ICtrlAction command = Command("MapViewLayersManager");
            FormMap window = OpenMap("Towns", 1, Vector("Roads", DatasetType.Line), Vector("Towns", DatasetType.Point));
            return RunAndClose(command, f => f.GetType().Name + ", its tree on the window's map " + (((_FormLayersManager)f).LayersTree.Map == window.MapControl.Map));
        }

        [Fact]
        public void MeasuringOneQuantityUnchecksTheOthers()
        {
            Assert.Equal("distance: Checked Unchecked; area: Unchecked Checked; clear False", Support.DesktopDomain.Run(Measuring));
        }

        private static string Measuring()
        {
            Start();
            OpenMap("Roads", 1, Vector("Roads", DatasetType.Line));
            ICtrlAction distance = Command("MapViewMapDistance"), area = Command("MapViewMapArea"), clear = Command("MapViewMeasureClear");
            distance.Run();
            string result = "distance: " + distance.Check() + " " + area.Check();
            area.Run();
            result += "; area: " + distance.Check() + " " + area.Check();
            return result + "; clear " + clear.Enable();
        }

        [Fact]
        public void SelectionUseDefaultStyleIsCheckedWhileTheSelectionUsesIt()
        {
            Assert.Equal("default style True: Checked; False: Unchecked", Support.DesktopDomain.Run(() =>
            {
                Start();
                Layer roads = OpenMap("Roads", 1, Vector("Roads", DatasetType.Line)).ActiveLayers[0];
                ICtrlAction command = Command("MapViewSelectionUseDefaultStyle");
                command.Run();
                string result = "default style " + roads.Selection.IsDefaultStyleEnabled + ": " + command.Check();
                command.Run();
                return result + "; " + roads.Selection.IsDefaultStyleEnabled + ": " + command.Check();
            }));
        }

        [Fact]
        public void StyleCommandsFollowTheKindOfTheActiveLayerAndSetItsStyle()
        {
            Assert.Equal("points: marker True, line False, fill False; regions: marker False, line True, fill True; fill colour Red", Support.DesktopDomain.Run(Styles));
        }

        private static string Styles()
        {
            Start();
            ICtrlAction marker = Command("MapViewMarkerMore"), line = Command("MapViewLineColor"), fill = Command("MapViewFillColor");
            FormMap window = OpenMap("Towns", 1, Vector("Towns", DatasetType.Point), Vector("Lakes", DatasetType.Region));
            Func<string> enabled = () => "marker " + marker.Enable() + ", line " + line.Enable() + ", fill " + fill.Enable();
            string result = "points: " + enabled();
            Layer lakes = window.MapControl.Map.Layers[window.MapControl.Map.Layers.IndexOf("Lakes")];
            window.ActiveLayers = new[] { lakes };
            result += "; regions: " + enabled();
            // The fill colour command takes the colour its ribbon button holds.
            ((CtrlAction)fill).Caller = new ColorButton { Color = System.Drawing.Color.Red };
            fill.Run();
            return result + "; fill colour " + ((LayerSettingVector)lakes.AdditionalSetting).Style.FillForeColor.Name;
        }

        // Styles > Line More, the line symbol dialog, is offered on a line layer and not on a point layer.
        [Fact]
        public void LineMoreFollowsALineLayer()
        {
            Assert.Equal("lines True, points False", Support.DesktopDomain.Run(() =>
            {
                Start();
                ICtrlAction more = Command("MapViewLineMore");
                FormMap window = OpenMap("Roads", 1, Vector("Roads", DatasetType.Line), Vector("Towns", DatasetType.Point));
                string result = "lines " + more.Enable();
                window.ActiveLayers = new[] { window.MapControl.Map.Layers[window.MapControl.Map.Layers.IndexOf("Towns")] };
                return result + ", points " + more.Enable();
            }));
        }

        // A point map by New Map, Layer editable, a point drawn and a box dragged round it with Map Select; Layers > Cut Geometry takes it
        // away, and Paste Geometry, shown enabled though nothing is selected then, puts it back.
        [Fact]
        public void APointCutFromTheMapIsPastedBack()
        {
            Assert.Equal("drawn 1, cut 0, paste enabled True, pasted 1; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                FormMap window = MapStatusBarTests.NewMap(form);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                Layer layer = window.MapControl.Map.Layers[0];
                window.ActiveLayers = new[] { layer };
                Action<string, int, int> mouse = (handler, x, y) => typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map Editing", "Layer editable");
                Support.MainWindow.Click(form, "Drawing point");
                mouse("OnMouseDown", 30, 30);
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
                mouse("OnMouseDown", 5, 5);
                mouse("OnMouseUp", 55, 55);
                Func<int> count = () => ((DatasetVector)layer.Dataset).GetRecordset(false, CursorType.Static).RecordCount;
                string result = "drawn " + count();
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "Cut Geometry");
                result += ", cut " + count();
                // The ribbon checks its commands when idle and once a second.
                for (DateTime end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                ToolStripItem paste = form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                    .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Text == "Paste Geometry");
                result += ", paste enabled " + paste.Enabled;
                if (paste.Enabled)
                {
                    paste.PerformClick();
                }
                return result + ", pasted " + count() + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains(" at ") && !line.Contains("Performance") && !line.Contains("Charting"));
            })));
        }

        // Layers > New Layer Group twice, the Wells layer selected, adds two groups; the Wells layer dragged with the mouse onto the
        // first group moves into it.
        [Fact]
        public void NewLayerGroupTwiceAddsTwoGroupsAndALayerDraggedOntoOneMovesIntoIt()
        {
            Assert.Equal("Wells, Layer group un named, Layer group un named_1; Layer group un named [Wells], Layer group un named_1; output: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                P002_SuperMapDesktop.WorkspaceManagerTests.NewWellsMap(form);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                for (int i = 0; i < 2; i++)
                {
                    layers.SelectedNode = layers.Nodes[0];
                    P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "New Layer Group");
                }
                Func<TreeNodeCollection, string> nodes = null;
                nodes = list => string.Join(", ", list.Cast<TreeNode>().Select(node => node.Text + (node.Nodes.Count > 0 ? " [" + nodes(node.Nodes) + "]" : "")));
                string made = nodes(layers.Nodes);
                Func<int, System.Drawing.Point> at = i => layers.PointToScreen(new System.Drawing.Point(layers.Nodes[i].Bounds.X + 10, layers.Nodes[i].Bounds.Y + layers.Nodes[i].Bounds.Height / 2));
                System.Drawing.Point wells = at(0), group = at(1);
                // The pointer moves as a hand does, the window taking each move while xdotool waits.
                System.Diagnostics.Process drag = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} sleep 0.3 mousedown 1 sleep 0.3 mousemove {2} {3} sleep 0.3 mousemove {4} {5} sleep 0.3 mousemove {4} {6} sleep 0.3 mouseup 1", wells.X, wells.Y, wells.X + 5, wells.Y + 5, group.X, group.Y - 2, group.Y));
                while (!drag.HasExited)
                {
                    System.Threading.Thread.Sleep(20);
                    System.Windows.Forms.Application.DoEvents();
                }
                System.Windows.Forms.Application.DoEvents();
                return made + "; " + nodes(layers.Nodes) + "; output: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0);
            })));
        }

        // A map from the Maps node's menu (its dataset browser cancelled), so no layer node is there to select; Layers > New Layer Group adds a group.
        [Fact]
        public void NewLayerGroupOnAnEmptyMapAddsAGroup()
        {
            Assert.Equal("Layer group un named; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
                P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
                P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick,
                    dialog => P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnCancel"));
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "New Layer Group");
                SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                return string.Join(", ", layers.Nodes.Cast<TreeNode>().Select(node => node.Text)) + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains("  at "));
            })));
        }

        // Layers > Rename Layer on the Wells layer's node, Ponds typed on the keyboard and Return names the layer Ponds; Lakes then added
        // by Layers > Dataset Add To Current Map, the Layer Manager shows both under their captions.
        [Fact]
        public void ANameTypedInTheLayerManagerRenamesTheLayer()
        {
            Assert.Equal("Lakes, Ponds; caption Ponds; output: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                P002_SuperMapDesktop.WorkspaceManagerTests.NewWellsMap(form);
                AfterTheFocusTimer();
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                Layer wells = ((SuperMap.UI.LayersTreeNodeBase)layers.Nodes[0]).Layer;
                layers.SelectedNode = layers.Nodes[0];
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "Rename Layer");
                foreach (string keys in new[] { "key ctrl+a BackSpace", "type --delay 50 Ponds", "key Return" })
                {
                    System.Diagnostics.Process typing = System.Diagnostics.Process.Start("xdotool", keys);
                    for (DateTime end = DateTime.Now.AddMilliseconds(300); !typing.HasExited || DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                Support.MainWindow.Select(DesktopApplication.ActiveApplication.Workspace.Datasources[0].Datasets["Lakes"]);
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "Dataset Add To Current Map");
                return string.Join(", ", layers.Nodes.Cast<TreeNode>().Select(node => node.Text)) + "; caption " + wells.Caption + "; output: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0);
            })));
        }

        // The user's Roads, Wells and Lakes, a road and a lake where the wells stand, in a map by New Map; with Map Select a box dragged round
        // them selects the three layers' nodes in the Layer Manager. A click with the pointer on the node shown selected (Wells) and its right click:
        // Rename Layer is on the menu, clicked; Ponds typed and Return rename that layer.
        [Fact]
        public void AClickOnALayerNodeAfterABoxSelectionSelectsItAloneAndRenameLayerRenamesIt()
        {
            Assert.Equal("box 3 nodes; Wells clicked: 1 node, Rename Layer on; Ponds, Roads, Lakes; caption Ponds; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                Datasource data = Support.CityData.Create();
                foreach (Geometry shape in new Geometry[] { new GeoLine(new Point2Ds(new Point2D(0, 1), new Point2D(2, 3))), new GeoRegion(new Point2Ds(new Point2D(0, 1), new Point2D(2, 1), new Point2D(1, 3))) })
                {
                    Recordset adding = ((DatasetVector)data.Datasets[shape is GeoLine ? "Roads" : "Lakes"]).GetRecordset(true, CursorType.Dynamic);
                    adding.AddNew(shape);
                    adding.Update();
                }
                SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
                P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
                P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick, dialog =>
                {
                    dialog.Controls.Find("m_listView", true).OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList().ForEach(item => item.Selected = true);
                    return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnOk");
                });
                FormMap window = (FormMap)form.ActiveMdiChild;
                AfterTheFocusTimer();
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
                System.Drawing.Point wells = window.MapControl.Map.MapToPixel(new Point2D(1, 2));
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                {
                    int off = handler == "OnMouseDown" ? -10 : 10;
                    typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, wells.X + off, wells.Y + off, 0) });
                }
                SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                string result = "box " + layers.SelectedNodes.Length + " nodes; ";
                TreeNode node = layers.SelectedNode;
                System.Drawing.Point at = layers.PointToScreen(new System.Drawing.Point(node.Bounds.X + 10, node.Bounds.Y + node.Bounds.Height / 2));
                P041_SuperMapDesktop.MouseTipTests.Pointer(string.Format("mousemove {0} {1} click 1 sleep 0.3 click 3", at.X, at.Y));
                _ContextMenu menu = Enumerable.Range(0, form.ContextMenuManager.Count).Select(i => (_ContextMenu)form.ContextMenuManager[i]).Single(m => m.Visible && m.Items.Count > 0);
                ToolStripItem rename = menu.Items.Cast<ToolStripItem>().First(item => item.Text == "Rename Layer");
                result += node.Text + " clicked: " + layers.SelectedNodes.Length + " node, Rename Layer " + (rename.Enabled ? "on" : "off");
                at = menu.PointToScreen(new System.Drawing.Point(rename.Bounds.X + 10, rename.Bounds.Y + rename.Bounds.Height / 2));
                P041_SuperMapDesktop.MouseTipTests.Pointer(string.Format("mousemove {0} {1} click 1", at.X, at.Y));
                foreach (string keys in new[] { "key ctrl+a BackSpace", "type --delay 50 Ponds", "key Return" })
                {
                    P041_SuperMapDesktop.MouseTipTests.Pointer(keys);
                }
                return result + "; " + string.Join(", ", layers.Nodes.Cast<TreeNode>().Select(n => n.Text)) + "; caption " + ((SuperMap.UI.LayersTreeNodeBase)node).Layer.Caption + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains(" at ") && !line.Contains("Performance") && !line.Contains("Charting"));
            })));
        }

        // A new map window's load starts a one-second timer that focuses its map control; a user types in the Layer Manager or a panel
        // after it ran, as a tick during the typing would end the label edit with the keys typed so far or take a box's focus.
        internal static void AfterTheFocusTimer()
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(1500); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>A ribbon colour button as the style commands read their caller.</summary>
        private sealed class ColorButton : IBaseItem, IColorButton
        {
            public System.Drawing.Color Color { get; set; }
            public ICtrlAction CtrlAction { get; set; }
            public string ID { get { return "ColorButton"; } }
            public int Index { get; set; }
            public IBaseItem RibbonContainer { get { return null; } }
            public IRibbonTip Tip { get; set; }
            public string Text { get; set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public System.Drawing.Rectangle DesktopBounds { get { return System.Drawing.Rectangle.Empty; } }
        }
    }
}
