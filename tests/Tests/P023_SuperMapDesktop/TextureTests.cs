using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Tests.P006_SuperMapDesktop;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>
    /// The 3D Style tab's altitude commands and the texture manager panel they keep up to date, on the real scene window
    /// under a main window holding the work environment's dock bars and the ribbon boxes the commands update one another through.
    /// </summary>
    [Collection("Windows Forms")]
    public class TextureTests
    {
        [Fact]
        public void TextureManagerCommandShowsItsDockBarForTheSelectedLayers()
        {
            Assert.Equal("Texture Manager, hidden, enabled True; shown, manager of the scene True, layers 1 True", Support.DesktopDomain.Run(ShowTextureManager));
        }

        private static string ShowTextureManager()
        {
            SceneMainForm main = Start();
            IDockBar bar = main.DockBarManager[typeof(_ControlTextureManagerContainer)];
            string result = bar.Text + (bar.Visible ? ", shown" : ", hidden");
            Layer3DDataset region = Layer(DatasetType.Region, AltitudeMode.Absolute);
            Select(region);
            ICtrlAction action = Command("RealspaceView_Altitude", "RealspaceView_TextureManager", null).CtrlAction;
            result += ", enabled " + action.Enable();
            action.Run();
            _ControlTextureManagerContainer panel = (_ControlTextureManagerContainer)bar.Control;
            return result + "; " + (bar.Visible ? "shown" : "hidden") + ", manager of the scene " + (panel.CurrentFormScene == main.Scene)
                + ", layers " + panel.CurrentManager.Layer3Ds.Length + " " + (panel.CurrentManager.Layer3Ds[0] == region);
        }

        [Fact]
        public void TextureManagerOffersSidesToRaisedLinesAndRegionsAndTopsToRegionsAndSetsTheirRepeatMode()
        {
            Assert.Equal("region True True, line True False, point False False, no altitude False False; real size True False",
                Support.DesktopDomain.Run(EditTextures));
        }

        private static string EditTextures()
        {
            SceneMainForm main = Start();
            _ControlTextureManager manager = new _ControlTextureManager(main.Scene);
            Func<string, Control> find = name => manager.Controls.Find(name, true).Single();
            Func<Layer3D, string> offered = layer =>
            {
                manager.Layer3Ds = new[] { layer };
                return find("m_comboBoxSideTextureFile").Enabled + " " + find("m_comboBoxTopTextureFile").Enabled;
            };
            Layer3DDataset region = Layer(DatasetType.Region, AltitudeMode.Absolute), line = Layer(DatasetType.Line, AltitudeMode.Absolute);
            string result = "region " + offered(region) + ", line " + offered(line) + ", point " + offered(Layer(DatasetType.Point, AltitudeMode.Absolute))
                + ", no altitude " + offered(Layer(DatasetType.Region, AltitudeMode.None));
            // Both layers selected: the side mode goes to each (the line too), the region's top keeps its own.
            manager.Layer3Ds = new Layer3D[] { region, line };
            ((ComboBox)find("m_comboBoxSideRepeatMode")).SelectedIndex = 1;
            return result + "; real size " + (Style(line).TextureRepeatMode == TextureRepeatMode.RealSize) + " " + (Style(region).TopTextureRepeatMode == TextureRepeatMode.RealSize);
        }

        [Fact]
        public void SideTilingKeepsTheUVRatioRefusesANegativeAndBindsANumericField()
        {
            Assert.Equal("6 3; -1 shown 6; field Height, keep ratio False False", Support.DesktopDomain.Run(TileSides));
        }

        private static string TileSides()
        {
            SceneMainForm main = Start();
            _ControlTextureManager manager = new _ControlTextureManager(main.Scene);
            Func<string, Control> find = name => manager.Controls.Find(name, true).Single();
            Layer3DDataset layer = Layer(DatasetType.Region, AltitudeMode.Absolute, new FieldInfo("Height", FieldType.Double));
            Style(layer).TilingU = 4;
            Style(layer).TilingV = 2;
            manager.Layer3Ds = new Layer3D[] { layer };
            CheckBox keep = (CheckBox)find("m_checkBoxKeepSideUVScale");
            Control u = find("m_comboBoxSideTilingU");
            keep.Checked = true;
            u.Text = "6";
            string result = Style(layer).TilingU + " " + Style(layer).TilingV;
            u.Text = "-1";
            result += "; -1 shown " + u.Text;
            u.Text = "Height";
            Layer3DSettingVector setting = (Layer3DSettingVector)layer.AdditionalSetting;
            return result + "; field " + setting.TilingUField + ", keep ratio " + keep.Enabled + " " + keep.Checked;
        }

        [Fact]
        public void AltitudeModeSetsTheSelectedLayersAndOutlinesTheFillOfClampedOnes()
        {
            Assert.Equal("5 modes; ClampToGround True, ClampToGround True", Support.DesktopDomain.Run(ClampLayers));
        }

        private static string ClampLayers()
        {
            SceneMainForm main = Start();
            Layer3DDataset first = Layer(DatasetType.Region, AltitudeMode.Absolute), second = Layer(DatasetType.Region, AltitudeMode.RelativeToGround);
            Select(first, second);
            RibbonBox box = main.Box<_CtrlActionAltitudeMode>();
            string result = box.Items.Count + " modes";
            box.SelectedText = box.Items[0].Text;
            box.CtrlAction.Run();
            // FillMode3D names LineAndFill thrice: compared, not printed.
            return result + "; " + Style(first).AltitudeMode + " " + (Style(first).FillMode == FillMode3D.LineAndFill)
                + ", " + Style(second).AltitudeMode + " " + (Style(second).FillMode == FillMode3D.LineAndFill);
        }

        [Fact]
        public void BottomAltitudeTakesANumberOrANumericFieldAndANumberAfterAFieldReplacesTheField()
        {
            Assert.Equal("fields |Height; 12.5 ''; 0 'Height'; 3 ''", Support.DesktopDomain.Run(SetBottomAltitude));
        }

        private static string SetBottomAltitude()
        {
            SceneMainForm main = Start();
            Layer3DDataset layer = Layer(DatasetType.Region, AltitudeMode.Absolute, new FieldInfo("SmID", FieldType.Int32) { IsSystemField = true },
                new FieldInfo("Height", FieldType.Double), new FieldInfo("Name", FieldType.Text));
            Select(layer);
            RibbonBox box = main.Box<_CtrlActionBottomAltitudeField>();
            ((CtrlAction)box.CtrlAction).FormScene_ActiveLayer3DsChanged(main.Scene, EventArgs.Empty);
            Layer3DSettingVector setting = (Layer3DSettingVector)layer.AdditionalSetting;
            Func<string, string> enter = text =>
            {
                box.SelectedText = text;
                box.CtrlAction.Run();
                return "; " + setting.Style.BottomAltitude + " '" + setting.BottomAltitudeField + "'";
            };
            string result = "fields " + string.Join("|", Enumerable.Range(0, box.Items.Count).Select(i => box.Items[i].Text));
            return result + enter("12.5") + enter("Height") + enter("3");
        }

        [Fact]
        public void ExtendedHeightRaisesASpikeFillToASolidAndBackAtZero()
        {
            Assert.Equal("20 Solid, 0 Spike", Support.DesktopDomain.Run(ExtendLayer));
        }

        private static string ExtendLayer()
        {
            SceneMainForm main = Start();
            Layer3DDataset layer = Layer(DatasetType.Region, AltitudeMode.Absolute);
            Style(layer).FillMode = FillMode3D.Spike;
            Select(layer);
            RibbonBox box = main.Box<_CtrlActionExtendAltitudeField>();
            ((CtrlAction)box.CtrlAction).FormScene_ActiveLayer3DsChanged(main.Scene, EventArgs.Empty);
            box.SelectedText = "20";
            box.CtrlAction.Run();
            string result = Style(layer).ExtendedHeight + " " + Style(layer).FillMode;
            box.SelectedText = "0";
            box.CtrlAction.Run();
            return result + ", " + Style(layer).ExtendedHeight + " " + Style(layer).FillMode;
        }

        [Fact]
        public void ExtendedHeightBoxShowsAndSetsTheHeightOfARegionLayer()
        {
            Assert.Equal("enabled True, shown 5; 30", Support.DesktopDomain.Run(ExtendRegion));
        }

        private static string ExtendRegion()
        {
            Start();
            Layer3DDataset layer = Layer(DatasetType.Region, AltitudeMode.Absolute);
            Style(layer).ExtendedHeight = 5;
            Select(layer);
            RealspaceViewTests.Item box = new RealspaceViewTests.Item();
            ICtrlAction action = RealspaceViewTests.Command("_CtrlActionExtendedHeight", box, DesktopApplication.ActiveForm);
            string result = "enabled " + action.Enable() + ", shown " + box.Text;
            box.Text = "30";
            action.Run();
            return result + "; " + Style(layer).ExtendedHeight;
        }

        [Fact]
        public void UndergroundModeTurnsHeightModesIntoDepthModesAndBack()
        {
            Assert.Equal("ABSOLUTE_DEPTH RELATIVE_DEPTH Absolute; ABSOLUTE_HIGH RELATIVE_HIGH Absolute", Support.DesktopDomain.Run(PutUnderground));
        }

        private static string PutUnderground()
        {
            SceneMainForm main = Start();
            Layer3DDataset[] layers = { Layer(DatasetType.Region, AltitudeMode.ABSOLUTE_HIGH), Layer(DatasetType.Line, AltitudeMode.RELATIVE_HIGH), Layer(DatasetType.Region, AltitudeMode.Absolute) };
            Select(layers);
            RibbonBox box = main.Box<_CtrlActionUnderGroundDataMode>();
            Func<int, string> choose = index =>
            {
                box.SelectedIndex = index;
                box.CtrlAction.Run();
                // The stand-in's height and depth modes share their values with earlier names: compared, not printed.
                AltitudeMode[] named = { AltitudeMode.ABSOLUTE_HIGH, AltitudeMode.ABSOLUTE_DEPTH, AltitudeMode.RELATIVE_HIGH, AltitudeMode.RELATIVE_DEPTH, AltitudeMode.Absolute };
                string[] names = { "ABSOLUTE_HIGH", "ABSOLUTE_DEPTH", "RELATIVE_HIGH", "RELATIVE_DEPTH", "Absolute" };
                return string.Join(" ", layers.Select(l => names[Array.IndexOf(named, Style(l).AltitudeMode)]));
            };
            return choose(1) + "; " + choose(0);
        }

        [Fact]
        public void AltitudeFieldsWaitForARaisedLayerAndTexturesForAnUnclampedLineOrRegion()
        {
            Assert.Equal("clamped False False False, absolute False True True, point False True False, none False False True, relative True True True",
                Support.DesktopDomain.Run(Enabling));
        }

        private static string Enabling()
        {
            SceneMainForm main = Start();
            ICtrlAction[] commands = { main.Box<_CtrlActionBottomAltitudeField>().CtrlAction, main.Box<_CtrlActionExtendAltitudeField>().CtrlAction,
                Command("RealspaceView_Altitude", "RealspaceView_TextureManager", null).CtrlAction };
            Func<DatasetType, AltitudeMode, string> enabled = (type, mode) =>
            {
                Select(Layer(type, mode));
                return string.Join(" ", commands.Select(c => c.Enable()));
            };
            return "clamped " + enabled(DatasetType.Region, AltitudeMode.ClampToGround) + ", absolute " + enabled(DatasetType.Region, AltitudeMode.Absolute)
                + ", point " + enabled(DatasetType.Point, AltitudeMode.Absolute) + ", none " + enabled(DatasetType.Region, AltitudeMode.None)
                + ", relative " + enabled(DatasetType.Region, AltitudeMode.RelativeToGround);
        }

        [Fact]
        public void FillTemplateIsOfferedForAVectorFileRegionLayerAndStylesIt()
        {
            Assert.Equal("enabled True, fill Red", Support.DesktopDomain.Run(FillTemplateOnVectorFile));
        }

        private static string FillTemplateOnVectorFile()
        {
            Start();
            Layer3DVectorFile layer = new Layer3DVectorFile { Type = Layer3DType.VectorFile, DataType = Layer3DVectorFileDataType.Region };
            Select(layer);
            ICtrlAction action = RealspaceViewTests.Command("_CtrlActionStyle3DTemplateFill", new RealspaceViewTests.Item(), DesktopApplication.ActiveForm);
            string template = Path.GetTempFileName();
            File.WriteAllText(template, new GeoStyle3D { FillForeColor = System.Drawing.Color.Red }.ToXML());
            // The fill template picked in the button's drop-down.
            typeof(_CtrlActionStyle3DTemplate).GetMethod("m_styleTemplatePickerDropDown_StylePathChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(action, new object[] { null, new StylePathChangedEventArgs(template, _SymbolType.FillSymbol) });
            File.Delete(template);
            return "enabled " + action.Enable() + ", fill " + ((Layer3DSettingVector)layer.AdditionalSetting).Style.FillForeColor.Name;
        }

        // The desktop with the work environment's dock bars, a scene window and the ribbon boxes of the commands that update one another.
        private static SceneMainForm Start()
        {
            IDockBarManager bars = PropertyDockBarTests.StartWithWorkEnvironmentDockBars().DockBarManager;
            SceneMainForm main = new SceneMainForm { DockBarManager = bars };
            DesktopApplication.ActiveApplication.MainForm = main;
            main.Scene = new FormScene("Scene1") { Actived = true };
            main.Add(Command("RealspaceView_Fill", "RealspaceView_Fill3DMode", new RibbonBox()));
            foreach (string id in new[] { "AltitudeMode", "BottomAltitudeField", "ExtendAltitudeField", "UnderGroundDataMode" })
            {
                main.Add(Command("RealspaceView_Altitude", "RealspaceView_" + id, new RibbonBox()));
            }
            return main;
        }

        // A command of the 3D Style tab in the work environment's .config, built as the core builds it on its ribbon box (holding the config's items).
        private static XMLCommand Command(string group, string id, RibbonBox box)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.RealspaceView.config"));
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs["RealspaceView_Style"].Items[group].Items[id];
            if (command is XMLRibbonComboBox)
            {
                foreach (XMLRibbonComboBoxItem item in ((XMLRibbonComboBox)command).Items)
                {
                    box.Items.Add(item.Text);
                }
            }
            command.BuildCtrlAction(box, DesktopApplication.ActiveForm);
            return command;
        }

        // A 3D layer over a vector dataset of the type, with the fields, drawn filled at the altitude mode.
        private static Layer3DDataset Layer(DatasetType type, AltitudeMode mode, params FieldInfo[] fields)
        {
            DatasetVector dataset = new DatasetVector { Type = type };
            foreach (FieldInfo field in fields)
            {
                dataset.FieldInfos.Add(field);
            }
            GeoStyle3D style = new GeoStyle3D { AltitudeMode = mode, FillMode = FillMode3D.Fill };
            Layer3DSettingVector setting = new Layer3DSettingVector { Style = style, BottomAltitudeField = "", ExtendedHeightField = "", SideTextureField = "",
                TilingUField = "", TilingVField = "", TopTextureField = "", TopTilingUField = "", TopTilingVField = "" };
            return new Layer3DDataset { Type = Layer3DType.Dataset, Dataset = dataset, AdditionalSetting = setting };
        }

        private static GeoStyle3D Style(Layer3DDataset layer)
        {
            return ((Layer3DSettingVector)layer.AdditionalSetting).Style;
        }

        // The layers become the scene's active layers and the layer manager's selected nodes, as selecting them in the tree does.
        private static void Select(params Layer3D[] layers)
        {
            ((IFormScene)DesktopApplication.ActiveForm).ActiveLayer3Ds = layers;
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            tree.Nodes.Clear();
            tree.SelectedNodes = layers.Select(layer => (TreeNode)new Layer3DsTreeNodeBase("layer", layer, Layer3DsTreeNodeDataType.Layer3D)).ToArray();
            foreach (TreeNode node in tree.SelectedNodes)
            {
                tree.Nodes.Add(node);
            }
        }

        /// <summary>
        /// The desktop's main window (its events reach the scene window's listeners) holding one scene window, the given dock bars
        /// and the ribbon boxes added, found by their command's type.
        /// </summary>
        internal sealed class SceneMainForm : FormBase, IFormMain, IFormManager, IRibbonManager
        {
            private readonly Dictionary<Type, IBaseItem> m_items = new Dictionary<Type, IBaseItem>();

            public FormScene Scene { get; set; }
            public new IDockBarManager DockBarManager { get; set; }
            public new IFormManager FormManager { get { return this; } }
            public new IRibbonManager RibbonManager { get { return this; } }
            public IBaseItem this[Type ctrlActionType] { get { IBaseItem item; m_items.TryGetValue(ctrlActionType, out item); return item; } }
            public int Count { get { return 1; } }
            public IForm this[int index] { get { return Scene; } }
            public new IForm ActiveForm { get { return Scene; } set { } }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { return true; }
            public bool CloseAll() { return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            public new void LayoutMdi(MdiLayout mdiLayout) { }

            public void Add(XMLCommand command)
            {
                RibbonBox box = (RibbonBox)command.CtrlAction.Caller;
                box.CtrlAction = command.CtrlAction;
                m_items[command.CtrlAction.GetType()] = box;
            }

            public RibbonBox Box<T>()
            {
                return (RibbonBox)this[typeof(T)];
            }
        }

        /// <summary>A ribbon combo box: the desktop's box for its items and text.</summary>
        internal sealed class RibbonBox : IBaseItem, IComboBox
        {
            private readonly IComboBox m_box = new _ComboBoxStatusBar(Janus.Windows.EditControls.ComboStyle.DropDown, "combo");
            public ICtrlAction CtrlAction { get; set; }
            public string ID { get { return "box"; } }
            public int Index { get; set; }
            public IBaseItem RibbonContainer { get { return null; } }
            public IRibbonTip Tip { get; set; }
            public string Text { get; set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public System.Drawing.Rectangle DesktopBounds { get { return System.Drawing.Rectangle.Empty; } }
            public IComboBoxItemCollection Items { get { return m_box.Items; } }
            public string SelectedText { get { return m_box.SelectedText; } set { m_box.SelectedText = value; } }
            public TextType TextType { get; set; }
            public int SelectedIndex { get { return m_box.SelectedIndex; } set { m_box.SelectedIndex = value; } }
            public IComboBoxItem SelectedItem { get { return m_box.SelectedItem; } set { m_box.SelectedItem = value; } }
            public event EventHandler DropDown { add { } remove { } }
            public event EventHandler TextChanged { add { } remove { } }
        }
    }
}
