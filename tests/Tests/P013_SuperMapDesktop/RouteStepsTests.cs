using System;
using System.Collections.Generic;
using System.Linq;
using BindingFlags = System.Reflection.BindingFlags;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P013_SuperMapDesktop
{
    /// <summary>The route and event steps of the dynamic segmentation workflow, each made from its node as the process container makes it, on a memory datasource.</summary>
    [Collection("Windows Forms")]
    public class RouteStepsTests
    {
        private static Datasource Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            new WorkEnvironment("Default").InitializePluginInfos();
            // The core makes its workspace only behind the licence: the test hands it one, with a writable memory datasource.
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Roads", EngineType = EngineType.Memory });
            datasource.IsConnected = true;
            return datasource;
        }

        private static DatasetVector Dataset(Datasource datasource, string name, DatasetType type, params string[] fields)
        {
            DatasetVector dataset = datasource.Datasets.Create(new DatasetVectorInfo(name, type));
            // Open in the engine, with its coordinate system: the dataset boxes pass over datasets without a native handle.
            typeof(Dataset).GetProperty("ugcHandle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dataset, new IntPtr(1));
            dataset.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth) { CoordUnit = Unit.Meter };
            foreach (string field in fields)
            {
                dataset.FieldInfos.Add(new FieldInfo(field) { Type = FieldType.Int32 });
            }
            return dataset;
        }

        private static GeoLine Line(params double[] xy)
        {
            Point2Ds points = new Point2Ds();
            for (int i = 0; i < xy.Length; i += 2)
            {
                points.Add(new Point2D(xy[i], xy[i + 1]));
            }
            return new GeoLine(points);
        }

        // The step's control as the process container makes it for the workflow's node, shown so that it fills its boxes.
        private static ControlProcessBase Step(string processType)
        {
            IProcess node = DesktopApplication.ActiveApplication.ProcessManager.ProcessNodes.Single(p => p.ProcessType == processType);
            ControlProcessBase control = (ControlProcessBase)DesktopApplication.ActiveApplication.ProcessManager.CreateControlProcess(node.AssemblyName, node.ClassName);
            control.ProcessContainer = new ProcessContainer();
            control.Process = node;
            node.ControlProcess = control;
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        // A box of the step's panel, to pick from as the user does.
        private static ComboBox Box(ControlProcessBase control, string name)
        {
            return (ComboBox)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        // A step's state as the core names it (Success, Fail), whichever of its names the step's code sets.
        internal static string Name(State state)
        {
            return state == State.Success ? "Success" : state == State.Fail ? "Fail" : state.ToString();
        }

        private static string Measures(DatasetVector routes)
        {
            return string.Join("; ", routes.Records.Select(r => r.Values["RouteID"] + ": " + string.Join(",",
                Enumerable.Range(0, ((GeoLineM)r.Geometry).PartCount).SelectMany(i => ((GeoLineM)r.Geometry)[i].Cast<PointM>()).Select(p => p.M))));
        }

        private static GeoLineM Route(params double[] xym)
        {
            PointMs points = new PointMs();
            for (int i = 0; i < xym.Length; i += 3)
            {
                points.Add(new PointM(xym[i], xym[i + 1], xym[i + 2]));
            }
            return new GeoLineM(points);
        }

        private static Dictionary<string, object> Values(params object[] pairs)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                values.Add((string)pairs[i], pairs[i + 1]);
            }
            return values;
        }

        // Two points of route 1 set its measures; route 2, without points, keeps those of its length.
        private static Datasource LinesAndMarks()
        {
            Datasource datasource = Start();
            DatasetVector lines = Dataset(datasource, "Lines", DatasetType.Line, "RouteID");
            lines.Records.Add((Line(0, 0, 3, 4, 3, 10), Values("RouteID", 1)));
            lines.Records.Add((Line(0, 0, 10, 0), Values("RouteID", 2)));
            DatasetVector marks = Dataset(datasource, "Marks", DatasetType.Point, "RouteID", "M");
            marks.Records.Add((new GeoPoint { X = 0, Y = 0 }, Values("RouteID", 1, "M", 0)));
            marks.Records.Add((new GeoPoint { X = 3, Y = 4 }, Values("RouteID", 1, "M", 50)));
            return datasource;
        }

        private static string Run(ControlProcessBase control, Datasource datasource, string result)
        {
            string ready = control.Process.IsReady.ToString();
            control.Process.Run();
            return ready + " " + Name(control.Process.State) + ": " + (datasource.Datasets[result] == null ? "no " + result : Measures((DatasetVector)datasource.Datasets[result]));
        }

        [Fact]
        public void GeneratingRoutesByPointsMeasuresEachRouteFromItsPoints()
        {
            Assert.Equal("True Success: 1: 0,50,110; 2: 0,10", Support.DesktopDomain.Run(GenerateRoutes));
        }

        private static string GenerateRoutes()
        {
            Datasource datasource = LinesAndMarks();
            ControlProcessBase control = Step("GenerateRoutes");
            // The route ID boxes offer SmID first: the user picks RouteID.
            Box(control, "m_comboBoxLineRouteField").SelectedItem = Box(control, "m_comboBoxPointRouteIDField").SelectedItem = "RouteID";
            Box(control, "m_comboBoxPointMeasureField").SelectedItem = "M";
            return Run(control, datasource, "Routes");
        }

        [Fact]
        public void CalibratingRoutesByDistanceSetsTheMeasuresBetweenThePoints()
        {
            Assert.Equal("True Success: 1: 0,50,110; 2: 0,10", Support.DesktopDomain.Run(CalibrateRoutes));
        }

        private static string CalibrateRoutes()
        {
            Datasource datasource = LinesAndMarks();
            DatasetVector routes = Dataset(datasource, "Routes", DatasetType.LineM, "RouteID");
            routes.Records.Add((Route(0, 0, 0, 3, 4, 1, 3, 10, 2), Values("RouteID", 1)));
            routes.Records.Add((Route(0, 0, 0, 10, 0, 10), Values("RouteID", 2)));
            ControlProcessBase control = Step("CalibrateRoutes");
            Box(control, "m_comboBoxPointMeasureField").SelectedItem = "M";
            return Run(control, datasource, "Routes_1");
        }

        [Fact]
        public void GeneratingSpatialDataLocatesEachEventOnItsRouteByMeasure()
        {
            Assert.Equal("True Success: SpatialData 7 at 2.5,0", Support.DesktopDomain.Run(GenerateSpatialData));
        }

        private static string GenerateSpatialData()
        {
            Datasource datasource = Start();
            DatasetVector routes = Dataset(datasource, "Routes", DatasetType.LineM, "RouteID");
            routes.Records.Add((Route(0, 0, 0, 10, 0, 100), Values("RouteID", 7)));
            DatasetVector events = Dataset(datasource, "Accidents", DatasetType.Tabular, "RouteID", "M");
            events.Records.Add((null, Values("RouteID", 7, "M", 25)));
            events.Records.Add((null, Values("RouteID", 8, "M", 25)));
            ControlProcessBase control = Step("GenerateSpatialData");
            Box(control, "m_comboBoxFromMField").SelectedItem = "M";
            string ready = control.Process.IsReady.ToString();
            control.Process.Run();
            DatasetVector located = datasource.Datasets["SpatialData"] as DatasetVector;
            return ready + " " + Name(control.Process.State) + ": " + (located == null ? "nothing" : located.Name + " "
                + string.Join("; ", located.Records.Select(r => r.Values["RouteID"] + " at " + ((GeoPoint)r.Geometry).X + "," + ((GeoPoint)r.Geometry).Y)));
        }

        // The stop on route 7 is found there at its measure; the one far off both routes finds none.
        [Fact]
        public void GeneratingAnEventTableLocatesEachPointAlongTheRoutes()
        {
            Assert.Equal("True Success: EventTable Distance=0, PointM=20, RouteID=7, Seats=40", Support.DesktopDomain.Run(GenerateEventTable));
        }

        private static string GenerateEventTable()
        {
            Datasource datasource = Start();
            DatasetVector routes = Dataset(datasource, "Routes", DatasetType.LineM, "RouteID");
            routes.Records.Add((Route(0, 0, 0, 10, 0, 100), Values("RouteID", 7)));
            routes.Records.Add((Route(0, 5, 0, 10, 5, 50), Values("RouteID", 8)));
            DatasetVector stops = Dataset(datasource, "Stops", DatasetType.Point, "Seats");
            stops.Records.Add((new GeoPoint { X = 2, Y = 0 }, Values("Seats", 40)));
            stops.Records.Add((new GeoPoint { X = 4, Y = 20 }, Values("Seats", 20)));
            return EventTable(datasource, routes, stops);
        }

        // Runs the event table step and gives the new table's records.
        private static string EventTable(Datasource datasource, params Dataset[] sources)
        {
            ControlProcessBase control = Step("GenerateEventTable");
            Box(control, "m_comboBoxRouteIDField").SelectedItem = "RouteID";
            string ready = control.Process.IsReady.ToString();
            control.Process.Run();
            DatasetVector table = datasource.Datasets.Cast<Dataset>().Except(sources).FirstOrDefault() as DatasetVector;
            return ready + " " + Name(control.Process.State) + ": " + (table == null ? "nothing" : table.Name + " "
                + string.Join("; ", table.Records.Select(r => string.Join(", ", r.Values.OrderBy(v => v.Key).Select(v => v.Key + "=" + v.Value)))));
        }

        // A pipe along route 7 is located by its two ends.
        [Fact]
        public void GeneratingAnEventTableLocatesLineFeaturesByTheirEnds()
        {
            Assert.Equal("True Success: EventTable Distance=0, FromM=20, RouteID=7, Size=3, ToM=50", Support.DesktopDomain.Run(GenerateLineEventTable));
        }

        private static string GenerateLineEventTable()
        {
            Datasource datasource = Start();
            DatasetVector routes = Dataset(datasource, "Routes", DatasetType.LineM, "RouteID");
            routes.Records.Add((Route(0, 0, 0, 10, 0, 100), Values("RouteID", 7)));
            DatasetVector pipes = Dataset(datasource, "Pipes", DatasetType.Line, "Size");
            pipes.Records.Add((Line(2, 0, 5, 0), Values("Size", 3)));
            return EventTable(datasource, routes, pipes);
        }

        [Fact]
        public void StepsAreReadyOnlyWithTheDataTheirTypeNeeds()
        {
            Assert.Equal("GenerateRoutes by point without points False, by length True; CalibrateRoutes without routes False; GenerateSpatialData without an event table False",
                Support.DesktopDomain.Run(StepsReady));
        }

        private static string StepsReady()
        {
            Datasource datasource = Start();
            Dataset(datasource, "Lines", DatasetType.Line, "RouteID");
            Dataset(datasource, "Routes", DatasetType.LineM, "RouteID");
            ControlProcessBase routes = Step("GenerateRoutes");
            string result = "GenerateRoutes by point without points " + routes.IsReady;
            Box(routes, "m_comboBoxGererateType").SelectedIndex = 0;
            result += ", by length " + routes.IsReady;
            datasource.Datasets.Delete("Routes");
            return result + "; CalibrateRoutes without routes " + Step("CalibrateRoutes").IsReady
                + "; GenerateSpatialData without an event table " + Step("GenerateSpatialData").IsReady;
        }

        // Line events of one table on a route, picked as the user does in an event table panel.
        private static DatasetVector LineEvents(Datasource datasource, string name, string field, params int[] routeFromToValue)
        {
            DatasetVector events = Dataset(datasource, name, DatasetType.Tabular, "RouteID", "FromM", "ToM", field);
            for (int i = 0; i < routeFromToValue.Length; i += 4)
            {
                events.Records.Add((null, Values("RouteID", routeFromToValue[i], "FromM", routeFromToValue[i + 1], "ToM", routeFromToValue[i + 2], field, routeFromToValue[i + 3])));
            }
            return events;
        }

        private static void PickLineEvents(ControlProcessBase control, string panel)
        {
            object events = control.GetType().GetField(panel, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            object type = events.GetType().GetField("m_comboBoxEventType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(events);
            type.GetType().GetProperty("SelectedEventType").SetValue(type, SuperMap.Analyst.SpatialAnalyst.EventType.LineEvent);
        }

        private static string Table(ControlProcessBase control, Datasource datasource, string name)
        {
            string ready = control.Process.IsReady.ToString();
            control.Process.Run();
            DatasetVector table = datasource.Datasets[name] as DatasetVector;
            return ready + " " + Name(control.Process.State) + ": " + (table == null ? "no " + name : string.Join("; ", table.Records.Select(r => string.Join(", ", r.Values.OrderBy(v => v.Key).Select(v => v.Key + "=" + v.Value)))));
        }

        // The pavement's two stretches each meet the speed limit on part of it.
        [Fact]
        public void OverlayingTwoLineEventTablesIntersectsTheirMeasureRanges()
        {
            Assert.Equal("True Success: FromM=5, Kind=1, RouteID=1, Speed=50, ToM=10; FromM=10, Kind=2, RouteID=1, Speed=50, ToM=20", Support.DesktopDomain.Run(OverlayRouteEvents));
        }

        private static string OverlayRouteEvents()
        {
            Datasource datasource = Start();
            LineEvents(datasource, "Pavement", "Kind", 1, 0, 10, 1, 1, 10, 30, 2, 2, 0, 5, 1);
            LineEvents(datasource, "Limits", "Speed", 1, 5, 20, 50);
            ControlProcessBase control = Step("OverlayRouteEvents");
            PickLineEvents(control, "m_InputEventsParameter");
            PickLineEvents(control, "m_OverlayEventsParameter");
            return Table(control, datasource, "OverlayEventTable");
        }

        // The stretches of one kind that meet end to end become one; the one after a gap and the one of another kind stay.
        [Fact]
        public void DissolvingLineEventsConcatenatesThoseOfEqualValues()
        {
            Assert.Equal("True Success: FromM=0, Kind=1, RouteID=1, ToM=20; FromM=25, Kind=1, RouteID=1, ToM=30; FromM=30, Kind=2, RouteID=1, ToM=40", Support.DesktopDomain.Run(DissolveRouteEvents));
        }

        private static string DissolveRouteEvents()
        {
            Datasource datasource = Start();
            LineEvents(datasource, "Pavement", "Kind", 1, 10, 20, 1, 1, 0, 10, 1, 1, 25, 30, 1, 1, 30, 40, 2);
            ControlProcessBase control = Step("DissolveRouteEvents");
            PickLineEvents(control, "m_routeEventsParameterControl");
            Check(control, "Kind");
            return Table(control, datasource, "DissolveRouteEventTable");
        }

        // Ticks the dissolve field's row as the user's click does.
        private static void Check(ControlProcessBase control, string field)
        {
            DataGridView grid = (DataGridView)control.GetType().GetField("m_dataGridViewDissolveFields", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            DataGridViewCell cell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["m_fieldName"].Value == field).Cells["m_selected"];
            cell.GetType().GetProperty("Checked").SetValue(cell, true);
        }

        [Fact]
        public void OverlayNeedsASecondEventTableAndDissolveADissolveField()
        {
            Assert.Equal("OverlayRouteEvents with one table False, with two True; DissolveRouteEvents without a field False, with one True", Support.DesktopDomain.Run(OverlayAndDissolveReady));
        }

        private static string OverlayAndDissolveReady()
        {
            Datasource datasource = Start();
            LineEvents(datasource, "Pavement", "Kind");
            string result = "OverlayRouteEvents with one table " + Step("OverlayRouteEvents").IsReady;
            LineEvents(datasource, "Limits", "Speed");
            ControlProcessBase dissolve = Step("DissolveRouteEvents");
            result += ", with two " + Step("OverlayRouteEvents").IsReady + "; DissolveRouteEvents without a field " + dissolve.IsReady;
            Check(dissolve, "Kind");
            return result + ", with one " + dissolve.IsReady;
        }

        [Fact]
        public void DynamicSegmentationLaysOutTheStepsInOrder()
        {
            Assert.Equal("True Dynamic segment: GenerateRoutes* after , CalibrateRoutes after , GenerateEventTable after GenerateRoutes, OverlayRouteEvents after , "
                + "DissolveRouteEvents after , GenerateSpatialData after GenerateRoutes+GenerateEventTable, DynamicSegementManagement after ; 19 lines; 0 failures",
                Support.DesktopDomain.Run(Workflow));
        }

        private static string Workflow()
        {
            Start();
            XmlDocument document = new XmlDocument();
            document.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.LinearReferencing.config"));
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs["LinearReferencing"].Items["LinearReferencingDynamicSegment"].Items["LinearReferencingDynamicSegmentManagement"];
            command.BuildCtrlAction(null, null);
            string result = command.CtrlAction.Enable().ToString();
            command.CtrlAction.Run();
            FormProcessContainer form = FormProcessContainer.GetFormProcessContainer();
            IProcess[] steps = form.ActiveWorkWindow.VisiableProcessNodes.Where(n => !string.IsNullOrEmpty(n.ProcessType)).ToArray();
            result += " " + form.ActiveWorkWindow.Caption + ": " + string.Join(", ", steps.Select(n => n.ProcessType + (n.IsActive ? "*" : "") + " after " + string.Join("+", n.PreProcessNodes.Select(p => p.ProcessType))))
                + "; " + form.ActiveWorkWindow.ProcessLines.Count + " lines; "
                + ((Support.RecordingOutput)DesktopApplication.ActiveApplication.Output).Lines.Count(l => l.StartsWith("Exception: ")) + " failures";
            form.Close();
            return result;
        }

        // In the real main window: Dynamic Segmentation of the ribbon, routes generated by length from two lines, then the event table step on them.
        [Fact]
        public void RoutesGeneratedInTheWorkflowFeedItsEventTableStep()
        {
            Assert.Equal("GenerateRoutes Success, GenerateEventTable Success: EventTable Distance=0, PointM=2, RouteID=1, Seats=40", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form =>
                {
                    Datasource datasource = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Roads", EngineType = EngineType.Memory });
                    DatasetVector lines = datasource.Datasets.Create(new DatasetVectorInfo("Lines", DatasetType.Line));
                    lines.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth) { CoordUnit = Unit.Meter };
                    lines.FieldInfos.Add(new FieldInfo("RouteID") { Type = FieldType.Int32 });
                    lines.Records.Add((Line(0, 0, 10, 0), Values("RouteID", 1)));
                    lines.Records.Add((Line(0, 5, 10, 5), Values("RouteID", 2)));
                    DatasetVector stops = datasource.Datasets.Create(new DatasetVectorInfo("Stops", DatasetType.Point));
                    stops.FieldInfos.Add(new FieldInfo("Seats") { Type = FieldType.Int32 });
                    stops.Records.Add((new GeoPoint { X = 2, Y = 0 }, Values("Seats", 40)));
                    return null;
                },
                form => P010_SuperMapDesktop.LayoutViewTests.Press(form, "Linear Referencing", "Dynamic Segmentation"),
                form => RunStep("GenerateRoutes", control =>
                {
                    Box(control, "m_comboBoxGererateType").SelectedIndex = 0;
                    Box(control, "m_comboBoxLineRouteField").SelectedItem = "RouteID";
                }),
                form => RunStep("GenerateEventTable", control =>
                {
                    Box(control, "m_comboBoxEventDataset").SelectedIndex = 1;
                    Box(control, "m_comboBoxRouteIDField").SelectedItem = "RouteID";
                }),
                form =>
                {
                    IProcess[] nodes = FormProcessContainer.GetFormProcessContainer().ActiveWorkWindow.VisiableProcessNodes.ToArray();
                    DatasetVector table = DesktopApplication.ActiveApplication.Workspace.Datasources[0].Datasets["EventTable"] as DatasetVector;
                    return string.Join(", ", nodes.Where(n => n.ProcessType == "GenerateRoutes" || n.ProcessType == "GenerateEventTable").Select(n => n.ProcessType + " " + Name(n.State))) + ": " + (table == null ? "no table"
                        : table.Name + " " + string.Join("; ", table.Records.Select(r => string.Join(", ", r.Values.OrderBy(v => v.Key).Select(v => v.Key + "=" + v.Value)))));
                })));
        }

        // Two lines drawn in a new line dataset's map window, routes by length on the route ID field offered first (SmID), the event table of the lines on them.
        [Fact]
        public void RoutesOfDrawnLinesByTheDefaultFieldTakeEachLinesID()
        {
            Assert.Equal("Routes SmID_1 1, 2; EventTable RouteID 1, 2", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form =>
                {
                    P023_SuperMapDesktop.MainWindowSceneTests.NewDataset(form, DatasetType.Line);
                    SuperMap.UI.WorkspaceTree tree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
                    P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(tree, tree.MapsNode);
                    P023_SuperMapDesktop.RoundFiveTests.Answer(tree.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick, dialog =>
                    {
                        ((ListView)dialog.Controls.Find("m_listView", true).Single()).Items[0].Selected = true;
                        return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnOk");
                    });
                    SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    layers.SelectedNode = layers.Nodes[0];
                    P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map Editing", "Layer editable");
                    Support.MainWindow.Click(form, "Drawing line");
                    SuperMap.UI.MapControl map = ((IFormMap)DesktopApplication.ActiveApplication.MainForm.FormManager.ActiveForm).MapControl;
                    foreach (int[] point in new[] { new[] { 10, 30 }, new[] { 90, 30 }, new[] { 10, 80 }, new[] { 90, 80 } })
                    {
                        typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.None, 0, point[0], point[1], 0) });
                        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point[0], point[1], 0) });
                    }
                    return null;
                },
                form => P010_SuperMapDesktop.LayoutViewTests.Press(form, "Linear Referencing", "Dynamic Segmentation"),
                form => RunStep("GenerateRoutes", control => Box(control, "m_comboBoxGererateType").SelectedIndex = 0),
                form => RunStep("GenerateEventTable", control => { }),
                form =>
                {
                    Datasets datasets = DesktopApplication.ActiveApplication.Workspace.Datasources[0].Datasets;
                    DatasetVector routes = (DatasetVector)datasets["Routes"], table = (DatasetVector)datasets["EventTable"];
                    string field = routes.FieldInfos.Last(f => !f.IsSystemField).Name;
                    return "Routes " + field + " " + string.Join(", ", routes.Records.Select(r => r.Values[field])) + "; EventTable RouteID " + string.Join(", ", table.Records.Select(r => r.Values["RouteID"]));
                })));
        }

        // In the real main window: Calibrate Routes set to write into a second datasource, left for another step and picked again, still calibrates its routes.
        [Fact]
        public void CalibratingIntoAnotherDatasourceKeepsTheRoutesWhenTheStepIsPickedAgain()
        {
            Assert.Equal("CalibrateRoutes Success: Results Routes_1 1: 0,50,110; 2: 0,10", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form =>
                {
                    Datasource datasource = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Roads", EngineType = EngineType.Memory });
                    DatasetVector routes = Dataset(datasource, "Routes", DatasetType.LineM, "RouteID");
                    routes.Records.Add((Route(0, 0, 0, 3, 4, 1, 3, 10, 2), Values("RouteID", 1)));
                    routes.Records.Add((Route(0, 0, 0, 10, 0, 10), Values("RouteID", 2)));
                    DatasetVector marks = Dataset(datasource, "Marks", DatasetType.Point, "RouteID", "M");
                    marks.Records.Add((new GeoPoint { X = 0, Y = 0 }, Values("RouteID", 1, "M", 0)));
                    marks.Records.Add((new GeoPoint { X = 3, Y = 4 }, Values("RouteID", 1, "M", 50)));
                    DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Results", EngineType = EngineType.Memory });
                    return null;
                },
                form => P010_SuperMapDesktop.LayoutViewTests.Press(form, "Linear Referencing", "Dynamic Segmentation"),
                form =>
                {
                    Box(Pick("CalibrateRoutes"), "m_comboBoxResultDatasource").SelectedIndex = 1;
                    Pick("GenerateRoutes");
                    return null;
                },
                form => RunStep("CalibrateRoutes", control => Box(control, "m_comboBoxPointMeasureField").SelectedItem = "M"),
                form =>
                {
                    IProcess node = FormProcessContainer.GetFormProcessContainer().ActiveWorkWindow.VisiableProcessNodes.Single(n => n.ProcessType == "CalibrateRoutes");
                    Datasource results = DesktopApplication.ActiveApplication.Workspace.Datasources["Results"];
                    return node.ProcessType + " " + Name(node.State) + ": Results " + string.Join(", ", Enumerable.Range(0, results.Datasets.Count).Select(i => results.Datasets[i].Name + " " + Measures((DatasetVector)results.Datasets[i])));
                })));
        }

        // Picks the step in the process container by a click on its node, as the user does.
        private static ControlProcessBase Pick(string processType)
        {
            ProcessContainer container = FormProcessContainer.GetFormProcessContainer().ProcessContainer;
            System.Drawing.Rectangle node = FormProcessContainer.GetFormProcessContainer().ActiveWorkWindow.VisiableProcessNodes.Single(n => n.ProcessType == processType).NodeRect;
            object panel = typeof(ProcessContainer).GetField("m_PanelProcess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(container);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, node.X + 5, node.Y + 5, 0) });
            }
            return (ControlProcessBase)container.ActiveProcessNode.ControlProcess;
        }

        // Picks the step in the process container, sets it, and presses Ready and Execute, as the user does.
        private static string RunStep(string processType, Action<ControlProcessBase> set)
        {
            ProcessContainer container = FormProcessContainer.GetFormProcessContainer().ProcessContainer;
            Func<string, object> field = name => typeof(ProcessContainer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(container);
            set(Pick(processType));
            ((Button)field("m_buttonReady")).PerformClick();
            ((Button)field("m_buttonExecute")).PerformClick();
            return null;
        }
    }
}
