/*
 * Hosts a LayersControl in a panel under a toolbar and exposes either its 2D layers tree or its 3D
 * layers tree, depending on whether Map or Scene was last set. Each Map or Scene setter moves the
 * NodesRefreshed handler onto the new tree, applies the icon mode chosen by the mode buttons, and
 * shows or hides toolbar buttons. The LayersTree and Layer3DsTree getters attach node-type context
 * menus and selection and icon-click handlers the first time a tree's menu table is empty. The
 * right-click handlers pick one of the menus fetched from the application's context menu manager
 * for each node, and a text search over node captions highlights matches, re-running on a 500 ms
 * timer, on Enter and on focus loss.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop;
namespace SuperMap.Desktop.UI
{
    [ToolboxBitmap(typeof(LayersControlManager), "Resources.Toolbox.LayersControlManager.png")]
    public partial class LayersControlManager : UIUserControl
    {
        /// <summary>
        /// 节点中的图标宽度
        /// <para>图标宽度以16像素为标准，依据分辨率变化成相应的image在进行放缩，故设为常量，暂时不变</para>
        /// </summary>
        internal const int IMAGEWIDTH = 16;

        /// <summary>
        /// Created in Initialize and docked inside m_panel; the Map and Scene properties read and
        /// write straight through to it, and it owns both trees this class works on.
        /// </summary>
        private LayersControl m_LayersControl;
        /// <summary>
        /// Function id recorded by the 2D and 3D icon-click handlers before reporting to
        /// UserInfoManage; the same value is passed to the exception output if that report fails.
        /// </summary>
        private SuperMap.Desktop.FunctionID funID;
        /// <summary>
        /// Matches from the last applied search, in depth-first order with each parent before its
        /// children, as SearchChildNodes collects them. Search compares a fresh result list against
        /// this one element by element to decide whether to re-highlight.
        /// </summary>
        private List<TreeNode> m_searchedList;
        /// <summary>
        /// Position of the current marker in m_searchedList; ClearLastSearch resets it to 0, and
        /// GetNextNode and GetPrevNode move it with wrap-around.
        /// </summary>
        private int m_displayIndex = 0; //当前显示搜索结果索引
        /// <summary>
        /// Holds the back color each matched node had before it was painted yellow; its keys are
        /// the nodes of m_searchedList, and ResumeNodeColor reads it, so it must be cleared only
        /// after colors are restored.
        /// </summary>
        private Dictionary<TreeNode, Color> m_dicNodeDefaultColor;//记录节点初始背景色

        /// <summary>
        /// Whichever tree the last Map or Scene setter found on m_LayersControl; search, the count
        /// label and the NodesRefreshed subscription all act on it, and Search does nothing while
        /// it is null.
        /// </summary>
        private TreeView m_tree;
        /// <summary>
        /// Label placed inside the query text box showing "current of total" for the search
        /// results; the Paint handler sets its text, position and visibility.
        /// </summary>
        private UILabel m_labelCount;
        /// <summary>
        /// Drives the periodic non-forced search; created only at run time, so at design time it
        /// stays null.
        /// </summary>
        private Timer m_timer;

        /// <summary>
        /// Context menu fields filled in the constructor from the context menu manager; the "as
        /// _ContextMenu" lookups leave a field null when the manager returns nothing or a menu of
        /// another type.
        /// </summary>
        ContextMenuStrip m_layerVectorContextMenu;
        ContextMenuStrip m_layerVectorCADContextMenu;
        ContextMenuStrip m_layerTextContextMenu;
        ContextMenuStrip m_layerGridContextMenu;
        ContextMenuStrip m_layerImageContextMenu;
        ContextMenuStrip m_layerVectorThemeUniqueAndRangeContextMenu;
        ContextMenuStrip m_layerGridThemeContextMenu;
        ContextMenuStrip m_layerVectorThemeOtherContextMenu;
        ContextMenuStrip m_layerContextMenu;
        ContextMenuStrip m_layerGroupContextMenu;
        ContextMenuStrip m_themeItemUniqueAndRangeContextMenu;
        ContextMenuStrip m_themeItemVectorStatContextMenu;
        ContextMenuStrip m_contextMenuFeature3D;
        ContextMenuStrip m_contextMenuFeature3Ds;
        ContextMenuStrip m_contextMenuGeneralLayers;
        ContextMenuStrip m_contextMenuGeometry;
        ContextMenuStrip m_contextMenuLayer3DDataset;
        ContextMenuStrip m_contextMenuLayer3DKML;
        ContextMenuStrip m_contextMenuLayer3DImage;
        ContextMenuStrip m_contextMenuLayer3DSCM;
        ContextMenuStrip m_contextMenuLayer3DVectorCache;
        ContextMenuStrip m_contextMenuScreenLayer3D;
        ContextMenuStrip m_contextMenuTerrainLayer;
        ContextMenuStrip m_contextMenuTerrainLayers;
        ContextMenuStrip m_contextMenuLayer3DTheme;
        ContextMenuStrip m_contextMenuTrackingLayer;
        ContextMenuStrip m_contextMenuLayer3D;
        ContextMenuStrip m_contextMenuLayer3DMap;
        #region 初始化大小
        /// <summary>
        /// Builds the designer controls first, because Initialize adds the LayersControl into
        /// m_panel and copies the query text box's font and color. The block after that runs only
        /// outside the designer, since it uses Application.ActiveApplication and the resource
        /// strings.
        /// </summary>
        public LayersControlManager()
        {
            InitializeComponent();
            Initialize();
            if (!_Toolkit.IsDesignTime())
            {
                // The timer starts before any tree exists; until Map or Scene is set, m_tree is
                // null and each tick's Search returns at once apart from restarting the timer.
                InitializeRefreshTimer();
                InitializeResources();
                // Every menu is looked up by its key string; changing a key here without
                // registering the same key in the manager leaves that field null.
                IContextMenuManager contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager;
                m_contextMenuFeature3D = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuFeature3D"] as _ContextMenu;
                m_contextMenuFeature3Ds = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuFeature3Ds"] as _ContextMenu;
                m_contextMenuGeneralLayers = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuGeneralLayers"] as _ContextMenu;
                m_contextMenuGeometry = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuGeometry"] as _ContextMenu;
                m_contextMenuLayer3DDataset = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DDataset"] as _ContextMenu;
                m_contextMenuLayer3DKML = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DKML"] as _ContextMenu;
                m_contextMenuLayer3DImage = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DImage"] as _ContextMenu;
                m_contextMenuLayer3DSCM = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DSCM"] as _ContextMenu;
                m_contextMenuLayer3DVectorCache = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DVectorCache"] as _ContextMenu;
                m_contextMenuScreenLayer3D = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuScreenLayer3D"] as _ContextMenu;
                m_contextMenuTerrainLayer = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuTerrainLayer"] as _ContextMenu;
                m_contextMenuTerrainLayers = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuTerrainLayers"] as _ContextMenu;
                m_contextMenuLayer3DTheme = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DTheme"] as _ContextMenu;
                m_contextMenuTrackingLayer = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuTrackingLayer"] as _ContextMenu;
                m_contextMenuLayer3D = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3D"] as _ContextMenu;
                m_contextMenuLayer3DMap = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuLayer3DMap"] as _ContextMenu;
                m_layerVectorContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerVectorContextMenu"] as _ContextMenu;
                m_layerVectorCADContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerVectorCADContextMenu"] as _ContextMenu;
                m_layerTextContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerTextContextMenu"] as _ContextMenu;
                m_layerVectorThemeUniqueAndRangeContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerVectorThemeUniqueAndRangeContextMenu"] as _ContextMenu;
                m_layerVectorThemeOtherContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerVectorThemeOtherContextMenu"] as _ContextMenu;
                m_layerGridThemeContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerGridThemeContextMenu"] as _ContextMenu;
                m_layerGridContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerGridContextMenu"] as _ContextMenu;
                m_layerImageContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerImageContextMenu"] as _ContextMenu;
                m_themeItemUniqueAndRangeContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuPlanarUniqueAndRangeTheme"] as _ContextMenu;
                m_themeItemVectorStatContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.ContextMenuPlanarVectorStatTheme"] as _ContextMenu;
                m_layerContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerContextMenu"] as _ContextMenu;
                m_layerGroupContextMenu = contextMenuManager["SuperMap.Desktop.UI.LayersControlManager.LayerFolderContextMenu"] as _ContextMenu;

                // Replaces the placeholder texts set in the designer with localized strings and
                // images from ControlsResources.
                m_toolStripButtonMultiIcon.Text = ControlsResources.String_LayerManagerControl_StandardMode;
                m_toolStripButtonOneIcon.Text = ControlsResources.String_LayerManagerControl_SimpleMode;
                m_toolStripButtonLayersManager.Image = ControlsResources.Image_LayerManager;
                m_toolStripButtonLayersManager.Text = ControlsResources.String_LayersControl;
                m_toolStripButtonLayersManager.ToolTipText = ControlsResources.String_LayersControl;

                m_toolStripButtonMapGrading.ToolTipText = ControlsResources.String_MapGrading;
                m_toolStripButtonMapGrading.Image = ControlsResources.Image_MapGrading;
                // ChangeThemeStyle goes through the LayersTree and Layer3DsTree getters, which
                // register the menu fields in a tree's menu table only once, so this call must
                // stay after all the fields above are assigned.
                ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }

        /// <summary>
        /// Passes the new style to the base control first, then recolors whichever tree is present.
        /// </summary>
        protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            base.OnChangeThemeStyle(themeStyle);
            ChangeThemeStyle(themeStyle);
        }
        #endregion
        #region 属性

        /// <summary>
        /// 添加、删除图层时，应该先对应设置好地图或场景。
        /// i.e.加载了地图，就设置Map，卸载了地图将Map设置为Null。
        /// </summary>
        internal Map Map
        {
            // Switching maps detaches NodesRefreshed from the tree currently in m_tree before the
            // LayersControl swaps maps, so the old tree stops resetting this control's search.
            set
            {
                UnregistEvent();
                // Setting the map on LayersControl is what creates or updates LayersTree; every
                // check below reads the tree only after this assignment.
                m_LayersControl.Map = value;
                if (value != null)
                {
                    // The toolbar buttons and icon settings are touched only when the
                    // LayersControl actually produced a LayersTree for the map.
                    if (m_LayersControl.LayersTree != null)
                    {
                        m_LayersControl.LayersTree.BorderStyle = BorderStyle.None;
                        m_toolStripButtonCreateGroup.Visible = true;
                        m_toolStripButtonLayersManager.Visible = true;
                        m_toolStripSeparator.Visible = true;
                        m_toolStripButtonMapGrading.Visible = true;
                        // The MultiIcon button's Checked state is the only record of the chosen
                        // mode; a newly set map gets the mode last picked with the two mode
                        // buttons. Example: after a SimpleMode click, the next map's tree gets
                        // SimpleMode true and just the type and visibility icons.
                        if (m_toolStripButtonMultiIcon.Checked)
                        {
                            m_LayersControl.LayersTree.SimpleMode = false;
                            m_LayersControl.LayersTree.Icons = m_LayersTreeIconTypesMultiIcon;
                        }
                        else
                        {
                            m_LayersControl.LayersTree.SimpleMode = true;
                            m_LayersControl.LayersTree.Icons = m_LayersTreeIconTypesOneIcon;
                        }
                        // m_tree must be assigned before RegistEvent, because RegistEvent
                        // subscribes on whatever m_tree holds.
                        m_tree = m_LayersControl.LayersTree;
                        RegistEvent();
                        // Shows the match-layer-name menu item, because m_tree is now a
                        // LayersTree.
                        AddSearchLayerNameDropDownItem();
                        // Also runs the LayersTree getter, which attaches the context menus and
                        // handlers to this tree the first time it is seen.
                        ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
                    }
                }
                else
                {
                    // Unloading the map hides the map-only buttons; m_tree and the search results
                    // are left as they were.
                    m_toolStripButtonCreateGroup.Visible = false;
                    m_toolStripButtonLayersManager.Visible = false;
                    m_toolStripButtonMapGrading.Visible = false;
                    m_toolStripSeparator.Visible = false;
                }
            }
            get
            {
                return m_LayersControl.Map;
            }
        }

        /// <summary>
        /// 添加、删除图层时，应该先对应设置好地图或场景。
        /// i.e.加载了场景，就设置Scene，卸载了地图将Scene设置为Null。
        /// </summary>
        internal Scene Scene
        {
            // Same flow as the Map setter, but for the 3D tree. The layers-manager, map-grading
            // and separator items are hidden for any scene, and the create-group button is shown
            // only by the Map setter.
            set
            {
                UnregistEvent();
                m_LayersControl.Scene = value;
                if (value != null)
                {
                    m_toolStripButtonLayersManager.Visible = false;
                    m_toolStripButtonMapGrading.Visible = false;
                    m_toolStripSeparator.Visible = false;
                    // Icons, m_tree and the event subscription are updated only when the
                    // LayersControl produced a Layer3DsTree for the scene.
                    if (m_LayersControl.Layer3DsTree != null)
                    {
                        m_LayersControl.Layer3DsTree.BorderStyle = BorderStyle.None;
                        if (m_toolStripButtonMultiIcon.Checked)
                        {
                            m_LayersControl.Layer3DsTree.SimpleMode = false;
                            // Uses the 3D icon set, which has no snappable icon.
                            m_LayersControl.Layer3DsTree.Icons = m_Layer3DsTreeIconTypesMultiIcon;
                        }
                        else
                        {
                            m_LayersControl.Layer3DsTree.SimpleMode = true;
                            m_LayersControl.Layer3DsTree.Icons = m_Layer3DsTreeIconTypesOneIcon;
                        }
                        // Search and the NodesRefreshed subscription follow the 3D tree from here
                        // on.
                        m_tree = m_LayersControl.Layer3DsTree;
                        RegistEvent();
                        AddSearchLayerNameDropDownItem();
                        // Runs the Layer3DsTree getter as a side effect, which registers the 3D
                        // menus and handlers the first time.
                        ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
                    }
                }
                else
                {
                    // Clearing the scene hides the same buttons as clearing the map.
                    m_toolStripButtonCreateGroup.Visible = false;
                    m_toolStripButtonLayersManager.Visible = false;
                    m_toolStripButtonMapGrading.Visible = false;
                    m_toolStripSeparator.Visible = false;
                }
            }
            get
            {
                return m_LayersControl.Scene;
            }
        }

        /// <summary>
        /// An empty NodeContextMenuStrips table is the signal that this tree has not been set up
        /// yet. The first read registers the menus and subscribes the handlers, and later reads
        /// skip that because the table is no longer empty.
        /// </summary>
        public LayersTree LayersTree
        {
            get
            {
                // Both BuildLayers... calls add entries, so the count check cannot pass twice for
                // the same tree unless each Add failed, in which case the handlers would be
                // subscribed again on the next read.
                if (m_LayersControl != null && m_LayersControl.LayersTree != null)
                {
                    if (m_LayersControl.LayersTree.NodeContextMenuStrips.Count == 0)
                    {
                        BuildLayersGroupContextMenuStrip(m_LayersControl.LayersTree);
                        BuildLayersTreeContextMenuStrip(m_LayersControl.LayersTree);
                        m_LayersControl.LayersTree.SelectionChanged += LayersTree_SelectionChanged;
                        m_LayersControl.LayersTree.BeforeNodeContextMenuStripShow += LayersTree_BeforeNodeContextMenuStripShow;
                        m_LayersControl.LayersTree.BeforeTreeIconClick += LayersTree_BeforeTreeIconClick;
                        m_LayersControl.LayersTree.ShowNodeToolTips = true;
                    }
                }
                // Returns null when the LayersControl has no 2D tree; ChangeThemeStyle relies on
                // that to fall back to the 3D tree.
                return m_LayersControl.LayersTree;
            }
        }
        /// <summary>
        /// Same lazy, one-time setup as LayersTree, for the 3D tree: the menus are registered and
        /// the context-menu, icon-click and selection handlers are subscribed while the table is
        /// empty.
        /// </summary>
        public Layer3DsTree Layer3DsTree
        {
            get
            {
                if (m_LayersControl != null && m_LayersControl.Layer3DsTree != null)
                {
                    if (m_LayersControl.Layer3DsTree.NodeContextMenuStrips.Count == 0)
                    {
                        BuildLayer3DsTreeContextMenuStrip(m_LayersControl.Layer3DsTree);
                        m_LayersControl.Layer3DsTree.BeforeNodeContextMenuStripShow += Layer3DsTree_BeforeNodeContextMenuStripShow;
                        m_LayersControl.Layer3DsTree.BeforeTreeIconClick += Layer3DsTree_BeforeTreeIconClick;
                        m_LayersControl.Layer3DsTree.ShowNodeToolTips = true;
                        m_LayersControl.Layer3DsTree.SelectionChanged += Layer3DsTree_SelectionChanged;
                    }
                }
                return m_LayersControl.Layer3DsTree;
            }
        }

        /// <summary>
        /// Icon sets applied by the mode buttons and the Map and Scene setters; standard mode for
        /// 2D shows type, snappable, editable, selectable and visibility icons.
        /// </summary>
        TreeIconTypes m_LayersTreeIconTypesMultiIcon = TreeIconTypes.TypeIcon | TreeIconTypes.SnappableIcon | TreeIconTypes.EditableIcon | TreeIconTypes.SelectableIcon | TreeIconTypes.VisibilityIcon;
        /// <summary>
        /// The 3D standard set is the 2D one without the snappable icon.
        /// </summary>
        TreeIconTypes m_Layer3DsTreeIconTypesMultiIcon = TreeIconTypes.TypeIcon | TreeIconTypes.EditableIcon | TreeIconTypes.SelectableIcon | TreeIconTypes.VisibilityIcon;
        /// <summary>
        /// Simple mode shows only the type and visibility icons, the same for 2D and 3D.
        /// </summary>
        TreeIconTypes m_LayersTreeIconTypesOneIcon = TreeIconTypes.TypeIcon | TreeIconTypes.VisibilityIcon;
        TreeIconTypes m_Layer3DsTreeIconTypesOneIcon = TreeIconTypes.TypeIcon | TreeIconTypes.VisibilityIcon;

        #region 右键菜单

        /// <summary>
        /// 矢量图层右键菜单
        /// </summary>
        public ContextMenuStrip LayerVectorContextMenu
        {
            // Each menu property exposes a field filled in the constructor. The right-click
            // handlers read the fields at show time, so an internal set takes effect there at
            // once, while the tree menu tables built by the Build... methods keep the instances
            // they were given.
            get { return m_layerVectorContextMenu; }
            internal set { m_layerVectorContextMenu = value; }
        }

        /// <summary>
        /// CAD矢量图层右键菜单
        /// </summary>
        public ContextMenuStrip LayerVectorCADContextMenu
        {
            get { return m_layerVectorCADContextMenu; }
            internal set { m_layerVectorCADContextMenu = value; }
        }

        /// <summary>
        /// 文本图层右键菜单
        /// </summary>
        public ContextMenuStrip LayerTextContextMenu
        {
            get { return m_layerTextContextMenu; }
            internal set { m_layerTextContextMenu = value; }
        }

        /// <summary>
        /// 栅格图层右键菜单
        /// </summary>
        public ContextMenuStrip LayerGridContextMenu
        {
            get { return m_layerGridContextMenu; }
            internal set { m_layerGridContextMenu = value; }
        }

        /// <summary>
        /// 影像图层右键菜单
        /// </summary>
        public ContextMenuStrip LayerImageContextMenu
        {
            get { return m_layerImageContextMenu; }
            internal set { m_layerImageContextMenu = value; }
        }

        /// <summary>
        /// 矢量单值、分段专题图右键菜单
        /// </summary>
        public ContextMenuStrip LayerVectorThemeUniqueAndRangeContextMenu
        {
            get { return m_layerVectorThemeUniqueAndRangeContextMenu; }
            internal set { m_layerVectorThemeUniqueAndRangeContextMenu = value; }
        }

        /// <summary>
        /// 栅格专题图右键菜单
        /// </summary>
        public ContextMenuStrip LayerGridThemeContextMenu
        {
            get { return m_layerGridThemeContextMenu; }
            internal set { m_layerGridThemeContextMenu = value; }
        }

        /// <summary>
        /// 矢量专题图右键菜单
        /// </summary>
        public ContextMenuStrip LayerVectorThemeOtherContextMenu
        {
            get { return m_layerVectorThemeOtherContextMenu; }
            internal set { m_layerVectorThemeOtherContextMenu = value; }
        }

        /// <summary>
        /// 图层右键菜单
        /// </summary>
        public ContextMenuStrip LayerContextMenu
        {
            get { return m_layerContextMenu; }
            internal set { m_layerContextMenu = value; }
        }

        /// <summary>
        /// 图层组右键菜单
        /// </summary>
        public ContextMenuStrip LayerGroupContextMenu
        {
            get { return m_layerGroupContextMenu; }
            internal set { m_layerGroupContextMenu = value; }
        }

        /// <summary>
        /// 单值、分段专题图子项右键菜单
        /// </summary>
        public ContextMenuStrip ThemeItemUniqueAndRangeContextMenu
        {
            get { return m_themeItemUniqueAndRangeContextMenu; }
            internal set { m_themeItemUniqueAndRangeContextMenu = value; }
        }

        /// <summary>
        /// 矢量统计图图层右键菜单
        /// </summary>
        public ContextMenuStrip ThemeItemVectorStatContextMenu
        {
            get { return m_themeItemVectorStatContextMenu; }
            internal set { m_themeItemVectorStatContextMenu = value; }
        }


        /// <summary>
        /// 三维要素右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuFeature3D
        {
            get { return m_contextMenuFeature3D; }
            internal set { m_contextMenuFeature3D = value; }
        }

        /// <summary>
        /// 三维要素集合右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuFeature3Ds
        {
            get { return m_contextMenuFeature3Ds; }
            internal set { m_contextMenuFeature3Ds = value; }
        }

        /// <summary>
        /// 常规图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuGeneralLayers
        {
            get { return m_contextMenuGeneralLayers; }
            internal set { m_contextMenuGeneralLayers = value; }
        }

        /// <summary>
        /// 几何对象右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuGeometry
        {
            get { return m_contextMenuGeometry; }
            internal set { m_contextMenuGeometry = value; }
        }

        /// <summary>
        /// 三维矢量图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DDataset
        {
            get { return m_contextMenuLayer3DDataset; }
            internal set { m_contextMenuLayer3DDataset = value; }
        }

        /// <summary>
        /// 三维矢量图层KML类型右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DKML
        {
            get { return m_contextMenuLayer3DKML; }
            internal set { m_contextMenuLayer3DKML = value; }
        }

        /// <summary>
        /// 三维影像图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DImage
        {
            get { return m_contextMenuLayer3DImage; }
            internal set { m_contextMenuLayer3DImage = value; }
        }

        /// <summary>
        /// 三维场景图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DSCM
        {
            get { return m_contextMenuLayer3DSCM; }
            internal set { m_contextMenuLayer3DSCM = value; }
        }

        /// <summary>
        /// 三维矢量缓存图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DVectorCache
        {
            get { return m_contextMenuLayer3DVectorCache; }
            internal set { m_contextMenuLayer3DVectorCache = value; }
        }

        /// <summary>
        /// 屏幕图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuScreenLayer3D
        {
            get { return m_contextMenuScreenLayer3D; }
            internal set { m_contextMenuScreenLayer3D = value; }
        }

        /// <summary>
        /// 地形图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuTerrainLayer
        {
            get { return m_contextMenuTerrainLayer; }
            internal set { m_contextMenuTerrainLayer = value; }
        }

        /// <summary>
        /// 地形组图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuTerrainLayers
        {
            get { return m_contextMenuTerrainLayers; }
            internal set { m_contextMenuTerrainLayers = value; }
        }

        /// <summary>
        /// 三维专题图图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DTheme
        {
            get { return m_contextMenuLayer3DTheme; }
            internal set { m_contextMenuLayer3DTheme = value; }
        }

        /// <summary>
        /// 跟踪图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuTrackingLayer
        {
            get { return m_contextMenuTrackingLayer; }
            internal set { m_contextMenuTrackingLayer = value; }
        }

        /// <summary>
        /// 三维图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3D
        {
            get { return m_contextMenuLayer3D; }
            internal set { m_contextMenuLayer3D = value; }
        }

        /// <summary>
        /// 三维地图图层右键菜单
        /// </summary>
        public ContextMenuStrip ContextMenuLayer3DMap
        {
            get { return m_contextMenuLayer3DMap; }
            internal set { m_contextMenuLayer3DMap = value; }
        }
        #endregion
        #endregion
        #region 方法

        /// <summary>
        /// 移除Map时，若框架未自动移除，则调用这个方法将地图移除。
        /// 如果框架已经自动处理，则这个方法就不起作用。
        /// </summary>
        /// <param name="map"></param>
        public void RemoveMap(Map map)
        {
            // Delegates to LayersControl.Remove; this class keeps no list of maps of its own.
            m_LayersControl.Remove(map);
        }

        /// <summary>
        /// 移除Scene时，若框架未自动移除，则调用这个方法将地图移除。
        /// 如果框架已经自动处理，则这个方法就不起作用。
        /// </summary>
        /// <param name="scene"></param>
        public void RemoveScene(Scene scene)
        {
            // Delegates to LayersControl.Remove for the scene.
            m_LayersControl.Remove(scene);
        }

        /// <summary>
        /// 清除上次搜索结果
        /// </summary>
        public void ClearLastSearch()
        {
            // Colors must be restored before m_dicNodeDefaultColor is cleared, since
            // ResumeNodeColor looks up each node's saved color there.
            if (m_searchedList.Count > 0)
            {
                foreach (TreeNode node in m_searchedList)
                {
                    ResumeNodeColor(node);
                }
            }
            // Besides the highlights, this drops the result list, the saved colors and the marker
            // position (back to 0), and hides the count label.
            m_searchedList.Clear();
            m_dicNodeDefaultColor.Clear();
            m_displayIndex = 0;
            m_labelCount.Visible = false;
            ((MultiSelectableTree)m_tree).SelectedNodes = null;
            // Repaints the tree so the restored back colors show at once.
            m_tree.Invalidate();
        }
        /// <summary>
        /// 改变主题颜色
        /// </summary>
        /// <param name="themeStyle"></param>
        internal void ChangeThemeStyle(ThemeStyle themeStyle)
        {
            // Prefers the 2D tree and uses the 3D tree only when LayersTree returns null. Any
            // exception, including one from the getters' lazy setup, is swallowed, so a failed
            // recolor leaves the tree as it was.
            try
            {
                TreeView tree = this.LayersTree;
                if (tree == null)
                {
                    tree = this.Layer3DsTree;
                }
                if (tree != null)
                {
                    UITreeView.ChangeTreeViewThemeStyle(themeStyle, tree);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 为图层组构建右键菜单
        /// </summary>
        /// <param name="layersTree"></param>
        internal void BuildLayersGroupContextMenuStrip(LayersTree layersTree)
        {
            // Maps the predefined unique and range theme group node type to the theme-item menu;
            // an exception from Add is swallowed, leaving the table without that entry.
            try
            {
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarUniqueAndRangeThemeLayerGroup, m_themeItemUniqueAndRangeContextMenu);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 为图层树构建右键菜单
        /// </summary>
        /// <param name="layersTree"></param>
        internal void BuildLayersTreeContextMenuStrip(LayersTree layersTree)
        {
            try
            {
                // Registered in order, so if one Add throws, the later entries are skipped and the
                // error is swallowed. BeforeNodeContextMenuStripShow picks a menu only when a
                // node's data is a Layer, so for the theme-item node types these entries are the
                // only menus this code sets.
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.Layer, m_layerContextMenu);
                // All six predefined theme node types, stat and other themes included, share the
                // unique and range theme-item menu.
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarUniqueAndRangeTheme, m_themeItemUniqueAndRangeContextMenu);
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarUniqueAndRangeThemeChild, m_themeItemUniqueAndRangeContextMenu);
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarVectorStatTheme, m_themeItemUniqueAndRangeContextMenu);
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarVectorStatThemeChild, m_themeItemUniqueAndRangeContextMenu);
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarOtherTheme, m_themeItemUniqueAndRangeContextMenu);
                layersTree.NodeContextMenuStrips.Add(LayersTreeNodeDataType.PredefinedPlanarOtherThemeChild, m_themeItemUniqueAndRangeContextMenu);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 为三维图层树查构建右键菜单
        /// </summary>
        /// <param name="layer3DsTree"></param>
        internal void BuildLayer3DsTreeContextMenuStrip(Layer3DsTree layer3DsTree)
        {
            try
            {
                // Node types with their own menu; BeforeNodeContextMenuStripShow for the 3D tree
                // uses the same type-to-menu mapping, except GeneralLayer3D, which it handles by
                // layer type instead.
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.ScreenLayer3DsNode, m_contextMenuScreenLayer3D);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.GeneralLayerNode, m_contextMenuGeneralLayers);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.GeneralLayer3D, m_contextMenuLayer3D);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.TerrainLayerNode, m_contextMenuTerrainLayers);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.TerrainLayer, m_contextMenuTerrainLayer);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.Feature3DsNone, m_contextMenuFeature3Ds);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.Feature3D, m_contextMenuFeature3D);
                layer3DsTree.NodeContextMenuStrips.Add(Layer3DsTreeNodeDataType.GeometryAttachement, m_contextMenuGeometry);
            }
            catch
            {
            }
        }
        #endregion

        #region 私有方法

        #region 控件初始化

        /// <summary>
        /// Runs a non-forced search, so highlights are redone only when the set of matching nodes
        /// has changed since the last search, for example after a layer is renamed or added.
        /// </summary>
        private void m_timer_Tick(object sender, System.EventArgs e)
        {
            Search(SearchSelectMode.None, false);
        }

        /// <summary>
        /// 初始化计时器
        /// </summary>
        private void InitializeRefreshTimer()
        {
            try
            {
                // Interval is in milliseconds; Search stops and restarts the timer, so each 500 ms
                // period starts when the previous search ends.
                m_timer = new Timer();
                m_timer.Interval = 500;
                m_timer.Tick += m_timer_Tick;
                m_timer.Start();
            }
            catch (Exception e)
            {
                // Only the stack trace is written to the output; a failure here leaves m_timer
                // null or not started.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Initialize()
        {
            try
            {
                // The LayersControl's own finder bar is hidden; the query box on this control's
                // toolbar does the searching instead.
                m_LayersControl = new LayersControl();
                m_LayersControl.LayersTreeNodeFinderBar.Visible = false;
                m_LayersControl.Map = null;
                m_LayersControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                m_LayersControl.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

                // The control is docked to fill the panel, which itself fills the area under the
                // toolbar.
                m_panel.Controls.Add(m_LayersControl);
                m_LayersControl.Dock = DockStyle.Fill;

                // Search state is created here, before the timer or any handler can run Search or
                // ClearLastSearch.
                m_dicNodeDefaultColor = new Dictionary<TreeNode, Color>();
                m_searchedList = new List<TreeNode>();
                m_labelCount = new UILabel();
                // The count label is placed inside the query text box and copies its font and back
                // color so it matches the box.
                m_labelCount.Font = this.m_toolStripTextBoxQuery.Font;
                m_labelCount.ForeColor = Color.Gray;
                m_labelCount.BackColor = this.m_toolStripTextBoxQuery.BackColor;
                m_toolStripTextBoxQuery.TextBox.Controls.Add(m_labelCount);
                m_labelCount.Cursor = Cursors.Arrow;
                // Stays hidden until AddSearchLayerNameDropDownItem finds a 2D tree.
                m_toolstripMenuItemLayerName.Visible = false;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化语言资源
        /// </summary>
        private void InitializeResources()
        {
            // Sets localized tooltips, texts and images for the query, group and navigation items,
            // replacing the designer's placeholder values.
            this.m_dropDownButtonQuery.ToolTipText = ControlsResources.String_ToolBar_QuerySetting;
            this.m_toolStripMenuItemWholeWord.Text = ControlsResources.String_ToolBar_MatchWholeWord;
            this.m_toolStripMenuItemCase.Text = ControlsResources.String_ToolBar_MatchCase;
            this.m_toolstripMenuItemLayerName.Text = ControlsResources.String_ToolBar_MatchLayerName;
            this.m_toolStripButtonCreateGroup.ToolTipText = ControlsResources.String_Button_NewRootGroup;
            this.m_toolStripButtonCreateGroup.Image = ControlsResources.Image_ToolButton_AddLayerGroup_16;
            this.m_toolStripMenuItemCreateRootGroup.Text = ControlsResources.String_Button_NewRootGroup;
            this.m_toolStripMenuItemCreateChildGroup.Text = ControlsResources.String_Button_NewGroup;

            this.m_dropDownButtonQuery.Image = ControlsResources.Image_ToolBar_Query_16;
            this.m_toolStripButtonPre.Image = ControlsResources.Image_ToolBar_Pre_16;
            this.m_toolStripButtonNext.Image = ControlsResources.Image_ToolBar_Next_16;
            this.m_toolStripButtonPre.Text = ControlsResources.String_ToolBar_QueryPre;
            this.m_toolStripButtonNext.Text = ControlsResources.String_ToolBar_QueryNext;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegistEvent()
        {
            // The cast throws InvalidCastException if m_tree is not a MultiSelectableTree; only
            // the two trees of m_LayersControl are ever assigned to it.
            if (m_tree != null)
            {
                ((MultiSelectableTree)m_tree).NodesRefreshed += LayersTree_NodesRefreshed;
            }
        }

        /// <summary>
        /// 取消注册事件
        /// </summary>
        private void UnregistEvent()
        {
            // Removing a handler that is not subscribed does nothing for a C# event, so the
            // setters can call this on every assignment, and repeated assignments never leave two
            // subscriptions on one tree.
            if (m_tree != null)
            {
                ((MultiSelectableTree)m_tree).NodesRefreshed -= LayersTree_NodesRefreshed;
            }
        }

        /// <summary>
        /// 选中节点改变事件触发的事件，显示可查询到的选中节点的个数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayersTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the 2D tree has nodes but nothing is selected and the active form is a map
            // window, it reselects the node for the map's first active layer, so the tree does not
            // stay with an empty selection.
            try
            {
                if (m_LayersControl.LayersTree != null)//树的特定类型
                {
                    if (m_LayersControl.LayersTree.Nodes != null && m_LayersControl.LayersTree.Nodes.Count > 0)
                    {
                        if (m_LayersControl.LayersTree.SelectedNodes == null || m_LayersControl.LayersTree.SelectedNodes.Length <= 0)
                        {
                            if (Application.ActiveForm is IFormMap)
                            {
                                IFormMap form = (IFormMap)Application.ActiveForm;
                                //如果地图存在活动图层，那么选中第一个。
                                if (form.ActiveLayers.Length > 0)
                                {
                                    string layerName = form.ActiveLayers[0].Name;
                                    // TreeNodeCollection's string indexer looks up nodes by their
                                    // Name key in the top-level collection only, and returns null
                                    // when none matches, so a layer nested in a group is not
                                    // reselected.
                                    m_LayersControl.LayersTree.SelectedNode = m_LayersControl.LayersTree.Nodes[layerName];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); ;
            }
        }

        /// <summary>
        /// NodeRefreshed事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayersTree_NodesRefreshed(object sender, EventArgs e)
        {
            // A refresh of the tree's nodes drops the current results and their saved colors and
            // empties the query box, so the next tick finds no query to run.
            ResetSearch();
        }

        /// <summary>
        /// “标准模式”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonMultiIcon_Click(object sender, EventArgs e)
        {
            // Switches both trees to standard mode, whichever one is present; the Checked states
            // set here are what later Map and Scene assignments read to pick the mode.
            try
            {
                this.m_toolStripButtonOneIcon.Checked = false;
                this.m_toolStripButtonMultiIcon.Checked = true;

                LayersTree layersTree = m_LayersControl.LayersTree;
                if (layersTree != null)
                {
                    layersTree.SimpleMode = false;
                    layersTree.Icons = m_LayersTreeIconTypesMultiIcon;
                }

                Layer3DsTree layer3DsTree = m_LayersControl.Layer3DsTree;
                if (layer3DsTree != null)
                {
                    layer3DsTree.SimpleMode = false;
                    layer3DsTree.Icons = m_Layer3DsTreeIconTypesMultiIcon;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// “简洁模式”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonOneIcon_Click(object sender, EventArgs e)
        {
            // Mirror of the standard-mode handler: both buttons' checked states are swapped and
            // both trees get simple mode with the type and visibility icons only.
            try
            {
                this.m_toolStripButtonOneIcon.Checked = true;
                this.m_toolStripButtonMultiIcon.Checked = false;

                LayersTree layersTree = m_LayersControl.LayersTree;
                if (layersTree != null)
                {
                    layersTree.SimpleMode = true;
                    layersTree.Icons = m_LayersTreeIconTypesOneIcon;
                }

                Layer3DsTree layer3DsTree = m_LayersControl.Layer3DsTree;
                if (layer3DsTree != null)
                {
                    layer3DsTree.SimpleMode = true;
                    layer3DsTree.Icons = m_Layer3DsTreeIconTypesOneIcon;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clicking the split button's main face does the same as its Create Root Group item.
        /// </summary>
        private void m_toolStripButtonCreateGroup_ButtonClick(object sender, EventArgs e)
        {
            this.m_toolStripMenuItemCreateRootGroup_Click(sender, e);
        }

        /// <summary>
        /// Works only when the active form is a map window. GetAvailableCaption derives a caption
        /// from the unnamed-group string that is not used yet in the map's layers, and the group is
        /// added at root level.
        /// </summary>
        private void m_toolStripMenuItemCreateRootGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (Application.ActiveForm is IFormMap)
                {
                    LayersTree layersTree = CommonToolkit.LayersTreeWarp.GetLayersTree();
                    string groupName = layersTree.Map.Layers.GetAvailableCaption(ControlsResources.String_LayerGroup_UnNamed);
                    LayerGroup layerGroup = new LayerGroup(groupName);
                    layersTree.Map.Layers.Add(layerGroup);
                    // Starts in-place renaming on the first node in SelectedNodes; the rename
                    // applies to the new group only when the tree has selected it after the add.
                    LayersTreeNodeBase node = layersTree.SelectedNodes[0] as LayersTreeNodeBase;
                    layersTree.LabelEdit = true;
                    node.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); ;
            }
        }

        /// <summary>
        /// If the selected node's data is a LayerGroup, the new group is nested inside it;
        /// otherwise it goes into the selected layer's parent group through MapWrap.AddLayer.
        /// Example: with layer "Roads" inside group "Base" selected, the new group becomes a
        /// sibling of "Roads" under "Base".
        /// </summary>
        private void m_toolStripMenuItemCreateChildGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (Application.ActiveForm is IFormMap)
                {
                    LayersTree layersTree = CommonToolkit.LayersTreeWarp.GetLayersTree();
                    string groupName = layersTree.Map.Layers.GetAvailableCaption(ControlsResources.String_LayerGroup_UnNamed);
                    LayersTreeNodeBase node = layersTree.SelectedNode as LayersTreeNodeBase;
                    Layer layer = null;
                    if (node != null)
                    {
                        layer = node.GetData() as Layer;
                    }
                    LayerGroup layerGroup = new LayerGroup(groupName);
                    if (layer is LayerGroup)
                    {
                        (layer as LayerGroup).Add(layerGroup);
                    }
                    else
                    {
                        SuperMap.Desktop.CommonToolkit.MapWrap.AddLayer(layersTree.Map, layer.ParentGroup, layerGroup);
                    }
                    // As in the root case, renaming starts on the first node in SelectedNodes once
                    // the group has been added.
                    LayersTreeNodeBase node1 = layersTree.SelectedNodes[0] as LayersTreeNodeBase;
                    layersTree.LabelEdit = true;
                    node1.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); ;
            }
        }
        private void m_toolStripButtonLayersManager_Click(object sender, EventArgs e)
        {
            try
            {
                // Only raises the layers-manager event through CommonToolkit; the handling happens
                // wherever that event is subscribed.
                CommonToolkit.SendShowLayersManagerEvent();
            }
            catch (Exception ex)
            {
            	Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps the clicked icon type to the matching FunctionID and reports it through
        /// UserInfoManage before the tree applies the click; a failure is written to the output
        /// together with that id.
        /// </summary>
        private void LayersTree_BeforeTreeIconClick(object sender, BeforeIconClickEventArgs e)
        {
            try
            {
                if (e.IconType == TreeIconTypes.VisibilityIcon)
                {
                    funID = FunctionID.VisibleLayersOnly;
                }
                else if (e.IconType == TreeIconTypes.EditableIcon)
                {
                    funID = FunctionID.EditLayersOnly;
                }
                else if (e.IconType == TreeIconTypes.SelectableIcon)
                {
                    funID = FunctionID.SelectableLayersOnly;
                }
                else if (e.IconType == TreeIconTypes.SnappableIcon)
                {
                    funID = FunctionID.SnapLayersOnly;
                }
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Picks the menu for a 2D node from its Layer. A theme is checked before the dataset, so a
        /// themed layer always gets a theme menu: unique, range and custom get one menu, grid range
        /// and grid unique another, and any other theme a third.
        /// </summary>
        private void LayersTree_BeforeNodeContextMenuStripShow(object sender, BeforeNodeContextMenuStripShowEventArgs e)
        {
            try
            {
                LayersTreeNodeBase highlightNode = e.Node as LayersTreeNodeBase;
                ContextMenuStrip contextMenu = null;
                // Nodes whose data is not a Layer get no menu from this handler; a null node makes
                // this line throw, which the empty catch swallows.
                Layer selectlayer = highlightNode.GetData() as Layer;
                //节点
                if (selectlayer != null)
                {
                    //专题图层
                    if (selectlayer.Theme != null)
                    {
                        if (selectlayer.Theme is ThemeUnique || selectlayer.Theme is ThemeRange || selectlayer.Theme is ThemeCustom)
                        {
                            contextMenu = m_layerVectorThemeUniqueAndRangeContextMenu;
                        }
                        else if (selectlayer.Theme is ThemeGridRange || selectlayer.Theme is ThemeGridUnique)
                        {
                            contextMenu = m_layerGridThemeContextMenu;
                        }
                        else
                        {
                            contextMenu = m_layerVectorThemeOtherContextMenu;
                        }
                    }
                    else if (selectlayer.Dataset != null)
                    {
                        // CAD and Text are tested before the DatasetVector check, so such a
                        // dataset still gets its own menu even when it is also a DatasetVector.
                        if (selectlayer.Dataset.Type == DatasetType.CAD)
                        {
                            contextMenu = m_layerVectorCADContextMenu;
                        }
                        else if (selectlayer.Dataset.Type == DatasetType.Text)
                        {
                            contextMenu = m_layerTextContextMenu;
                        }
                        else if (selectlayer.Dataset is DatasetVector)
                        {
                            contextMenu = m_layerVectorContextMenu;
                        }
                        else if (selectlayer.Dataset.Type == DatasetType.Image)
                        {
                            contextMenu = m_layerImageContextMenu;
                        }
                        else if (selectlayer.Dataset.Type == DatasetType.Grid)
                        {
                            contextMenu = m_layerGridContextMenu;
                        }
                        else
                        {
                            // Datasets that are not vector, image or grid fall back to the plain
                            // layer menu.
                            contextMenu = m_layerContextMenu;
                        }

                    }
                    //图层组
                    else if (selectlayer is LayerGroup)
                    {
                        // Reached only for layers with neither a theme nor a dataset, which is
                        // where groups are told apart from other layers.
                        contextMenu = m_layerGroupContextMenu;
                    }
                    else
                    {
                        contextMenu = m_layerContextMenu;
                    }
                    if (contextMenu != null)
                    {
                        (contextMenu as _ContextMenu).Build();
                        e.ContextMenuStrip = contextMenu;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Like the 2D handler, it reselects the first active layer when the 3D tree has nodes but
        /// an empty selection. The lookup covers only the children of Layer3DsNode, and exceptions
        /// are swallowed.
        /// </summary>
        private void Layer3DsTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (m_LayersControl.Layer3DsTree.Nodes != null && m_LayersControl.Layer3DsTree.Nodes.Count > 0)
                {
                    if (m_LayersControl.Layer3DsTree.SelectedNodes == null || m_LayersControl.Layer3DsTree.SelectedNodes.Length <= 0)
                    {
                        if (Application.ActiveForm is IFormScene)
                        {
                            IFormScene form = (IFormScene)Application.ActiveForm;
                            //如果地图存在活动图层，那么选中第一个。
                            if (form.ActiveLayer3Ds.Length > 0)
                            {
                                string layer3DName = form.ActiveLayer3Ds[0].Name;
                                m_LayersControl.Layer3DsTree.SelectedNode = m_LayersControl.Layer3DsTree.Layer3DsNode.Nodes[layer3DName];
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports the icon click by FunctionID, then adjusts the click. An edit-icon click on a
        /// Layer3DDataset that has a theme is cancelled, so themed 3D dataset layers cannot be made
        /// editable from the tree.
        /// </summary>
        private void Layer3DsTree_BeforeTreeIconClick(object sender, BeforeIconClickEventArgs e)
        {
            try
            {
                if (e.IconType == TreeIconTypes.VisibilityIcon)
                {
                    funID = FunctionID.ThreeDVisibleLayersOnly;
                }
                else if (e.IconType == TreeIconTypes.EditableIcon)
                {
                    funID = FunctionID.ThreeDEditLayersOnly;
                }
                else if (e.IconType == TreeIconTypes.SelectableIcon)
                {
                    funID = FunctionID.ThreeDSelectableLayersOnly;
                }
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                // GetData returns the node's payload; only Layer3DDataset nodes are checked for
                // the edit cancel.
                Layer3DDataset layer3dDataset = e.Node.GetData() as Layer3DDataset;
                if (layer3dDataset != null)
                {
                    if (layer3dDataset.Theme != null && e.IconType == TreeIconTypes.EditableIcon)
                    {
                        e.Cancel = true;
                    }                    
                }
                //当点击可见图标时，取消选中
                if (e.IconType == TreeIconTypes.VisibilityIcon)
                {
                    // A visibility click on a currently visible Feature3D removes it from its
                    // owning layer's selection, which GetLayer3D finds by walking up the node's
                    // parents, then pushes the change and refreshes the scene.
                    Feature3D feature3D = e.Node.GetData() as Feature3D;
                    if (feature3D != null && feature3D.IsVisible)
                    {
                        Layer3D layer3D = GetLayer3D(e.Node as Layer3DsTreeNodeBase);
                        layer3D.Selection.Remove(feature3D.ID);
                        layer3D.Selection.UpdateData();
                        Scene.Refresh();
                    }
                    // Runs for every visibility click, feature or not: each selected screen layer
                    // entry is deselected. With three entries where only the second is selected,
                    // just index 1 is set to false.
                    int screenLayerCount = Scene.SceneControl.Scene.ScreenLayer.Count;
                    if (screenLayerCount > 0)
                    {
                        for (int i = 0; i < screenLayerCount; i++)
                        {
                            if (Scene.SceneControl.Scene.ScreenLayer.IsSelected(i))
                            {
                                Scene.SceneControl.Scene.ScreenLayer.SetSelected(i, false);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Chooses the 3D menu in two stages: first by node type, then, when the node's data is a
        /// Layer3D, by layer type, which overrides the first choice.
        /// </summary>
        private void Layer3DsTree_BeforeNodeContextMenuStripShow(object sender, BeforeNodeContextMenuStripShowEventArgs e)
        {
            try
            {
                Layer3DsTreeNodeBase node = e.Node as Layer3DsTreeNodeBase;
                ContextMenuStrip contextMenu = null;
                // Node types not listed here leave contextMenu null unless the layer-type stage
                // below sets it.
                switch (node.Type)
                {
                    case Layer3DsTreeNodeDataType.ScreenLayer3DsNode:
                        contextMenu = m_contextMenuScreenLayer3D;
                        break;
                    case Layer3DsTreeNodeDataType.GeneralLayerNode:
                        contextMenu = m_contextMenuGeneralLayers;
                        break;
                    case Layer3DsTreeNodeDataType.TerrainLayerNode:
                        contextMenu = m_contextMenuTerrainLayers;
                        break;
                    case Layer3DsTreeNodeDataType.TerrainLayer:
                        contextMenu = m_contextMenuTerrainLayer;
                        break;
                    case Layer3DsTreeNodeDataType.Feature3DsNone:
                        contextMenu = m_contextMenuFeature3Ds;
                        break;
                    case Layer3DsTreeNodeDataType.Feature3D:
                        contextMenu = m_contextMenuFeature3D;
                        break;
                    case Layer3DsTreeNodeDataType.GeometryAttachement:
                        contextMenu = m_contextMenuGeometry;
                        break;
                }
                //节点
                Layer3D selectlayer = node.GetData() as Layer3D;
                if (selectlayer != null)
                {
                    // For dataset layers a theme wins over the dataset type. Example: a themed
                    // grid layer gets the theme menu, an unthemed grid or image layer gets the
                    // image menu, and a vector dataset gets the dataset menu.
                    if (selectlayer.Type == Layer3DType.Dataset)
                    {
                        Layer3DDataset dataset = selectlayer as Layer3DDataset;
                        if (dataset.Theme != null)
                        {
                            contextMenu = m_contextMenuLayer3DTheme;
                        }
                        else if (dataset.Dataset.Type == DatasetType.Image || dataset.Dataset.Type == DatasetType.Grid)
                        {
                            contextMenu = m_contextMenuLayer3DImage;
                        }
                        else if (dataset.Dataset is DatasetVector)
                        {
                            contextMenu = m_contextMenuLayer3DDataset;
                        }
                    }
                    else if (selectlayer.Type == Layer3DType.Image)
                    {
                        // Layer types not matched in this chain keep whatever the node-type switch
                        // chose, possibly null, in which case no menu is set.
                        contextMenu = m_contextMenuLayer3DImage;
                    }
                    else if (selectlayer.Type == Layer3DType.KMLOrKMZ)
                    {
                        contextMenu = m_contextMenuLayer3DKML;
                    }
                    else if (selectlayer.Type == Layer3DType.Map)
                    {
                        contextMenu = m_contextMenuLayer3DMap;
                    }
                    else if (selectlayer.Type == Layer3DType.SCM)
                    {
                        contextMenu = m_contextMenuLayer3DSCM;
                    }
                    else if (selectlayer.Type == Layer3DType.VectorCache || selectlayer.Type == Layer3DType.DataCache)
                    {
                        contextMenu = this.ContextMenuLayer3DVectorCache;
                    }

                }
                // As in 2D, the chosen _ContextMenu is rebuilt before it is handed to the tree;
                // exceptions are swallowed, so a failure here shows no menu from this handler.
                if (contextMenu != null)
                {
                    (contextMenu as _ContextMenu).Build();
                    e.ContextMenuStrip = contextMenu;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the count label on each repaint of the query box. Example: with 3 results and
        /// m_displayIndex 0, the format gets 1 and 3, so it reads first of three.
        /// </summary>
        private void m_toolStripTextBoxQuery_Paint(object sender, PaintEventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                m_labelCount.Visible = true;
                // The label's x position is the box width minus the label's preferred width, which
                // right-aligns it inside the box 2 pixels from the top.
                m_labelCount.Text = string.Format(ControlsResources.String_Label_QueryResult, m_displayIndex + 1, m_searchedList.Count);
                //重画的时候重新设置位置，避免调整文本框宽度导致失位。
                m_labelCount.Location = new Point(this.m_toolStripTextBoxQuery.Width - m_labelCount.PreferredWidth, 2);
            }
            else
            {
                m_labelCount.Visible = false;
            }
        }

        /// <summary>
        /// Enter forces a search even when the result set has not changed, which also resets the
        /// marker to the first match.
        /// </summary>
        private void m_toolStripTextBoxQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Search(SearchSelectMode.None, true);
            }
        }
        /// <summary>
        /// Leaving the box forces a search the same way as Enter.
        /// </summary>
        private void m_toolStripTextBoxQuery_LostFocus(object sender, EventArgs e)
        {
            Search(SearchSelectMode.None, true);
        }
        /// <summary>
        /// Selects the existing query text on focus, so typing replaces it; an empty box is left
        /// alone.
        /// </summary>
        private void m_toolStripTextBoxQuery_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(m_toolStripTextBoxQuery.Text))
                {
                    m_toolStripTextBoxQuery.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// The count check keeps MoveMarkerToNextNode from indexing an empty result list;
        /// GetPrevNode wraps from the first match to the last.
        /// </summary>
        private void m_toolStripButtonPre_Click(object sender, EventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                MoveMarkerToNextNode(GetPrevNode);
            }
        }
        /// <summary>
        /// Same guard as Pre; GetNextNode wraps from the last match back to the first.
        /// </summary>
        private void m_toolStripButtonNext_Click(object sender, EventArgs e)
        {
            if (m_searchedList.Count > 0)
            {
                MoveMarkerToNextNode(GetNextNode);
            }
        }
        #endregion

        /// <summary>
        /// Collects the nodes under collection whose text matches filter, as the workspace
        /// manager's search does, expanding the parent of each match.
        /// </summary>
        private void SearchChildNodes(TreeNodeCollection collection, string filter, ref List<TreeNode> searchedList)
        {
            // Walks the tree depth-first in pre-order and recurses into every node's children
            // whether or not the node matched, so a group and its members can all match. Example:
            // Group "roads" containing "roads_main" with filter "roads" yields [Group,
            // roads_main].
            foreach (TreeNode node in collection)
            {
                // Whole-word and case options come from the two checked menu items at the moment
                // of the search.
                if (WorkspaceControlManager.MatchFilter(node.Text, filter, m_toolStripMenuItemWholeWord.Checked, m_toolStripMenuItemCase.Checked))
                {
                    searchedList.Add(node);
                    if (node.Parent != null)
                    {
                        // Expanding the parent makes the match visible in the tree; top-level
                        // matches have no parent to expand.
                        node.Parent.Expand();
                    }
                }
                SearchChildNodes(node.Nodes, filter, ref searchedList);
            }
        }

        #region 搜索相关
        /// <summary>
        /// The match-layer-name item is shown only when the active tree is the 2D LayersTree.
        /// </summary>
        private void AddSearchLayerNameDropDownItem()
        {
            m_toolstripMenuItemLayerName.Visible = m_tree is LayersTree;
        }
        /// <summary>
        /// 搜索
        /// </summary> 
        private void Search(SearchSelectMode selectMode, bool isForced)
        {
            // The timer is paused for the duration of the search and restarted at the end, so a
            // tick cannot start a search while one is running.
            m_timer.Stop();
            if (m_tree != null)
            {
                if (!string.IsNullOrEmpty(m_toolStripTextBoxQuery.Text))
                {
                    List<TreeNode> resultList = new List<TreeNode>();
                    SearchChildNodes(m_tree.Nodes, m_toolStripTextBoxQuery.Text, ref resultList);
                    // sameCount ends true only when the new results equal the stored ones in count
                    // and order. Example: stored [A, B] and new [A, C] give false, so the
                    // highlights are redone; a forced search skips this comparison.
                    bool sameCount = true;
                    if (!isForced)
                    {
                        if (resultList.Count == m_searchedList.Count)
                        {
                            for (int i = 0; i < resultList.Count; i++)
                            {
                                if (!resultList[i].Equals(m_searchedList[i]))
                                {
                                    sameCount = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            sameCount = false;
                        }
                    }

                    if (isForced || !sameCount)
                    {
                        // ClearLastSearch restores the previous highlights and empties the color
                        // dictionary first; without it, Dictionary.Add below would throw for any
                        // node that matched both times.
                        ClearLastSearch();
                        m_searchedList.Clear();
                        m_searchedList.AddRange(resultList);
                        if (m_searchedList.Count > 0)
                        {
                            m_toolStripTextBoxQuery.BackColor = SystemColors.Window;
                            foreach (TreeNode node in m_searchedList)
                            {
                                // The node's current color is saved before MarkNodeColor
                                // overwrites it with yellow, so ResumeNodeColor can restore it
                                // later.
                                m_dicNodeDefaultColor.Add(node, node.BackColor);
                                MarkNodeColor(node);
                            }
                            // SelectFirst moves the tree selection to the first match; None leaves
                            // the selection unchanged.
                            switch (selectMode)
                            {
                                case SearchSelectMode.None:
                                    break;
                                case SearchSelectMode.SelectFirst:
                                    m_tree.SelectedNode = m_searchedList[0];
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // A non-empty query with no matches colors the query box background;
                            // the next search with matches sets it back to the window color.
                            m_toolStripTextBoxQuery.BackColor = Color.FromArgb(255, 180, 180);
                        }
                    }
                }
                else
                {
                    // An emptied query box clears the old results only when there are any, then
                    // restores the box color.
                    if (m_searchedList.Count > 0)
                    {
                        ClearLastSearch();
                        m_searchedList.Clear();
                        m_toolStripTextBoxQuery.BackColor = SystemColors.Window;
                    }
                }
                // Repainting the box fires its Paint handler, which refreshes the count label for
                // the new results.
                m_toolStripTextBoxQuery.Invalidate();
            }
            m_timer.Start();
        }

        /// <summary>
        /// 重置搜索
        /// </summary>
        private void ResetSearch()
        {
            // Clearing the text means later timer ticks see an empty query and do nothing until
            // the user types again.
            ClearLastSearch();
            m_toolStripTextBoxQuery.Text = string.Empty;
        }

        /// <summary>
        /// 判断字符串是否匹配
        /// </summary>
        /// <param name="text"></param>
        /// <param name="filter"></param>
        /// <param name="matchWholeWords"></param>
        /// <param name="matchCase"></param>
        /// <returns>True - 匹配;False - 不匹配</returns>
        private static bool MatchFilter(string text, string filter, bool matchWholeWords, bool matchCase)
        {
            if (!matchCase)
            {
                text = text.ToLower();
                filter = filter.ToLower();
            }

            if (matchWholeWords)
            {
                return text.Equals(filter, System.StringComparison.CurrentCulture);
            }
            else
            {
                return text.Contains(filter);
            }
        }

        /// <summary>
        /// 恢复节点背景色为系统默认
        /// </summary>
        /// <param name="node">节点</param>
        private void ResumeNodeColor(TreeNode node)
        {
            // A node that was never recorded raises KeyNotFoundException here; it is caught and
            // written to the output, and the node keeps its current color.
            try
            {
                node.BackColor = m_dicNodeDefaultColor[node];
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 标记搜索结果
        /// </summary>
        /// <param name="node">要标记的节点</param>
        private void MarkNodeColor(TreeNode node)
        {
            // EnsureVisible expands the parents and scrolls so the node can be seen before it is
            // painted yellow.
            node.EnsureVisible();
            node.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Restores the node under the marker to its saved color, lets the callback move
        /// m_displayIndex, and paints the new node yellow. Since every match starts out yellow,
        /// stepping Next over matches 0, 1, 2 turns each one it leaves back to its original color.
        /// </summary>
        private void MoveMarkerToNextNode(GetNextNodeEventHandler getNextNodeCallBack)
        {
            TreeNode node = m_searchedList[m_displayIndex];
            ResumeNodeColor(node);
            node = getNextNodeCallBack();
            MarkNodeColor(node);
            m_toolStripTextBoxQuery.Invalidate();
        }

        /// <summary>
        /// Steps forward and wraps: with 3 results, index 0 goes to 1, and index 2 goes back to 0.
        /// </summary>
        private TreeNode GetNextNode()
        {
            TreeNode result = null;
            if (m_displayIndex < m_searchedList.Count - 1)
            {
                result = m_searchedList[++m_displayIndex];
            }
            else if (m_displayIndex == m_searchedList.Count - 1)
            {
                m_displayIndex = 0;
                result = m_searchedList[m_displayIndex];
            }
            return result;
        }

        /// <summary>
        /// Steps backward and wraps: with 3 results, index 1 goes to 0, and index 0 goes to 2.
        /// </summary>
        private TreeNode GetPrevNode()
        {
            TreeNode result = null;
            if (m_displayIndex > 0)
            {
                result = m_searchedList[--m_displayIndex];
            }
            else if (m_displayIndex == 0)
            {
                m_displayIndex = m_searchedList.Count - 1;
                result = m_searchedList[m_displayIndex];
            }
            return result;
        }

        /// <summary>
        /// 获取数据Layer3D
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            // Climbs from the node through its parents until one carries a Layer3D as data.
            // Example: a Feature3D node two levels under a layer node returns that layer, and it
            // returns null at the root or on any exception.
            Layer3D layer3d = null;
            try
            {
                layer3d = node.GetData() as Layer3D;
                while (layer3d == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;
                    if (node == null)
                    {
                        break;
                    }

                    layer3d = node.GetData() as Layer3D;
                }
            }
            catch
            {
            }
            return layer3d;
        }
        #endregion

        /// <summary>
        /// 地图分级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonMapGrading_Click(object sender, EventArgs e)
        {
            try
            {
                // Only raises the map-grading event through CommonToolkit; what grading does is
                // decided by that event's subscribers.
                CommonToolkit.SendMapGradingEvent();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 控件释放

        /// <summary>
        /// The timer was created outside the designer's components container, so it is unhooked,
        /// stopped and disposed here separately from components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_timer != null)
            {
                m_timer.Tick -= m_timer_Tick;
                m_timer.Stop();
                m_timer.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Private delegate
        /// <summary>
        /// Callback type used by the Pre and Next handlers to pass GetPrevNode or GetNextNode into
        /// MoveMarkerToNextNode.
        /// </summary>
        private delegate TreeNode GetNextNodeEventHandler();

        #endregion
    }
}
