/*
 * Hosts a map in a child window: it opens a stored map or starts a new one, and keeps the shared
 * layers tree, the active-layer list, the style controls and the theme property panel in step with
 * that map. Initilize builds the DesktopMapControl, binds it to the application workspace and
 * subscribes to workspace, datasource, dataset and map events through RegisterEvents; OnFormClosed
 * removes most of them through UnRegisterEvents. OnLoad starts one-shot timers that attach the
 * layers tree after the window appears, and Activated and Deactivate rebind the shared tree to
 * whichever map window is current. Mouse and key handlers pass input on to the control's Do*
 * methods and add context menus, in-place text editing through a temporary TextBox, a middle-click
 * legend and shortcut toggles. Dataset and datasource events drop the affected layers, Save writes
 * the map XML into the workspace, and raster helpers build colour tables and image pyramids with a
 * progress form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using Action = SuperMap.UI.Action;
using Application = SuperMap.Desktop.Application;
using GeoText = SuperMap.Data.GeoText;
using Resources = SuperMap.Desktop.Properties.Resources;
using SelectionMode = SuperMap.UI.SelectionMode;
using ColorDropDown = SuperMap.UI.ColorDropDown;
using EditType = SuperMap.Data.EditType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// FormMap 窗口的类。
    /// </summary>
    public class FormMap : FormBaseChild, IFormMap
    {
        #region 字段

        /// <summary>
        /// 当前活动图层。
        /// </summary>
        private List<Layer> m_activeLayers = new List<Layer>();

        /// <summary>
        /// Tag under which the along-line preview text is stored in the tracking layer.
        /// alongLineForm_AlongTextChanged adds the preview under it, and both that handler and
        /// SetAlongLineText look it up by this tag to remove it.
        /// </summary>
        private const string AlongLine = "tempAlongLine";
        /// <summary>
        /// Cleared on every mouse down and set on every mouse move. MouseClick reads it so that the
        /// Select2 hit test on text and CAD layers only runs for a click with no movement between
        /// press and release.
        /// </summary>
        private bool m_mousemove;
        /// <summary>
        /// Geometry picked by the last still left click on a text or CAD layer in Select2 mode. The
        /// next pick compares its ID with this one to detect a second click on the same text, and
        /// m_clickTimer_Tick reads it to open the in-place editor.
        /// </summary>
        private Geometry m_geometry;
        /// <summary>
        /// Set to false by FromXML and when an existing map is opened. OnLoad turns on
        /// IsCompatibleFontHeight for a new map and otherwise clears IsModified.
        /// </summary>
        private bool m_isNewMap; // 新地图,保存的时候弹出另存为对话框
        /// <summary>
        /// Set to true by m_layersTree_SelectionChanged around its own ActiveLayers assignment.
        /// This tells the setter not to push the selection back into the tree that produced it, and
        /// the setter resets the flag.
        /// </summary>
        private bool m_hasLegendNodeChange; //图例的节点发生了改变，
        /// <summary>
        /// True only while Maps_Removing runs. FormMap_FormClosing then answers No by itself, so a
        /// map that is being removed from the workspace closes without a save prompt.
        /// </summary>
        private bool m_inRemoving;
        /// <summary>
        /// One-shot timer started with the system double-click time after a second single click on
        /// the same text. Its Tick opens the edit box unless a double click arrived in the
        /// meantime.
        /// </summary>
        private Timer m_clickTimer;
        /// <summary>
        /// Cleared when the click timer starts and set by MouseDoubleClick. m_clickTimer_Tick only
        /// opens the editor while it is still false, so a double click inside the interval
        /// suppresses the single-click editor.
        /// </summary>
        private bool m_isClickDouble;
        /// <summary>
        /// Set by textBox_LostFocus when the cursor is inside the map control as the edit box loses
        /// focus. The next right mouse down then skips the context menu once, and the finally block
        /// in MouseDown clears the flag again.
        /// </summary>
        private bool m_isTextBoxLostFocus;
        /// <summary>
        /// Screen position of the cursor at the last mouse down. ShowSelectedLayerslegend opens the
        /// legend only when the middle click is released at exactly this point, and then resets it
        /// to Point.Empty.
        /// </summary>
        private Point m_middleDownPoint;
        /// <summary>
        /// In the CreatePoint and CreateText actions, records that the left button was pressed. A
        /// following right press then neither opens the context menu nor leaves the flag set; any
        /// other press or action resets it.
        /// </summary>
        private bool m_isClickLeft;
        /// <summary>
        /// Middle-click legend drop-down, which is kept and reused while it is open. It is closed
        /// and set to null on key up, mouse down, deactivation, form close, and when the cursor
        /// moves more than 280 pixels away from it.
        /// </summary>
        private ToolStripDropDown m_dropDownFormLegend;
        /// <summary>
        /// Text geometry being edited in place. When it is null, textBox_LostFocus creates a new
        /// GeoText from the box; otherwise it writes the typed text into part m_partIndex and
        /// updates the matching record.
        /// </summary>
        private GeoText m_geoText;
        /// <summary>
        /// Index of the part of m_geoText that is shown in the edit box. GetGeoTextByMousePostion
        /// picks the first part whose anchor lies in its query rectangle, and m_clickTimer_Tick
        /// always uses part 0.
        /// </summary>
        private int m_partIndex;
        /// <summary>
        /// Theme item node whose symbol dialog or colour drop-down is open. GeoStyleChanged and the
        /// grid colour handlers write their changes back to it and refresh the theme panel for its
        /// layer.
        /// </summary>
        private LayersTreeNodeThemeItem m_currentThemeItemNode;
        /// <summary>
        /// Guide line for the current along-line text, taken from part 1 of the tracked compound
        /// geometry. Its shape is fixed once tracking ends.
        /// </summary>
        private GeoLine m_alongLineText;
        /// <summary>
        /// Preview GeoText laid along m_alongLineText in the tracking layer while the dialog text
        /// changes. A non-null value tells both along-line methods that a preview may need
        /// removing.
        /// </summary>
        private GeoText m_alongText;
        /// <summary>
        /// Closed and cleared in the finally block of IsBuildPyramid; NewProcessing shows it
        /// modally.
        /// </summary>
        private FormProgressBar m_formProgressBar;
        /// <summary>
        /// Set by ChangeGeoStyle from its bChangTheme argument. LayerStyle_GeoStyleChanged uses it
        /// to choose between restyling the current theme item and restyling the selected layers.
        /// </summary>
        private bool m_isShowThemeStyleDialog = false;
        /// <summary>
        /// Delegates for the legend tree handlers, handed to the Weak* wrappers in
        /// ShowSelectedLayerslegend. Keeping them in fields keeps the delegates reachable from the
        /// form for as long as it lives.
        /// </summary>
        private EventHandler WeakMouseEnterDelegate;
        private SelectionChangedEventHandler WeakSelectionChangedDelegate;
        private AfterTreeIconClickEventHandler WeakAfterTreeIconClickDelegate;
        /// <summary>
        /// The bookmark and scale managers are created in FormMap_Load; Dispose disposes the
        /// bookmark manager and the bookmark.
        /// </summary>
        private ViewBookmarkManager m_viewBookmarkManager;
        private _ViewBookmark m_viewBookmark;
        private ScaleCollectionManager m_scaleCollectionManager;
        /// <summary>
        /// Created in Initilize. It is null whenever CustomGeometryPropertyManager is true, and
        /// OnFormClosed unregisters its events.
        /// </summary>
        private _GeometryPropertyManager m_geometryPropertyManager;
        private _EditState m_editState;
        private _DrawState m_drawState;
        /// <summary>
        /// Created once in FormMap_Load and anchored to the top right of the map control.
        /// </summary>
        private MapNavigationControl m_mapNavigationControl;
        /// <summary>
        /// Created lazily by the GeometryDrawingManager property and disposed in
        /// FormMap_FormClosed.
        /// </summary>
        private GeometryDrawingManager m_geometryDrawingManager;
        /// <summary>
        /// The map control that fills the form. It is created in Initilize and disposed and set to
        /// null in Dispose, so nothing may use it after disposal.
        /// </summary>
        private DesktopMapControl m_mapControl;
        /// <summary>
        /// Re-entry guard that is true while the ActiveLayers setter runs. The setter ignores
        /// nested assignments, and m_layersTree_SelectionChanged ignores the tree events that the
        /// setter raises when it selects nodes.
        /// </summary>
        private bool m_inActiveLayers;
        /// <summary>
        /// Style used for new text. The CurrentTextStyle getter overwrites its font height and
        /// IsSizeFixed on every read.
        /// </summary>
        private TextStyle m_currentTextStyle;
        /// <summary>
        /// Context menus are fetched by key from the main form's context menu manager in Initilize.
        /// ShowContextMenu chooses among the map menu, the geometry menu and the text menu
        /// according to the current selection.
        /// </summary>
        private _ContextMenu m_formMapContextMenu;
        private _ContextMenu m_geometryContextMenu;
        private _ContextMenu m_geometryTextContextMenu;
        private _ContextMenu m_geometryParmaContextMenu;
        /// <summary>
        /// Looked up lazily by control type; see LayerPropertiesDockBar.
        /// </summary>
        private IDockBar m_layerPropertiesDockBar;
        /// <summary>
        /// Created in Initilize. CheckCurrentStyle is called on it after active layer, edit
        /// history, editability and selection changes.
        /// </summary>
        private _StyleCtrlAction m_styleCtrlAction;
        /// <summary>
        /// Recordset behind the current Select2 pick. It is replaced on each single hit and
        /// released by the finally block of m_clickTimer_Tick and by HandleDestroyed.
        /// </summary>
        private Recordset m_recordset;
        private IContainer components;
        /// <summary>
        /// An image or grid without a pyramid is offered one when either dimension in pixels
        /// exceeds these limits. For example, 4000 by 2000 qualifies because 4000 is greater than
        /// 3000, while 3000 by 3000 does not.
        /// </summary>
        private static int RasterDT_MaxWidth = 3000;
        private static int RasterDT_MaxHeight = 3000;

        #endregion

        #region 属性

        /// <summary>
        /// 属性：是否自定义属性管理器
        /// </summary>
        public bool CustomGeometryPropertyManager
        {
            // True means no built-in manager exists, which is read as custom handling being
            // enabled.
            get { return m_geometryPropertyManager == null; }
            set
            {
                // Setting false creates the built-in manager only if it is missing; setting true
                // unregisters its events and drops it. Setting the same value again changes
                // nothing.
                if (!value)
                {
                    if (m_geometryPropertyManager == null)
                    {
                        m_geometryPropertyManager = new _GeometryPropertyManager(this);
                    }
                }
                else if (m_geometryPropertyManager != null)
                {
                    m_geometryPropertyManager.UnRegisterEvents();
                    m_geometryPropertyManager = null;
                }
            }
        }

        /// <summary>
        /// 获取或设置当前Map名称。
        /// <para>
        /// 当给这个属性赋值时，会改变窗口的标题栏上的显示文本，MapControl中的Map名称也会相应改变，
        /// 如果设置的地图名已经存在，会自动添加_1、_2、…。
        /// </para>
        /// </summary>
        public string MapName
        {
            get { return m_mapName; }
            set
            {
                // The value must not be null, because Equals is called on it next.
                m_mapName = value;
                // An empty name stands for an unsaved map. The workspace-maps caption resource is
                // passed to GetAvailableMapName, and the unused name it returns becomes both the
                // window title and the map's name.
                if (m_mapName.Equals(string.Empty))
                {
                    Text =
                        CommonToolkit.MapWrap.GetAvailableMapName(
                            CoreResources.String_WorkspaceNodeCaptionMaps, false);
                    m_mapControl.Map.Name = Text;
                }
                else
                {
                    // A name that is not yet stored in the workspace goes through
                    // GetAvailableMapName before use. A name that is already stored is kept
                    // unchanged, because it is the map that was just opened.
                    if (m_mapControl.Map.Workspace.Maps.IndexOf(m_mapName) == -1)
                    {
                        m_mapName = CommonToolkit.MapWrap.GetAvailableMapName(m_mapName, false);
                    }
                    Text = m_mapName;
                    m_mapControl.Map.Name = m_mapName;
                }
            }
        }

        private string m_mapName;

        /// <summary>
        /// Bookmark, scale and property managers are exposed to the rest of the assembly without
        /// lazy creation. The first three stay null until FormMap_Load runs.
        /// </summary>
        internal ViewBookmarkManager ViewBookmarkManager
        {
            get { return m_viewBookmarkManager; }
        }

        internal _ViewBookmark ViewBookmark
        {
            get { return m_viewBookmark; }
        }

        internal ScaleCollectionManager ScaleCollectionManager
        {
            get { return m_scaleCollectionManager; }
        }

        internal _GeometryPropertyManager GeometryPropertyManager
        {
            get { return m_geometryPropertyManager; }
        }

        #endregion

        #region 属性代理签名函数

        /// <summary>
        /// Created on first access. OnIdle calls CheckEnable on it while this form is active.
        /// </summary>
        internal _EditState EditState
        {
            get
            {
                if (m_editState == null)
                {
                    m_editState = new _EditState(this);
                }

                return m_editState;
            }
        }

        /// <summary>
        /// Created on first access around the map control. The Shift shortcuts in KeyDown toggle
        /// its line and region options.
        /// </summary>
        internal _DrawState DrawState
        {
            get
            {
                if (m_drawState == null)
                {
                    m_drawState = new _DrawState(MapControl);
                }

                return m_drawState;
            }
        }

        internal MapNavigationControl NavigationControl
        {
            get { return m_mapNavigationControl; }
        }

        //加载几何对象manager
        public IGeometryDrawingManager GeometryDrawingManager
        {
            // Created on first access. FormMap_FormClosed disposes it and sets the field to null,
            // so any later read creates a new manager.
            get
            {
                if (m_geometryDrawingManager == null)
                {
                    m_geometryDrawingManager = new GeometryDrawingManager(this);
                }
                return m_geometryDrawingManager;
            }
        }

        /// <summary>
        /// Null after Dispose.
        /// </summary>
        public DesktopMapControl MapControl
        {
            get { return m_mapControl; }
        }

        /// <summary>
        /// 获取或设置当前正在操作的图层。
        /// </summary>
        public Layer[] ActiveLayers
        {
            // Returns a new array, so callers cannot change the internal list through it.
            get { return m_activeLayers.ToArray(); }
            set
            {
                // The main form and then this form's subscribers get the same CancelEventArgs, and
                // either one can veto the change. After the veto check, the setter replaces the
                // list, syncs the tree, picks the editable layer, re-checks the style and raises
                // ActiveLayersChanged in that order.
                CancelEventArgs e = new CancelEventArgs();
                ((FormBase)(Application.ActiveApplication.MainForm)).SendFormControlEvent(
                    FormControlEvents.EventType.ActiveLayersChanging, this, e);
                if (ActiveLayersChanging != null)
                {
                    ActiveLayersChanging(this, e);
                }

                // The guard also blocks a nested set, which can happen when selecting tree nodes
                // raises SelectionChanged and that handler assigns ActiveLayers again.
                if (!e.Cancel && !m_inActiveLayers)
                {
                    m_inActiveLayers = true;
                    try
                    {
                        m_activeLayers.Clear();
                        // A null value throws here, right after Clear; the empty catch below
                        // absorbs it. The list is then left empty and neither changed event is
                        // raised.
                        m_activeLayers.AddRange(value);
                        // When the change came from the tree, the nodes are already selected, so
                        // the tree is not touched and the flag is reset.
                        if (m_hasLegendNodeChange)
                        {
                            m_hasLegendNodeChange = false;
                        }
                        else
                        {
                            // Otherwise the nodes of the new active layers are located and
                            // selected, so that a selection made on the map shows up in the tree.
                            LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                            if (layersTree != null)
                            {
                                List<TreeNode> nodes = FindNode(m_activeLayers, layersTree.Nodes);
                                layersTree.SelectedNodes = nodes.ToArray();
                            }
                        }
                        // The first editable layer in list order becomes the control's
                        // ActiveEditableLayer. If none is editable, the previous
                        // ActiveEditableLayer stays.
                        foreach (Layer layer in m_activeLayers)
                        {
                            if (layer.IsEditable)
                            {
                                m_mapControl.ActiveEditableLayer = layer;
                                break;
                            }
                        }
                        m_styleCtrlAction.CheckCurrentStyle();
                        ((FormBase)(Application.ActiveApplication.MainForm)).SendFormControlEvent(
                            FormControlEvents.EventType.ActiveLayersChanged, this, new EventArgs());
                        if (ActiveLayersChanged != null)
                        {
                            ActiveLayersChanged(this, new EventArgs());
                        }
                    }
                    catch
                    {
                        ;
                    }
                    // Exceptions in the block are swallowed, so this line always runs and the
                    // guard is always cleared.
                    m_inActiveLayers = false;
                }
            }
        }


        /// <summary>
        /// Depth-first search that returns the tree nodes whose live, undisposed layer is in
        /// activeLayers. It returns null rather than an empty list for a null or empty collection.
        /// Only LayersTreeNodeLayer nodes are examined, and nodes of other types are skipped
        /// together with their subtrees.
        /// </summary>
        private List<TreeNode> FindNode(List<Layer> activeLayers, TreeNodeCollection nodes)
        {
            List<TreeNode> foundNodes = null;
            if (nodes != null && nodes.Count > 0)
            {
                foundNodes = new List<TreeNode>();
                foreach (TreeNode node in nodes)
                {
                    if (node is LayersTreeNodeLayer)
                    {
                        var layerNode = node as LayersTreeNodeLayer;
                        if (layerNode != null && layerNode.Layer != null && !layerNode.Layer.IsDisposed &&
                            activeLayers.Contains(layerNode.Layer))
                        {
                            foundNodes.Add(node);
                        }
                        else
                        {
                            // Children are searched only when the node itself does not match. A
                            // matching node is therefore added without any of its descendants,
                            // even if they are active too.
                            var foundChildNodes = FindNode(activeLayers, node.Nodes);
                            if (foundChildNodes != null)
                            {
                                foundNodes.AddRange(foundChildNodes.ToArray());
                            }
                        }
                    }
                }
            }
            return foundNodes;
        }

        internal TextStyle CurrentTextStyle
        {
            get
            {
                if (m_currentTextStyle == null)
                {
                    m_currentTextStyle = new TextStyle();
                }

                // The font height is recomputed on every read as 24 times the map length of one
                // pixel, so new text is about 24 pixels tall at the current scale. At 0.5 map
                // units per pixel, for example, the height is 12. IsSizeFixed is false, so the
                // text scales with the map.
                var miLength = (float)_Toolkit.PixelLength(MapControl);
                m_currentTextStyle.FontHeight = 24 * miLength;
                m_currentTextStyle.IsSizeFixed = false;
                return m_currentTextStyle;
            }

            set { m_currentTextStyle = value; }
        }

        internal _ContextMenu FormMapContextMenu
        {
            get { return m_formMapContextMenu; }
        }

        internal _ContextMenu GeometryContextMenu
        {
            get { return m_geometryContextMenu; }
        }

        internal _ContextMenu GeometryTextContextMenu
        {
            get { return m_geometryTextContextMenu; }
        }

        internal _ContextMenu GeometryParmaContextMenu
        {
            get { return m_geometryParmaContextMenu; }
        }

        internal IDockBar LayerPropertiesDockBar
        {
            get
            {
                if (m_layerPropertiesDockBar == null)
                {
                    // When the lookup returns null, the field stays null and the lookup is
                    // repeated on the next read.
                    m_layerPropertiesDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(LegendPropertyManagerControl)];
                }

                return m_layerPropertiesDockBar;
            }
        }

        internal _StyleCtrlAction StyleCtrlAction
        {
            get
            {
                if (m_styleCtrlAction == null)
                {
                    m_styleCtrlAction = new _StyleCtrlAction(this);
                }

                return m_styleCtrlAction;
            }

            set { m_styleCtrlAction = value; }
        }

        /// <summary>
        /// 是否允许保存。
        /// </summary>
        public override bool CanSave
        {
            // A save is offered only when the map reports unsaved changes.
            get { return m_mapControl.Map.IsModified; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMap()
        {
            // Both constructors go through Initilize; an empty name means a new map.
            Initilize(string.Empty);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        public FormMap(string mapName)
        {
            Initilize(mapName);
        }

        #endregion

        #region 事件

        /// <summary>
        /// 窗口装载事件,代理自 MapControl 的 Loaded 事件.
        /// </summary>
        /// <param name="e">不包含事件数据的 EventArgs.</param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // FormMap_Load runs after the base load. Any exception from either one is
                // swallowed here.
                base.OnLoad(e);
                FormMap_Load(this, e);
                if (m_mapControl != null)
                {
                    // A new map gets compatible font heights. An opened map has IsModified
                    // cleared, so it starts out unmodified after loading.
                    if (m_isNewMap)
                    {
                        m_mapControl.Map.IsCompatibleFontHeight = true;
                    }
                    else
                    {
                        m_mapControl.Map.IsModified = false;
                    }
                }
            }
            catch
            {
                ;
            }
        }


        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormMap_Load(object sender, EventArgs e)
        {
            try
            {
                // The managers are created at load rather than in the constructor, so the
                // accessors return null before OnLoad.
                m_viewBookmark = new _ViewBookmark();
                m_viewBookmarkManager = new ViewBookmarkManager();
                m_scaleCollectionManager = new ScaleCollectionManager();

                // Activated is subscribed here and not in RegisterEvents, so rebinding the tree on
                // activation starts only once the form has loaded.
                Activated += FormMap_Activated;

                // One-shot timer: its first tick after about 50 ms attaches the layers tree and
                // selects the first root node, then disposes itself.
                var timer = new Timer();
                timer.Interval = 50;
                timer.Tick += timer_Tick;
                timer.Start();

                // One-shot timer that fires after 1000 ms to replay the tree selection. The click
                // timer is created here but not started; MouseClick sets its interval and starts
                // it.
                var timerSetCurrentLayer = new Timer();
                m_clickTimer = new Timer();
                m_clickTimer.Tick += m_clickTimer_Tick;
                timerSetCurrentLayer.Interval = 1000;
                timerSetCurrentLayer.Tick += timerSetCurrentLayer_Tick;
                timerSetCurrentLayer.Start();

                // 将导航条添加到MapControl，高亮制定要素等功能需要添加到MapControl才能进行使用
                if (m_mapNavigationControl == null)
                {
                    // The bar is placed 85 pixels in from the right edge of the map control; a
                    // 1200-pixel-wide control gives an X of 1115. The top-right anchor keeps it
                    // there on resize, and FontChanged recomputes the position.
                    m_mapNavigationControl = new MapNavigationControl(m_mapControl);
                    m_mapNavigationControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    m_mapNavigationControl.Location =
                        new Point(
                            m_mapControl.Width - 85,
                            m_mapNavigationControl.Location.Y);
                    // Whether the bar shows follows the global ShowNavigationBar setting.
                    m_mapNavigationControl.Visible = GlobalParameters.ShowNavigationBar;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void timerSetCurrentLayer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is unhooked, stopped and disposed before anything else, so the tick
                // runs only once even if the rest throws.
                var timer = sender as Timer;
                timer.Tick -= timerSetCurrentLayer_Tick;
                timer.Stop();
                timer.Dispose();

                // Only when this form is the active one is the tree's current selection replayed
                // through the selection handler, which rebuilds the active layers. The map control
                // then gets the focus.
                if (Application.ActiveForm == this)
                {
                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (tree != null && tree.SelectedNodes.Length > 0)
                    {
                        m_layersTree_SelectionChanged(tree, new SelectionChangedEventArgs(tree.SelectedNodes));
                    }
                    MapControl.Focus();
                }
            }
            catch
            {
                ;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The tree is attached first; CreateLayersTree catches its own errors, so the
                // timer is still disposed afterwards.
                CreateLayersTree();
                var timer = sender as Timer;
                timer.Tick -= timer_Tick;
                timer.Stop();
                timer.Dispose();
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Selecting the first root node gives the tree a starting selection, which flows
                // into ActiveLayers through the selection handler.
                if (layersTree != null && layersTree.Nodes.Count > 0)
                {
                    layersTree.SelectedNodes = new TreeNode[] { layersTree.Nodes[0] };
                }
            }
            catch
            {
                ;
            }
        }


        /// <summary>
        /// 初始化
        /// </summary>
        private void Initilize(string mapName)
        {
            try
            {
                // Order matters here. The style action must exist before any handler calls
                // CheckCurrentStyle, the workspace must be set before Maps.IndexOf is called, and
                // RegisterEvents needs both the map and the workspace. An exception is logged and
                // leaves the form partly built.
                InitializeComponent();


                m_styleCtrlAction = new _StyleCtrlAction(this);


                //ICommandManager与IContextMenuManager都从Application里面获取
                var contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;
                // Menus are looked up by fixed keys; a missing key or a wrong type yields null
                // through the as cast.
                m_formMapContextMenu = contextMenuManager["SuperMap.Desktop._FormMap.FormMapContextMenu"] as _ContextMenu;
                m_geometryContextMenu = contextMenuManager["SuperMap.Desktop._FormMap.GeometryContextMenu"] as _ContextMenu;
                m_geometryTextContextMenu = contextMenuManager["SuperMap.Desktop._FormMap.GeometryTextContextMenu"] as _ContextMenu;
                m_geometryParmaContextMenu = contextMenuManager["SuperMap.Desktop._FormMap.GeometryParmaContextMenu"] as _ContextMenu;
                // DesktopMapControl
                m_mapControl = new DesktopMapControl();
                m_mapControl.Dock = DockStyle.Fill;
                // The control starts in pan mode, and the wait cursor is turned off for redraws.
                m_mapControl.IsWaitCursorEnabled = false;
                m_mapControl.Action = Action.Pan;
                // Undo and redo share one handler that re-checks the style and refreshes the map.
                m_mapControl.Redone += m_mapControl_EditHistoryChanged;
                m_mapControl.Undone += m_mapControl_EditHistoryChanged;
                m_mapControl.Map.Layers.LayerEditableChanged += Layers_LayerEditableChanged;
                m_mapControl.TabIndex = 0;
                Controls.Add(m_mapControl);
                // The mouse, key and drag handlers added in RegisterEvents pass input on through
                // the control's Do* methods.
                m_mapControl.InteractionMode = InteractionMode.CustomAll;
                m_mapControl.AllowDrop = true;
                // The selection mode comes from a global setting, and the snap options come from
                // the startup configuration file.
                m_mapControl.SelectionMode = GetSelectionMode();
                m_mapControl.SnapSetting = ReadSnapSettingFromConfig();
                m_mapControl.TrackMode = TrackMode.Edit;
                // Multi-layer editing starts off. AfterIconClick only sets active layers from the
                // editable icon while it is on.
                m_mapControl.IsMultiLayerEditEnabled = false;
                m_mapControl.Map.Workspace = Application.ActiveApplication.Workspace;

                // The map is treated as new when the name is empty or not stored in the workspace.
                // A name that is not stored is later adjusted by the MapName setter.
                if (mapName.Equals(string.Empty) || m_mapControl.Map.Workspace.Maps.IndexOf(mapName) == -1)
                {
                    m_isNewMap = true;
                }
                else
                {
                    // A window with the same title whose type is Map2D is activated instead of
                    // opening the same map a second time. In that case this form's map stays
                    // empty.
                    bool isOpen = false;
                    Form mainForm = null;
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        mainForm = Application.ActiveApplication.MainForm.FormManager[i] as Form;
                        if (mainForm.Text.Equals(mapName))
                        {
                            if (_Toolkit.GetWindowType(mainForm) == NewWindowType.Map2D)
                            {
                                isOpen = true;
                                mainForm.Activate();
                                break;
                            }
                        }
                    }
                    if (!isOpen)
                    {
                        m_mapControl.Map.Open(mapName);
                        m_isNewMap = false;
                    }
                }
                // Setting MapName after opening updates the window title. A stored name is kept,
                // and an empty or unknown name is replaced by an unused one.
                MapName = mapName;
                RegisterEvents();
                m_geometryPropertyManager = new _GeometryPropertyManager(this);

                // The MapControl is moved to index 0 of Controls, which puts it at the front of
                // the z-order among the form's children.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] is MapControl)
                    {
                        this.Controls.SetChildIndex(this.Controls[i], 0);
                        break;
                    }
                }

                this.FontChanged += FormMap_FontChanged;
                this.FormClosing += FormMap_FormClosing;
                // The tree is attached again when the main form finishes loading; UnRegisterEvents
                // removes this subscription.
                Application.ActiveApplication.MainForm.Loaded += MainForm_Loaded;
                this.HandleDestroyed += FormMap_HandleDestroyed;

                this.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 查看全部
        /// </summary>
        internal void GeometryViewEntire()
        {
            try
            {
                // Joins the bounds of the selected records from every layer and zooms to that
                // area. With no selection anywhere, the view stays as it is.
                Rectangle2D rect = Rectangle2D.Empty;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        var recordset = layer.Selection.ToRecordset();
                        try
                        {
                            if (recordset != null)
                            {
                                var rect2 = recordset.Bounds;
                                if (MapControl.Map.IsDynamicProjection)
                                {
                                    PrjCoordSys datasetPrj = recordset.Dataset.PrjCoordSys;
                                    PrjCoordSys mapPrj = MapControl.Map.PrjCoordSys;
                                    if (datasetPrj.Type != mapPrj.Type)
                                    {
                                        // Only the two corner points are reprojected, so the
                                        // result is the rectangle between the converted corners.
                                        var pntAE = new SuperMap.Data.Point2Ds(new[]
                                        {
                                            new SuperMap.Data.Point2D(rect2.Left, rect2.Bottom),
                                            new SuperMap.Data.Point2D(rect2.Right, rect2.Top)
                                        });
                                        CoordSysTransParameter param = new CoordSysTransParameter();
                                        try
                                        {
                                            // Convert changes the points in place, and the new
                                            // rectangle is rebuilt from them.
                                            CoordSysTranslator.Convert(pntAE, datasetPrj, mapPrj, param,
                                                CoordSysTransMethod.CoordinateFrame);
                                            rect2 = new Rectangle2D(pntAE[0], pntAE[1]);
                                        }
                                        finally
                                        {
                                            // The transform parameter is disposed even when the
                                            // conversion throws.
                                            param.Dispose();
                                        }
                                    }
                                }
                                // The first bounds found start the area, and later bounds are
                                // merged into it with Union.
                                if (rect == Rectangle2D.Empty)
                                {
                                    rect = rect2;
                                }
                                else
                                {
                                    rect.Union(rect2);
                                }
                            }
                        }
                        finally
                        {
                            if (recordset != null)
                            {
                                // Each recordset from ToRecordset is disposed before the next
                                // layer is read.
                                recordset.Dispose();
                            }
                        }
                    }
                }

                if (!rect.IsEmpty)
                {
                    // The area is shown with a rotation of 0, and the map is redrawn.
                    m_mapControl.Map.EnsureVisible(new GeoRectangle(rect, 0));
                    m_mapControl.Map.Refresh();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据加载图层设置地图视图显示范围
        /// </summary>
        internal void ResetBounds()
        {
            // The flag stays true only while every layer is an empty vector dataset in longitude
            // and latitude. The first other layer, including one with no dataset, clears it and
            // ends the loop. With no layers at all it stays false and the view is left alone.
            bool isHaveNoRecord = false;
            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
            foreach (Layer layer in layers)
            {
                if (layer.Dataset != null && layer.Dataset is DatasetVector &&
                    ((layer.Dataset as DatasetVector).RecordCount == 0 && layer.Dataset.PrjCoordSys.Type ==
                     PrjCoordSysType.EarthLongitudeLatitude))
                {
                    isHaveNoRecord = true;
                }
                else
                {
                    isHaveNoRecord = false;
                    break;
                }
            }
            if (isHaveNoRecord)
            {
                // The whole globe is shown, spanning -180 to 180 longitude and -90 to 90 latitude.
                MapControl.Map.ViewBounds = new Rectangle2D(-180, 90, 180, -90);
            }
        }


        /// <summary>
        /// 设置专题图样式
        /// </summary>
        internal void ShowStyleSetDialog()
        {
            // The function ID starts as None and records the last layer kind met. That value is
            // passed to FunctionSuccess at the end, or to the error output on failure.
            FunctionID functionId = FunctionID.None;
            try
            {
                LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Selected layer nodes without a theme are scanned to choose the layer whose
                // symbol type drives the dialog. The first region layer wins and ends the scan; a
                // line layer replaces an earlier Point layer but not a Point3D one; otherwise the
                // first point layer is kept. For example, the selection point A, line B, point C
                // chooses B.
                if (tree != null && tree.SelectedNodes[0] is LayersTreeNodeLayer)
                {
                    LayersTreeNodeLayer treeNodeLayer = tree.SelectedNodes[0] as LayersTreeNodeLayer;
                    Layer curLayer = null;
                    for (var i = 0; i < tree.SelectedNodes.Length; i++)
                    {
                        var eachTreeNodeLayer = tree.SelectedNodes[i] as LayersTreeNodeLayer;
                        // Themed layers and layers without a dataset are skipped entirely.
                        if (eachTreeNodeLayer.Layer.Theme == null && eachTreeNodeLayer.Layer.Dataset != null)
                        {
                            if (eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Region ||
                                eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Region3D)
                            {
                                functionId = FunctionID.FunctionIDRegion;
                                Application.ActiveApplication.UserInfoManage.FunctionRun(functionId);
                                curLayer = eachTreeNodeLayer.Layer;
                                break;
                            }
                            else if (eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Line ||
                                     eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.LineM ||
                                     eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Network ||
                                     eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Network3D ||
                                     eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Line3D)
                            {
                                functionId = FunctionID.FunctionIDLine;
                                Application.ActiveApplication.UserInfoManage.FunctionRun(functionId);
                                if (curLayer == null || curLayer.Dataset.Type == DatasetType.Point)
                                {
                                    curLayer = eachTreeNodeLayer.Layer;
                                }
                            }
                            else if (eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Point ||
                                eachTreeNodeLayer.Layer.Dataset.Type == DatasetType.Point3D)
                            {
                                functionId = FunctionID.FunctionIDPoint;
                                Application.ActiveApplication.UserInfoManage.FunctionRun(functionId);
                                if (curLayer == null)
                                {
                                    curLayer = eachTreeNodeLayer.Layer;
                                }
                            }
                        }
                    }
                    // With several selected nodes, one dialog opens with the chosen layer's symbol
                    // type and current style. On OK, each selected vector layer receives the style
                    // that GetGeoStyle returns for that layer's own existing style.
                    if (curLayer != null && tree.SelectedNodes.Length > 1)
                    {
                        _SymbolType symbolTypde = _SymbolType.Unknown;
                        GeoStyle curGeoStyle = null;
                        _FormThemeItemStyle _FormThemeItemStyle = new _FormThemeItemStyle(OptionType.OnlyApply);
                        switch (curLayer.Dataset.Type)
                        {
                            case DatasetType.Point:
                            case DatasetType.Point3D:
                                // 符号类型为点
                                symbolTypde = _SymbolType.Point;
                                break;
                            case DatasetType.Line:
                            case DatasetType.Network:
                            case DatasetType.LineM:
                            case DatasetType.Line3D:
                            case DatasetType.Network3D:
                                // 符号类型为线
                                symbolTypde = _SymbolType.Line;
                                break;
                            case DatasetType.Region:
                            case DatasetType.Region3D:
                                // 符号类型为面
                                symbolTypde = _SymbolType.Fill;
                                break;
                        }
                        _FormThemeItemStyle.SymbolType = symbolTypde;
                        _FormThemeItemStyle.DefaultStyle = ((LayerSettingVector)curLayer.AdditionalSetting).Style;
                        if (_FormThemeItemStyle.ShowDialog() == DialogResult.OK)
                        {
                            for (var i = 0; i < tree.SelectedNodes.Length; i++)
                            {
                                treeNodeLayer = tree.SelectedNodes[i] as LayersTreeNodeLayer;
                                if (treeNodeLayer != null && treeNodeLayer.Layer != null && treeNodeLayer.Layer.AdditionalSetting is LayerSettingVector)
                                {
                                    curGeoStyle = _FormThemeItemStyle.GetGeoStyle(((LayerSettingVector)treeNodeLayer.Layer.AdditionalSetting).Style);
                                    ((LayerSettingVector)treeNodeLayer.Layer.AdditionalSetting).Style = curGeoStyle;
                                }
                                // Clearing the cached node image makes the tree draw a new legend
                                // icon.
                                treeNodeLayer.Image = null;
                                tree.RefreshNode(treeNodeLayer);
                            }
                            // The map of the active form is redrawn once all layers are updated.
                            IFormMap curMap = (IFormMap)Application.ActiveForm;
                            curMap.MapControl.Map.Refresh();
                        }
                    }
                    else if (curLayer != null && tree.SelectedNodes.Length == 1)
                    {
                        GeoStyle resultStyle = ChangeGeoStyle(((LayerSettingVector)curLayer.AdditionalSetting).Style, curLayer, false);
                        if (resultStyle != null)
                        {
                            //为了刷新操作的结点,需要首先判断该layer是否是跟踪图层,因为跟踪图层不属于图层树中
                            treeNodeLayer = tree.SelectedNodes[0] as LayersTreeNodeLayer;
                            if (treeNodeLayer != null && treeNodeLayer.Layer != null && curLayer.AdditionalSetting is LayerSettingVector)
                            {
                                ((LayerSettingVector)curLayer.AdditionalSetting).Style = resultStyle;
                            }
                            treeNodeLayer.Image = null;
                        }
                    }
                }
                else if (tree.SelectedNode is LayersTreeNodeThemeItem)
                {
                    // A selected theme item goes to the theme-item style editor instead.
                    ShowThemeItemStyleDialog(tree.SelectedNodes[0] as LayersTreeNodeThemeItem);
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionId);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, functionId);
            }
        }

        /// <summary>
        /// 影像栅格数据设置颜色表
        /// </summary>
        /// <param name="layer"></param>
        internal void SetDefaultColorTable(Layer layer)
        {
            // Fills the grid layer's colour dictionary with value breaks and colours. It uses a
            // gradient when the dataset has no colour table and spreads the dataset's own table
            // otherwise. A constant grid whose value is the no-value marker, or a range with max
            // below min, just gets an empty dictionary.
            if (layer != null && layer.Dataset.Type == DatasetType.Grid)
            {
                var dataset = layer.Dataset as DatasetGrid;
                var settingGrid = (LayerSettingGrid)layer.AdditionalSetting;
                if (dataset.MaxValue.Equals(dataset.MinValue) && dataset.MaxValue.Equals(dataset.NoValue) || dataset.MaxValue < dataset.MinValue)
                {
                    settingGrid.ColorDictionary.Clear();
                    return;
                }
                var valueList = new List<double>();
                Colors colors;
                double start;
                // By default, 32 breaks with a step of 1.
                int count = 32;
                double segment = 1;
                double value = dataset.MinValue;
                if (dataset.ColorTable.Count == 0)
                {
                    start = value;
                    colors = null;
                    bool isPlus = false;
                    // For 1-bit and 4-bit pixels there is one break per integer. Min 0 and max 15
                    // give 16 breaks with a step of 1, and a constant value gives one break with a
                    // step of 0.
                    if (dataset.PixelFormat == PixelFormat.UBit1 || dataset.PixelFormat == PixelFormat.UBit4)
                    {
                        count = (int)(dataset.MaxValue - dataset.MinValue) + 1;
                        if (dataset.MaxValue.Equals(dataset.MinValue))
                        {
                            segment = 0;
                        }
                        else
                        {
                            segment = 1;
                        }
                    }

                    else if (dataset.MaxValue.Equals(dataset.MinValue))
                    {
                        count = 1;
                        segment = 0;
                    }
                    else if ((dataset.PixelFormat == PixelFormat.Double) || (dataset.PixelFormat == PixelFormat.Single))
                    {
                        segment = (dataset.MaxValue - dataset.MinValue) / (double)(count - 1);
                    }
                    else if (dataset.MaxValue - dataset.MinValue >= 31)
                    {
                        segment = (dataset.MaxValue - dataset.MinValue) / (double)(count - 1);
                        isPlus = true;
                    }
                    else
                    {
                        count = (int)(dataset.MaxValue - dataset.MinValue) + 1;
                        segment = 1;
                    }

                    // Unrounded breaks are built by adding the step to the minimum again and
                    // again; rounded ones are computed directly from the minimum and the index.
                    if (!isPlus)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            valueList.Add(start);
                            start += segment;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            start = Math.Round(value + segment * i, 0);
                            valueList.Add(start);
                        }
                    }

                    // 1-bit grids use white and black. With values 0 and 1, 0 maps to white and 1
                    // to black; a grid that is constant at 1 gets black, and any other constant
                    // value gets white.
                    if (dataset.PixelFormat == PixelFormat.UBit1)
                    {
                        colors = new Colors();
                        if (!dataset.MaxValue.Equals(dataset.MinValue))
                        {
                            colors.Add(Color.White);
                            colors.Add(Color.Black);
                        }
                        else if (dataset.MaxValue == 1)
                        {
                            colors.Add(Color.Black);
                        }
                        else
                        {
                            colors.Add(Color.White);
                        }
                    }
                    else
                    {
                        ColorScheme scheme = ColorSchemeManager.Manager.DefaultColorSchemeList[21];//获取渐变蓝色颜色表
                        // MakeGradient spreads count colours across the scheme's key colours, so
                        // there is exactly one colour for each break.
                        colors = Colors.MakeGradient(count, scheme.KeyColors.ToArray());
                    }

                    // The dictionary is rebuilt from scratch, pairing break i with colour i.
                    settingGrid.ColorDictionary.Clear();
                    for (int i = 0; i < valueList.Count; i++)
                    {
                        settingGrid.ColorDictionary[valueList[i]] = colors[i];
                    }
                }
                else if (dataset.ColorTable.Count > 0)
                {
                    // The dataset's own table is copied to the layer, and its entries are spread
                    // evenly from min to max. A single-entry table gets a step of 0.
                    start = value;
                    ColorScheme scheme = ColorSchemeManager.Manager.DefaultColorSchemeList[21];
                    settingGrid.ColorTable = dataset.ColorTable;
                    count = settingGrid.ColorTable.Count;
                    segment = count == 1 ? 0 : (dataset.MaxValue - dataset.MinValue) / (count - 1);
                    settingGrid.ColorDictionary.Clear();
                    if (dataset.PixelFormat == PixelFormat.Single || dataset.PixelFormat == PixelFormat.Double)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            valueList.Add(start);
                            settingGrid.ColorDictionary[valueList[i]] = dataset.ColorTable[i];
                            start += segment;
                        }
                    }
                    else
                    {
                        // Integer grids round each break and skip duplicates, so entries are
                        // dropped when the table is longer than the range. For min 0, max 3 and 8
                        // colours, the rounded breaks are 0,0,1,1,2,2,3,3, so only colours 0, 2, 4
                        // and 6 are kept.
                        for (int i = 0; i < count; i++)
                        {
                            start = Math.Round(value + segment * i, 0);
                            if (!valueList.Contains(start))
                            {
                                valueList.Add(start);
                                settingGrid.ColorDictionary[start] = dataset.ColorTable[i];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新双击左侧图例节点加载的属性面板
        /// </summary>
        /// <param name="propertyManagerControl"></param>
        internal void UpdateLayerPropertyPages(LegendPropertyManagerControl propertyManagerControl)
        {
            try
            {
                // The existing pages are kept when the selected node needs the same number of
                // pages and every required page type is already present. Otherwise all pages are
                // replaced.
                LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();

                if (tree != null)
                {
                    var node = tree.SelectedNode as LayersTreeNodeBase;
                    bool isEqua = false;
                    TabPage[] tabPages = LegendPropertyManagerControl.GetTabPages(node);
                    // isEqua stays false when the counts differ or no pages are returned, which
                    // forces the pages to be replaced.
                    if (tabPages != null && tabPages.Length == propertyManagerControl.Controls.Count)
                    {
                        foreach (var tabPage in tabPages)
                        {
                            foreach (Control mycontrol in propertyManagerControl.Controls)
                            {
                                isEqua = false;
                                if (mycontrol.GetType().Equals(tabPage.GetType()))
                                {
                                    isEqua = true;
                                    break;
                                }
                            }
                            if (!isEqua)
                            {
                                break;
                            }
                        }
                    }
                    if (isEqua)
                    {
                        // The pages are reused and only rebound to the selected node's layer.
                        foreach (TabPage tabPage in propertyManagerControl.Controls)
                        {
                            if (tabPage is BasePropertyTabPage)
                            {
                                (tabPage as BasePropertyTabPage).Layer = node.GetData() as Layer;
                            }
                            else if (tabPage is VectorLayerPropertyTabPage)
                            {
                                (tabPage as VectorLayerPropertyTabPage).Layer = node.GetData() as Layer;
                            }
                            else if (tabPage is RasterLayerPropertyTabPage)
                            {
                                (tabPage as RasterLayerPropertyTabPage).Layer = node.GetData() as Layer;
                            }
                        }
                        return;
                    }
                    propertyManagerControl.Controls.Clear();
                    propertyManagerControl.Controls.AddRange(tabPages);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }


        /// <summary>
        /// 影像、栅格创建金字塔
        /// </summary>
        /// <param name="datasets"></param>
        internal void BuildPyramid(List<Dataset> datasets)
        {
            try
            {
                // The field refers to the same list as datasets, so the removals below also shrink
                // the list that DoBuildPyramid later walks.
                m_datasetGridAndImages = new List<Dataset>();
                m_datasetGridAndImages = datasets;
                bool isContinue = false;
                _FormBuildPyramid formBuildPyramid = null;
                bool isBuildPyramid = false;
                // The user is asked about each dataset from the last one to the first. The dialog
                // is created once and reused, and its apply-to-all box is disabled for the final
                // dataset asked (index 0).
                for (int i = m_datasetGridAndImages.Count - 1; i >= 0; i--)
                {
                    if (!isContinue)
                    {
                        string message = string.Format(MapViewResources.String_IsBuildPyramid, this.m_datasetGridAndImages[i].Name);
                        if (formBuildPyramid == null)
                        {
                            formBuildPyramid = new _FormBuildPyramid(message, i != 0);
                        }
                        else
                        {
                            formBuildPyramid.Message = message;
                            formBuildPyramid.CheckBoxEnabled = (i != 0);
                        }
                        DialogResult dialogResult = formBuildPyramid.ShowDialog();
                        if (dialogResult == DialogResult.Yes)
                        {
                            isBuildPyramid = true;
                        }
                        else
                        {
                            isBuildPyramid = false;
                        }
                        // Once apply-to-all is ticked, the remaining datasets take the same answer
                        // without further prompts. For example, answering Yes with the box ticked
                        // on the first of three prompts keeps all three.
                        isContinue = formBuildPyramid.AllDataExcuteThisOperation;
                    }
                    if (isBuildPyramid == false)
                    {
                        // Declined datasets are removed; walking backwards keeps the indices still
                        // to visit valid.
                        datasets.RemoveAt(i);
                    }
                }
                // The cancel flag is reset before each run. CancelBuilding or the Stepped handler
                // set it again.
                this.m_cancelProgress = false;//进程取消
                if (datasets.Count > 0)
                {
                    // The progress form is created only when something is left to build, and it
                    // runs DoBuildPyramid through DoWork.
                    this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressFormTotal<bool>("创建影像金字塔", true);
                    this.m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>(m_progressForm_CancelBuilding);
                    this.m_progressForm.DoWork(this.DoBuildPyramid);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }

        private void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
        {
            // The flag stops DoBuildPyramid before the next dataset starts.
            m_cancelProgress = true;
        }

        /// <summary>
        /// State of the current pyramid run. m_totalCount and m_currentNum feed the overall
        /// percentage that dataset_Stepped reports.
        /// </summary>
        private List<Dataset> m_datasetGridAndImages;
        private FormProgressTotalAsyn<bool> m_progressForm;
        private bool m_cancelProgress;
        private int m_totalCount;
        private int m_currentNum;

        //新的的创建影像金字塔线程
        private bool DoBuildPyramid()
        {
            try
            {
                // m_currentNum is incremented before the cancel check, so during a build it is the
                // 1-based position of the current dataset.
                this.m_totalCount = this.m_datasetGridAndImages.Count;
                this.m_currentNum = 0;
                foreach (Dataset dataset in this.m_datasetGridAndImages)
                {
                    m_currentNum++;
                    if (m_cancelProgress)
                    {
                        break;
                    }
                    this.IsBuildPyramid(dataset);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
            // Always returns true; failures are only written to the output window.
            return true;
        }

        /// <summary>
        /// 影像栅格数据设置是否创建金字塔
        /// </summary>
        internal bool IsNeedBuildPyramid(Dataset dataset)
        {
            // Uses the same tests as IsBuildPyramid but builds nothing. Image and grid datasets
            // qualify when they have no pyramid, exceed 3000 pixels in either dimension, and are
            // either writable in a non-ArcGIS source or stored in a file server path. Collections
            // qualify when they have no pyramid and are writable, with no size limit; WMS and all
            // other types return false.
            bool isBuildNew = false;
            try
            {
                switch (dataset.Type)
                {
                    case DatasetType.Image:
                        {
                            DatasetImage datasetImage = dataset as DatasetImage;
                            bool isReg = false;
                            string tiffFile = dataset.Datasource.ConnectionInfo.Server;
                            // This is a lower-case substring test anywhere in the server string,
                            // and ".tif" also matches ".tiff".
                            if (tiffFile.ToLower().Contains(".img") || tiffFile.ToLower().Contains(".tif") ||
                                tiffFile.ToLower().Contains(".tiff"))
                            {
                                isReg = true;
                            }
                            if (!datasetImage.HasPyramid)
                            {
                                if (datasetImage.Width > RasterDT_MaxWidth || datasetImage.Height > RasterDT_MaxHeight)
                                {
                                    // && binds tighter than ||, so the file-path test alone
                                    // satisfies the condition. A read-only 5000 by 100 .tif image
                                    // therefore qualifies.
                                    if (datasetImage.Datasource.EngineType != EngineType.ArcGIS &&
                                        !datasetImage.IsReadOnly && !datasetImage.Datasource.IsReadOnly || isReg)
                                    {
                                        isBuildNew = true;
                                    }
                                }
                            }
                        }
                        break;
                    case DatasetType.Grid:
                        {
                            DatasetGrid datasetGrid = dataset as DatasetGrid;
                            bool isReg = false;
                            string tiffFile = dataset.Datasource.ConnectionInfo.Server;
                            if (tiffFile.ToLower().Contains(".img") || tiffFile.ToLower().Contains(".tif") ||
                                tiffFile.ToLower().Contains(".tiff"))
                            {
                                isReg = true;
                            }
                            if (!datasetGrid.HasPyramid)
                            {
                                if (datasetGrid.Width > RasterDT_MaxWidth || datasetGrid.Height > RasterDT_MaxHeight)
                                {
                                    if (datasetGrid.Datasource.ConnectionInfo.EngineType != EngineType.ArcGIS &&
                                        !datasetGrid.IsReadOnly && !datasetGrid.Datasource.IsReadOnly || isReg)
                                    {
                                        isBuildNew = true;
                                    }
                                }
                            }
                        }
                        break;
                    case DatasetType.ImageCollection:
                        //创建影像集合数据集影像金字塔
                        DatasetImageCollection datasetImageCollection = dataset as DatasetImageCollection;
                        if (!datasetImageCollection.HasPyramid)
                        {
                            if (!datasetImageCollection.IsReadOnly && !datasetImageCollection.Datasource.IsReadOnly)
                            {
                                isBuildNew = true;
                            }
                        }
                        break;
                    case DatasetType.GridCollection:
                        //创建栅格集合数据集
                        DatasetGridCollection datasetGridCollection = dataset as DatasetGridCollection;
                        if (!datasetGridCollection.HasPyramid)
                        {
                            if (!datasetGridCollection.IsReadOnly && !datasetGridCollection.Datasource.IsReadOnly)
                            {
                                isBuildNew = true;
                            }
                        }
                        break;
                    case DatasetType.WMS:
                        break;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
            return isBuildNew;
        }

        /// <summary>
        /// Builds the pyramid for one dataset under the same conditions as IsNeedBuildPyramid. It
        /// attaches dataset_Stepped for progress, records start, success or failure, detaches the
        /// handler and writes the result to the output window.
        /// </summary>
        internal void IsBuildPyramid(Dataset dataset)
        {
            try
            {
                switch (dataset.Type)
                {
                    case DatasetType.Image:
                        {
                            DatasetImage datasetImage = dataset as DatasetImage;
                            bool isReg = false;
                            string tiffFile = dataset.Datasource.ConnectionInfo.Server;
                            if (tiffFile.ToLower().Contains(".img") || tiffFile.ToLower().Contains(".tif") ||
                                tiffFile.ToLower().Contains(".tiff"))
                            {
                                isReg = true;
                            }
                            if (!datasetImage.HasPyramid)
                            {
                                if (datasetImage.Width > RasterDT_MaxWidth || datasetImage.Height > RasterDT_MaxHeight)
                                {
                                    if (datasetImage.Datasource.EngineType != EngineType.ArcGIS &&
                                        !datasetImage.IsReadOnly && !datasetImage.Datasource.IsReadOnly || isReg)
                                    {
                                        string message = string.Format(MapViewResources.String_IsBuildPyramid, dataset.Name);
                                        datasetImage.Stepped += dataset_Stepped;
                                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BuildPyramid);
                                        bool hasPyramid = datasetImage.BuildPyramid();//金字塔创建结束
                                        if (hasPyramid)
                                        {
                                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildPyramid);
                                        }
                                        else
                                        {
                                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildPyramid);
                                        }
                                        datasetImage.Stepped -= dataset_Stepped;

                                        OutputResult(dataset, hasPyramid);
                                    }
                                }
                            }
                        }
                        break;
                    case DatasetType.Grid:
                        {
                            DatasetGrid datasetGrid = dataset as DatasetGrid;
                            bool isReg = false;
                            string tiffFile = dataset.Datasource.ConnectionInfo.Server;
                            if (tiffFile.ToLower().Contains(".img") || tiffFile.ToLower().Contains(".tif") ||
                                tiffFile.ToLower().Contains(".tiff"))
                            {
                                isReg = true;
                            }
                            if (!datasetGrid.HasPyramid)
                            {
                                if (datasetGrid.Width > RasterDT_MaxWidth || datasetGrid.Height > RasterDT_MaxHeight)
                                {
                                    if (datasetGrid.Datasource.ConnectionInfo.EngineType != EngineType.ArcGIS &&
                                        !datasetGrid.IsReadOnly && !datasetGrid.Datasource.IsReadOnly || isReg)
                                    {
                                        string message = string.Format(MapViewResources.String_IsBuildPyramid, dataset.Name);
                                        datasetGrid.Stepped += dataset_Stepped;
                                        datasetGrid.Close();
                                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BuildPyramid);
                                        bool hasPyramid = datasetGrid.BuildPyramid();//金字塔创建结束
                                        if (hasPyramid)
                                        {
                                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildPyramid);
                                        }
                                        else
                                        {
                                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildPyramid);
                                        }
                                        datasetGrid.Stepped -= dataset_Stepped;
                                        OutputResult(dataset, hasPyramid);
                                    }
                                }
                            }
                        }
                        break;
                    case DatasetType.ImageCollection:
                        //创建影像集合数据集影像金字塔
                        DatasetImageCollection datasetImageCollection = dataset as DatasetImageCollection;
                        if (!datasetImageCollection.HasPyramid)
                        {
                            if (!datasetImageCollection.IsReadOnly && !datasetImageCollection.Datasource.IsReadOnly)
                            {
                                string message = string.Format(MapViewResources.String_IsBuildPyramid, dataset.Name);
                                datasetImageCollection.Stepped += dataset_Stepped;
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BuildPyramid);
                                bool hasPyramid = datasetImageCollection.BuildPyramid();//金字塔创建结束
                                if (hasPyramid)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildPyramid);
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildPyramid);
                                }
                                datasetImageCollection.Stepped -= dataset_Stepped;
                                OutputResult(dataset, hasPyramid);
                            }
                        }
                        break;
                    case DatasetType.GridCollection:
                        //创建栅格集合数据集
                        DatasetGridCollection datasetGridCollection = dataset as DatasetGridCollection;
                        if (!datasetGridCollection.HasPyramid)
                        {
                            if (!datasetGridCollection.IsReadOnly && !datasetGridCollection.Datasource.IsReadOnly)
                            {
                                datasetGridCollection.Stepped += dataset_Stepped;
                                datasetGridCollection.Close();
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BuildPyramid);
                                bool hasPyramid = datasetGridCollection.BuildPyramid();//金字塔创建结束
                                if (hasPyramid)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildPyramid);
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildPyramid);
                                }
                                datasetGridCollection.Stepped -= dataset_Stepped;
                                OutputResult(dataset, hasPyramid);
                            }
                        }
                        break;
                    case DatasetType.WMS:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BuildPyramid);
            }
            finally
            {
                if (m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                    m_formProgressBar = null;
                }
                // Any progress bar is closed, and a collection runs after every dataset, whether
                // or not a pyramid was built.
                GC.Collect();
            }
        }

        #region 事件

        /// <summary>
        /// 刷新图例选中项
        /// </summary>
        internal void RefreshLegendSelectedNodes()
        {
            try
            {
                // Clears the cached image of each selected node and invalidates only that node's
                // rectangle, so the legend icons redraw without repainting the whole tree.
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                if (layersTree != null)
                {
                    foreach (TreeNode node in layersTree.SelectedNodes)
                    {
                        ((node as LayersTreeNodeLayer)).Image = null;
                        layersTree.Invalidate(node.Bounds, false);
                    }
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// 从配置文件中读取SnapSetting 设置
        /// </summary>
        private SnapSetting ReadSnapSettingFromConfig()
        {
            // Starts from a default SnapSetting and overwrites it from the startup configuration
            // file. A missing attribute or a bad value ends the reading there; values set before
            // that point are kept and the result is still returned.
            var result = new SnapSetting();
            try
            {
                XmlNode nodes = CommonToolkit.XmlWrap.GetRootNode("../Configuration/SuperMap.Desktop.Startup.xml");

                foreach (XmlNode node in nodes.ChildNodes)
                {
                    // Node names are compared case-insensitively. If several nodes match, the last
                    // one wins.
                    if (node.Name.ToLower().Equals("MapControlSnapSettingParameter".ToLower()))
                    {
                        result.FixedAngle = Double.Parse(node.Attributes["FixedAngle"].Value);
                        result.FixedLength = Double.Parse(node.Attributes["FixedLength"].Value);
                        result.IsSnappedLineBroken = bool.Parse(node.Attributes["IsSnappedLineBroken"].Value);
                        result.MaxSnappedCount = Int32.Parse(node.Attributes["MaxSnappedCount"].Value);
                        result.MinSnappedLength = Int32.Parse(node.Attributes["MinSnappedLength"].Value);
                        result.Tolerance = Int32.Parse(node.Attributes["Tolerance"].Value);
                    }
                    if (node.Name.ToLower().Equals("MapControlSnapSettingModes".ToLower()))
                    {
                        result[SnapMode.PointOnEndpoint] = bool.Parse(node.Attributes["PointOnEndpoint"].Value);
                        result[SnapMode.PointOnPoint] = bool.Parse(node.Attributes["PointOnPoint"].Value);
                        result[SnapMode.PointOnLine] = bool.Parse(node.Attributes["PointOnLine"].Value);
                        result[SnapMode.PointOnMidpoint] = bool.Parse(node.Attributes["PointOnMidpoint"].Value);
                        result[SnapMode.PointOnExtension] = bool.Parse(node.Attributes["PointOnExtension"].Value);
                        result[SnapMode.PointWithHorizontalOrVertical] =
                            bool.Parse(node.Attributes["PointWithHorizontalOrVertical"].Value);
                        result[SnapMode.LineWithFixedAngle] = bool.Parse(node.Attributes["LineWithFixedAngle"].Value);
                        result[SnapMode.LineWithFixedLength] = bool.Parse(node.Attributes["LineWithFixedLength"].Value);
                        result[SnapMode.LineWithIntersection] = bool.Parse(node.Attributes["LineWithIntersection"].Value);
                        result[SnapMode.LineWithHorizontalOrVertical] = bool.Parse(node.Attributes["LineWithHorizontalOrVertical"].Value);
                        result[SnapMode.LineWithParallel] = bool.Parse(node.Attributes["LineWithParallel"].Value);
                        result[SnapMode.LineWithPerpendicular] = bool.Parse(node.Attributes["LineWithPerpendicular"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return result;
        }

        private void FormMap_FontChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the navigation bar 85 pixels in from the right edge of the map control.
                if (m_mapNavigationControl != null)
                {
                    m_mapNavigationControl.Location =
                        new Point(
                            m_mapControl.Width - 85,
                            m_mapNavigationControl.Location.Y);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }


        /// <summary>
        /// 程序加载完毕之后会触发一次
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            // Attaches the tree once the whole application has loaded. CreateLayersTree detaches
            // first, so a repeated attach does not double-subscribe.
            CreateLayersTree();
        }


        /// <summary>
        /// 处于空闲时需要响应的事件。
        /// </summary>
        protected override void OnIdle()
        {
            try
            {
                // Only the active map window updates which edit commands are enabled.
                if (Application.ActiveForm == this)
                {
                    EditState.CheckEnable();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }

        private void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            // The style controls and the map are refreshed whenever any layer's editability
            // changes.
            m_styleCtrlAction.CheckCurrentStyle();
            m_mapControl.Refresh();
            // When a layer becomes editable, the ribbon switches to the tab with ID "MapDraw".
            if (args.IsEditable)
            {
                ((FormBase)(Application.ActiveApplication.MainForm)).SelectedTabID = "MapDraw";
            }
        }

        private void m_mapControl_EditHistoryChanged(object sender, EventArgs e)
        {
            // Undo and redo can restore different styles, so the style controls are re-checked.
            m_styleCtrlAction.CheckCurrentStyle();
            //解决设置的符号没有立即显示的问题
            MapControl.Map.Refresh();
        }

        /// <summary>
        /// 窗体句柄销毁时释放记录集
        /// </summary>
        private void FormMap_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Releases the recordset held by the last Select2 pick.
                if (m_recordset != null)
                {
                    CommonToolkit.ReleaseRecordset(ref m_recordset);
                }
                GC.Collect();

            }
            catch
            {
                ;
            }

        }

        private void FormMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The close is recorded here unless RunFunctionClose has already recorded it.
                if (!m_isRunFunctionClose)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionIDMapWindowClose);
                }
                // The save prompt logic runs only for closes started on this window, not when the
                // MDI parent closes or the application exits.
                if (GlobalParameters.ShowFormClosingInfo && (e.CloseReason != CloseReason.MdiFormClosing && e.CloseReason != CloseReason.ApplicationExitCall))
                {
                    var beforeSaveEvtArgs = new BeforeSaveEventArgs(GlobalParameters.ShowFormClosingInfo);
                    // BeforeSave subscribers can turn the prompt off or set Cancel before the
                    // decision below.
                    this.OnBeforeSave(beforeSaveEvtArgs);

                    if (NeedSave && this.MapControl.Map.IsModified)
                    {
                        DialogResult dr = DialogResult.Yes;
                        var layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                        // With AutoCloseWindow and no layers, or while the map is being removed
                        // from the workspace, changes are discarded without asking.
                        if (GlobalParameters.AutoCloseWindow && layers.Count == 0 || m_inRemoving)
                        {
                            dr = DialogResult.No;
                        }
                        else if (beforeSaveEvtArgs.ShowFormClosingInfo)
                        {
                            string message = string.Format(MapViewResources.String_SaveMap, Text);
                            dr = MessageBox.Show(message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(),
                                MessageBoxButtons.YesNoCancel);
                        }
                        else
                        {
                            // With the prompt turned off, a cancelled BeforeSave means discard,
                            // and anything else means save.
                            dr = beforeSaveEvtArgs.Cancel ? DialogResult.No : DialogResult.Yes;
                        }
                        if (dr == DialogResult.Yes)
                        {
                            // Yes saves, and keeps the window open when the save fails.
                            e.Cancel = !Save();
                        }
                        else if (dr == DialogResult.No)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            // Cancel keeps the window open.
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception, FunctionID.FunctionIDMapWindowClose);
            }
        }

        private void m_mapControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Passes the button release on to the control.
            m_mapControl.DoMouseUp(e);
        }

        private void ChildGroups_Deleting(object sender, DatasetGroupDeletingEventArgs e)
        {
            try
            {
                int count = Application.ActiveApplication.MainForm.FormManager.Count;
                var childGroups = sender as DatasetGroups;
                // Runs only when the group being deleted exists in the collection that raised the
                // event. Chart layers built on that group are removed, starting from the last
                // layer.
                if (childGroups != null && childGroups.IndexOf(e.DatasetGroupName) != -1)
                {
                    bool removeLayer = false;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControl.Map);
                    for (int i = layers.Count - 1; i >= 0; i--)
                    {
                        var layerChart = layers[i] as LayerChart;
                        if (layerChart != null && childGroups[e.DatasetGroupName] == layerChart.DatasetGroup)
                        {
                            CommonToolkit.MapWrap.ReomveLayer(m_mapControl.Map, layerChart.Name);
                            removeLayer = true;
                        }
                    }
                    // The map is redrawn only when at least one layer was removed.
                    if (removeLayer)
                    {
                        m_mapControl.Map.Refresh();
                    }
                }
            }
            catch
            {

            }
        }

        private void dataset_Closing(object sender, DatasetClosingEventArgs e)
        {
            try
            {
                // Removes each layer whose dataset is the closing dataset or that dataset's child
                // dataset. The walk runs from the last layer to the first.
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                for (int i = layers.Count - 1; i >= 0; i--)
                {
                    var layer = layers[i];
                    if (layer != null && layer.Dataset != null)
                    {
                        //remove layer
                        if (layer.Dataset == e.Dataset)
                        {
                            CommonToolkit.MapWrap.ReomveLayer(MapControl.Map, layer.Name);
                        }//deal with DatasetVector and it's child 
                        else if (e.Dataset is DatasetVector && layer.Dataset == (e.Dataset as DatasetVector).ChildDataset)
                        {
                            CommonToolkit.MapWrap.ReomveLayer(MapControl.Map, layer.Name);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void Maps_Renamed(object sender, MapRenamedEventArgs e)
        {
            try
            {
                // The window follows the rename only when it shows the renamed map, matched by
                // title, and the name really changed.
                if (Text.Equals(e.OldName) && !e.OldName.Equals(e.NewName))
                {
                    Text = e.NewName;
                    m_mapControl.Map.Name = e.NewName;
                }
            }
            catch
            {
            }
        }

        private void m_mapControl_KeyDown(object sender, KeyEventArgs e)
        {
            // V without modifiers zooms to the selection. Shift with J, C or K toggles the auto
            // connect, auto close and auto split line options; Shift+R toggles auto split for
            // regions, and Shift+P toggles parameter input. Ctrl+A selects every record in every
            // selectable vector layer.
            if (e.KeyCode == Keys.V && e.Control == false && e.Alt == false && e.Shift == false)
            {
                GeometryViewEntire();
                //处理视图查看全部快捷键命令中的粘贴快捷键冲突
            }
            else if (e.KeyCode == Keys.J && e.Shift)
            {
                // Each line toggle applies only while the draw state allows line options.
                if (DrawState.IsLineOptionEnabled())
                {
                    DrawState.IsAutoConnectLine = !DrawState.IsAutoConnectLine;
                }
            }
            else if (e.KeyCode == Keys.C && e.Shift)
            {
                if (DrawState.IsLineOptionEnabled())
                {
                    DrawState.IsAutoCloseLine = !DrawState.IsAutoCloseLine;
                }
            }
            else if (e.KeyCode == Keys.K && e.Shift)
            {
                if (DrawState.IsLineOptionEnabled())
                {
                    DrawState.IsAutoSplitLine = !DrawState.IsAutoSplitLine;
                }
            }
            else if (e.KeyCode == Keys.R && e.Shift)
            {
                if (DrawState.IsRegionOptionEnabled())
                {
                    DrawState.IsAutoSplitRegion = !DrawState.IsAutoSplitRegion;
                }
            }
            else if (e.KeyCode == Keys.P && e.Shift)
            {
                if (IsParamterInputEnabled())
                {
                    // Parameter input is a global setting, so UpdateEditInputMode pushes it to
                    // every map and scene window.
                    GlobalParameters.ParameterEdit = !GlobalParameters.ParameterEdit;
                    UpdateEditInputMode();
                }
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                Recordset recordSet = null;
                DatasetVector datasetVector = null;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                foreach (Layer layer in layers)
                {
                    datasetVector = layer.Dataset as DatasetVector;
                    if (datasetVector != null && layer.IsSelectable)
                    {
                        // A static recordset of the whole dataset is loaded into the layer's
                        // selection and released right after.
                        recordSet = datasetVector.GetRecordset(false, CursorType.Static);
                        if (recordSet != null)
                        {
                            layer.Selection.FromRecordset(recordSet);
                            CommonToolkit.ReleaseRecordset(ref recordSet);
                        }
                    }
                }
                m_mapControl.Map.Refresh();
            }
        }

        private void m_mapControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape clears the selection of every layer, the selections of chart layers, and
                // the tracking layer.
                if (e.KeyCode == Keys.Escape)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Selection != null)
                        {
                            layer.Selection.Clear();
                        }
                        if (layer is LayerChart)
                        {
                            (layer as LayerChart).ClearSelections();
                        }
                    }
                    m_mapControl.Map.TrackingLayer.Clear();
                    m_mapControl.Refresh();
                }
                // Any key other than Shift or Ctrl closes the legend drop-down, so holding a
                // modifier leaves it open.
                if (e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey)
                {
                    if (m_dropDownFormLegend != null)
                    {
                        m_dropDownFormLegend.Close();
                        m_dropDownFormLegend = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                //当地图移除图层,也需要在m_activeLayers里面移除图层
                m_activeLayers.Remove(args.Layer);
                m_styleCtrlAction.CheckCurrentStyle();
                var layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                // With AutoCloseWindow on, removing the last layer closes the window.
                if (GlobalParameters.AutoCloseWindow && layers.Count == 0)
                {
                    this.Close();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }

        private void Map_Opened(object sender, MapOpenedEventArgs e)
        {
            try
            {
                // Goes through the MapName setter, which keeps a name that is stored in the
                // workspace and updates the title.
                MapName = e.Map.Name;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建数据源的事件
        /// </summary>
        private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            try
            {
                // A datasource created or opened after RegisterEvents gets the same closing and
                // deleting subscriptions, so layers on its datasets are removed as well.
                foreach (Dataset dataset in e.Datasource.Datasets)
                {
                    dataset.Closing += dataset_Closing;
                    if (dataset is DatasetVector)
                    {
                        var datasetVector = dataset as DatasetVector;
                        if (datasetVector != null && datasetVector.ChildDataset != null)
                        {
                            datasetVector.ChildDataset.Closing += dataset_Closing;
                        }
                    }
                }
                e.Datasource.Datasets.Deleting += Datasets_Deleting;
                e.Datasource.Datasets.DeletingAll += Datasets_DeletingAll;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 打开数据源的事件
        /// </summary>
        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            try
            {
                // Same subscriptions as for a newly created datasource.
                foreach (Dataset dataset in e.Datasource.Datasets)
                {
                    dataset.Closing += dataset_Closing;
                    if (dataset is DatasetVector)
                    {
                        var datasetVector = dataset as DatasetVector;
                        if (datasetVector != null && datasetVector.ChildDataset != null)
                        {
                            datasetVector.ChildDataset.Closing += dataset_Closing;
                        }
                    }
                }
                e.Datasource.Datasets.Deleting += Datasets_Deleting;
                e.Datasource.Datasets.DeletingAll += Datasets_DeletingAll;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_mapControl_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                //数据表
                var fileDataTable = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // Workspace tree data is accepted when it carries any dataset flag or is a local
                // load.
                if (fileDataTable != null)
                {
                    if ((fileDataTable.DataType & WorkspaceTreeNodeDataType.AllDataset) != WorkspaceTreeNodeDataType.Unknown ||
                        fileDataTable.DataType == WorkspaceTreeNodeDataType.LocalLoad)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
                //文件数据源文件
                else
                {
                    var eDataFormats = e.Data.GetData(DataFormats.FileDrop);
                    var strFiles = eDataFormats as String[];
                    bool isSupportedFile = false;
                    if (strFiles != null)
                    {
                        foreach (string strFile in strFiles)
                        {
                            // A dropped file list is accepted when at least one path is a
                            // directory or has a supported extension; one supported path among
                            // unsupported ones is enough.
                            if (Directory.Exists(strFile) ||
                                CommonToolkit.UndefinedWrap.IsSuportedFileExt(Path.GetExtension(strFile)))
                            {
                                isSupportedFile = true;
                                break;
                            }
                        }
                    }
                    if (isSupportedFile)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void FormMap_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                //数据集表
                var fileDataTable = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // Unlike DragEnter, any workspace tree data is accepted here, whatever its type.
                if (fileDataTable != null)
                {
                    e.Effect = DragDropEffects.Move;
                }
                //文件数据源文件
                else if (fileDataTable == null)
                {
                    var eDataFormats = e.Data.GetData(DataFormats.FileDrop);
                    var strFiles = eDataFormats as String[];
                    bool isSupportedFile = false;
                    if (strFiles != null)
                    {
                        foreach (string strFile in strFiles)
                        {
                            if (Directory.Exists(strFile) ||
                                CommonToolkit.UndefinedWrap.IsSuportedFileExt(Path.GetExtension(strFile)))
                            {
                                isSupportedFile = true;
                                break;
                            }
                        }
                    }
                    if (isSupportedFile)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void FormMap_DragDrop(object sender, DragEventArgs e)
        {
            // A wait cursor is shown while the drop is handled; the last line restores it even
            // after a logged exception.
            Cursor = Cursors.WaitCursor;
            try
            {
                var eDataFormats = e.Data.GetData(DataFormats.FileDrop);
                var fileDataTable = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // Datasets dragged from the workspace tree are added through the
                // add-to-current-map action. This form is activated first, and the action runs
                // only if it is enabled.
                if (fileDataTable != null &&
                    (fileDataTable.DataType & WorkspaceTreeNodeDataType.AllDataset) != WorkspaceTreeNodeDataType.Unknown)
                {
                    var tag = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionDatasetAddToCurrentMap)];
                    var item = tag.CtrlAction as _CtrlActionDatasetAddToCurrentMap;
                    Activate();
                    if (item.Enable())
                    {
                        item.Run(this, fileDataTable.Data as List<Dataset>);
                    }
                }
                else
                {
                    if (fileDataTable != null &&
                        fileDataTable.DataType == WorkspaceTreeNodeDataType.LocalLoad ||
                        fileDataTable != null &&
                        fileDataTable.DataType == WorkspaceTreeNodeDataType.SourceType ||
                        fileDataTable != null &&
                        fileDataTable.DataType == WorkspaceTreeNodeDataType.SourceFiles)
                    {
                        // Local-load, source-type and source-file tree data are opened as work
                        // environments.
                        SuperMap.Desktop.UI.CommonToolkit.OpenWorkspaceTreeDragData(fileDataTable);
                    }
                    else
                    {
                        var strFiles = eDataFormats as String[];
                        DialogResult dr = DialogResult.No;
                        Workspace workspace = Application.ActiveApplication.Workspace;
                        if (eDataFormats != null)
                        {
                            // Only the first dropped path is tested for a workspace extension.
                            // When it is a workspace file, the other paths are ignored.
                            if (strFiles != null && (strFiles[0].ToLower().EndsWith(".sxw") || strFiles[0].ToLower().EndsWith(".smw") ||
                                strFiles[0].ToLower().EndsWith(".sxwu") || strFiles[0].ToLower().EndsWith(".smwu")))
                            {
                                // An unmodified workspace leaves dr at No, so the dropped
                                // workspace opens directly.
                                if (workspace.IsModified)
                                {
                                    dr = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveWorkspacePrompt, SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveWorkspace,
                                        MessageBoxButtons.YesNoCancel);
                                    switch (dr)
                                    {
                                        case DialogResult.Cancel:
                                            break;

                                        case DialogResult.No:
                                            break;

                                        // After Yes the save event saves and closes the workspace
                                        // and opens the dropped one it is passed. Only a No answer,
                                        // or no unsaved changes, opens it here. Cancel does nothing.
                                        case DialogResult.Yes:
                                            CommonToolkit.WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, new WorkspaceConnectionInfo(strFiles[0]));
                                            Application.ActiveApplication.Workspace.Save();
                                            break;
                                    }
                                }
                                if (dr == DialogResult.No)
                                {
                                    _Toolkit.OpenWorkEnvironment(strFiles[0],string.Empty,false);
                                }
                            }
                            else
                            {
                                // Other dropped files are each opened in turn as a work
                                // environment.
                                if (strFiles != null)
                                    foreach (string strFile in strFiles)
                                    {
                                        _Toolkit.OpenWorkEnvironment(strFile, string.Empty, false);
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            Cursor = Cursors.Default;
        }

        private void Datasets_DeletingAll(object sender, DatasetsDeletingAllEventArgs e)
        {
            // Deleting all datasets is handled like closing the whole datasource: the dataset
            // handlers are unhooked and its layers are cleared.
            Datasources_Closing(null, new DatasourceClosingEventArgs((sender as Datasets).Datasource, false));
        }

        private void Datasets_Deleting(object sender, SuperMap.Data.DatasetDeletingEventArgs e)
        {
            try
            {
                bool needRefreshMap = false;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                int count = layers.Count;
                // The dataset is looked up by name while it still exists.
                var dataset = (sender as Datasets)[e.DatasetName];
                List<string> layerName = new List<string>();

                // Layers on the deleted dataset or its child dataset have their selection cleared,
                // and are queued for removal when automatic removal of empty layers is on. Other
                // chart layers drop any sub-layer built on that dataset.
                for (int i = count - 1; i >= 0; i--)
                {
                    //LayerChart类型的图层的Dataset为空
                    if (layers[i].Dataset != null)
                    {
                        //移除图层
                        if (layers[i].Dataset.Equals(dataset))
                        {
                            if (layers[i].Dataset is DatasetVector)
                            {
                                layers[i].Selection.Clear();
                            }

                            if (_XMLTag.g_bAutoRemoveEmptyLayer)
                            {
                                layerName.Add(layers[i].Name);
                            }

                            needRefreshMap = true;
                            // continue skips the chart handling for a layer that has already been
                            // matched.
                            continue;
                        }//处理DatasetVector以及其对应的子数据集
                        else if (dataset is DatasetVector && layers[i].Dataset.Equals((dataset as DatasetVector).ChildDataset))
                        {
                            if (layers[i].Dataset is DatasetVector)
                            {
                                layers[i].Selection.Clear();
                            }

                            if (_XMLTag.g_bAutoRemoveEmptyLayer)
                            {
                                layerName.Add(layers[i].Name);
                            }

                            needRefreshMap = true;
                            continue;
                        }
                    }

                    if (layers[i] is LayerChart)
                    {
                        LayerChart layerChart = (LayerChart)layers[i];
                        layerChart.DeleteSubLayer(dataset);
                    }
                }
                // Layers are removed by name after the loop, so the layer list is not changed
                // while it is being walked.
                foreach (var name in layerName)
                {
                    CommonToolkit.MapWrap.ReomveLayer(MapControl.Map, name);
                }
                if (needRefreshMap)
                {
                    // The redraw happens only while some map window is active.
                    var form = Application.ActiveForm as FormMap;
                    if (form != null)
                    {
                        if (MapControl != null)
                        {
                            if (MapControl.Map != null)
                            {
                                MapControl.Map.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭工作空间影响地图刷新
        /// </summary>
        private void FormMap_RefreshDatasourceing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                var isRefreshMap = false;
                if (!MapControl.IsDisposed)
                {
                    // Closes this window as soon as any of its layers uses the datasource that is
                    // closing.
                    var layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                    for (int i = layers.Count - 1; i >= 0; i--)
                    {
                        var layer = layers[i];
                        if (layer.Dataset != null && layer.Dataset.Datasource == e.Datasource)
                        {
                            isRefreshMap = true;
                        }
                    }
                    if (isRefreshMap)
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                // Handlers on the datasource's datasets are removed first, because those datasets
                // will not raise Closing for this form again.
                foreach (Dataset dataset in e.Datasource.Datasets)
                {
                    dataset.Closing -= dataset_Closing;
                    if (dataset is DatasetVector)
                    {
                        var datasetVector = dataset as DatasetVector;
                        if (datasetVector != null && datasetVector.ChildDataset != null)
                        {
                            datasetVector.ChildDataset.Closing -= dataset_Closing;
                        }
                    }
                }

                if (MapControl != null)
                {
                    if (MapControl.IsDisposed == false)
                    {
                        bool isRef = false;
                        var layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map);
                        int count = layers.Count;
                        var layerName = new List<string>();

                        for (int i = count - 1; i >= 0; i--)
                        {
                            var layer = layers[i];
                            // Layers on the closing datasource have their selection cleared, and
                            // are queued for removal when automatic removal of empty layers is on.
                            if (layer.Dataset != null && layer.Dataset.Datasource == e.Datasource)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                }
                                //需要刷新地图
                                isRef = true;
                                if (_XMLTag.g_bAutoRemoveEmptyLayer)
                                {
                                    layerName.Add(layer.Name);
                                }
                            }
                            // A chart layer whose first selection belongs to the closing
                            // datasource is always queued for removal, whatever the setting.
                            var layerChart = layer as LayerChart;
                            if (layerChart != null && layerChart.Selections.Length > 0 &&
                                layerChart.Selections[0].Dataset.Datasource == e.Datasource)
                            {
                                //这个判断主要是为了支持统计专题图，统计专题图的Dataset属性值为空，但是Selections里面有Selection
                                isRef = true;
                                layerName.Add(layer.Name);
                            }
                        }
                        foreach (var name in layerName)
                        {
                            CommonToolkit.MapWrap.ReomveLayer(MapControl.Map, name);
                        }
                        if (MapControl != null)
                        {
                            if (MapControl.Map != null)
                            {
                                // The map is redrawn only when some layer matched.
                                if (isRef)
                                {
                                    MapControl.Map.Refresh();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void FormMap_Activated(object sender, EventArgs e)
        {
            // Painting resumes when the window is activated; Deactivate turns it off in MDI mode.
            MapControl.IsNeedPaint = true;
            LayersControlManager layersControlManager = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
            if (layersControlManager != null)
            {
                bool isExist = false;
                // The shared tree is bound only when a registered map window has this window's
                // title. Otherwise the tree is unbound.
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    var map = Application.ActiveApplication.MainForm.FormManager[i] as FormMap;
                    if (map != null && map.Text == Text)
                    {
                        isExist = true;
                        break;
                    }
                }
                // 避免关闭地图再打开图层树的"SelectedNodes"会为空
                if (isExist)
                {
                    // The shared tree is switched to this map, and the nodes of this window's
                    // active layers are selected again.
                    layersControlManager.Map = m_mapControl.Map;
                    LayersTree layersTree = layersControlManager.LayersTree;
                    if (m_activeLayers.Count > 0)
                    {
                        var selectNodes = new List<TreeNode>();
                        foreach (var layer in m_activeLayers)
                        {
                            selectNodes.Add(layersTree.FindNode(layer));
                        }
                        layersTree.SelectedNodes = selectNodes.ToArray();
                    }
                    // Any earlier subscription is removed first, so at most one stays attached.
                    layersTree.SelectionChanged -= m_layersTree_SelectionChanged;
                    layersTree.SelectionChanged += m_layersTree_SelectionChanged;
                }
                else
                {
                    layersControlManager.Map = null;
                }

                // 放在最后面是为了避免FreshLayers不选中任何节点
                if (isExist)
                {
                    MapControl.Map.Refresh();
                }
            }
            // In docking mode the window is brought to the front on activation.
            if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.DockingWindows)
            {
                BringToFront();
            }
        }
        private void FormMap_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Only in MDI mode does a deactivated window stop painting.
                if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.MdiWindows)
                {
                    if (MapControl != null)
                        MapControl.IsNeedPaint = false;
                }
                var activeForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
                // Except in docking mode, the shared tree is detached from this map and the theme
                // property panel is emptied, so neither shows a window that is no longer active.
                if (Application.ActiveApplication.MainForm.MdiFormType != MdiFormType.DockingWindows)
                {
                    LayersControlManager layersControlManager =
                    SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                    if (layersControlManager != null)
                    {
                        LayersTree layersTree = layersControlManager.LayersTree;
                        if (layersTree != null)
                        {
                            layersTree.SelectionChanged -= m_layersTree_SelectionChanged;
                        }
                        layersControlManager.Map = null;
                    }
                    var dockBarThemeStyle = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                    if (dockBarThemeStyle != null && dockBarThemeStyle.Visible)
                    {
                        var studyThemStyle = dockBarThemeStyle.Control as _ControlThemePropertyDockBar;
                        var themePropertyContainer = studyThemStyle.UserControl as _ThemePropertyContainer;
                        if (themePropertyContainer != null)
                        {
                            themePropertyContainer.RemoveAllControls();
                        }
                    }
                }
                // The legend drop-down is always closed when the window loses activation.
                if (m_dropDownFormLegend != null)
                {
                    m_dropDownFormLegend.Close();
                    m_dropDownFormLegend = null;
                }
            }
            catch
            {
            }
        }

        private void LayersTree_KeyDelete(object sender, KeyEventArgs e)
        {
            try
            {
                //移除选中项
                RemoveLayers(m_activeLayers.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_layersTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                bool hasThemeLayer = false;
                Layer curThemeLayer = null;
                // Runs only when the edited label equals the node's current text. A theme item
                // node falls back to its parent layer node.
                if (e.Node.Text.Equals(e.Label))
                {
                    // 专题图子项节点的父节点是图层节点
                    var curLayerNode = e.Node is LayersTreeNodeLayer
                        ? e.Node as LayersTreeNodeLayer
                        : e.Node.Parent as LayersTreeNodeLayer;
                    if (curLayerNode != null)
                    {
                        curThemeLayer = curLayerNode.Layer;
                    }
                    if (curThemeLayer != null && curThemeLayer.Theme != null)
                    {
                        hasThemeLayer = true;
                    }
                }
                if (hasThemeLayer)
                {
                    var dockBarThemeStyle =Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                    if (dockBarThemeStyle != null && dockBarThemeStyle.Visible)
                    {
                        var studyThemStyle = dockBarThemeStyle.Control as _ControlThemePropertyDockBar;
                        var themePropertyContainer = studyThemStyle.UserControl as _ThemePropertyContainer;
                        if (themePropertyContainer != null)
                        {
                            // Because CurrentThemeLayer is cleared first, the condition below
                            // holds for any themed layer, so the panel is always rebound to this
                            // form and layer.
                            themePropertyContainer.CurrentThemeLayer = null;
                            if (themePropertyContainer.FormMap != this ||
                                themePropertyContainer.CurrentThemeLayer != curThemeLayer)
                            {
                                themePropertyContainer.FormMap = this;
                                themePropertyContainer.CurrentThemeLayer = curThemeLayer;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void m_layersTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Tree events raised while the ActiveLayers setter selects nodes are ignored.
                if (!m_inActiveLayers)
                {
                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (tree != null)
                    {
                        TreeNode[] nodes = e.SelectedNodes;
                        if (tree.Nodes.Count == 0)
                        {
                            // An empty tree assigns null, which leaves the active list empty.
                            ActiveLayers = null;
                        }
                        else if (nodes.Length > 0)
                        {
                            var firtNode = nodes[0];
                            // A selected theme item counts as its parent layer node alone.
                            if (firtNode is LayersTreeNodeThemeItem)
                            {
                                firtNode = firtNode.Parent;
                                nodes = new[] { firtNode };
                            }
                            if (firtNode is LayersTreeNodeLayer || firtNode is LayersTreeNodeLayerGroup)
                            {
                                // The list is cleared before the assignment, so it stays empty if
                                // a subscriber vetoes the change.
                                m_activeLayers.Clear();
                                var layers = new Layer[nodes.Length];
                                for (var i = 0; i < nodes.Length; i++)
                                {
                                    layers[i] = (nodes[i] as TreeNodeBase).GetData() as Layer;

                                }
                                // The flag makes the setter skip selecting the same nodes back in
                                // the tree.
                                m_hasLegendNodeChange = true;
                                ActiveLayers = layers;
                                m_hasLegendNodeChange = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                ;
            }
        }

        private void Map_DrawContinuing(object sender, MapDrawContinuingEventArgs e)
        {
            const int VK_ESCAPE = 27;
            // GetAsyncKeyState sets the high bit, which makes the short negative, while the key is
            // down. Holding Escape therefore cancels a long map redraw.
            short keyStatus = GetAsyncKeyState(VK_ESCAPE);
            e.Cancel = keyStatus < 0;
        }

        /// <summary>
        /// 指定窗口移除地图的时候关闭窗口
        /// </summary>
        private void Maps_Removing(object sender, MapRemovingEventArgs e)
        {
            // The flag makes FormClosing discard changes without a prompt for a map that is being
            // removed.
            m_inRemoving = true;
            try
            {
                var mfm = Application.ActiveApplication.MainForm;
                // The window closes only when its title equals the removed map's name.
                if (Text.Equals(e.MapName))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            m_inRemoving = false;
        }

        private void Workspace_Closing(object sender, WorkspaceClosingEventArgs e)
        {
            // The window always closes when the workspace closes; FormClosing still decides about
            // saving.
            Close();
        }

        private void m_layer3DsTree_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Handles a double click on the shared tree while this form is active. An empty
                // spot gives a null node, and the exception is swallowed.
                if (tree != null && Application.ActiveForm == this)
                {
                    Point p = tree.PointToClient(Cursor.Position);
                    TreeViewHitTestInfo info = tree.HitTest(p);
                    var node = info.Node as LayersTreeNodeBase;
                    TreeIconTypes iconType = node.HitTest(p.X);
                    int width = node.CalcIconsWidth();
                    // Subtracting the icon width lets a double click on the node's caption open
                    // the style dialog as well as one on its icon.
                    p.X -= width;

                    if (iconType == TreeIconTypes.NodeIcon || node.Bounds.Contains(p))
                    {
                        //为了让双击图层树节点出现的专题图样式与在界面上点击洽当专题图样式设置键出现的样式相同
                        ShowStyleSetDialog();
                    }
                    // A themed layer node also opens the theme property panel.
                    if (tree.SelectedNodes[0] is LayersTreeNodeLayer)
                    {
                        var treeNodeLayer = tree.SelectedNodes[0] as LayersTreeNodeLayer;

                        if (treeNodeLayer != null && treeNodeLayer.Layer != null && treeNodeLayer.Layer.Theme != null)
                        {
                            _ThemeToolkit.ShowThemeProperty(this, treeNodeLayer.Layer, FunctionID.ThemePanel);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void m_mapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                // A non-empty selection makes every layer that has selected records, or chart
                // layers with selection info, the active layers. An empty selection only re-checks
                // the style.
                if (e.Count > 0)
                {
                    string maxLayerName = string.Empty;
                    List<Layer> layers = new List<Layer>();
                    List<Layer> layerList = CommonToolkit.MapWrap.GetLayers(m_mapControl.Map);
                    foreach (Layer layer in layerList)
                    {
                        if (layer.Selection != null && layer.Selection.Count > 0)
                        {
                            if (maxLayerName.Length < layer.Caption.Length)
                            {
                                maxLayerName = layer.Caption;
                            }
                            layers.Add(layer);
                        }
                        else if (layer is LayerChart)
                        {
                            if ((layer as LayerChart).SelectionInfos != null && (layer as LayerChart).SelectionInfos.Length > 0)
                            {
                                if (maxLayerName.Length < layer.Caption.Length)
                                {
                                    maxLayerName = layer.Caption;
                                }
                                layers.Add((layer as LayerChart));
                            }
                        }
                    }
                    ActiveLayers = layers.ToArray();
                    layers.Clear();
                }
                else
                {
                    m_styleCtrlAction.CheckCurrentStyle();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void host_LostFocus(object sender, EventArgs e)
        {
            if (m_dropDownFormLegend != null)
            {
                m_dropDownFormLegend.Close();
                m_dropDownFormLegend = null;
            }
        }

        private void layersTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Handles selection in the middle-click legend tree. Unlike the shared-tree
                // handler, it accepts layer nodes only, not groups, and leaves the flag unset, so
                // the setter also selects the same layers in the shared tree.
                TreeNode[] nodes = e.SelectedNodes;
                var tree = sender as LayersTree;
                if (tree.Nodes.Count == 0)
                {
                    ActiveLayers = null;
                }
                else if (nodes.Length > 0)
                {
                    var firtNode = nodes[0];
                    if (firtNode is LayersTreeNodeThemeItem)
                    {
                        firtNode = firtNode.Parent;
                        nodes = new[] { firtNode };
                    }
                    if (firtNode is LayersTreeNodeLayer)
                    {
                        m_activeLayers.Clear();
                        var layers = new Layer[nodes.Length];
                        for (var i = 0; i < nodes.Length; i++)
                        {
                            layers[i] = (nodes[i] as LayersTreeNodeLayer).Layer;
                        }
                        ActiveLayers = layers;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_layer3DsTree_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A left or right click on the tree refreshes the property dock bar when it is
                // visible.
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                {
                    if (LayerPropertiesDockBar != null && LayerPropertiesDockBar.Visible)
                    {
                        UpdateLayerPropertyPages(LayerPropertiesDockBar.Control as LegendPropertyManagerControl);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        public override void Refresh()
        {
            // The shared layers tree is repainted along with the window.
            LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            if (layersTree != null)
            {
                layersTree.Refresh();
            }
            base.Refresh();
        }

        /// <summary>
        /// Reads the current state of a virtual key directly from the system, independent of focus.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern short GetAsyncKeyState(int nVirtKey);

        private void m_mapControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel is passed on, and the control is repainted right away.
            m_mapControl.DoMouseWheel(e);
            m_mapControl.Refresh();
        }

        private void m_mapControl_MouseMove(object sender, MouseEventArgs e)
        {
            m_mousemove = true;
            try
            {
                // Every move is passed on to the control first, and then the legend is faded.
                m_mapControl.DoMouseMove(e);
                if (m_dropDownFormLegend != null && m_dropDownFormLegend.Visible)
                {
                    Point dropDownFormLegendPostion = m_dropDownFormLegend.PointToScreen(new Point(0, 0));
                    Point point = Cursor.Position;
                    // d is the straight-line distance from the cursor to the legend's top-left
                    // corner.
                    double distance = Math.Sqrt(Math.Pow(dropDownFormLegendPostion.X - point.X, 2) +
                                                Math.Pow(dropDownFormLegendPostion.Y - point.Y, 2));
                    //当鼠标与控件的距离大于280的时候关闭中键菜单
                    if (distance > 280)
                    {
                        m_dropDownFormLegend.Close();
                        m_dropDownFormLegend = null;
                    }
                    else
                    {
                        //根据距离调整中键图例的透明度
                        var opactiviy = 1 - (distance - 16) / 100;
                        if (opactiviy > 0.1 && opactiviy <= 0.9)
                        {
                            m_dropDownFormLegend.Opacity = opactiviy;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_mapControl_MouseDown(object sender, MouseEventArgs e)
        {
            //向量地图的右键菜单的触发事件
            m_mousemove = false;
            // The press position is kept for the still-click test in ShowSelectedLayerslegend.
            m_middleDownPoint = Cursor.Position;

            try
            {
                try
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        if (m_mapControl.Action == Action.Select || m_mapControl.Action == Action.Select2 ||
                            m_mapControl.Action == Action.SelectCircle)
                        {
                            // The right-click menu opens only in a selection action, in edit track
                            // mode, with no edit step in progress, and when the edit box did not
                            // just lose focus on the map.
                            if (m_mapControl.TrackMode == TrackMode.Edit && EditState.EditAction ==
                                EditStateAction.None && m_isTextBoxLostFocus == false)
                            {
                                ShowContextMenu(e);
                            }
                        }
                    }
                    // While creating points or text, a right press right after a left press opens
                    // no menu; a right press without an earlier left press opens it.
                    if (m_mapControl.Action == Action.CreatePoint || m_mapControl.Action == Action.CreateText)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            m_isClickLeft = true;
                        }
                        else if (e.Button == MouseButtons.Right)
                        {
                            if (!m_isClickLeft)
                            {
                                ShowContextMenu(e);
                            }
                            m_isClickLeft = false;
                        }
                        else
                        {
                            m_isClickLeft = false;
                        }
                    }
                    else
                    {
                        m_isClickLeft = false;
                    }
                    // Any press closes the legend drop-down.
                    if (m_dropDownFormLegend != null)
                    {
                        m_dropDownFormLegend.Close();
                        m_dropDownFormLegend = null;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
                }
            }
            finally
            {
                // The flag is cleared after every press, so it suppresses the menu only once.
                m_isTextBoxLostFocus = false;
            }
            try
            {
                // The press always reaches the control, even when the code above failed.
                m_mapControl.DoMouseDown(e);
            }
            catch
            {
                //异常无需处理
            }
        }

        private void m_layersTree_AfterIconClick(object sender, AfterIconClickEventArgs e)
        {
            // Ticking the check box of a unique or range theme item, vector or grid, refreshes the
            // theme panel for its layer.
            if (e.IconType == TreeIconTypes.CheckBox)
            {
                var node = e.Node as LayersTreeNodeBase;
                if (node != null)
                {
                    if (node is LayersTreeNodeUniqueThemeItem || node is LayersTreeNodeRangeThemeItem ||
                        node is LayersTreeNodeGridUniqueThemeItem || node is LayersTreeNodeGridRangeThemeItem)
                    {
                        UpdateThemePropertyContainer(node.Layer);
                    }
                }
            }

            var curFormMap = Application.ActiveForm as FormMap;
            // With multi-layer editing on, clicking the editable caption icon makes the selected
            // nodes the active layers. The collection stops at the first node that is not a layers
            // tree node.
            if (curFormMap.MapControl.IsMultiLayerEditEnabled && e.IconType == TreeIconTypes.CheckCaption)
            {
                List<Layer> layers = new List<Layer>();
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                foreach (TreeNode node in layersTree.SelectedNodes)
                {
                    var layerNode = node as LayersTreeNodeBase;
                    if (layerNode == null)
                    {
                        break;
                    }
                    layers.Add(layerNode.GetData() as Layer);
                }
                //执行设为当前图层操作
                ActiveLayers = layers.ToArray();
            }
        }

        /// <summary>
        /// 判断是否可以启用数值输入
        /// </summary>
        /// <returns></returns>
        private bool IsParamterInputEnabled()
        {
            bool result = false;
            try
            {
                var activeLayer = MapControl.ActiveEditableLayer;
                // Parameter input needs an editable active layer, and is not offered during text
                // editing.
                if ((activeLayer != null) && activeLayer.IsEditable && (MapControl.Action != Action.TextEdit))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 更新各窗口的编辑输入方式
        /// </summary>
        private void UpdateEditInputMode()
        {
            try
            {
                ParameterInputMode mode = ParameterInputMode.Normal;
                // The global setting is turned into one mode that every open map and scene window
                // receives.
                if (GlobalParameters.ParameterEdit)
                {
                    mode = ParameterInputMode.ParameterEdit;
                }
                IFormManager formManger = Application.ActiveApplication.MainForm.FormManager;
                for (int i = 0; i < formManger.Count; i++)
                {
                    if (formManger[i] is IFormMap)
                    {
                        (formManger[i] as IFormMap).GeometryDrawingManager.ParameterInputMode = mode;
                    }
                    else if (formManger[i] is IFormScene)
                    {
                        (formManger[i] as IFormScene).GeometryDrawingManager.ParameterInputMode = mode;
                    }
                }
            }
            catch
            {
            }
        }

        private void UpdateThemePropertyContainer(Layer layer)
        {
            // Rebinds the theme panel to this form and layer, but only when the panel is visible.
            if (layer != null)
            {
                var dockBarThemeStyle = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                if (dockBarThemeStyle != null && dockBarThemeStyle.Visible)
                {
                    var studyThemStyle = dockBarThemeStyle.Control as _ControlThemePropertyDockBar;
                    var themePropertyContainer = studyThemStyle.UserControl as _ThemePropertyContainer;
                    if (themePropertyContainer != null)
                    {
                        themePropertyContainer.FormMap = this;
                        themePropertyContainer.CurrentThemeLayer = layer;
                        themePropertyContainer.Update();
                    }
                }
            }
        }

        private void layersTree_AfterIconClick(object sender, AfterIconClickEventArgs e)
        {
            try
            {
                // Redraws only the node in the legend tree whose icon was clicked.
                var layersTree = sender as LayersTree;
                var node = e.Node as LayersTreeNodeBase;
                if (node != null)
                {
                    layersTree.RefreshNode(node);
                }
            }
            catch
            {
                ;
            }
        }

        private void dropDown_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Entering the legend shows it at 0.9 opacity again, however faded it was.
                m_dropDownFormLegend.Opacity = 0.9;
            }
            catch
            {
                ;
            }
        }

        private void dropDown_LostFocus(object sender, EventArgs e)
        {
        }

        private void DropDownFormLegend_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // The handlers and the map binding are removed from the tree hosted in the first item
            // before the drop-down closes.
            var dropDown = sender as ToolStripDropDown;
            if (dropDown.Items.Count > 0)
            {
                var host = dropDown.Items[0] as ToolStripControlHost;
                if (host != null)
                {
                    var layersTree = host.Control as LayersTree;
                    if (layersTree != null)
                    {
                        layersTree.SelectionChanged -= layersTree_SelectionChanged;
                        layersTree.MouseEnter -= dropDown_MouseEnter;
                        layersTree.AfterTreeIconClick -= layersTree_AfterIconClick;
                        //此处为了释放掉Map,因为当该方法执行时LayersTree的父控件是空
                        layersTree.Map = null;
                    }
                }
            }
        }

        private void DropDownFormLegend_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var textBox = sender as TextBox;
                // The box grows to fit its text as the user types.
                textBox.Size = textBox.PreferredSize;
                textBox.Refresh();
            }
            catch
            {
                ;
            }
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            try
            {
                // Records whether focus left while the cursor was over the map, so the next right
                // press skips its context menu.
                var withinMapControl = m_mapControl.PointToClient(Cursor.Position);
                m_isTextBoxLostFocus = false;
                if (m_mapControl.Bounds.Contains(withinMapControl))
                {
                    m_isTextBoxLostFocus = true;
                }

                try
                {
                    // Whitespace-only input skips both branches. An existing text then keeps the
                    // empty part that was written when editing started.
                    if (textBox.Text.Length != 0 && !string.IsNullOrWhiteSpace(textBox.Text))
                    {
                        if (m_geoText == null)
                        {
                            GeoText geoText = new GeoText();
                            geoText.AddPart(new TextPart());
                            geoText[0].Text = textBox.Text;
                            // The box position is in form client coordinates. It is converted to
                            // the screen, then to map control client coordinates, then to map
                            // coordinates.
                            Point location = m_mapControl.PointToClient(PointToScreen(textBox.Location));
                            Point2D point2D = m_mapControl.Map.PixelToMap(location);
                            geoText[0].X = point2D.X;
                            geoText[0].Y = point2D.Y;
                            if (CurrentTextStyle != null)
                            {
                                geoText.TextStyle = CurrentTextStyle;
                            }
                            // A new text is created through the control as a one-part GeoText at
                            // the box position, using the current text style.
                            m_mapControl.DoGeometryCreate(geoText);
                        }
                        else
                        {
                            Recordset recordset = null;
                            try
                            {
                                // The typed text goes into the part being edited.
                                m_geoText[m_partIndex].Text = textBox.Text;
                                var curlayer = m_mapControl.ActiveEditableLayer;
                                if (curlayer != null && curlayer.Dataset != null)
                                {
                                    recordset = (curlayer.Dataset as DatasetVector).GetRecordset(false,
                                        CursorType.Dynamic);
                                    // The record is written only when the text's ID is found in a
                                    // dynamic recordset of the active layer; the edit history
                                    // entry is added before the record is changed.
                                    if (recordset.SeekID(m_geoText.ID))
                                    {
                                        m_mapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                        recordset.Edit();
                                        recordset.SetGeometry(m_geoText);
                                        recordset.Update();
                                    }
                                }
                            }
                            catch
                            {
                                ;
                            }
                            finally
                            {
                                if (recordset != null)
                                {
                                    recordset.Dispose();
                                    recordset = null;
                                }
                                textBox.Focus();
                            }
                        }
                        // The map is redrawn after a new or changed text.
                        m_mapControl.Map.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
                }
            }
            finally
            {
                ((FormBase)(Application.ActiveApplication.MainForm)).IsInputText = false;
                // The box is single use: its handlers are removed, and it is hidden and disposed.
                textBox.LostFocus -= textBox_LostFocus;
                textBox.TextChanged -= textBox_TextChanged;
                textBox.Visible = false;
                textBox.Dispose();
            }
        }

        private void colorDropDown_ColorChanged_GridUniqueThemeItem(object sender, EventArgs e)
        {
            try
            {
                ColorDropDown colorDropDown = sender as ColorDropDown;
                LayersTreeNodeGridUniqueThemeItem layersTreeNodeGridUniqueThemeItem = colorDropDown.Tag as LayersTreeNodeGridUniqueThemeItem;
                // Writes the picked colour into the grid theme item, redraws its icon and the map,
                // and refreshes the theme panel for the layer of the node set by
                // ShowThemeItemStyleDialog.
                layersTreeNodeGridUniqueThemeItem.ThemeGridUniqueItem.Color = colorDropDown.Color;
                layersTreeNodeGridUniqueThemeItem.Image = null;
                layersTreeNodeGridUniqueThemeItem.TreeView.Invalidate();
                m_mapControl.Map.Refresh();
                UpdateThemePropertyContainer(m_currentThemeItemNode.Layer);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void colorDropDown_ColorChanged_GridRangeThemeItem(object sender, EventArgs e)
        {
            try
            {
                ColorDropDown colorDropDown = sender as ColorDropDown;
                LayersTreeNodeGridRangeThemeItem layersTreeNodeGridRangeThemeItem = colorDropDown.Tag as LayersTreeNodeGridRangeThemeItem;
                // Same as the grid unique case, for a range item.
                layersTreeNodeGridRangeThemeItem.ThemeGridRangeItem.Color = colorDropDown.Color;
                layersTreeNodeGridRangeThemeItem.Image = null;
                layersTreeNodeGridRangeThemeItem.TreeView.Invalidate();
                m_mapControl.Map.Refresh();
                UpdateThemePropertyContainer(m_currentThemeItemNode.Layer);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改之后的画刷出现的事件
        /// </summary>
        private void LayerStyle_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // Raised by the symbol dialog while it is still open, so changes show live. Theme
                // mode restyles the current item; otherwise every selected layer node gets the new
                // vector style.
                if (m_isShowThemeStyleDialog)
                {
                    ChangeCurrentThemeItemStyle(m_currentThemeItemNode, e.GeoStyle);
                }
                else
                {

                    var layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layersTree != null)
                    {
                        var layers = new List<Layer>();
                        foreach (TreeNode eachTreeNode in layersTree.SelectedNodes)
                        {
                            // A layer that has no vector setting fails inside the inner try and is
                            // skipped, while the other layers are still restyled.
                            var eachLayerNode = (LayersTreeNodeLayer)eachTreeNode;
                            try
                            {
                                var eachLayer = (eachLayerNode.GetData() as Layer);

                                layers.Add(eachLayer);
                                LayerSettingVector eachLayerSetting = eachLayer.AdditionalSetting as LayerSettingVector;
                                eachLayerSetting.Style = e.GeoStyle;
                                eachLayerNode.Image = null;
                            }
                            catch
                            {
                                ;
                            }
                        }
                        // The restyled layers become the active layers.
                        ActiveLayers = layers.ToArray();
                    }
                    // GeoStyleChanged事件不是通过Dialog触发的,而是直接用户点击和修改触发,此时刷新地图
                    IFormMap curMap = Application.ActiveForm as IFormMap;
                    curMap.MapControl.Map.Refresh();
                }
            }
            catch
            {
                ;
            }
        }

        private void FormMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closes the legend, disposes the drawing manager and removes this map from the
                // layers control manager.
                if (m_dropDownFormLegend != null)
                {
                    m_dropDownFormLegend.Close();
                    m_dropDownFormLegend = null;
                }

                //清理缓存
                if (m_geometryDrawingManager != null)
                {
                    m_geometryDrawingManager.Dispose();
                    m_geometryDrawingManager = null;
                }
                var manager = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                if (manager != null)
                {
                    manager.RemoveMap(m_mapControl.Map);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口关闭事件,注销事件.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base call raises FormClosed, so FormMap_FormClosed runs before the events are
            // unregistered.
            base.OnFormClosed(e);
            UnRegisterEvents();
            if (m_geometryPropertyManager != null)
            {
                m_geometryPropertyManager.UnRegisterEvents();
            }
        }

        /// <summary>
        /// 保存。
        /// </summary>
        /// <param name="notify">是否弹出“另存为”对话框进行保存。</param>
        /// <param name="newWindow">表示保存时是否需要新窗口。</param>
        /// <returns>是否成功。</returns>
        public override bool Save(bool notify, bool newWindow)
        {
            // Nothing happens unless the map is modified, so an unmodified map returns false
            // without showing a dialog.
            bool result = false;
            try
            {
                try
                {
                    if (m_mapControl.Map.IsModified)
                    {
                        Workspace workspace = Application.ActiveApplication.Workspace;
                        if (workspace != null)
                        {
                            string mapName = m_mapControl.Map.Name;
                            if (notify)
                            {
                                // Save As dialog preset with the workspace maps, the current name
                                // and the window title.
                                _FormSaveAsMap form = new _FormSaveAsMap();
                                form.Maps = workspace.Maps;
                                form.MapName = mapName;
                                form.IsNewWindow = newWindow;
                                form.FormTitle = Text;
                                form.StartPosition = FormStartPosition.CenterScreen;
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionIDMapSave);
                                    CancelEventArgs savingEvt = new CancelEventArgs();
                                    // Saving subscribers can cancel; a cancelled save is recorded
                                    // as failed.
                                    RaiseSavingEvent(savingEvt);
                                    if (!savingEvt.Cancel)
                                    {
                                        // Maps.Add returns the new index, and any index of 0 or
                                        // more counts as success. On success the window and the
                                        // map take the name chosen in the dialog.
                                        result = workspace.Maps.Add(form.MapName, m_mapControl.Map.ToXML()) >= 0;
                                        m_mapControl.Map.ToXML();
                                        if (result)
                                        {
                                            Text = form.MapName;
                                            m_mapControl.Map.Name = form.MapName;
                                        }
                                        RaiseSavedEvent();
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionIDMapSave);
                                    }
                                    else
                                    {
                                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionIDMapSave);
                                    }
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionIDMapSave);
                                CancelEventArgs savingEvt = new CancelEventArgs();
                                RaiseSavingEvent(savingEvt);
                                if (!savingEvt.Cancel)
                                {
                                    // Without the dialog, the map XML is added under the current
                                    // map name.
                                    result = workspace.Maps.Add(mapName, m_mapControl.Map.ToXML()) >= 0;
                                    RaiseSavedEvent();
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionIDMapSave);
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionIDMapSave);
                                }
                            }
                        }
                        if (result)
                        {
                            // IsModified is cleared only after a successful save.
                            m_mapControl.Map.IsModified = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.FunctionIDMapSave);
                }
            }
            catch
            {
                ;
            }
            return result;
        }

        /// <summary>
        /// 保存。
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            bool result = false;
            try
            {
                // The save request is recorded on every call, even when there is nothing to save.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionIDMapSave);
                if (m_mapControl.Map.IsModified)
                {
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    if (workspace != null)
                    {
                        // A map already stored in the workspace has its XML replaced. A map not
                        // yet stored goes through the Save As dialog.
                        if (workspace.Maps.IndexOf(m_mapControl.Map.Name) >= 0)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionIDMapSave);
                            CancelEventArgs savingEvt = new CancelEventArgs();
                            RaiseSavingEvent(savingEvt);
                            if (!savingEvt.Cancel)
                            {
                                result = workspace.Maps.SetMapXML(m_mapControl.Map.Name, m_mapControl.Map.ToXML());
                                RaiseSavedEvent();
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionIDMapSave);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionIDMapSave);
                            }
                        }
                        else
                        {
                            result = Save(true, false);
                        }
                    }
                    if (result)
                    {
                        m_mapControl.Map.IsModified = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 另存为。
        /// </summary>
        /// <returns></returns>
        public override bool SaveAs()
        {
            bool result = false;
            try
            {
                // Save As always shows the dialog, but only for a modified map.
                result = Save(true, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return result;
        }


        private void m_mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Finishing along-line text tracking opens the along-line dialog with the tracked
            // compound. The grid actions only record success.
            if (m_mapControl.Action == Action.CreateAlongLineText)
            {
                SetAlongLineText(e.Geometry as GeoCompound);
            }
            else if (m_mapControl.Action == Action.GridValueTableCollect)
            {
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionIDGridValueTableCollect);
            }
            else if (m_mapControl.Action == Action.GridSurfaceAnalysis)//栅格表面分析
            {
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GridSurfaceAnalysis);
            }
        }

        private void alongLineForm_AlongTextChanged(object sender, EventArgs e)
        {
            try
            {
                _FormAlongLineText form = sender as _FormAlongLineText;
                int index = m_mapControl.Map.TrackingLayer.IndexOf(AlongLine);
                // Each text change first removes the previous preview from the tracking layer.
                if (m_alongText != null)
                {
                    // 删除
                    if (index >= 0)
                    {
                        m_mapControl.Map.TrackingLayer.Remove(index);
                    }
                }

                // Non-blank text with a guide line builds a new preview along the line. Blank text
                // clears the preview reference.
                if (form.AlongText.Length != 0 && !string.IsNullOrWhiteSpace(form.AlongText))
                {
                    if (m_alongLineText != null)
                    {
                        m_alongText = GeoText.MakeAlongLineText(form.AlongText, m_alongLineText);
                        double length = _Toolkit.PixelLength(m_mapControl);
                        if (CurrentTextStyle != null)
                        {
                            // Every style property of the current text style is copied except the
                            // font height, which is set to 24 pixel lengths below.
                            m_alongText.TextStyle.Alignment = CurrentTextStyle.Alignment;
                            m_alongText.TextStyle.BackColor = CurrentTextStyle.BackColor;
                            m_alongText.TextStyle.BackOpaque = CurrentTextStyle.BackOpaque;
                            m_alongText.TextStyle.Bold = CurrentTextStyle.Bold;
                            m_alongText.TextStyle.FontName = CurrentTextStyle.FontName;
                            m_alongText.TextStyle.ForeColor = CurrentTextStyle.ForeColor;
                            m_alongText.TextStyle.Italic = CurrentTextStyle.Italic;
                            m_alongText.TextStyle.ItalicAngle = CurrentTextStyle.ItalicAngle;
                            m_alongText.TextStyle.OpaqueRate = CurrentTextStyle.OpaqueRate;
                            m_alongText.TextStyle.Outline = CurrentTextStyle.Outline;
                            m_alongText.TextStyle.Shadow = CurrentTextStyle.Shadow;
                            m_alongText.TextStyle.Strikeout = CurrentTextStyle.Strikeout;
                            m_alongText.TextStyle.Underline = CurrentTextStyle.Underline;
                        }
                        m_alongText.TextStyle.FontHeight = 24 * length;

                        index = m_mapControl.Map.TrackingLayer.Add(m_alongText, AlongLine);
                    }
                }
                else
                {
                    m_alongText = null;
                }
                // Only the tracking layer is redrawn, not the whole map.
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (ArgumentException arge)
            {
                Application.ActiveApplication.Output.Output(arge.Message);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建影像金字塔监听事件,发送百分比到进度条
        /// </summary>
        private void dataset_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    string dataName = string.Empty;
                    Dataset dataset = sender as Dataset;
                    if (dataset != null)
                    {
                        dataName = dataset.Name;
                    }
                    // Overall percent = ((current - 1) × 100 + step percent) / total. For dataset
                    // 2 of 4 at 50 percent, that is (100 + 50) / 4 = 37.5, or 37 with whole
                    // numbers.
                    this.m_progressForm.UpdateProgress(MapViewResources.String_Text_BuildPyramid, e.Message, e.Percent, string.Format(MapViewResources.String_Message_BuildingDatasetPyramid, dataName), ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount, e.RemainTime);
                }
                // Without a progress form, or once the user cancels, the current build is
                // cancelled and the flag stops later datasets.
                if (this.m_progressForm == null || (this.m_progressForm != null && this.m_progressForm.IsCancel))
                {
                    e.Cancel = true;
                    this.m_cancelProgress = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// Form大小发生改变时
        /// </summary>
        /// <param name="e">传给事件的参数</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // While this window is not active but is the selected tab of one of several tab
            // groups, its current view is redrawn after a resize.
            if (Actived == false)
            {
                if (Application.ActiveApplication.MainForm.MdiTabGroupManager.Count > 1 && MapControl != null)
                {
                    for (int j = Application.ActiveApplication.MainForm.MdiTabGroupManager.Count, i = 0; i < j; i++)
                    {
                        var group = Application.ActiveApplication.MainForm.MdiTabGroupManager[i];
                        if (group.TabCount > 0 && group.SelectedTab.Form == this)
                        {
                            MapControl.Map.RefreshEx(MapControl.Map.ViewBounds);
                            break;
                        }
                    }
                }
            }
            base.OnSizeChanged(e);
        }


        /// <summary>
        /// 保持前后按钮样式
        /// </summary>
        /// <param name="sender">传给事件的参数</param>
        /// <param name="e">传给事件的参数</param>
        private void _StyleCtrlAction_RefreshUI(object sender, EventArgs e)
        {
            // A style change raised by any style action re-checks this window's style controls.
            m_styleCtrlAction.CheckCurrentStyle();
        }

        /// <summary>
        /// 获取选择模式
        /// </summary>
        private SelectionMode GetSelectionMode()
        {
            // PositiveSelect 0 selects ContainInnerPoint, 1 selects Intersect and 2 selects
            // ContainCentroid. Any other value keeps ContainInnerPoint.
            SelectionMode mode = SelectionMode.ContainInnerPoint;
            try
            {
                if (GlobalParameters.PositiveSelect > -1)
                {
                    switch (GlobalParameters.PositiveSelect)
                    {
                        case 0:
                            mode = SelectionMode.ContainInnerPoint;
                            break;
                        case 1:
                            mode = SelectionMode.Intersect;
                            break;
                        case 2:
                            mode = SelectionMode.ContainCentroid;
                            break;
                    }
                }
            }
            catch
            {
                // ignored
            }
            return mode;
        }

        /// <summary>
        /// Subscribes this form to form, map control, map and workspace events. For each datasource
        /// already open, it also subscribes to dataset deletion, to dataset and child-dataset
        /// closing, and to child group deletion. Datasources opened or created later are covered by
        /// their own handlers.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                FormClosed += FormMap_FormClosed;
                Deactivate += FormMap_Deactivate;

                Application.ActiveApplication.Workspace.Maps.Renamed += Maps_Renamed;
                m_mapControl.Map.DrawContinuing += Map_DrawContinuing;
                m_mapControl.GeometrySelectChanged += m_mapControl_GeometrySelectChanged;
                m_mapControl.MouseDown += m_mapControl_MouseDown;
                m_mapControl.MouseClick += m_mapControl_MouseClick;
                m_mapControl.MouseDoubleClick += m_mapControl_MouseDoubleClick;
                m_mapControl.MouseUp += m_mapControl_MouseUp;
                m_mapControl.MouseWheel += m_mapControl_MouseWheel;
                m_mapControl.MouseMove += m_mapControl_MouseMove;
                m_mapControl.Tracked += m_mapControl_Tracked;
                m_mapControl.DragDrop += FormMap_DragDrop;
                m_mapControl.DragOver += FormMap_DragOver;
                m_mapControl.KeyUp += m_mapControl_KeyUp;
                m_mapControl.KeyDown += m_mapControl_KeyDown;
                Workspace workspace = Application.ActiveApplication.Workspace;
                m_mapControl.Map.Layers.LayerRemoved += Layers_LayerRemoved;
                m_mapControl.Map.Opened += Map_Opened;
                workspace.Datasources.Closing += Datasources_Closing;
                foreach (Datasource datasource in workspace.Datasources)
                {
                    datasource.Datasets.Deleting += Datasets_Deleting;
                    datasource.Datasets.DeletingAll += Datasets_DeletingAll;
                    //数据集摧毁做的一系列操作                             
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        dataset.Closing += dataset_Closing;
                        if (dataset is DatasetVector)
                        {
                            var datasetVector = dataset as DatasetVector;
                            if (datasetVector != null && datasetVector.ChildDataset != null)
                            {
                                datasetVector.ChildDataset.Closing += dataset_Closing;
                            }
                        }
                    }
                    //移除图层组中的数据集处理
                    if (datasource.RootGroup != null && datasource.RootGroup.ChildGroups != null)
                    {
                        datasource.RootGroup.ChildGroups.Deleting += ChildGroups_Deleting;
                    }
                }
                workspace.Closing += Workspace_Closing;
                workspace.Maps.Removing += Maps_Removing;
                workspace.Datasources.Opened += Datasources_Opened;
                workspace.Datasources.Created += Datasources_Created;
                // The style action's RefreshUI is static and holds this form until
                // UnRegisterEvents removes the handler.
                _StyleCtrlAction.RefreshUI += _StyleCtrlAction_RefreshUI;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_mapControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag stops a pending single-click text edit.
                m_isClickDouble = true;
                m_mapControl.DoMouseDoubleClick(e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_mapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The map control takes the focus on any click, so the key shortcuts reach it.
                m_mapControl.Focus();
                if (e.Button == MouseButtons.Left)
                {
                    if (m_mapControl.ActiveEditableLayer != null)
                    {
                        Layer activeLayer = m_mapControl.ActiveEditableLayer;
                        // In Select2 mode on a text or CAD layer, a still left click picks the
                        // object under the cursor. A second pick of the same text starts the edit
                        // timer.
                        if (m_mapControl.Action == Action.Select2 && activeLayer != null &&
                            activeLayer.Dataset != null && (activeLayer.Dataset.Type ==
                                                            DatasetType.Text || activeLayer.Dataset.Type == DatasetType.CAD))
                        {
                            if (m_mousemove == false)
                            {
                                Selection newSelection = activeLayer.HitTest(m_mapControl.PixelToMap(e.Location), 0);
                                // Exactly one hit replaces the held geometry and recordset, and
                                // the previous geometry is kept for comparison.
                                if (newSelection != null && newSelection.Count == 1)
                                {
                                    Geometry tempGeometry = m_geometry;
                                    m_geometry = null;

                                    if (m_recordset != null)
                                    {
                                        CommonToolkit.ReleaseRecordset(ref m_recordset);
                                    }
                                    if (newSelection != null)
                                    {
                                        m_recordset = newSelection.ToRecordset();
                                        m_geometry = m_recordset.GetGeometry();
                                    }
                                    // The same GeoText ID on two consecutive picks counts as a
                                    // second click on that text.
                                    if (tempGeometry != null && m_geometry != null && m_geometry.Type == GeometryType.GeoText && tempGeometry.ID == m_geometry.ID)
                                    {
                                        m_geoText = tempGeometry as GeoText;
                                        Point2D tempPoint2D = m_mapControl.PixelToMap(e.Location);
                                        Selection curSelection = activeLayer.HitTest(tempPoint2D, 0);
                                        if (curSelection != null && curSelection.Count > 0)
                                        {
                                            m_isClickDouble = false;
                                            // The timer waits the system double-click time, 500 ms
                                            // by default on Windows, before opening the editor.
                                            m_clickTimer.Interval = SystemInformation.DoubleClickTime;
                                            m_clickTimer.Start();
                                        }
                                    }
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref m_geometry);
                                    Point2D point2D = m_mapControl.PixelToMap(e.Location);
                                    Selection selection = activeLayer.HitTest(point2D, 0);
                                    if (selection != null && selection.Count > 0)
                                    {
                                        Recordset tempRecordset = newSelection.ToRecordset();
                                        m_geometry = tempRecordset.GetGeometry();
                                        CommonToolkit.ReleaseRecordset(ref tempRecordset);
                                    }
                                }
                            }
                            else
                            {
                                CommonToolkit.ReleaseGeometry(ref m_geometry);
                            }
                        }
                        else
                        {
                            CommonToolkit.ReleaseGeometry(ref m_geometry);
                        }

                        if (m_mapControl.Action == Action.TextEdit &&
                            (activeLayer != null && activeLayer.Dataset.Type == DatasetType.Text || activeLayer.Dataset.Type == DatasetType.CAD))
                        {
                            // On longitude/latitude maps, clicks outside ±180 and ±90 create no
                            // box; x = 190, for example, is rejected.
                            var isCanNewGeoText = true;
                            if (e.Button == MouseButtons.Left
                                && m_mapControl.Map.PrjCoordSys != null
                                && m_mapControl.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                            {
                                var point = m_mapControl.Map.PixelToMap(e.Location);
                                //经度值超出地球经度范围
                                if (point.X > 180 || point.X < -180 || point.Y > 90 || point.Y < -90)
                                {
                                    isCanNewGeoText = false;
                                }
                            }

                            if (isCanNewGeoText)
                            {
                                TextBox textBox = new TextBox();
                                ContextMenu contextMenu = new ContextMenu();
                                textBox.ContextMenu = contextMenu;
                                // All selections are cleared before editing starts.
                                var selections = MapControl.Map.FindSelection(true);
                                foreach (var matcheSelection in selections)
                                {
                                    matcheSelection.Clear();
                                }
                                textBox.Multiline = true;
                                textBox.BackColor = m_mapControl.BackColor;
                                textBox.TextChanged += textBox_TextChanged;
                                textBox.LostFocus += textBox_LostFocus;
                                ((FormBase)(Application.ActiveApplication.MainForm)).IsInputText = true;
                                textBox.BorderStyle = BorderStyle.None;
                                Point tempPosition = PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
                                // When the cursor is near an existing text,
                                // GetGeoTextByMousePostion returns it and writes an empty text for
                                // the picked part into the record. The original text is shown in
                                // the box, and textBox_LostFocus writes the typed text back.
                                m_geoText = GetGeoTextByMousePostion(Cursor.Position);
                                if (m_geoText != null)
                                {
                                    textBox.Text = m_geoText[m_partIndex].Text;
                                    tempPosition = MapControl.Map.MapToPixel(new Point2D(m_geoText.Bounds.Left, m_geoText.Bounds.Top));
                                    textBox.Location = tempPosition;
                                    // The box font is sized in pixels from the text's map height,
                                    // so it matches the text as drawn.
                                    var geotextFixSizefontHeight = CommonToolkit.FontWrap.MapHeightToFontSize(m_geoText.TextStyle.FontHeight, MapControl.Map, m_geoText.TextStyle.IsSizeFixed);
                                    var yourFontName = m_geoText.TextStyle.FontName;
                                    if (yourFontName.IndexOf("@") == 0)
                                    {
                                        yourFontName = yourFontName.Remove(0, 1);
                                    }
                                    textBox.Font = new Font(yourFontName,
                                        (float)geotextFixSizefontHeight, GraphicsUnit.Pixel);
                                    textBox.Size = textBox.PreferredSize;
                                    // The picked part is also emptied on the held geometry while
                                    // the box shows its text.
                                    m_geoText[m_partIndex].Text = "";
                                }
                                else
                                {
                                    textBox.Location = tempPosition;
                                    var curTextFixSizefontHeight = CommonToolkit.FontWrap.MapHeightToFontSize(CurrentTextStyle.FontHeight, MapControl.Map,
                                        CurrentTextStyle.IsSizeFixed);
                                    textBox.Font = new Font(CurrentTextStyle.FontName,
                                        (float)curTextFixSizefontHeight, GraphicsUnit.Pixel);
                                    // A new box is made one font height wider than its preferred
                                    // width; a preferred width of 10 with a 24-pixel font gives
                                    // 34.
                                    var newHeight = textBox.PreferredSize.Width + (int)curTextFixSizefontHeight;
                                    textBox.Size = new Size(newHeight, textBox.PreferredSize.Height);
                                }
                                if (activeLayer != null)
                                {
                                    activeLayer.Selection.Clear();
                                    m_mapControl.Map.Refresh();
                                }
                                // tempPosition is either the cursor point or the existing text's
                                // top-left pixel.
                                textBox.Location = tempPosition;
                                Controls.Add(textBox);
                                textBox.BringToFront();
                                textBox.Focus();
                            }
                        }
                    }
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    ShowSelectedLayerslegend();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_clickTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first, so it acts only once per start.
                m_clickTimer.Stop();
                if (!m_isClickDouble)
                {
                    // Opens the editor for the text picked by the two single clicks, unless a
                    // double click intervened.
                    m_geoText = m_geometry as GeoText;

                    if (m_geoText != null)
                    {
                        if (m_geoText.TextStyle == null)
                        {
                            m_geoText.TextStyle = new TextStyle();
                        }
                        TextBox textBox = new TextBox();
                        textBox.ContextMenu = new ContextMenu();
                        textBox.Multiline = true;
                        var ficxFontheight = CommonToolkit.FontWrap.MapHeightToFontSize(m_geoText.TextStyle.FontHeight, MapControl.Map,
                            m_geoText.TextStyle.IsSizeFixed);
                        var fonts = m_geoText.TextStyle.FontName;
                        if (fonts.IndexOf("@") == 0)
                        {
                            fonts = fonts.Remove(0, 1);
                        }
                        textBox.Font = new Font(fonts, (float)ficxFontheight, GraphicsUnit.Pixel);
                        var newHeight = textBox.PreferredSize.Width + (int)ficxFontheight;
                        textBox.Size = new Size(newHeight, textBox.PreferredSize.Height);
                        textBox.BackColor = m_mapControl.BackColor;
                        textBox.TextChanged += textBox_TextChanged;
                        textBox.LostFocus += textBox_LostFocus;
                        ((FormBase)(Application.ActiveApplication.MainForm)).IsInputText = true;
                        textBox.BorderStyle = BorderStyle.None;
                        // The box is placed at the top-left corner of the geometry's bounds, in
                        // pixels.
                        var location = MapControl.Map.MapToPixel(new Point2D(m_geometry.Bounds.Left,
                            m_geometry.Bounds.Top));
                        textBox.Location = location;
                        Controls.Add(textBox);
                        textBox.BringToFront();

                        m_partIndex = 0;
                        if (m_geoText != null)
                        {
                            // Part 0 moves into the box, and the record is updated with that part
                            // empty while editing.
                            textBox.Text = m_geoText[0].Text;
                            m_geoText[0].Text = "";
                            m_recordset.Edit();
                            m_recordset.SetGeometry(m_geoText);
                            m_recordset.Update();
                        }
                        Layer activeLayer = MapControl.ActiveEditableLayer;
                        if (activeLayer != null)
                        {
                            activeLayer.Selection.Clear();
                            MapControl.Map.Refresh();
                        }

                        textBox.Size = textBox.PreferredSize;
                        textBox.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            finally
            {
                if (m_recordset != null)
                {
                    // The pick recordset is always released, so a new pick is needed for the next
                    // edit.
                    CommonToolkit.ReleaseRecordset(ref m_recordset);
                    m_recordset = null;
                }
            }
        }

        private void UnRegisterEvents()
        {
            try
            {
                // Undoes the subscriptions made in Initilize, CreateLayersTree and RegisterEvents,
                // removing them from the workspace and from each open datasource and dataset.
                Application.ActiveApplication.MainForm.Loaded -= MainForm_Loaded;
                _StyleCtrlAction.RefreshUI -= _StyleCtrlAction_RefreshUI;
                DetachLayersTreeEvents(SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree());

                Application.ActiveApplication.Workspace.Maps.Renamed -= Maps_Renamed;
                m_mapControl.Map.Layers.LayerRemoved -= Layers_LayerRemoved;
                m_mapControl.Map.Opened -= Map_Opened;
                m_mapControl.Map.DrawContinuing -= Map_DrawContinuing;
                Workspace workspace = Application.ActiveApplication.Workspace;
                workspace.Datasources.Closing -= Datasources_Closing;
                foreach (Datasource datasource in workspace.Datasources)
                {
                    datasource.Datasets.Deleting -= Datasets_Deleting;
                    datasource.Datasets.DeletingAll -= Datasets_DeletingAll;
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        dataset.Closing -= dataset_Closing;
                        if (dataset is DatasetVector)
                        {
                            var datasetVector = dataset as DatasetVector;
                            if (datasetVector != null && datasetVector.ChildDataset != null)
                            {
                                datasetVector.ChildDataset.Closing -= dataset_Closing;
                            }
                        }
                    }

                }
                workspace.Closing -= Workspace_Closing;
                workspace.Maps.Removing -= Maps_Removing;
                workspace.Datasources.Opened -= Datasources_Opened;
                workspace.Datasources.Created -= Datasources_Created;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void CreateLayersTree()
        {
            try
            {
                // Binds the shared tree to this map and attaches its four handlers. Detaching
                // first means the calls from the timer and from MainForm_Loaded leave one
                // subscription each.
                LayersControlManager layersControlManager = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                if (layersControlManager != null)
                {
                    layersControlManager.Map = m_mapControl.Map;
                    LayersTree layersTree = layersControlManager.LayersTree;
                    DetachLayersTreeEvents(layersTree);
                    layersTree.AfterLabelEdit += m_layersTree_AfterLabelEdit;
                    layersTree.MouseClick += m_layer3DsTree_MouseClick;
                    layersTree.DoubleClick += m_layer3DsTree_DoubleClick;
                    layersTree.AfterTreeIconClick += m_layersTree_AfterIconClick;
                }
            }
            catch
            {
                ;
            }
        }

        private void DetachLayersTreeEvents(LayersTree layersTree)
        {
            // Removing a handler that is not attached has no effect, so this is safe to call
            // repeatedly.
            if (layersTree != null)
            {
                layersTree.AfterLabelEdit -= m_layersTree_AfterLabelEdit;
                layersTree.MouseClick -= m_layer3DsTree_MouseClick;
                layersTree.DoubleClick -= m_layer3DsTree_DoubleClick;
                layersTree.AfterTreeIconClick -= m_layersTree_AfterIconClick;
            }
        }

        /// <summary>
        /// 显示选中对象的右键菜单
        /// </summary>
        /// <param name="e"></param>
        private void ShowContextMenu(MouseEventArgs e)
        {
            Recordset recordSet = null;
            try
            {
                bool isChartSelect = false;
                bool isNoChart = false;
                Selection selection = null;
                List<Layer> layerss = CommonToolkit.MapWrap.GetLayers(m_mapControl.Map);
                // The first layer in order decides the menu. A chart layer with selection info
                // opens the geometry menu; a layer with selected records opens the text menu when
                // its first selected geometry is text, and the geometry menu otherwise.
                foreach (Layer layer in layerss)
                {
                    if (layer is LayerChart && (layer as LayerChart).SelectionInfos != null && (layer as LayerChart).SelectionInfos.Length > 0)
                    {
                        isChartSelect = true;
                        break;
                    }
                    else
                    {
                        selection = layer.Selection;
                        if (selection != null && selection.Count > 0)
                        {
                            isNoChart = true;
                            break;
                        }
                    }
                }

                Point screenPosition = PointToScreen(e.Location);
                if (isChartSelect)
                {
                    m_geometryContextMenu.Show(screenPosition);
                }
                else if (isNoChart)
                {
                    recordSet = selection.ToRecordset();
                    recordSet.MoveFirst();
                    Geometry geometry = recordSet.GetGeometry();
                    if (geometry != null && geometry is GeoText)
                    {
                        m_geometryTextContextMenu.Show(screenPosition);
                    }
                    else
                    {
                        m_geometryContextMenu.Show(screenPosition);
                    }
                    if (geometry != null)
                        geometry.Dispose();
                }
                else
                {
                    // With nothing selected, the plain map menu opens.
                    m_formMapContextMenu.Show(screenPosition);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            // The recordset is released after the menu call, whichever branch ran.
            CommonToolkit.ReleaseRecordset(ref recordSet);
        }

        private void ShowSelectedLayerslegend()
        {
            try
            {
                // The legend opens only when the option is enabled and the middle click ended
                // where it was pressed.
                if (_Toolkit.ShowSelectedLayerslegend)
                {
                    Point position = Cursor.Position;
                    if (m_middleDownPoint == position)
                    {
                        m_middleDownPoint = Point.Empty;
                        Point clientPosition = m_mapControl.PointToClient(position);
                        string maxLayerName = string.Empty;
                        if (m_dropDownFormLegend == null)
                        {
                            m_dropDownFormLegend = new ToolStripDropDown();
                            // AutoClose is off, so the drop-down stays open until this form closes
                            // it.
                            m_dropDownFormLegend.AutoClose = false;
                            m_dropDownFormLegend.Closing += DropDownFormLegend_Closing;
                            m_dropDownFormLegend.Closed += DropDownFormLegend_Closed;
                        }
                        // Each show creates a new legend tree bound to the same map and pruned to
                        // the layers under the cursor.
                        var layersTree = new DesktopLayersTree();
                        UITreeView.ChangeTreeViewThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle, layersTree);
                        var host = new ToolStripControlHost(layersTree);
                        layersTree.Dock = DockStyle.Fill;
                        host.Dock = DockStyle.Fill;
                        host.Size = new Size(200, 100);
                        m_dropDownFormLegend.Items.Add(host);
                        layersTree.BorderStyle = BorderStyle.None;
                        layersTree.Map = m_mapControl.Map;

                        // Each handler is wrapped with a RemoveDelegateCode callback that detaches
                        // the wrapper from this particular tree.
                        WeakMouseEnterDelegate = new EventHandler(dropDown_MouseEnter);
                        var weakMouseEnter = new WeakEventHandler(WeakMouseEnterDelegate);
                        weakMouseEnter.RemoveDelegateCode = eventHandler => { layersTree.MouseEnter -= eventHandler; };
                        layersTree.MouseEnter += (EventHandler)weakMouseEnter;
                        WeakSelectionChangedDelegate = new SelectionChangedEventHandler(layersTree_SelectionChanged);
                        var weakSelectionChanged = new WeakSelectionChanged(WeakSelectionChangedDelegate);
                        weakSelectionChanged.RemoveDelegateCode = eventHandler => { layersTree.SelectionChanged -= eventHandler; };
                        layersTree.SelectionChanged += (SelectionChangedEventHandler)weakSelectionChanged;
                        WeakAfterTreeIconClickDelegate = new AfterTreeIconClickEventHandler(layersTree_AfterIconClick);
                        var weakAfterTreeIconClick = new WeakAfterTreeIconClickEventHandler(WeakAfterTreeIconClickDelegate);
                        weakAfterTreeIconClick.RemoveDelegateCode = eventHandler => { layersTree.AfterTreeIconClick -= eventHandler; };
                        layersTree.AfterTreeIconClick += (AfterTreeIconClickEventHandler)weakAfterTreeIconClick;
                        AddLayersToFormMapLegend(layersTree, clientPosition, ref maxLayerName);
                        try
                        {
                            //用于计算图例当前得大小
                            Graphics graphics = m_dropDownFormLegend.CreateGraphics();
                            SizeF maxLayerSize = graphics.MeasureString(maxLayerName, layersTree.Font);
                            int nodesCount = 0;
                            foreach (TreeNode tempNode in layersTree.Nodes)
                            {
                                nodesCount += GetTreeNodeCount(tempNode);
                            }
                            // Width = longest caption width + 96 + 24; height = caption height ×
                            // node count + 24, capped at 200. An 80 by 15 caption with 5 nodes
                            // gives 200 by 99.
                            host.Size = new Size((int)maxLayerSize.Width + 96 + 24, (int)Math.Min(200, maxLayerSize.Height * nodesCount + 24));
                            graphics.Dispose();
                        }
                        catch
                        {
                            //异常无需处理
                        }
                        //是处理窗口在中键图标下方出现得守护点
                        if (layersTree.Nodes.Count > 0)
                        {
                            // The legend appears only when some layer remains, 16 pixels right of
                            // and below the cursor.
                            m_dropDownFormLegend.Opacity = 0.9;
                            position.Offset(16, 16);
                            m_dropDownFormLegend.Show(position);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private int GetTreeNodeCount(TreeNode node)
        {
            // Counts the node itself plus its children; for example, a root with two leaf children
            // returns 3.
            int count = 1;
            try
            {
                foreach (TreeNode tempNode in node.Nodes)
                {
                    if (tempNode.Nodes.Count > 0)
                    {
                        count += GetTreeNodeCount(tempNode);
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return count;
        }

        private void AddLayersToFormMapLegend(LayersTree layersTree, Point clientPosition, ref string maxLayerName)
        {
            try
            {
                // The search tolerance is the map x-distance covered by 8 pixels; at 2 map units
                // per pixel it is 16.
                Point2D point2D = m_mapControl.Map.PixelToMap(clientPosition);
                Point point = new Point(0, 0);
                Point pointOffset = new Point(1 * 8, 1 * 8);
                Point2D point2D1 = m_mapControl.Map.PixelToMap(point);
                Point2D point2D2 = m_mapControl.Map.PixelToMap(pointOffset);
                //第一个点和第二个点的差值作为查询容限
                List<GeoText> labels = new List<GeoText>();
                var offset = Math.Abs(point2D1.X - point2D2.X);
                //得到所有的图层，里面包括所有的子图层
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(MapControl.Map, true);
                foreach (var layer in layers)
                {
                    //如果该图层不支持显示或者它的显示比例尺不在当前地图的显示比例尺范围内。
                    //就从当前图例树中移除
                    if (!CommonToolkit.LayerWrap.IsLayerVisible(layer) ||
                        !layer.IsVisibleScale(MapControl.Map.Scale))
                    {
                        layersTree.Nodes.Remove(layersTree.FindNode(layer));
                        continue;
                    }
                    try
                    {
                        bool containsPoint = false;
                        if (layer is LayerGroup)
                        {
                            //图层可见则直接加入，图层集合中的图层在显示时进行检查加入
                            containsPoint = true;
                        }
                        else
                        {
                            //如果该对象是统计专题图或者标签专题图的时候，判断该图层是否存在相应的专题图数据
                            if (layer.Theme != null &&
                                (layer.Theme.Type == ThemeType.Graph || layer.Theme.Type == ThemeType.Label))
                            {
                                containsPoint = layer.HitTest(point2D, offset, ref labels);
                            }
                            else
                            {
                                var datasetVector = layer.Dataset as DatasetVector;
                                if (datasetVector != null)
                                {
                                    using (var geoPoint = new GeoPoint(point2D))
                                    {
                                        // For vector data, one or more records within the
                                        // tolerance of the point means the cursor is over the
                                        // layer.
                                        using (var recordset = datasetVector.Query(geoPoint, offset, CursorType.Static))
                                        {
                                            //如果负荷条件的记录数目大于0，那么就直接判定为点在该图层中
                                            if (recordset != null && recordset.RecordCount > 0)
                                            {
                                                containsPoint = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Other layers are tested against the dataset bounds, or
                                    // against the layer bounds when there is no dataset.
                                    if (layer.Dataset != null)
                                    {
                                        containsPoint = layer.Dataset.Bounds.Contains(point2D);
                                    }
                                    else
                                    {
                                        containsPoint = layer.Bounds.Contains(point2D);
                                    }
                                }
                            }
                        }
                        if (containsPoint)
                        {
                            //调整地图显示的图层的名称的宽度，用于显示TooltipDropDownLegend图例长度的显示
                            if (maxLayerName.Length < layer.Caption.Length)
                            {
                                maxLayerName = layer.Caption;
                            }
                        }
                        else
                        {
                            var layerNode = layersTree.FindNode(layer);
                            if (layerNode != null)
                            {
                                layersTree.Nodes.Remove(layersTree.FindNode(layer));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
                    }
                }
                //遍历每一个节点，删掉空的图层组节点
                foreach (TreeNode node in layersTree.Nodes)
                {
                    if (node != null)
                    {
                        Layer layer = (node as TreeNodeBase).GetData() as Layer;
                        if (layer is LayerGroup)
                        {
                            if (node.Nodes.Count == 0)
                            {
                                node.Remove();
                            }
                            else
                            {
                                RemoveEmptyFolder(layersTree, node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void RemoveEmptyFolder(LayersTree layersTree, TreeNode node)
        {
            // Removes empty nested group nodes and recurses into non-empty ones.
            foreach (TreeNode nd in node.Nodes)
            {
                if (nd != null)
                {
                    Layer layer = (nd as TreeNodeBase).GetData() as Layer;
                    if (layer is LayerGroup)
                    {
                        if (nd.Nodes.Count == 0)
                        {
                            layersTree.Nodes.Remove(nd);
                        }
                        else
                        {
                            RemoveEmptyFolder(layersTree, nd);
                        }
                    }
                }
            }
        }

        private GeoText GetGeoTextByMousePostion(Point mousePostion)
        {
            GeoText geoText = null;
            Recordset recordset = null;
            try
            {
                Point withinMapControl = m_mapControl.PointToClient(mousePostion);
                Point2D mapPoint = m_mapControl.Map.PixelToMap(withinMapControl);
                //容限，取当前视图宽度的百分之一
                double toler = m_mapControl.Map.ViewBounds.Width / 100;
                Size2D size2D = new Size2D(toler, toler);
                //为了避免查询鼠标点击位置附近范围内的地图对象时得到空记录，将查询的范围向左下方移动
                mapPoint = new Point2D(mapPoint.X - (toler / 3), mapPoint.Y - (toler / 3));
                Rectangle2D tempRectangle2D = new Rectangle2D(mapPoint, size2D);
                Layer curlayer = m_mapControl.ActiveEditableLayer;
                // Requires an active editable vector layer; otherwise the exception is logged and
                // null is returned.
                var datasetVector = curlayer.Dataset as DatasetVector;
                //通过当前的地物范围进行查询
                recordset = datasetVector.Query(tempRectangle2D, CursorType.Dynamic);
                // Only the first record found is checked, and it must be text.
                if (recordset.RecordCount > 0 && recordset.GetGeometry().Type == GeometryType.GeoText)
                {
                    geoText = recordset.GetGeometry() as GeoText;
                    m_partIndex = 0;
                    //临时变量，应为下面动态生成的文本框使用
                    for (int i = 0; i < geoText.PartCount; i++)
                    {
                        // The first part whose anchor lies in the rectangle is picked, with part 0
                        // as the fallback.
                        if (tempRectangle2D.Contains(new Point2D(geoText[i].X, geoText[i].Y)))
                        {
                            m_partIndex = i;
                            break;
                        }
                    }
                    GeoText tempGeometry = recordset.GetGeometry() as GeoText;
                    // The picked part is written back empty, with an edit history entry, while the
                    // box shows its text.
                    if (recordset.SeekID(tempGeometry.ID))
                    {
                        tempGeometry[m_partIndex].Text = "";
                        //向编辑历史记录中添加编辑历史；
                        m_mapControl.EditHistory.Add(EditType.Modify, recordset, true);
                        recordset.Edit();
                        recordset.SetGeometry(tempGeometry);
                        recordset.Update();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            return geoText;
        }

        #region 方法

        /// <summary>
        /// 在图例中显示专题风格修改窗口
        /// </summary>
        private void ShowThemeItemStyleDialog(LayersTreeNodeThemeItem themeItemNode)
        {
            try
            {
                // The node is remembered so that live style changes and colour changes reach it.
                m_currentThemeItemNode = themeItemNode;
                if (themeItemNode is LayersTreeNodeRangeThemeItem)
                {
                    //用于修改专题图的风格
                    var curItemNode = themeItemNode as LayersTreeNodeRangeThemeItem;
                    var themeRangeItem = curItemNode.ThemeRangeItem;
                    var layeNode = curItemNode.Parent as LayersTreeNodeLayer;
                    //因为专题图风格设置窗口不支持非模式化弹出，所以不使用事件
                    ChangeGeoStyle(themeRangeItem.Style, (layeNode.GetData() as Layer), true);
                    UpdateThemePropertyContainer(m_currentThemeItemNode.Layer);
                }
                else if (themeItemNode is LayersTreeNodeUniqueThemeItem)
                {
                    var curItemNode = themeItemNode as LayersTreeNodeUniqueThemeItem;
                    var themeUniqueItemItem = curItemNode.ThemeUniqueItem;
                    var layeNode = curItemNode.Parent as LayersTreeNodeLayer;
                    ChangeGeoStyle(themeUniqueItemItem.Style, layeNode.GetData() as Layer, true);
                    UpdateThemePropertyContainer(m_currentThemeItemNode.Layer);
                }
                else if (themeItemNode is LayersTreeNodeGraphThemeItem)
                {
                    //图表专题图中对象的符号风格样式设置
                    var curItemNode = themeItemNode as LayersTreeNodeGraphThemeItem;
                    var themeUniqueItemItem = curItemNode.ThemeGraphItem;
                    var layeNode = curItemNode.Parent as LayersTreeNodeLayer;
                    var layer = layeNode.GetData() as Layer;
                    GeoStyle beforeStyle = themeUniqueItemItem.UniformStyle;
                    ChangeGeoStyle(themeUniqueItemItem.UniformStyle, layer, true);
                    UpdateThemePropertyContainer(m_currentThemeItemNode.Layer);
                }
                else if (themeItemNode is LayersTreeNodeGridUniqueThemeItem)
                {
                    LayersTreeNodeGridUniqueThemeItem currentItemNode = themeItemNode as LayersTreeNodeGridUniqueThemeItem;
                    // Grid theme items use a colour drop-down at the cursor instead of the symbol
                    // dialog.
                    ColorDropDown colorDropDown = new ColorDropDown(true);
                    colorDropDown.Tag = currentItemNode;
                    colorDropDown.Color = currentItemNode.ThemeGridUniqueItem.Color;
                    colorDropDown.ColorChanged += colorDropDown_ColorChanged_GridUniqueThemeItem;
                    colorDropDown.Show(Cursor.Position);
                }
                else if (themeItemNode is LayersTreeNodeGridRangeThemeItem)
                {
                    LayersTreeNodeGridRangeThemeItem currentItemNode = themeItemNode as LayersTreeNodeGridRangeThemeItem;
                    ColorDropDown colorDropDown = new ColorDropDown(true);
                    colorDropDown.Tag = themeItemNode;
                    colorDropDown.Color = currentItemNode.ThemeGridRangeItem.Color;
                    colorDropDown.ColorChanged += colorDropDown_ColorChanged_GridRangeThemeItem;
                    colorDropDown.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void UpdateThemeProperties(TreeNode node)
        {
            try
            {
                // Rebinds the visible theme panel to this form and the node's layer and updates
                // its properties.
                if (node != null && node is LayersTreeNodeBase)
                {
                    var nodeBase = node as LayersTreeNodeBase;
                    if (nodeBase != null)
                    {
                        var dockBarThemeStyle = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                        if (dockBarThemeStyle != null && dockBarThemeStyle.Visible)
                        {
                            var studyThemStyle = dockBarThemeStyle.Control as _ControlThemePropertyDockBar;
                            var themePropertyContainer = studyThemStyle.UserControl as _ThemePropertyContainer;
                            if (themePropertyContainer != null)
                            {
                                themePropertyContainer.FormMap = this;
                                themePropertyContainer.CurrentThemeLayer = nodeBase.Layer;
                                themePropertyContainer.UpdateThemeProperty();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void ChangeCurrentThemeItemStyle(LayersTreeNodeThemeItem themeItemNode, GeoStyle newStyle)
        {
            try
            {
                //子对象处于选中之后的样式显示,不能修改theme本身的样式
                if (themeItemNode is LayersTreeNodeRangeThemeItem)
                {
                    var curItemNode = themeItemNode as LayersTreeNodeRangeThemeItem;
                    var themeRangeItem = curItemNode.ThemeRangeItem;
                    themeRangeItem.Style = newStyle;
                }
                else if (themeItemNode is LayersTreeNodeUniqueThemeItem)
                {
                    var curItemNode = themeItemNode as LayersTreeNodeUniqueThemeItem;
                    var themeUniqueItemItem = curItemNode.ThemeUniqueItem;
                    themeUniqueItemItem.Style = newStyle;
                }
                else if (themeItemNode is LayersTreeNodeGraphThemeItem)
                {
                    var curItemNode = themeItemNode as LayersTreeNodeGraphThemeItem;
                    var themeUniqueItemItem = curItemNode.ThemeGraphItem;
                    themeUniqueItemItem.UniformStyle = newStyle;
                }
                themeItemNode.Image = null;
                m_mapControl.Map.Refresh();
            }
            catch
            {
                ;
            }
        }

        private GeoStyle ChangeGeoStyle(GeoStyle beforeStyle, Layer layer, bool bChangTheme)
        {
            GeoStyle result = null;
            SymbolDialog dlg = null;
            try
            {
                // Layers without a dataset return null without showing a dialog.
                if (layer.Dataset != null)
                {
                    SuperMap.Data.Resources resources = null;
                    SymbolType symbolType = SymbolType.Marker;
                    DisplaySymbolType displayType = DisplaySymbolType.All;

                    // The flag routes the dialog's live changes to the theme item or to the
                    // layers.
                    m_isShowThemeStyleDialog = bChangTheme;
                    SymbolDialog.UsingDefaultSize = false;
                    SymbolDialog.UsingDefaultColor = false;
                    // Map resources take precedence over the workspace resources.
                    if (MapControl.Map.Resources != null)
                    {
                        resources = MapControl.Map.Resources;
                    }
                    else
                    {
                        resources = Application.ActiveApplication.Workspace.Resources;
                    }
                    // Points use marker symbols with every display type. Lines and regions use
                    // line and fill symbols with the FillLine display; other dataset types fall
                    // back to markers.
                    switch (layer.Dataset.Type)
                    {
                        case DatasetType.Point:
                        case DatasetType.Point3D:
                            symbolType = SymbolType.Marker;
                            break;
                        case DatasetType.Line:
                        case DatasetType.Network:
                        case DatasetType.LineM:
                        case DatasetType.Line3D:
                        case DatasetType.Network3D:
                            symbolType = SymbolType.Line;
                            displayType = DisplaySymbolType.FillLine;
                            break;
                        case DatasetType.Region:
                        case DatasetType.Region3D:
                            symbolType = SymbolType.Fill;
                            displayType = DisplaySymbolType.FillLine;

                            break;
                    }
                    ((Form)Application.ActiveApplication.MainForm).Cursor = Cursors.WaitCursor;
                    dlg = CommonToolkit.FormWrap.InitSymbolDialog(resources, symbolType, beforeStyle, true);
                    dlg.DisplaySymbolType = displayType;
                    dlg.GeoStyleChanged += LayerStyle_GeoStyleChanged;
                    // OK returns the new style and marks the map modified; cancel returns null.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        result = dlg.Style;
                        MapControl.Map.IsModified = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            finally
            {
                if (dlg != null)
                {
                    // The live handler is always detached and the cursor restored, even after an
                    // exception.
                    dlg.GeoStyleChanged -= LayerStyle_GeoStyleChanged;
                }
                ((Form)Application.ActiveApplication.MainForm).Cursor = Cursors.Default;
            }

            return result;
        }

        private void SetAlongLineText(GeoCompound geoCompound)
        {
            try
            {
                // Part 1 of the tracked compound is the guide line. A non-line part is converted
                // to a line.
                m_alongLineText = null;
                if (geoCompound.PartCount >= 2)
                {
                    if (geoCompound[1] is GeoLine)
                    {
                        m_alongLineText = geoCompound[1] as GeoLine;
                    }
                    else
                    {
                        m_alongLineText = (geoCompound[1] as GeoCardinal).ConvertToLine(10);
                    }
                }

                _FormAlongLineText form = new _FormAlongLineText();
                form.AlongTextChanged += alongLineForm_AlongTextChanged;

                // On OK, part 0 gets the text, a copy of the current style, a 24-pixel height, a
                // scalable size and no rotation.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var geoText = geoCompound[0] as GeoText;
                    geoText[0].Text = form.AlongText;
                    if (CurrentTextStyle != null)
                    {
                        geoText.TextStyle = CurrentTextStyle.Clone();
                    }
                    double length = _Toolkit.PixelLength(m_mapControl);
                    geoText.TextStyle.FontHeight = 24 * length;
                    geoText.TextStyle.IsSizeFixed = false;
                    geoText.TextStyle.Rotation = 0;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionIDLabelAlongLine);
                }

                // The preview is removed from the tracking layer after the dialog closes.
                int index = m_mapControl.Map.TrackingLayer.IndexOf(AlongLine);
                if (m_alongText != null && index >= 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index); //删除初绘时影响显示的文本
                    m_alongText = null;
                    m_alongLineText = null;
                    form.AlongTextChanged -= alongLineForm_AlongTextChanged;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
    
        private void OutputResult(Dataset dataset, bool result)
        {
            try
            {
                // Success and failure each write a message naming the dataset.
                if (result)
                {
                    string message = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_CreateImagePyramid_Success, dataset.Name);
                    Application.ActiveApplication.Output.Output(message, InfoType.Message);
                }
                else
                {
                    string message = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_CreateImagePyramid_Failed, dataset.Name);
                    Application.ActiveApplication.Output.Output(message, InfoType.Message);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }

        private void NewProcessing()
        {
            try
            {
                m_formProgressBar.ShowDialog();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭的时候执行的方法
        /// </summary>
        internal override void RunFunctionClose()
        {
            // Records the close and sets the flag that stops FormClosing recording it again.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionIDMapWindowClose);

            m_isRunFunctionClose = true;
        }

        /// <summary>
        /// 移除图层
        /// 可以避免一次出现10次for循环，先把图层加入到集合中，然后在那集合中，移除图层即可
        /// </summary>
        internal void RemoveLayers(Layer[] layers)
        {
            try
            {
                // The removal request is recorded before the confirmation prompt.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RemoveFromLayersTreeContext);
                if (layers != null && layers.Length > 0)
                {
                    bool needRefreshMap = false;
                    List<string> layerName = new List<string>();
                    String message = string.Empty;
                    // One layer is confirmed by name and several by count.
                    if (layers.Length == 1)
                    {
                        message = string.Format(MapViewResources.String_validateRemoveLayerMessage, layers[0].Name);
                    }
                    else
                    {
                        message = string.Format(MapViewResources.String_validateRemoveRangeMessage, layers.Length);
                    }

                    if (MessageBox.Show(message, MapViewResources.String_validateRemoveRangeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {

                        for (int i = 0; i < layers.Length; i++)
                        {
                            Layer layer = layers[i];
                            // A group needs a redraw when any sub-layer has records or drawable
                            // bounds.
                            if (layer is LayerGroup)
                            {
                                List<Layer> tempLayers = CommonToolkit.MapWrap.GetLayers(layer as LayerGroup);
                                foreach (var subLayer in tempLayers)
                                {
                                    var tempDataset = subLayer.Dataset as DatasetVector;
                                    //如果是空提示，
                                    if (tempDataset == null)
                                    {
                                        if (layer.Bounds.Width == 0 && layer.Bounds.Height == 0)
                                            continue;
                                        needRefreshMap = true;
                                        break;
                                    }
                                    if (tempDataset.RecordCount > 0)
                                    {
                                        needRefreshMap = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A vector layer with records, or a non-vector layer with non-zero
                                // bounds, needs a redraw. Empty layers are removed without one.
                                var dataset = layer.Dataset as DatasetVector;
                                if (dataset == null)
                                {
                                    if (layer.Bounds.Width != 0 || layer.Bounds.Height != 0)
                                    {
                                        needRefreshMap = true;
                                    }
                                }
                                else if (dataset.RecordCount > 0)
                                {
                                    needRefreshMap = true;
                                }
                            }
                            layerName.Add(layer.Name);
                        }
                        // Layers are removed by name after all checks are done.
                        for (int i = 0; i < layerName.Count; i++)
                        {
                            CommonToolkit.MapWrap.ReomveLayer(MapControl.Map, layerName[i]);
                        }
                        if (needRefreshMap)
                        {
                            if (MapControl != null)
                            {
                                MapControl.Map.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal bool FromXML(string xmlString, WorkspaceVersion version)
        {
            // Loading from XML marks the map as not new, so Save does not open the Save As dialog.
            m_isNewMap = false;
            return m_mapControl.Map.FromXML(xmlString, version);
        }

        #endregion

        #endregion

        #endregion

        #region IFormMap 成员

        /// <summary>
        /// Raised after the active layers change.
        /// </summary>
        public event EventHandler ActiveLayersChanged;

        /// <summary>
        /// Raised before the active layers change; setting Cancel on its arguments stops the
        /// change.
        /// </summary>
        public event ActiveLayersChangingEventHandler ActiveLayersChanging;

        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            // Nothing is disposed while m_inClosed is set.
            if (m_inClosed)
            {
                return;
            }
            if (disposing)
            {
                try
                {
                    // The bookmark objects and the map control are disposed inside a try, so a
                    // failure is logged and the rest of Dispose still runs.
                    m_viewBookmarkManager.Dispose();
                    m_viewBookmark.Dispose();
                    m_mapControl.Dispose();
                    m_mapControl = null;
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a 1200 by 800 client area centred on the screen, with font-based
        /// scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1200, 800);
            this.Name = "_FormMap";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormMap";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
