using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Action = System.Action;
using FieldInfo = SuperMap.Data.FieldInfo;
using Tests.P009_SuperMapDesktop;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>
    /// The fifth round's jobs of the scene window plugin: the circle flight and its speed ratio dialog, the node animation
    /// form, KML paste, the new model cache's refusal and layer name, the 3D theme defaults and the 3D theme guide.
    /// </summary>
    [Collection("Windows Forms")]
    public class RoundFiveTests
    {
        private static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        // Runs the action while a timer answers each modal dialog it opens, once; the answers' words are returned.
        internal static string Answer(Action run, Func<Form, string> answer)
        {
            List<string> shown = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                if (form != null)
                {
                    answered.Add(form);
                    shown.Add(answer(form));
                }
            };
            timer.Start();
            run();
            timer.Dispose();
            return shown.Count == 0 ? "no dialog" : string.Join(", ", shown);
        }

        // A scene window whose KML layer holds a placemark at 116,39 with ID 3, selected when asked.
        private static RealspaceEditorTests.SceneWindow SceneWithPlacemark(bool selected)
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(false);
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            Layer3D layer = scene.SceneControl.Scene.Layers.Add("Towers.kml", Layer3DType.KML, true, "Towers");
            layer.Features.Add(new Feature3D { ID = 3, Name = "Tower", Geometry = new GeoPoint3D(116, 39, 0) { InnerPoint = new Point2D(116, 39) } });
            if (selected)
            {
                layer.Selection.Add(3);
            }
            return scene;
        }

        [Fact]
        public void CircleFlightAsksItsSpeedRatioAndFliesRoundTheSelectedPlacemark()
        {
            Assert.Equal("without selection False, with True; Flying Circle 2; ratio 3 over 116,39", Support.DesktopDomain.Run(FlyCircle));
        }

        private static string FlyCircle()
        {
            string result = "without selection " + RealspaceViewTests.Command("_CtrlActionSceneGeometryFlyingCircle", new RealspaceViewTests.Item(), SceneWithPlacemark(false)).Enable();
            RealspaceEditorTests.SceneWindow scene = SceneWithPlacemark(true);
            ICtrlAction circle = RealspaceViewTests.Command("_CtrlActionSceneGeometryFlyingCircle", new RealspaceViewTests.Item(), scene);
            result += ", with " + circle.Enable() + "; ";
            result += Answer(circle.Run, form => RatioDialog(form, "3", true));
            Scene globe = scene.SceneControl.Scene;
            return result + "; ratio " + globe.FlyingCircleSpeedRatio + " over " + globe.Camera.Longitude + "," + globe.Camera.Latitude;
        }

        // Reads the dialog's title and ratio, types the ratio and presses OK or Cancel.
        private static string RatioDialog(Form form, string ratio, bool ok)
        {
            Control box = LayerPageAndOutputTests.Field<Control>(form, "m_textBoxRatio");
            string shown = form.Text + " " + box.Text;
            box.Text = ratio;
            Button button = LayerPageAndOutputTests.Field<Button>(form, ok ? "m_buttonOK" : "m_buttonCancel");
            form.BeginInvoke((Action)button.PerformClick);
            return shown;
        }

        [Fact]
        public void CircleFlightFliesAtTwoForARatioThatIsNoNumberAndNotAtAllWhenCancelled()
        {
            Assert.Equal("abc: 2; cancelled: 2, camera stays 0,0", Support.DesktopDomain.Run(FlyCircleRules));
        }

        private static string FlyCircleRules()
        {
            RealspaceEditorTests.SceneWindow scene = SceneWithPlacemark(true);
            ICtrlAction circle = RealspaceViewTests.Command("_CtrlActionSceneGeometryFlyingCircle", new RealspaceViewTests.Item(), scene);
            Scene globe = scene.SceneControl.Scene;
            Answer(circle.Run, form => RatioDialog(form, "abc", true));
            string result = "abc: " + globe.FlyingCircleSpeedRatio;
            globe.Camera = Camera.Empty;
            Answer(circle.Run, form => RatioDialog(form, "5", false));
            return result + "; cancelled: " + globe.FlyingCircleSpeedRatio + ", camera stays " + globe.Camera.Longitude + "," + globe.Camera.Latitude;
        }

        // The real scene window under a main window holding the layers panel; its KML layer node (with one child node) is selected.
        private static FormScene SceneWithKmlLayer(out Layer3DsTreeNodeBase layerNode, out Layer3DKML layer)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            FormScene form = new FormScene("Scene1");
            DesktopApplication.ActiveApplication.MainForm = new RealspaceViewTests.MainWindow(form, true);
            layer = (Layer3DKML)form.SceneControl.Scene.Layers.Add("Walk.kml", Layer3DType.KML, true, "Walk");
            layerNode = new Layer3DsTreeNodeLayer3D(layer);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            tree.Nodes.Add(layerNode);
            layerNode.Nodes.Add(new Layer3DsTreeNodeBase("features", layer.Features, Layer3DsTreeNodeDataType.Feature3Ds));
            tree.SelectedNodes = new TreeNode[] { layerNode };
            return form;
        }

        // The form's designer code reads its two tool buttons' pictures from _FormNewNodeAnimation.resources, which the plugin does not embed yet.
        [Fact]
        public void NodeAnimationWaitsForADrawnTrackAndOnOkAddsAModelThatWalksIt()
        {
            Assert.Equal("OK False, one point False, two points True; Man_1 first of 2, at 116,39, camera 100, track True", Support.DesktopDomain.Run(NodeAnimation));
        }

        private static string NodeAnimation()
        {
            Layer3DsTreeNodeBase layerNode;
            Layer3DKML layer;
            SceneWithKmlLayer(out layerNode, out layer);
            layer.Features.Add(new Feature3D { Name = "Man" });
            using (_FormNewNodeAnimation form = new _FormNewNodeAnimation(layer.Features, layerNode))
            {
                Button ok = LayerPageAndOutputTests.Field<Button>(form, "m_buttonOK");
                string result = "OK " + ok.Enabled;
                Func<int, GeoLine3D> track = count => new GeoLine3D(new Point3Ds(Enumerable.Range(0, count).Select(i => new Point3D(116 + i, 39, 0)).ToArray()));
                // The scene hands the drawn line to the form as the engine's tracking ends.
                Call(form, "SceneControl_Tracked", null, new Tracked3DEventArgs { Geometry = track(1) });
                result += ", one point " + ok.Enabled;
                GeoLine3D line = track(2);
                Call(form, "SceneControl_Tracked", null, new Tracked3DEventArgs { Geometry = line });
                result += ", two points " + ok.Enabled;
                Call(form, "m_buttonOK_Click", null, EventArgs.Empty);
                Feature3D feature = (Feature3D)layer.Features[0];
                GeoModel model = (GeoModel)((GeoPlacemark)feature.Geometry).Geometry;
                return result + "; " + feature.Name + " first of " + layer.Features.Count + ", at " + model.Position.X + "," + model.Position.Y
                    + ", camera " + feature.Camera.Altitude + ", track " + (model.NodeAnimation.GetTrack() == line);
            }
        }

        [Fact]
        public void KmlPasteAddsCopiesOfTheCopiedFeatureAndFolderToTheSelectedKmlLayer()
        {
            Assert.Equal("enabled True; 3 features: Tower (a copy True), Route, a folder True", Support.DesktopDomain.Run(PasteIntoLayer));
        }

        private static string PasteIntoLayer()
        {
            Layer3DsTreeNodeBase layerNode;
            Layer3DKML layer;
            SceneWithKmlLayer(out layerNode, out layer);
            layer.IsEditable = true;
            layer.Features.Add(new Feature3D { ID = 1, Name = "Route" });
            Feature3D tower = new Feature3D { ID = 7, Name = "Tower" };
            Copy(new Layer3DsTreeNodeFeature3D(tower), new Layer3DsTreeNodeFeature3Ds(new Feature3Ds { Name = "Trips" }));
            Select(layerNode);
            ICtrlAction paste = RealspaceViewTests.Command("_CtrlActionLayer3DManagerLayer3DKMLPaster", null, null);
            string result = "enabled " + paste.Enable();
            paste.Run();
            Feature3D pasted = (Feature3D)layer.Features[1];
            return result + "; " + layer.Features.Count + " features: " + pasted.Name + " (a copy " + (pasted != tower) + "), "
                + ((Feature3D)layer.Features[0]).Name + ", a folder " + (layer.Features[2] is Feature3Ds);
        }

        // The nodes are selected in the layers panel and copied by the KML copy command.
        private static void Copy(params Layer3DsTreeNodeBase[] nodes)
        {
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            foreach (Layer3DsTreeNodeBase node in nodes)
            {
                tree.Nodes.Add(node);
            }
            tree.SelectedNodes = nodes;
            RealspaceViewTests.Command("_CtrlActionLayer3DManagerLayer3DKMLCopy", null, null).Run();
        }

        private static void Select(TreeNode node)
        {
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            tree.SelectedNodes = new[] { node };
            tree.SelectedNode = node;
        }

        [Fact]
        public void KmlPasteOnAFolderItemGoesToItsFolderAndIsRefusedOutsideAnEditableKmlLayer()
        {
            Assert.Equal("item: folder 1, layer 1; locked False; dataset layer True, pasted 0", Support.DesktopDomain.Run(PasteRules));
        }

        private static string PasteRules()
        {
            Layer3DsTreeNodeBase layerNode;
            Layer3DKML layer;
            SceneWithKmlLayer(out layerNode, out layer);
            layer.IsEditable = true;
            Copy(new Layer3DsTreeNodeFeature3D(new Feature3D { ID = 7, Name = "Tower" }));
            Feature3Ds folder = new Feature3Ds { Name = "Stops" };
            layer.Features.Insert(0, folder);
            Layer3DsTreeNodeBase folderNode = new Layer3DsTreeNodeBase("Stops", folder, Layer3DsTreeNodeDataType.FeaturesParentNode);
            Layer3DsTreeNodeBase itemNode = new Layer3DsTreeNodeBase("item", new Feature3D(), Layer3DsTreeNodeDataType.FeaturesChildNode);
            layerNode.Nodes.Add(folderNode);
            folderNode.Nodes.Add(itemNode);
            ICtrlAction paste = RealspaceViewTests.Command("_CtrlActionLayer3DManagerLayer3DKMLPaster", null, null);
            Select(itemNode);
            paste.Run();
            string result = "item: folder " + folder.Count + ", layer " + layer.Features.Count;
            layer.IsEditable = false;
            result += "; locked " + paste.Enable();
            Layer3DDataset roads = new Layer3DDataset { Type = Layer3DType.Dataset, IsEditable = true, Dataset = new DatasetVector { Type = DatasetType.Line } };
            Layer3DsTreeNodeLayer3D roadsNode = new Layer3DsTreeNodeLayer3D(roads);
            SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree().Nodes.Add(roadsNode);
            Select(roadsNode);
            result += "; dataset layer " + paste.Enable();
            paste.Run();
            return result + ", pasted " + roads.Features.Count;
        }

        // The file dialog that Mono's dialog form shows.
        internal static FileDialog FileDialogOf(Form form)
        {
            Type type = form.GetType();
            while (type.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic) == null)
            {
                type = type.BaseType;
            }
            return (FileDialog)type.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Types the path in the desktop's file dialog and presses its Open or Save button.
        internal static string ChooseFile(Form form, string path)
        {
            FileDialog dialog = FileDialogOf(form);
            Func<string, Control> control = name => (Control)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            // The dialog is first moved to the file's folder: Mono's dialog resolves the name against the folder it last remembered, which may be gone.
            typeof(FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { path });
            control("fileNameComboBox").Text = path;
            form.BeginInvoke((Action)((Button)control("openSaveButton")).PerformClick);
            return form.Text;
        }

        [Fact]
        public void NewModelCacheWritesItsConfigFileAndAddsAVectorFileLayerNamedFromItPastTakenNames()
        {
            Assert.Equal("New scene model cache dialog title; config Town; 2 layers, new Town_1 VectorFile over Town.scm", Support.DesktopDomain.Run(NewModelCache));
        }

        private static string NewModelCache()
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(false);
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            Layer3Ds layers = scene.SceneControl.Scene.Layers;
            layers.Add("Old.scm", Layer3DType.VectorFile, true, "Town");
            string file = Path.Combine(Support.Programs.NewFolder("ModelCache"), "Town.scm");
            ICtrlAction command = RealspaceViewTests.Command("_CtrlActionSceneNewModelCache", new RealspaceViewTests.Item(), scene);
            string result = Answer(command.Run, form => ChooseFile(form, file));
            string name = File.Exists(file) ? System.Xml.Linq.XElement.Load(file).Attribute("name").Value : "none";
            return result + "; config " + name + "; " + layers.Count + " layers, new " + layers[0].Name + " " + layers[0].Type + " over " + Path.GetFileName(layers[0].DataName);
        }

        [Fact]
        public void AddModelPutsTheModelFileAsAPlacemarkUnderTheCameraFirstInTheSelectedKmlLayer()
        {
            Assert.Equal("Open scene model dialog title; Tower first of 2, at 116,39; camera 100 tilt 70, feature camera 1000", Support.DesktopDomain.Run(AddModel));
        }

        private static string AddModel()
        {
            Layer3DsTreeNodeBase layerNode;
            Layer3DKML layer;
            FormScene scene = SceneWithKmlLayer(out layerNode, out layer);
            layer.Features.Add(new Feature3D { Name = "Route" });
            scene.SceneControl.Scene.Camera = new Camera(116, 39, 5000);
            string file = Path.Combine(Support.Programs.NewFolder("Models"), "Tower.sgm");
            File.WriteAllText(file, string.Empty);
            Select(layerNode);
            ICtrlAction command = RealspaceViewTests.Command("_CtrlActionLayer3DManagerLayer3DKMLAddModel", null, null);
            string result = Answer(command.Run, form => ChooseFile(form, file));
            Feature3D feature = (Feature3D)layer.Features[0];
            GeoPlacemark placemark = (GeoPlacemark)feature.Geometry;
            Camera camera = scene.SceneControl.Scene.Camera;
            return result + "; " + feature.Name + " first of " + layer.Features.Count + ", at " + ((GeoModel)placemark.Geometry).Position.X + "," + ((GeoModel)placemark.Geometry).Position.Y
                + "; camera " + camera.Altitude + " tilt " + camera.Tilt + ", feature camera " + feature.Camera.Altitude;
        }

        [Fact]
        public void KmlAddLineEndsWithTheRightClickThatAddsTheLine()
        {
            Assert.Equal("UntitledLine3D first of 2; after it 2", Support.DesktopDomain.Run(AddLine));
        }

        private static string AddLine()
        {
            Layer3DsTreeNodeBase layerNode;
            Layer3DKML layer;
            FormScene scene = SceneWithKmlLayer(out layerNode, out layer);
            layer.Features.Add(new Feature3D { Name = "Route" });
            Select(layerNode);
            RealspaceViewTests.Command("_CtrlActionLayer3DManagerLayer3DKMLAddLine", null, null).Run();
            Action<string, MouseButtons, int> mouse = (name, button, x) => Call(scene.SceneControl, name, new MouseEventArgs(button, 1, x, 10, 0));
            // Two clicks with the pointer moving on, and a right click where it stops.
            Action draw = () =>
            {
                mouse("OnMouseDown", MouseButtons.Left, 10);
                mouse("OnMouseMove", MouseButtons.None, 20);
                mouse("OnMouseDown", MouseButtons.Left, 20);
                mouse("OnMouseMove", MouseButtons.None, 30);
                mouse("OnMouseDown", MouseButtons.Right, 30);
            };
            draw();
            string result = ((Feature3D)layer.Features[0]).Name + " first of " + layer.Features.Count;
            draw();
            return result + "; after it " + layer.Features.Count;
        }

        [Fact]
        public void NewModelCacheRefusesAnExistingFileAndNamesItsLayerPastTheTakenNames()
        {
            Assert.Equal("existing: kept open True, New scene model cache dialog title; new: kept open False; Town_1 Town_2 Harbour",
                Support.DesktopDomain.Run(ModelCacheRules));
        }

        private static string ModelCacheRules()
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(false);
            ICtrlAction command = RealspaceViewTests.Command("_CtrlActionSceneNewModelCache", new RealspaceViewTests.Item(), scene);
            string folder = Support.Programs.NewFolder("ModelCache");
            string existing = Path.Combine(folder, "Town.scm");
            File.WriteAllText(existing, "<ModelCache />");
            Func<string, CancelEventArgs> save = file =>
            {
                CancelEventArgs args = new CancelEventArgs();
                using (SaveFileDialog dialog = new SaveFileDialog { FileName = file })
                {
                    Call(command, "SaveFileDialog_FileOkCancel", dialog, args);
                }
                return args;
            };
            CancelEventArgs refused = null;
            string warning = Answer(() => refused = save(existing), form => { string text = form.Text; form.BeginInvoke((Action)form.Close); return text; });
            string result = "existing: kept open " + refused.Cancel + ", " + warning + "; new: kept open " + save(Path.Combine(folder, "Harbour.scm")).Cancel;
            // The layer takes the file's name, past the names the scene's layers hold.
            Layer3Ds layers = scene.SceneControl.Scene.Layers;
            layers.Add(existing, Layer3DType.VectorFile, true, "Town");
            string first = _RealspaceToolkit.GetAvailableLayer3DName(layers, "Town");
            layers.Add(existing, Layer3DType.VectorFile, true, first);
            return result + "; " + first + " " + _RealspaceToolkit.GetAvailableLayer3DName(layers, "Town") + " " + _RealspaceToolkit.GetAvailableLayer3DName(layers, "Harbour");
        }

        [Fact]
        public void ThemeDefaultsAreOfferedForAVectorLayerButNotForCadOrNone()
        {
            Assert.Equal("region True True True, CAD False False False, none False False False", Support.DesktopDomain.Run(ThemeDefaultEnabling));
        }

        private static string ThemeDefaultEnabling()
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(false);
            ICtrlAction[] commands = new[] { "ThemeUnique3DDefault", "ThemeRange3DDefault", "ThemeGraph3DUnformDefault" }
                .Select(name => RealspaceViewTests.Command("_CtrlAction" + name, new RealspaceViewTests.Item(), scene)).ToArray();
            Func<Layer3D[], string> enabled = layers => { scene.ActiveLayer3Ds = layers; return string.Join(" ", commands.Select(c => c.Enable())); };
            return "region " + enabled(new Layer3D[] { DatasetLayer(DatasetType.Region) }) + ", CAD " + enabled(new Layer3D[] { DatasetLayer(DatasetType.CAD) })
                + ", none " + enabled(new Layer3D[0]);
        }

        private static Layer3DDataset DatasetLayer(DatasetType type, params FieldInfo[] fields)
        {
            DatasetVector dataset = new DatasetVector { Name = "Parcels", Type = type };
            foreach (FieldInfo field in fields)
            {
                dataset.FieldInfos.Add(field);
            }
            return new Layer3DDataset { Type = Layer3DType.Dataset, Name = "Parcels", Dataset = dataset, AdditionalSetting = new Layer3DSettingVector { Style = new GeoStyle3D() } };
        }

        [Fact]
        public void RangeThemeDefaultTakesANamedNumericFieldFirstThenTheFirstNumericOne()
        {
            Assert.Equal("ELEVATION, Population, SmArea", Support.DesktopDomain.Run(RangeField));
        }

        private static string RangeField()
        {
            FieldInfo system = new FieldInfo("SmArea", FieldType.Double) { IsSystemField = true };
            Func<FieldInfo[], string> field = fields => _CtrlActionThemeRange3DDefault.GetDefaultField((DatasetVector)DatasetLayer(DatasetType.Region, fields).Dataset);
            return field(new[] { system, new FieldInfo("Population", FieldType.Int32), new FieldInfo("AREA_NAME", FieldType.Text), new FieldInfo("ELEVATION", FieldType.Double) })
                + ", " + field(new[] { system, new FieldInfo("AREA_NAME", FieldType.Text), new FieldInfo("Population", FieldType.Int32) })
                + ", " + field(new[] { system, new FieldInfo("Owner", FieldType.Text) });
        }

        [Fact]
        public void ThemeGuideOpensOnAVectorLayerOfferingEveryKindAndOnlyLabelsForCad()
        {
            Assert.Equal("grid False, region True; Theme 3 d guide: 5 kinds; CAD: Theme 3 d label", Support.DesktopDomain.Run(ThemeGuide));
        }

        private static string ThemeGuide()
        {
            Layer3DsTreeNodeBase layerNode;
            Layer3DKML layer;
            FormScene scene = SceneWithKmlLayer(out layerNode, out layer);
            // The desktop builds the window's tree once the layers panel stands.
            Call(scene, "CreateLayer3DsTree");
            ICtrlAction guide = RealspaceViewTests.Command("_CtrlActionTheme3DGuide", null, null);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            Func<DatasetType, string> enabled = type =>
            {
                Layer3DsTreeNodeLayer3D node = new Layer3DsTreeNodeLayer3D(DatasetLayer(type));
                tree.Nodes.Add(node);
                Select(node);
                return guide.Enable().ToString();
            };
            string result = "grid " + enabled(DatasetType.Grid) + ", region " + enabled(DatasetType.Region) + "; ";
            Func<Form, string> kinds = form =>
            {
                TreeView types = LayerPageAndOutputTests.Field<TreeView>(form, "m_treeViewType");
                string shown = types.Nodes.Count == 1 ? types.Nodes[0].Text : types.Nodes.Count + " kinds";
                form.BeginInvoke((Action)form.Close);
                return shown;
            };
            result += Answer(guide.Run, form => form.Text + ": " + kinds(form));
            enabled(DatasetType.CAD);
            return result + "; CAD: " + Answer(guide.Run, kinds);
        }
    }
}
