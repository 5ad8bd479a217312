extern alias MapEditor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Doubles = Tests.P009_SuperMapDesktop.RealspaceEditorTests;
using MapEditorResources = MapEditor::SuperMap.Desktop.Properties.MapEditorResources;

namespace Tests.P026_SuperMapDesktop
{
    /// <summary>
    /// The map editor as the desktop joins it: its .config in the work environment names the plugin and its commands, which
    /// the core builds from the ribbon XML and runs on a map window (part 017's own, or the test doubles of part 009's tests).
    /// </summary>
    [Collection("Windows Forms")]
    public class MapEditorTests
    {
        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.MapEditor.config");
        }

        // Every command of the ribbon, those in drop-downs and galleries included, as the core reads them from the .config.
        private static List<XMLCommand> Commands()
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            List<XMLCommand> commands = new List<XMLCommand>();
            for (int g = 0; g < ribbon.Tabs[0].Items.Count; g++)
            {
                XMLRibbonCommandCollection items = ribbon.Tabs[0].Items[g].Items;
                for (int c = 0; c < items.Count; c++)
                {
                    commands.Add(items[c]);
                    XMLRibbonButtonDropdown dropdown = items[c] as XMLRibbonButtonDropdown;
                    for (int i = 0; dropdown != null && i < dropdown.Items.Count; i++)
                    {
                        commands.Add((XMLCommand)dropdown.Items[i]);
                    }
                    XMLRibbonGallery gallery = items[c] as XMLRibbonGallery;
                    for (int i = 0; gallery != null && i < gallery.ItemGroups.Count; i++)
                    {
                        for (int j = 0; j < gallery.ItemGroups[i].Items.Count; j++)
                        {
                            commands.Add(gallery.ItemGroups[i].Items[j]);
                        }
                    }
                }
            }
            return commands.Where(c => c.CtrlActionClass.Length > 0).ToList();
        }

        private static ICtrlAction Command(string ctrlActionClass, IForm form)
        {
            XMLCommand command = Commands().Single(c => c.CtrlActionClass == "SuperMap.Desktop." + ctrlActionClass);
            command.BuildCtrlAction(null, form);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginMapEditor, default config is the file, not loaded, 179 of 179 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginMapEditor");
            Assembly assembly = typeof(MapEditorResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is " + (MapEditorResources.SuperMap_Desktop_MapEditor == text ? "the file" : "another text")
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
        public void TheCoreBuildsTheCommandsAndTheyWaitForAMapWindowWithAnEditableLayer()
        {
            // The drop-downs and the offset box read their ribbon item when built, which the core hands them only in a running ribbon.
            Assert.Equal("179 commands, not built: MapEditor_StyleTemplateText,MapEditor_DrawState,MapEditor_OffsetDistance; enabled without a map window: ; with an empty map window: _CtrlActionMultiSelect", Support.DesktopDomain.Run(BuildCommands));
        }

        private static string BuildCommands()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            MainWindow main = new MainWindow();
            DesktopApplication.ActiveApplication.MainForm = main;
            List<XMLCommand> commands = Commands();
            foreach (XMLCommand command in commands)
            {
                command.BuildCtrlAction(null, null);
            }
            List<ICtrlAction> built = commands.Where(c => c.CtrlAction != null).Select(c => c.CtrlAction).ToList();
            string result = commands.Count + " commands, not built: " + string.Join(",", commands.Where(c => c.CtrlAction == null).Select(c => c.Key))
                + "; enabled without a map window: " + string.Join(",", built.Where(c => c.Enable()).Select(c => c.GetType().Name));
            main.ActiveForm = new FormMap();
            result += "; with an empty map window: " + string.Join(",", built.Where(c => c.Enable()).Select(c => c.GetType().Name));
            return result;
        }

        [Fact]
        public void LineToolPutsALineDrawingOnTheMapsDrawingManager()
        {
            Assert.Equal("Unchecked; GeometryDrawingLine Drawing Checked", Support.DesktopDomain.Run(DrawLine));
        }

        private static string DrawLine()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Doubles.MapWindow map = new Doubles.MapWindow { Actived = true, MapControl = new DesktopMapControl() };
            DesktopApplication.ActiveApplication.MainForm = new Doubles.MainWindow(map);
            ICtrlAction line = Command("_CtrlActionDrawingLine", map);
            string before = line.Check().ToString();
            line.Run();
            IGeometryDrawingManager manager = map.GeometryDrawingManager;
            return before + "; " + manager.CurrentGeometryDrawing.GetType().Name + " " + manager.DrawingTrackMode + " " + line.Check();
        }

        [Fact]
        public void LineToolRunAgainTakesItsDrawingOff()
        {
            Assert.Equal("Checked; none Unchecked", Support.DesktopDomain.Run(DrawLineTwice));
        }

        private static string DrawLineTwice()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Doubles.MapWindow map = new Doubles.MapWindow { Actived = true, MapControl = new DesktopMapControl() };
            DesktopApplication.ActiveApplication.MainForm = new Doubles.MainWindow(map);
            ICtrlAction line = Command("_CtrlActionDrawingLine", map);
            line.Run();
            string result = line.Check().ToString();
            line.Run();
            IGeometryDrawingManager manager = map.GeometryDrawingManager;
            return result + "; " + (manager.CurrentGeometryDrawing == null ? "none" : manager.CurrentGeometryDrawing.GetType().Name) + " " + line.Check();
        }

        [Fact]
        public void LayerEditableMakesTheActiveRegionLayerEditableAndThePolygonToolComesOn()
        {
            Assert.Equal("visible True, editable command True, polygon False; editable True, the active editable layer True, polygon True; again editable False", Support.DesktopDomain.Run(EditRegionLayer));
        }

        private static string EditRegionLayer()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            FormBase main = new FormBase();
            DesktopApplication.ActiveApplication.MainForm = main;
            main.Show();
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources(), Maps = new SuperMap.Data.Maps() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            FormMap map = (FormMap)_PluginMapView.ShowMap("Lakes");
            SuperMap.Data.DatasetVector lakes = new SuperMap.Data.DatasetVector { Name = "Lakes", Type = SuperMap.Data.DatasetType.Region, Datasource = new SuperMap.Data.Datasource { Alias = "Data" } };
            SuperMap.Mapping.Layer layer = map.MapControl.Map.Layers.Add(lakes, true);
            map.ActiveLayers = new[] { layer };
            ICtrlAction editable = Command("_CtrlActionLayerEditable", map), polygon = Command("_CtrlActionDrawingPolygon", map);
            string result = "visible " + layer.IsVisible + ", editable command " + editable.Enable() + ", polygon " + polygon.Enable();
            editable.Run();
            // Choosing the layer (in the layer manager) makes the first editable one of the chosen the map's active editable layer.
            map.ActiveLayers = new[] { layer };
            result += "; editable " + layer.IsEditable + ", the active editable layer " + (map.MapControl.ActiveEditableLayer == layer) + ", polygon " + polygon.Enable();
            editable.Run();
            return result + "; again editable " + layer.IsEditable;
        }

        [Fact]
        public void ThePolygonToolDrawsTheClickedPolygonIntoTheEditableRegionLayersDatasetAndDeleteRemovesItSelected()
        {
            Assert.Equal("polygon Checked; records 1, GeoRegion of 3 points; deleted, records 0", Support.DesktopDomain.Run(DrawPolygon));
        }

        private static string DrawPolygon()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            FormBase main = new FormBase();
            DesktopApplication.ActiveApplication.MainForm = main;
            main.Show();
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources(), Maps = new SuperMap.Data.Maps() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            FormMap map = (FormMap)_PluginMapView.ShowMap("Lakes");
            SuperMap.Data.DatasetVector lakes = new SuperMap.Data.DatasetVector { Name = "Lakes", Type = SuperMap.Data.DatasetType.Region, Datasource = new SuperMap.Data.Datasource { Alias = "Data" } };
            SuperMap.Mapping.Layer layer = map.MapControl.Map.Layers.Add(lakes, true);
            map.ActiveLayers = new[] { layer };
            Command("_CtrlActionLayerEditable", map).Run();
            map.ActiveLayers = new[] { layer };
            ICtrlAction polygon = Command("_CtrlActionDrawingPolygon", map);
            polygon.Run();
            string result = "polygon " + polygon.Check();
            // The user moves to three corners on the map clicking each, and right-clicks to finish.
            MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic), mouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (System.Drawing.Point corner in new[] { new System.Drawing.Point(10, 10), new System.Drawing.Point(60, 10), new System.Drawing.Point(30, 50) })
            {
                mouseMove.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.None, 0, corner.X, corner.Y, 0) });
                mouseDown.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, corner.X, corner.Y, 0) });
            }
            mouseDown.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 30, 30, 0) });
            SuperMap.Data.Geometry drawn = lakes.Records.Count == 0 ? null : lakes.Records[0].Geometry;
            result += "; records " + lakes.Records.Count + ", " + (drawn == null ? "nothing" : drawn.GetType().Name + " of " + ((SuperMap.Data.GeoRegion)drawn)[0].Count + " points");
            // The drawn polygon selected, Delete removes it from the dataset.
            layer.Selection.Add(Convert.ToInt32(lakes.Records[0].Values["SmID"]));
            Command("_CtrlActionDeleteGeometry", map).Run();
            return result + "; deleted, records " + lakes.Records.Count;
        }

        [Fact]
        public void CircleByThreePointsClickedInTheMapWindowIsAddedToTheEditableRegionLayersDataset()
        {
            Assert.Equal("records 1, GeoCircle", Support.DesktopDomain.Run(() => Support.MainWindow.Run(Circle)));
        }

        private static string Circle(_FormMain main)
        {
            SuperMap.Data.DatasetVector lakes = (SuperMap.Data.DatasetVector)Support.CityData.Create().Datasets["Lakes"];
            FormMap map = (FormMap)_PluginMapView.ShowMap("Lakes");
            map.ActiveLayers = new[] { map.MapControl.Map.Layers.Add(lakes, true) };
            Support.MainWindow.ShowTab(main, "Map Editing");
            Support.MainWindow.Click(main, "Layer editable");
            map.ActiveLayers = new[] { map.MapControl.Map.Layers[0] };
            Support.MainWindow.Click(main, "Drawing circle by three points");
            // The user moves to three points on the map clicking each.
            MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic), mouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (System.Drawing.Point point in new[] { new System.Drawing.Point(10, 30), new System.Drawing.Point(50, 10), new System.Drawing.Point(90, 30) })
            {
                mouseMove.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0) });
                mouseDown.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            }
            return "records " + lakes.Records.Count + (lakes.Records.Count == 0 ? "" : ", " + lakes.Records[0].Geometry.GetType().Name);
        }

        [Fact]
        public void LineCircleAndRegionPieStartTheMapsCircleAndPieDrawing()
        {
            Assert.Equal("Line circle CreateCircle, Region pie CreatePie", Support.DesktopDomain.Run(() => Support.MainWindow.Run(CircleAndPie)));
        }

        // The Roads, then the Lakes made editable by Layer editable, and the line circle, then the region pie tool clicked.
        private static string CircleAndPie(_FormMain main)
        {
            SuperMap.Data.Datasource data = Support.CityData.Create();
            FormMap map = (FormMap)_PluginMapView.ShowMap("Roads");
            SuperMap.Mapping.Layer roads = map.MapControl.Map.Layers.Add(data.Datasets["Roads"], true), lakes = map.MapControl.Map.Layers.Add(data.Datasets["Lakes"], true);
            Support.MainWindow.ShowTab(main, "Map Editing");
            List<string> result = new List<string>();
            foreach (Tuple<SuperMap.Mapping.Layer, string> tool in new[] { Tuple.Create(roads, "Line circle"), Tuple.Create(lakes, "Region pie") })
            {
                map.ActiveLayers = new[] { tool.Item1 };
                Support.MainWindow.Click(main, "Layer editable");
                map.ActiveLayers = new[] { tool.Item1 };
                Support.MainWindow.Click(main, tool.Item2);
                result.Add(tool.Item2 + " " + map.MapControl.Action);
            }
            return string.Join(", ", result);
        }

        // The Lakes made editable by Layer editable, and the region polygon to free polyline tool clicked.
        [Fact]
        public void RegionPolygonToFreePolylineStartsTheMapsPolygonDrawing()
        {
            Assert.Equal("CreatePolygon2FreePolyline", Support.DesktopDomain.Run(() => Support.MainWindow.Run(main =>
            {
                SuperMap.Data.Dataset lakes = Support.CityData.Create().Datasets["Lakes"];
                FormMap map = (FormMap)_PluginMapView.ShowMap("Lakes");
                map.ActiveLayers = new[] { map.MapControl.Map.Layers.Add(lakes, true) };
                Support.MainWindow.ShowTab(main, "Map Editing");
                Support.MainWindow.Click(main, "Layer editable");
                map.ActiveLayers = new[] { map.MapControl.Map.Layers[0] };
                Support.MainWindow.Click(main, "Region polygon 2 free polyline");
                return map.MapControl.Action.ToString();
            })));
        }

        [Fact]
        public void DecomposeSplitsASelectedTwoPartLineBesideASelectedRecordWithoutShape()
        {
            Assert.Equal("roads: none, GeoLine 1 part, GeoLine 1 part", Support.DesktopDomain.Run(() => Support.MainWindow.Run(Decompose)));
        }

        // The Roads holding a line of two parts and a record without shape, made editable by Layer editable; both selected, Decompose.
        private static string Decompose(_FormMain main)
        {
            SuperMap.Data.DatasetVector roads = (SuperMap.Data.DatasetVector)Support.CityData.Create().Datasets["Roads"];
            SuperMap.Data.GeoLine line = new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(1, 1) }));
            line.AddPart(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(2, 2), new SuperMap.Data.Point2D(3, 3) }));
            SuperMap.Data.Recordset adding = roads.GetRecordset(true, SuperMap.Data.CursorType.Dynamic);
            foreach (SuperMap.Data.Geometry shape in new SuperMap.Data.Geometry[] { line, null })
            {
                adding.AddNew(shape);
                adding.Update();
            }
            FormMap map = (FormMap)_PluginMapView.ShowMap("Roads");
            SuperMap.Mapping.Layer layer = map.MapControl.Map.Layers.Add(roads, true);
            Support.MainWindow.ShowTab(main, "Map Editing");
            map.ActiveLayers = new[] { layer };
            Support.MainWindow.Click(main, "Layer editable");
            map.ActiveLayers = new[] { layer };
            layer.Selection.AddRange(roads.Records.Select(record => Convert.ToInt32(record.Values["SmID"])).ToArray());
            Support.MainWindow.Click(main, "Decompose");
            return "roads: " + string.Join(", ", roads.Records.Select(record => record.Geometry == null ? "none" : record.Geometry.GetType().Name + " " + ((SuperMap.Data.GeoLine)record.Geometry).PartCount + " part"));
        }

        [Fact]
        public void LineReverseTurnsASelectedLineBesideASelectedRecordWithoutShape()
        {
            Assert.Equal("roads: none, from 1,1", Support.DesktopDomain.Run(() => Support.MainWindow.Run(ReverseLine)));
        }

        // The Roads holding a record without shape and a line from 0,0 to 1,1, made editable by Layer editable; both selected, Line reverse.
        private static string ReverseLine(_FormMain main)
        {
            SuperMap.Data.DatasetVector roads = (SuperMap.Data.DatasetVector)Support.CityData.Create().Datasets["Roads"];
            SuperMap.Data.Recordset adding = roads.GetRecordset(true, SuperMap.Data.CursorType.Dynamic);
            foreach (SuperMap.Data.Geometry shape in new SuperMap.Data.Geometry[] { null, new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(1, 1) })) })
            {
                adding.AddNew(shape);
                adding.Update();
            }
            FormMap map = (FormMap)_PluginMapView.ShowMap("Roads");
            SuperMap.Mapping.Layer layer = map.MapControl.Map.Layers.Add(roads, true);
            Support.MainWindow.ShowTab(main, "Map Editing");
            map.ActiveLayers = new[] { layer };
            Support.MainWindow.Click(main, "Layer editable");
            layer.Selection.AddRange(roads.Records.Select(record => Convert.ToInt32(record.Values["SmID"])).ToArray());
            Support.MainWindow.Click(main, "Line reverse");
            SuperMap.Data.Point2D first = ((SuperMap.Data.GeoLine)roads.Records[1].Geometry)[0][0];
            return "roads: " + (roads.Records[0].Geometry == null ? "none" : "a shape") + ", from " + first.X + "," + first.Y;
        }

        [Fact]
        public void IntersectOfTwoLakesApartAndAPondWritesNoResult()
        {
            Assert.Equal("Intersect; lakes 0, ponds 1", Support.DesktopDomain.Run(IntersectApart));
        }

        // The Lakes (on top) holding two squares apart and the Ponds one square, made editable by Layer editable and all three
        // selected; once the map window has taken in the selection, Intersect and OK. The Lakes' squares have no common area, so no
        // intersection is written in their place.
        private static string IntersectApart()
        {
            SuperMap.Data.DatasetVector lakes = null, ponds = null;
            return Support.MainWindow.Run(main => LakesAndPond(main, out lakes, out ponds),
                main => Support.MainWindow.ClickModal(main, "Intersect", dialog => P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonOK"))
                    + "; lakes " + lakes.Records.Count + ", ponds " + ponds.Records.Count);
        }

        private static string LakesAndPond(_FormMain main, out SuperMap.Data.DatasetVector lakes, out SuperMap.Data.DatasetVector ponds)
        {
            SuperMap.Data.Datasource data = Support.CityData.Create();
            lakes = (SuperMap.Data.DatasetVector)data.Datasets["Lakes"];
            ponds = (SuperMap.Data.DatasetVector)data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Ponds", SuperMap.Data.DatasetType.Region));
            FormMap map = (FormMap)_PluginMapView.ShowMap("Lakes");
            Support.MainWindow.ShowTab(main, "Map Editing");
            foreach (Tuple<SuperMap.Data.DatasetVector, double[]> squares in new[] { Tuple.Create(ponds, new[] { 0.5 }), Tuple.Create(lakes, new[] { 0.0, 10.0 }) })
            {
                SuperMap.Data.Recordset adding = squares.Item1.GetRecordset(true, SuperMap.Data.CursorType.Dynamic);
                foreach (double x in squares.Item2)
                {
                    adding.AddNew(new SuperMap.Data.GeoRegion(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(x, 0), new SuperMap.Data.Point2D(x + 1, 0), new SuperMap.Data.Point2D(x + 1, 1), new SuperMap.Data.Point2D(x, 1) })));
                    adding.Update();
                }
                SuperMap.Mapping.Layer layer = map.MapControl.Map.Layers.Add(squares.Item1, true);
                map.ActiveLayers = new[] { layer };
                Support.MainWindow.Click(main, "Layer editable");
                layer.Selection.AddRange(squares.Item1.Records.Select(record => Convert.ToInt32(record.Values["SmID"])).ToArray());
            }
            return null;
        }

        [Fact]
        public void StyleBrushOverMoreThanFivePointsGivesTheMapWindowItsCursorBack()
        {
            Assert.Equal("7 selected, cursor Default", Support.DesktopDomain.Run(() => Support.MainWindow.Run(BrushStyles)));
        }

        // A CAD dataset of seven points made editable by Layer editable; the first point selected, Style brush, then a box dragged over the map.
        private static string BrushStyles(_FormMain main)
        {
            SuperMap.Data.DatasetVector marks = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "Data", EngineType = SuperMap.Data.EngineType.Memory })
                .Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Marks", SuperMap.Data.DatasetType.CAD));
            SuperMap.Data.Recordset adding = marks.GetRecordset(true, SuperMap.Data.CursorType.Dynamic);
            for (int i = 0; i < 7; i++)
            {
                adding.AddNew(new SuperMap.Data.GeoPoint(i, i));
                adding.Update();
            }
            FormMap map = (FormMap)_PluginMapView.ShowMap("Marks");
            SuperMap.Mapping.Layer layer = map.MapControl.Map.Layers.Add(marks, true);
            Support.MainWindow.ShowTab(main, "Map Editing");
            map.ActiveLayers = new[] { layer };
            Support.MainWindow.Click(main, "Layer editable");
            map.ActiveLayers = new[] { layer };
            layer.Selection.Add(Convert.ToInt32(marks.Records[0].Values["SmID"]));
            Support.MainWindow.Click(main, "Style brush");
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, map.MapControl.Width - 1, map.MapControl.Height - 1, 0) });
            return layer.Selection.Count + " selected, cursor " + (map.Cursor == Cursors.WaitCursor ? "Wait" : map.Cursor == Cursors.Default ? "Default" : map.Cursor.ToString());
        }

        [Fact]
        public void ASelectedPointIsDeletedAndASelectedLineCopiedAndPastedWritingNothing()
        {
            Assert.Equal("wells 2; roads 2, pasted GeoLine of 2 points; output: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(DeleteCopyPaste)));
        }

        // The Wells and Roads made editable by Layer editable, a line drawn into the Roads; the first well, then the line selected,
        // Layers > Delete Geometry, then Copy Geometry and Paste Geometry with the Roads chosen (the map's performance window, which
        // needs the charting that Mono lacks, left out of the output).
        private static string DeleteCopyPaste(_FormMain main)
        {
            SuperMap.Data.Datasource data = Support.CityData.Create();
            SuperMap.Data.DatasetVector wells = (SuperMap.Data.DatasetVector)data.Datasets["Wells"], roads = (SuperMap.Data.DatasetVector)data.Datasets["Roads"];
            FormMap map = (FormMap)_PluginMapView.ShowMap("Wells");
            SuperMap.Mapping.Layer wellsLayer = map.MapControl.Map.Layers.Add(wells, true), roadsLayer = map.MapControl.Map.Layers.Add(roads, true);
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            Support.MainWindow.ShowTab(main, "Map Editing");
            foreach (SuperMap.Mapping.Layer layer in new[] { wellsLayer, roadsLayer })
            {
                map.ActiveLayers = new[] { layer };
                Support.MainWindow.Click(main, "Layer editable");
            }
            map.ActiveLayers = new[] { roadsLayer };
            Support.MainWindow.Click(main, "Drawing line");
            MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic), mouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (System.Drawing.Point point in new[] { new System.Drawing.Point(10, 10), new System.Drawing.Point(60, 40) })
            {
                mouseMove.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0) });
                mouseDown.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            }
            mouseDown.Invoke(map.MapControl, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 30, 30, 0) });
            wellsLayer.Selection.Add(Convert.ToInt32(wells.Records[0].Values["SmID"]));
            P023_SuperMapDesktop.MainWindowSceneTests.Click(main, "Layers", "Delete Geometry");
            string result = "wells " + wells.Records.Count;
            roadsLayer.Selection.Add(Convert.ToInt32(roads.Records[0].Values["SmID"]));
            P023_SuperMapDesktop.MainWindowSceneTests.Click(main, "Layers", "Copy Geometry");
            P023_SuperMapDesktop.MainWindowSceneTests.Click(main, "Layers", "Paste Geometry");
            SuperMap.Data.GeoLine pasted = roads.Records.Count < 2 ? null : roads.Records[1].Geometry as SuperMap.Data.GeoLine;
            return result + "; roads " + roads.Records.Count + ", pasted " + (pasted == null ? "nothing" : "GeoLine of " + pasted[0].Count + " points")
                + "; output: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0 && !line.Contains("Performance") && !line.Contains("Charting"));
        }

        [Fact]
        public void DeleteCommandTogglesTheMapWindowsEditState()
        {
            Assert.Equal("Unchecked; DeleteGeometry Checked; None Unchecked", Support.DesktopDomain.Run(ToggleDelete));
        }

        private static string ToggleDelete()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            MainWindow main = new MainWindow();
            DesktopApplication.ActiveApplication.MainForm = main;
            FormMap map = new FormMap();
            main.ActiveForm = map;
            ICtrlAction delete = Command("_CtrlActionDeleteGeometry", map);
            string result = delete.Check().ToString();
            delete.Run();
            result += "; " + map.EditState.EditAction + " " + delete.Check();
            delete.Run();
            return result + "; " + map.EditState.EditAction + " " + delete.Check();
        }

        [Fact]
        public void AlignmentCommandWaitsForATextStyleAndSetsItsAlignment()
        {
            Assert.Equal("no text style: False; a text style: True, MiddleRight MiddleRight", Support.DesktopDomain.Run(AlignText));
        }

        private static string AlignText()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            MainWindow main = new MainWindow();
            DesktopApplication.ActiveApplication.MainForm = main;
            FormMap map = new FormMap();
            main.ActiveForm = map;
            ICtrlAction align = Command("_CtrlActionTextStyleMiddleRight", map);
            string result = "no text style: " + align.Enable();
            map.StyleCtrlAction.CurrentTextStyleUI = new SuperMap.Data.TextStyle();
            result += "; a text style: " + align.Enable();
            align.Run();
            return result + ", " + map.CurrentTextStyle.Alignment + " " + map.StyleCtrlAction.CurrentTextStyleUI.Alignment;
        }

        /// <summary>The desktop's main window holding one document window, with no tab groups.</summary>
        internal sealed class MainWindow : IFormMain, IFormManager, IMdiTabGroupManager
        {
            public IForm ActiveForm { get; set; }
            public void LayoutMdi(MdiLayout mdiLayout) { }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; } = true;
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public IFormManager FormManager { get { return this; } set { } }
            public IDockBarManager DockBarManager { get; set; }
            public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
            public IRecentFileManager RecentFileManager { get { return null; } }
            public MdiFormType MdiFormType { get; set; }
            public IMdiTabGroupManager MdiTabGroupManager { get { return this; } }
            public IStatusBarManager StatusBarManager { get { return null; } }
            public IRibbonManager RibbonManager { get { return null; } }
            public event EventHandler Loaded { add { } remove { } }
            public IContextMenuManager ContextMenuManager { get; } = new _ContextMenuManager();
            public int Count { get { return ActiveForm == null ? 0 : 1; } set { } }
            public IForm this[int index] { get { return ActiveForm; } }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { return true; }
            public bool CloseAll() { return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            int IMdiTabGroupManager.Count { get { return 0; } }
            IMdiTabGroup IMdiTabGroupManager.this[int index] { get { return null; } }
            public IMdiChildTab FindMdiTab(Form childForm) { return null; }
            public void NewMdiTabGroup() { }
        }

        [Fact]
        public void RotateSettingsRefuseAZeroAngle()
        {
            Assert.Equal("15: True, 0: False, -30: True", Support.DesktopDomain.Run(RotateAngles));
        }

        private static string RotateAngles()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            using (MapEditor::SuperMap.Desktop._FormGeometryEditSettingRotate form = new MapEditor::SuperMap.Desktop._FormGeometryEditSettingRotate())
            {
                Control ok = form.Controls.Find("m_buttonOK", true).Single();
                string result = "15: " + ok.Enabled;
                form.Parameter = 0;
                result += ", 0: " + ok.Enabled;
                form.Parameter = -30;
                return result + ", -30: " + ok.Enabled;
            }
        }
    }
}
