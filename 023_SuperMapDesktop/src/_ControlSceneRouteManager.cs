/*
 * Runs a docked panel for a 3D scene's fly route. The panel shows the route as a tree, with the
 * route at the root and one child per stop. It edits the selected stops' camera, speed and
 * duration, and it plays the route through a time track bar. Setting FormScene subscribes wrapper
 * handlers to the form, the scene control and the FlyManager; FlyManager events then refresh the
 * tree, the editors and the track bar. Tree child order mirrors Route.Stops order, so stop edits
 * write to the route and then call FlyManager.Update, usually followed by
 * UpdateTimeTrackBarTotalTime. Most editing controls are enabled only while the fly status is
 * Closed, and m_preSelectedNodes carries the previous selection into marker restyling and tree
 * rebuilds.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using Resources = SuperMap.Desktop.Properties.Resources;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using SuperMap.UI;

    // 漫游子窗口
    internal partial class _ControlSceneRouteManager : UIUserControl
    {
        #region 变量定义

        /// <summary>
        /// Play/stop/seek bar for the bound FlyManager. It is created in InitializeControls, placed
        /// in the lower split panel in OnLoad, and its ValueChanged, PlayButtonClicked and
        /// StopButtonClicked events are wired in RegisterEvents, so it must exist before
        /// RegisterEvents runs.
        /// </summary>
        private _ControlTimeTrackBar m_trackBar;
        /// <summary>
        /// Polls FlyManager.Progress into the track bar while a flight is running. It is started
        /// only when the status is neither Closed nor Stopped, and stopped on every status change
        /// before that decision is made again.
        /// </summary>
        private Timer m_Timer;
        /// <summary>
        /// Globe point under the last qualifying left click in the scene, produced by PixelToGlobe.
        /// A NaN in any coordinate means the click hit nothing and is ignored.
        /// </summary>
        private Point3D m_mouseDownPoint;
        /// <summary>
        /// Camera values of the selected stop, each rounded to 6 decimals and captured in
        /// UpdateRouteStopDataAndStatus. The camera LostFocus handler compares each text box
        /// against its matching field, so a value the user did not change is not written back to
        /// the stops.
        /// </summary>
        private double m_stopLon;
        private double m_stopLat;
        private double m_stopAltitude;
        private double m_stopHeading;
        private double m_stopTilt;
        /// <summary>
        /// Duration value last shown in the time-length box, in the unit selected at that moment.
        /// UpdateStopSpeedAndTimeInfos records it, and the time-length LostFocus handler compares
        /// against it.
        /// </summary>
        private double m_stopTimeLength;
        /// <summary>
        /// Selection as it stood before the latest change. UpdateSceneRouteStops uses it to find
        /// stops that were just deselected and reset their markers; the CurrentSceneRoute setter
        /// assigns it back to the tree after a rebuild.
        /// </summary>
        private List<TreeNode> m_preSelectedNodes;
        /// <summary>
        /// Client rectangle of the drop indicator last drawn on the tree. Invalidating it erases
        /// the indicator; Rectangle.Empty means nothing is currently drawn.
        /// </summary>
        private Rectangle m_preDragRect;
        /// <summary>
        /// Tree node under the cursor at the last DragOver. DragDrop uses it as the insertion
        /// anchor, and a null value makes the drop reorder nothing.
        /// </summary>
        private TreeNode m_desTreeNode;

        #region Windows.Form委托

        /// <summary>
        /// Direct delegates to this control's handlers, kept in fields so they stay referenced for
        /// as long as the control lives. The wrapper objects that are actually subscribed are built
        /// from them in the FormScene setter.
        /// </summary>
        private FormClosingEventHandler WeakFormClosingDelegate;
        private KeyEventHandler WeakKeyDelegate;
        private StatusChangedEventHandler WeakStatusChangedDelegate;
        private StopArrivedEventHandler WeakStopArrivedDelegate;
        private PropertiesChangedEventHandler WeakPropertiesChangedDelegate;

        /// <summary>
        /// The wrapper delegates actually subscribed to the bound scene, kept so they can be
        /// detached when the panel is bound to another scene.
        /// </summary>
        private FormClosingEventHandler m_subscribedFormClosingHandler;
        private KeyEventHandler m_subscribedKeyHandler;
        private StatusChangedEventHandler m_subscribedStatusChangedHandler;
        private StopArrivedEventHandler m_subscribedStopArrivedHandler;
        private PropertiesChangedEventHandler m_subscribedPropertiesChangedHandler;

        #endregion

        /// <summary>
        /// Scene window the panel is bound to, or null when unbound. CurrentFlyManager and
        /// CurrentSceneRoute are both derived from it, so they return null while it is null.
        /// </summary>
        private IFormScene m_formScene;

        #endregion

        #region 属性定义

        public IFormScene FormScene
        {
            get { return m_formScene; }
            // The setter detaches from the old scene, stores the new one, subscribes, syncs the
            // track bar with the current fly status, and finally rebuilds the tree through
            // CurrentSceneRoute.
            set
            {
                // Detaching has to happen before m_formScene is replaced, because
                // CurrentFlyManager reads m_formScene and would otherwise return the new scene's
                // manager.
                if (m_formScene != null)
                {
                    ((Form)m_formScene).FormClosing -= m_subscribedFormClosingHandler;
                    m_formScene.SceneControl.KeyDown -= m_subscribedKeyHandler;
                    // A freshly created delegate can remove the earlier subscription because
                    // delegates compare equal when target and method match.
                    m_formScene.SceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);

                    // FlyManager handlers are detached only when the scene and its manager are
                    // still reachable; the form and key handlers above are detached without that
                    // check.
                    if (m_formScene.SceneControl != null && m_formScene.SceneControl.Scene != null && this.CurrentFlyManager != null)
                    {
                        this.CurrentFlyManager.StatusChanged -= m_subscribedStatusChangedHandler;
                        this.CurrentFlyManager.StopArrived -= m_subscribedStopArrivedHandler;
                        this.CurrentFlyManager.PropertiesChanged -= m_subscribedPropertiesChangedHandler;
                    }
                }

                m_formScene = value;
                if (m_formScene != null)
                {
                    // Labels and coordinate ranges depend on the scene type, so they are set
                    // before any stop values are loaded into the boxes.
                    this.InitializeLatitudeAndLongtitude(m_formScene.SceneControl.Scene);

                    // MouseUp is subscribed directly rather than through a wrapper; the next
                    // FormScene assignment removes it by delegate equality.
                    m_formScene.SceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);

                    // Windows.Form委托的实例化
                    this.WeakFormClosingDelegate = new FormClosingEventHandler(_ControlSceneRouteManager_FormClosing);
                    // Each event receives a wrapper built from the direct delegate, and
                    // RemoveDelegateCode is given a lambda that unsubscribes that wrapper from the
                    // same event. The subscribed wrapper is kept in a field so the next assignment
                    // of FormScene can detach it.
                    m_subscribedFormClosingHandler = (FormClosingEventHandler)new WeakFormClosingEventHandler(this.WeakFormClosingDelegate) { RemoveDelegateCode = (weakEventHandler) => { ((Form)m_formScene).FormClosing -= weakEventHandler; } };
                    ((Form)m_formScene).FormClosing += m_subscribedFormClosingHandler;
                    this.WeakKeyDelegate = new KeyEventHandler(SceneControl_KeyDown);
                    m_subscribedKeyHandler = (KeyEventHandler)new WeakKeyEventHandler(this.WeakKeyDelegate) { RemoveDelegateCode = (weakEventHandler) => { m_formScene.SceneControl.KeyDown -= weakEventHandler; } };
                    m_formScene.SceneControl.KeyDown += m_subscribedKeyHandler;
                    this.WeakStatusChangedDelegate = new StatusChangedEventHandler(FlyManager_StatusChanged);
                    // The lambda reads this.CurrentFlyManager when it runs, not when it is
                    // created, so it acts on whichever scene is bound at that moment.
                    m_subscribedStatusChangedHandler = (StatusChangedEventHandler)new WeakStatusChangedEventHandler(this.WeakStatusChangedDelegate) { RemoveDelegateCode = (weakEventHandler) => { this.CurrentFlyManager.StatusChanged -= weakEventHandler; } };
                    this.CurrentFlyManager.StatusChanged += m_subscribedStatusChangedHandler;
                    this.WeakStopArrivedDelegate = new StopArrivedEventHandler(FlyManager_StopArrived);
                    m_subscribedStopArrivedHandler = (StopArrivedEventHandler)new WeakStopArrivedEventHandler(this.WeakStopArrivedDelegate) { RemoveDelegateCode = (weakEventHandler) => { this.CurrentFlyManager.StopArrived -= weakEventHandler; } };
                    this.CurrentFlyManager.StopArrived += m_subscribedStopArrivedHandler;
                    this.WeakPropertiesChangedDelegate = new PropertiesChangedEventHandler(FlyManager_PropertiesChanged);
                    m_subscribedPropertiesChangedHandler = (PropertiesChangedEventHandler)new WeakPropertiesChangedEventHandler(this.WeakPropertiesChangedDelegate) { RemoveDelegateCode = (weakEventHandler) => { this.CurrentFlyManager.PropertiesChanged -= weakEventHandler; } };
                    this.CurrentFlyManager.PropertiesChanged += m_subscribedPropertiesChangedHandler;

                    // The track bar is pointed at the new manager before its button and play
                    // states are set below.
                    m_trackBar.CurrentFlyManager = this.CurrentFlyManager;
                    if (this.CurrentFlyManager != null)
                    {
                        // Maps the current status onto the track bar. Closed resets the bar to 0
                        // and disables Stop. Stopped leaves the bar paused with both buttons
                        // enabled. Any other status counts as playing, so the timer is started and
                        // IsPlay is set. FlyManager_StatusChanged uses the same mapping.
                        FlyStatus currentFlyManagerStatus = this.CurrentFlyManager.Status;
                        m_Timer.Stop();
                        if (currentFlyManagerStatus == FlyStatus.Closed)
                        {
                            m_trackBar.IsPlay = false;
                            m_trackBar.StopButtonEnable = false;
                            m_trackBar.PlayButtonEnable = true;
                            m_trackBar.Value = 0;
                        }
                        else if (currentFlyManagerStatus == FlyStatus.Stopped)
                        {
                            m_trackBar.IsPlay = false;
                            m_trackBar.PlayButtonEnable = true;
                            m_trackBar.StopButtonEnable = true;
                        }
                        else
                        {
                            m_Timer.Start();
                            m_trackBar.IsPlay = true;
                            m_trackBar.PlayButtonEnable = true;
                            m_trackBar.StopButtonEnable = true;
                        }
                    }

                    // Assigning runs the CurrentSceneRoute setter, which rebuilds the toolbars,
                    // the tree and the track bar from the route passed in.
                    this.CurrentSceneRoute = this.CurrentFlyManager.Routes.CurrentRoute;
                }
                else
                {
                    // With no scene bound, the track bar is unbound and the setter receives null,
                    // which clears the tree.
                    m_trackBar.CurrentFlyManager = null;
                    this.CurrentSceneRoute = null;
                }
            }
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private void SceneControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing J in the scene adds a stop at the current camera, the same as the New Stop
            // button. This happens only when a route is current and no flight is running. The
            // click handler ignores its arguments, so nulls are passed.
            try
            {
                if (e.KeyCode == Keys.J && this.CurrentFlyManager != null 
                    && this.CurrentFlyManager.Routes.CurrentRouteIndex != -1  
                    && this.CurrentFlyManager.Status == FlyStatus.Closed)
                {
                    m_toolStripMenuItemNewStop_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取当前场景的漫游管理器。
        /// </summary>
        public FlyManager CurrentFlyManager
        {
            get
            {
                // Returns null when no scene is bound. When a scene is bound, SceneControl and
                // Scene are dereferenced without checks.
                FlyManager currentFlyManager = null;
                if (m_formScene != null)
                {
                    currentFlyManager = m_formScene.SceneControl.Scene.FlyManager;
                }
                return currentFlyManager;
            }
        }

        public Route CurrentSceneRoute
        {
            // The getter always reads the manager's current route. The setter never stores its
            // value; it only refreshes the UI from that route.
            get
            {
                Route currentSceneRoute = null;
                if (this.CurrentFlyManager != null && this.CurrentFlyManager.Routes != null)
                {
                    currentSceneRoute = this.CurrentFlyManager.Routes.CurrentRoute;
                }
                return currentSceneRoute;
            }
            set
            {
                try
                {
                    // Toolbars are updated first, then the tree is rebuilt. When the route is
                    // non-null, the rebuild calls the selection handler directly, which refills
                    // m_preSelectedNodes with nodes of the new tree, so the next assignment
                    // reselects nodes that exist in the rebuilt tree.
                    UpdateToolAndMenuStrip(value);
                    UpdateTreeView(value);

                    // 设置treeview中节点被选中，将之前存的选中节点置为选中
                    m_treeViewRout.SelectedNodes = m_preSelectedNodes;
                    // The track bar range is refreshed last because the route just shown may have
                    // a different total duration.
                    UpdateTimeTrackBarTotalTime();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 修改之前选中的节点为TreeNode数组
        /// </summary>
        public TreeNode[] SelectedNodes
        {
            get
            {
                // Returns a copy as an array, so callers cannot change the tree's selection list
                // through it.
                return m_treeViewRout.SelectedNodes.ToArray();
            }
            set
            {
                // The incoming array is copied into a new list before assignment; a null array
                // makes AddRange throw ArgumentNullException.
                List<TreeNode> selectedNodes = new List<TreeNode>();
                selectedNodes.AddRange(value);
                this.m_treeViewRout.SelectedNodes = selectedNodes;
            }
        }

        /// <summary>
        /// 目前视点停靠的站点上一个站点
        /// </summary>
        private TreeNode PreStopTreeNode
        {
            get
            {
                // Returns the stop node at the manager's current stop index, or null when the tree
                // is empty, the root has no children, or the index is -1. The index is not checked
                // against the upper bound.
                TreeNode preStopTreeNode = null;
                if (m_treeViewRout.Nodes.Count > 0 && m_treeViewRout.Nodes[0].Nodes.Count > 0 && this.CurrentFlyManager.CurrentStopIndex != -1)
                {
                    preStopTreeNode = m_treeViewRout.Nodes[0].Nodes[this.CurrentFlyManager.CurrentStopIndex];
                }
                return preStopTreeNode;
            }
        }

        /// <summary>
        /// 当前漫游路线站点中是否存在至少两个未排除的站点。
        /// </summary>
        private bool CanFly
        {
            get
            {
                // Counts stops that are not excluded and stops counting at 2. For example, stops
                // [excluded, A, excluded] give 1, so the route cannot fly; [A, excluded, B] give 2
                // and it can. Errors are logged and leave the count as it was.
                int count = 0;
                try
                {
                    if(this.CurrentFlyManager != null && this.CurrentFlyManager.Routes.CurrentRoute != null)
                    {
                        foreach (RouteStop stop in this.CurrentFlyManager.Routes.CurrentRoute.Stops)
                        {
                            if (!stop.IsExcluded)
                            {
                                count++;
                                if (count >= 2)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return count >= 2;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls, InitializeResources
        /// localises them, m_preSelectedNodes must exist before any selection handler runs, and
        /// InitializeControls creates m_trackBar before RegisterEvents subscribes to its events.
        /// </summary>
        public _ControlSceneRouteManager()
        {
            try
            {
                // 布局初始化
                InitializeComponent();
                InitializeResources();

                m_preSelectedNodes = new List<TreeNode>();
                this.InitializeControls();

                // 注册必要事件
                this.RegisterEvents();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 控件相关方法

        /// <summary>
        /// 初始化界面控件的状态
        /// </summary>
        private void InitializeControls()
        {
            // The panel fills its host and scrolls when the split container is taller than the
            // visible area.
            this.Dock = DockStyle.Fill;
            this.AutoScroll = true;

            // 定时器的创建
            m_Timer = new Timer();
            m_Timer.Tick += new EventHandler(m_Timer_Tick);
            // A 50 ms interval gives about 20 progress updates per second while playing.
            m_Timer.Interval = 50;

            // 创建树状图
            m_treeViewRout.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            // The image keys "SceneRoute", "SceneRouteStop" and "CurrentStop" are referred to by
            // ImageKey in UpdateTreeView, UpdateSceneRouteStops and the track bar handler, so
            // renaming a key here breaks those icons.
            m_treeViewRout.ImageList = new ImageList();

            // treeView图片
            Image icon = RealspaceViewResources.Image_Route_Route;
            m_treeViewRout.ImageList.Images.Add("SceneRoute", icon);
            icon = RealspaceViewResources.Image_Route_flag;
            m_treeViewRout.ImageList.Images.Add("SceneRouteStop", icon);
            icon = RealspaceViewResources.Image_Route_CurrentStopflag;
            m_treeViewRout.ImageList.Images.Add("CurrentStop", icon);

            // Heading is limited to 0 to 360 and tilt to -180 to 180 for every scene type.
            // Longitude and latitude ranges are set per scene type in
            // InitializeLatitudeAndLongtitude.
            m_textBoxHeading.MaxValue = 360;
            m_textBoxHeading.MinValue = 0;

            m_textBoxTilt.MaxValue = 180;
            m_textBoxTilt.MinValue = -180;

            // comboBox内容添加
            m_comboBoxStopSpeedUnit.Items.Add(RealspaceViewResources.String_ControlSceneRouteManager_SpeedUnitkmh);
            m_comboBoxStopSpeedUnit.Items.Add(RealspaceViewResources.String_ControlSceneRouteManager_SpeedUnitms);
            // Index 0 is km/h and index 1 is m/s. Both GetStopSpeed overloads convert only when
            // index 0 is selected, so the item order here must stay as it is.
            m_comboBoxStopSpeedUnit.SelectedIndex = 0;

            m_comboBoxStopTimeLengthUnit.Items.Add(RealspaceViewResources.String_ControlSceneRouteManager_LengthUnitsec);
            m_comboBoxStopTimeLengthUnit.Items.Add(RealspaceViewResources.String_ControlSceneRouteManager_LengthUnitmin);
            m_comboBoxStopTimeLengthUnit.Items.Add(RealspaceViewResources.String_ControlSceneRouteManager_LengthUnith);
            // Index 0 is seconds, 1 is minutes and 2 is hours. The GetStopTimeLength overloads
            // divide or multiply by 60 or 3600 according to this order.
            m_comboBoxStopTimeLengthUnit.SelectedIndex = 0;

            // textBox控件的状态
            m_textBoxStopSpeed.Enabled = false;
            // Speed and duration editors start disabled; UpdateStopSpeedAndTimeInfos enables them
            // once a stop with a set speed is selected.
            m_textBoxStopTimeLength.Enabled = false;

            // comboBox控件的状态
            m_comboBoxStopSpeedUnit.Enabled = false;
            m_comboBoxStopTimeLengthUnit.Enabled = false;

            // Created here but added to the layout only in OnLoad, where its position can be taken
            // from the group boxes.
            m_trackBar = new _ControlTimeTrackBar();
        }

        /// <summary>
        /// 初始化非代码创建控件的资源文件（含多语言）
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts and tooltips with localised strings from
            // the two resource classes. A failure is logged and leaves any texts not yet replaced
            // as they are.
            try
            {
                // GroupBox
                m_groupBoxCamera.Text = RealspaceViewResources.String_ControlSceneRouteManager_CameraSetting;

                // toolStripButton
                m_toolStripButtonDelete.Text = Resources.String_ToolBar_Delete;

                // MenuItem
                m_toolStripMenuItemRouteEditStops.Text = RealspaceViewResources.String_FormRouteStops_toolStripMenuItemEditStops;
                m_toolStripMenuItemStopEditStop.Text = RealspaceViewResources.String_FormRouteStops_toolStripMenuItemEditStops;
                m_toolStripMenuItemSRRename.Text = RealspaceViewResources.String_Rename;
                m_toolStripMenuItemSRSRename.Text = RealspaceViewResources.String_Rename;
                m_ToolStripMenuItemSelectAll.Text = Resources.String_ToolBar_SelectAll;
                m_ToolStripMenuItemSelectInvert.Text = RealspaceViewResources.String_ControlSceneRouteManager_SelectInvert;
                m_ToolStripMenuItemRemoveSRSSpeed.Text = RealspaceViewResources.String_ControlSceneRouteManager_RemoveSRSSpeed;
                m_toolStripMenuItemSRSDelete.Text = Resources.String_ToolBar_Delete;
                m_ToolStripMenuItemPlayFromStop.Text = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonPlay;
                m_ToolStripMenuItemGoto.Text = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonGoto;
                m_toolStripMenuItemSRDelete.Text = Resources.String_ToolBar_Delete;
                m_ToolStripMenuItemRoutePlay.Text = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonPlay;

                // ToolStrip
                m_toolStripMenuItemNewStop.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonCameraAdd;
                m_toolStripMenuItemModifyStop.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonCameraModify;

                m_toolStripMenuItemMousePickSRS.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonMousePickAdd;
                m_toolStripMenuItemModifySRS.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonMousePickModify;

                m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;

                m_toolStripMenuItemRouteEditStops.ToolTipText = RealspaceViewResources.String_FormRouteStops_toolStripMenuItemEditStops;
                m_toolStripMenuItemStopEditStop.ToolTipText = RealspaceViewResources.String_FormRouteStops_toolStripMenuItemEditStops;
                m_toolStripMenuItemSRRename.ToolTipText = RealspaceViewResources.String_Rename;
                m_toolStripMenuItemSRSRename.ToolTipText = RealspaceViewResources.String_Rename;
                m_ToolStripMenuItemSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
                m_ToolStripMenuItemSelectInvert.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_SelectInvert;
                m_ToolStripMenuItemRemoveSRSSpeed.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_RemoveSRSSpeed;
                m_toolStripMenuItemSRSDelete.ToolTipText = Resources.String_ToolBar_Delete;
                m_ToolStripMenuItemPlayFromStop.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonPlay;
                m_ToolStripMenuItemGoto.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonGoto;
                m_toolStripMenuItemSRDelete.ToolTipText = Resources.String_ToolBar_Delete;
                m_ToolStripMenuItemRoutePlay.ToolTipText = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonPlay;

                // Label
                m_labelTilt.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelTilt;
                m_labelHeading.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelHeading;
                m_labelAltitude.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelAltitude;

                m_labelLatitude.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelLatitude;
                m_labelLongitude.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelLongitude;
                m_checkBoxSRSSpeed.Text = RealspaceViewResources.String_ControlSceneRouteManager_checkBoxSRSSpeed;
                m_labelStopSpeed.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelSpeed;
                m_labelStopTimeLength.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelTimeLength;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控制相机位置经纬度label的显示
        /// </summary>
        /// <param name="scene"></param>
        private void InitializeLatitudeAndLongtitude(Scene scene)
        {
            try
            {
                // Globe scenes show longitude and latitude limited to ±180 and ±90. Other scene
                // types show X and Y labels, and the ranges are left at whatever they were before.
                if (scene.Type == SceneType.Globe)
                {
                    m_labelLongitude.Text = Resources.String_Label_Longtitude;
                    m_labelLatitude.Text = Resources.String_Label_Latitude;
                    m_textBoxLongitude.MaxValue = 180;
                    m_textBoxLongitude.MinValue = -180;
                    m_textBoxLatitude.MaxValue = 90;
                    m_textBoxLatitude.MinValue = -90;
                }
                else
                {
                    m_labelLongitude.Text = Resources.String_Coordinate_X;
                    m_labelLatitude.Text = Resources.String_Coordinate_Y;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The track bar sits 10 pixels below the stop option group, takes the camera group's
            // width, and stretches with the panel width.
            base.OnLoad(e);

            // Panel控件的添加
            this.splitContainer1.Panel2.Controls.Add(m_trackBar);
            m_trackBar.Width = m_groupBoxCamera.Width;
            m_trackBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            m_trackBar.Location = new Point(m_groupBoxSRSOption.Left, m_groupBoxSRSOption.Bottom + 10);
        }
        #endregion

        #region 漫游事件
        #region 漫游事件-属性更改

        private void FlyManager_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            try
            {
                // Notifications whose current and previous status are equal are ignored. The new
                // status is read from the manager rather than from the event arguments.
                if (e.CurrentStatus != e.PreStatus)
                {
                    FlyStatus currentFlyManagerStatus = this.CurrentFlyManager.Status;
                    // Toolbars, selection and pick modes are refreshed first; when the status is
                    // Closed this also reselects the first stop.
                    SetControlState(this.CurrentFlyManager);

                    // The timer is stopped first and restarted only for a running flight, so it
                    // never keeps ticking after Stop or Pause.
                    m_Timer.Stop();
                    if (currentFlyManagerStatus == FlyStatus.Closed)
                    {
                        m_trackBar.IsPlay = false;
                        m_trackBar.StopButtonEnable = false;
                        m_trackBar.PlayButtonEnable = true;
                        m_trackBar.Value = 0;
                    }
                    else if (currentFlyManagerStatus == FlyStatus.Stopped)
                    {
                        m_trackBar.IsPlay = false;
                        m_trackBar.PlayButtonEnable = true;
                        m_trackBar.StopButtonEnable = true;
                    }
                    else
                    {
                        m_Timer.Start();
                        m_trackBar.IsPlay = true;
                        m_trackBar.PlayButtonEnable = true;
                        m_trackBar.StopButtonEnable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前视野属性更改时
        /// </summary>
        private void FlyManager_PropertiesChanged(object sender, PropertiesChangedEventArgs e)
        {
            try
            {
                // Only two cases act: deleting the last route clears the panel, and a change of
                // current route rebuilds it. Every other event type falls through to the common
                // refresh below.
                switch (e.EventType)
                {
                    case FlyEventType.RouteDeleted:     // 删除漫游线路
                        if (this.CurrentFlyManager.Routes.Count == 0) // 路径全部删除，目前视野
                        {
                            this.CurrentSceneRoute = null;
                        }
                        break;
                    case FlyEventType.CurrentRouteChanged:  // 新的挑选出的漫游路线
                        this.CurrentSceneRoute = this.CurrentFlyManager.Routes.CurrentRoute;
                        break;
                    case FlyEventType.CurrentStopChanged:   // 当选中站点切换时
                        break;
                    case FlyEventType.CurrentStopMoved:     // 客户移动站点或停止站点时，对所在站点数据信息更改
                        break;
                    case FlyEventType.StopDeleted:          // 删除站点，所选站点的数据信息更改
                        break;
                    case FlyEventType.StopStatusChanged:    // 站点状态发生变化
                        break;
                }

                // After any property change, the speed and duration boxes are reloaded from the
                // first selected node when it is a stop.
                RouteStop stop = null;
                if (m_treeViewRout.SelectedNodes.Count > 0)
                {
                    stop = m_treeViewRout.SelectedNodes[0].Tag as RouteStop;
                }

                if (stop != null)
                {
                    UpdateStopSpeedAndTimeInfos(this.CurrentSceneRoute, m_treeViewRout.SelectedNodes[0].Tag as RouteStop);
                }

                UpdateTimeTrackBarTotalTime();

                // Any route or stop property change flags the ribbon's route-save action as
                // needing a save, if that action is registered.
                IBaseItem ribbonAction = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteSave)];
                if (ribbonAction != null)
                {
                    ((_CtrlActionSceneRouteSave)ribbonAction.CtrlAction).NeedSave = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 漫游事件-停靠状态

        /// <summary>
        /// 视野停靠到某个站点
        /// </summary>
        private void FlyManager_StopArrived(object sender, StopArrivedEventArgs e)
        {
            try
            {
                // Selects the tree node at the manager's current stop index. This relies on the
                // root's children being in the same order as the route's stops.
                if (m_treeViewRout.Nodes.Count > 0)
                {
                    TreeNode currentSceneRouteStopNode = this.m_treeViewRout.Nodes[0].Nodes[this.CurrentFlyManager.CurrentStopIndex];
                    List<TreeNode> nodes = new List<TreeNode>();
                    nodes.Add(currentSceneRouteStopNode);
                    this.m_treeViewRout.SelectedNodes = nodes;

                    // Marker colours and the current-stop icon are refreshed before the editors
                    // are filled from the arrived stop.
                    this.UpdateSceneRouteStops();
                    this.UpdateRouteStopDataAndStatus(e.RouteStop);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #endregion

        #region TreeView事件
        #region TreeView-列表结构

        private void m_treeViewRout_DragDrop(object sender, DragEventArgs e)
        {
            // Reordering runs only while the flight is Closed. The payload under
            // "SceneRouteStopNode" is a list of stop nodes, which are moved one at a time to keep
            // their relative order.
            try
            {
                // 路径处于暂停状态下，才可以使用不可选择的站点拖动排序
                if (this.CurrentFlyManager.Status == FlyStatus.Closed)
                {
                    List<TreeNode> dragNodes = e.Data.GetData("SceneRouteStopNode") as List<TreeNode>;
                    if (m_desTreeNode != null)
                    {
                        // desTag is the anchor index, and it advances after each insertion that
                        // lands after or at the anchor. For stops [S0,S1,S2,S3], dropping S3 onto
                        // S0 removes index 3 and inserts at 1, giving [S0,S3,S1,S2]. Dropping S0
                        // onto S2 removes index 0 and inserts at 2, giving [S1,S2,S0,S3].
                        int desTag = m_desTreeNode.Index;
                        foreach (TreeNode dragNode in dragNodes)
                        {
                            // Remove
                            int dragTag = dragNode.Index;
                            // Builds a new RouteStop from the existing one and tags the node with
                            // it, so the node refers to the object that is inserted back into
                            // Stops.
                            RouteStop oldRouteStop = new RouteStop(this.CurrentSceneRoute.Stops[dragTag]);
                            dragNode.Tag = oldRouteStop;

                            // 如果返回TreeView的根节点，直接插在路径节点之后
                            if (m_desTreeNode.Tag is Route)                            {
                                // Dropping on the route root inserts at the root's own index,
                                // which is 0, so the first dragged stop becomes the first stop and
                                // later ones follow it.
                                this.CurrentSceneRoute.Stops.Remove(dragTag);
                                this.CurrentSceneRoute.Stops.Insert(desTag, dragNode.Tag as RouteStop);

                                m_treeViewRout.RemoveNode(dragNode);
                                m_treeViewRout.Nodes[0].Nodes.Insert(desTag, dragNode);
                                desTag++;
                            }
                            else if (dragTag > desTag) // 往前插
                            {
                                // Moving upward means the anchor sits before the dragged stop, so
                                // the stop goes directly after the anchor at desTag + 1.
                                this.CurrentSceneRoute.Stops.Remove(dragTag);
                                this.CurrentSceneRoute.Stops.Insert(desTag + 1, dragNode.Tag as RouteStop);

                                m_treeViewRout.RemoveNode(dragNode);
                                m_treeViewRout.Nodes[0].Nodes.Insert(desTag + 1, dragNode);
                                desTag++;
                            }
                            else // 往后插
                            {
                                // Moving downward removes the stop first, which shifts the anchor
                                // one place left, so inserting at desTag places the stop directly
                                // after the anchor.
                                this.CurrentSceneRoute.Stops.Remove(dragTag);
                                this.CurrentSceneRoute.Stops.Insert(desTag, dragNode.Tag as RouteStop);

                                m_treeViewRout.RemoveNode(dragNode);
                                m_treeViewRout.Nodes[0].Nodes.Insert(desTag, dragNode);
                            }
                        }

                        // The manager is updated once after all moves, and the moved nodes become
                        // the selection.
                        this.CurrentFlyManager.Update();
                        m_treeViewRout.SelectedNodes = dragNodes;
                    }

                    // 消除拖放时绘制的线
                    if (m_preDragRect != Rectangle.Empty)
                    {
                        // Erases the drop indicator drawn during DragOver.
                        m_treeViewRout.Invalidate(m_preDragRect);
                        m_preDragRect = Rectangle.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_treeViewRout_DragEnter(object sender, DragEventArgs e)
        {
            // While the flight is not Closed, e.Effect is left untouched. Otherwise a move is
            // allowed only for the stop payload over a node, and only to the right of the node's
            // first 32 pixels. For a node whose bounds start at x = 40, only x ≥ 72 accepts the
            // drop.
            try
            {
                // 路径处于暂停状态下，才可以使用不可选择的站点拖动排序
                if (this.CurrentFlyManager.Status == FlyStatus.Closed)
                {
                    // 拖动多个站点仅能拖动相同节点的多个站点。
                    if (e.Data.GetDataPresent("SceneRouteStopNode"))
                    {
                        Point designatedMouseLocation = m_treeViewRout.PointToClient(Cursor.Position);
                        TreeNode designatedNode = m_treeViewRout.GetNodeAt(designatedMouseLocation);
                        if (designatedNode != null)
                        {
                            Rectangle nodeBounds = Rectangle.FromLTRB(designatedNode.Bounds.Left + 32, designatedNode.Bounds.Top, designatedNode.Bounds.Right, designatedNode.Bounds.Bottom);
                            if (nodeBounds.Contains(designatedMouseLocation))
                            {
                                e.Effect = DragDropEffects.Move;
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_treeViewRout_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Records the node under the cursor as the drop anchor and draws the indicator
                // under it; off any node, the old indicator is erased. The fly status is checked
                // only inside DrawDropLine.
                if (e.Data.GetDataPresent("SceneRouteStopNode"))
                {
                    // 鼠标位置TreeView上所选节点
                    Point designatedMouseLocation = m_treeViewRout.PointToClient(Cursor.Position);
                    m_desTreeNode = m_treeViewRout.GetNodeAt(designatedMouseLocation);
                    if (m_desTreeNode != null)
                    {
                        DrawDropLine();
                    }
                    else
                    {
                        if (m_preDragRect != Rectangle.Empty)
                        {
                            m_treeViewRout.Invalidate(m_preDragRect);
                            m_preDragRect = Rectangle.Empty;
                        }
                    }

                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_treeViewRout_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // Nodes are drawn by hand so that every node in the multi-selection gets highlight
                // colours, not only the tree's single SelectedNode.
                Color color = SystemColors.Window;
                Color fontColor = e.Node.ForeColor;
                List<TreeNode> SelectedNodesList = new List<TreeNode>();
                SelectedNodesList.AddRange(SelectedNodes);
                if (SelectedNodesList.Contains(e.Node))
                {
                    color = SystemColors.Highlight;
                    fontColor = SystemColors.HighlightText;
                }

                // TVM_GETEDITCTRL asks the tree for its label-edit box. While a node is being
                // renamed, that box is moved over the node's bounds and nothing is painted.
                IntPtr handle = SendMessage(new HandleRef(this.m_treeViewRout, this.m_treeViewRout.Handle), TVM_GETEDITCTRL, 0, IntPtr.Zero);
                if (e.Node.IsEditing && IsWindow(handle))
                {
                    MoveWindow(handle, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, true);
                }
                else
                {
                    // Font falls back from the node font, to the tree font, to the system
                    // message-box font.
                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null)
                    {
                        if (m_treeViewRout.Font != null)
                        {
                            nodeFont = m_treeViewRout.Font;
                        }
                        else
                        {
                            nodeFont = SystemFonts.MessageBoxFont;
                        }
                    }

                    // The background is filled 5 pixels past the node's right edge, and the text
                    // is drawn 2 pixels below its top.
                    Rectangle bounds = Rectangle.FromLTRB(e.Bounds.Left, e.Bounds.Top, e.Bounds.Right + 5, e.Bounds.Bottom);
                    e.Graphics.FillRectangle(new SolidBrush(color), bounds);
                    e.Graphics.DrawString(e.Node.Text, nodeFont, new SolidBrush(fontColor), new PointF(e.Bounds.X, e.Bounds.Y + 2));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_treeViewRout_SelectedNodesChanged(object sender, SelectedNodesChangedEventArgs e)
        {
            try
            {
                // The selection is sorted so the first element is the basis for the editors.
                List<TreeNode> selectedNodes = null;
                if (m_treeViewRout.SelectedNodes.Count > 0)
                {
                    selectedNodes = this.GetSortedSelectedTreeNodes();
                }

                // Markers are restyled before m_preSelectedNodes is refreshed below, because
                // UpdateSceneRouteStops reads the old selection to reset stops that were just
                // deselected.
                this.UpdateSceneRouteStops();
                this.UpdateToolAndMenuStrip(this.CurrentFlyManager.Routes.CurrentRoute);

                // When the first selected node is a stop, its data fills the editors; otherwise,
                // for the route root or an empty selection, every editor and the speed check box
                // are disabled.
                if (selectedNodes != null && selectedNodes[0].Tag is RouteStop)
                {
                    RouteStop stop = selectedNodes[0].Tag as RouteStop;
                    this.UpdateRouteStopDataAndStatus(stop);
                }
                else
                {
                    m_checkBoxSRSSpeed.Enabled = false;
                    m_checkBoxSRSSpeed.CheckState = CheckState.Unchecked;
                    m_textBoxStopSpeed.Enabled = false;
                    m_textBoxStopTimeLength.Enabled = false;
                    m_comboBoxStopSpeedUnit.Enabled = false;
                    m_comboBoxStopTimeLengthUnit.Enabled = false;

                    m_textBoxLatitude.Enabled = false;
                    m_textBoxLongitude.Enabled = false;
                    m_textBoxAltitude.Enabled = false;
                    m_textBoxHeading.Enabled = false;
                    m_textBoxTilt.Enabled = false;
                }

                // Stores the new selection last, ready for the next change and for restoring after
                // a tree rebuild.
                m_preSelectedNodes.Clear();
                m_preSelectedNodes.AddRange(m_treeViewRout.SelectedNodes);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region CheckBox-SRS速度
        /// <summary>
        /// 视点到站点速度选中框改变。
        /// </summary>
        private void m_checkBoxSRSSpeed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Speeds are written only while the check box has focus, so programmatic Checked
                // assignments, such as in UpdateRouteStopDataAndStatus, only change the display
                // and never touch the stops.
                if (m_checkBoxSRSSpeed.Checked)
                {
                    if (m_checkBoxSRSSpeed.Focused)
                    {
                        for (int i = m_treeViewRout.SelectedNodes.Count - 1; i >= 0; i--)
                        { 
                            RouteStop stop = m_treeViewRout.SelectedNodes[i].Tag as RouteStop;
                            // The box value is converted to m/s before it is stored; for example,
                            // 36 in km/h gives 10. Each selected node is assumed to carry a
                            // RouteStop.
                            stop.Speed = this.GetStopSpeed(m_textBoxStopSpeed.Value);
                        }
                        this.CurrentFlyManager.Update();

                        // 控件状态改变
                        bool isEnabled = this.CurrentFlyManager.Status != FlyStatus.Opened && m_checkBoxSRSSpeed.Checked && m_treeViewRout.SelectedNodes.Count > 0 && m_treeViewRout.SelectedNodes[0].Tag as RouteStop != null;

                        // The speed and duration editors open only while no flight is Opened, the
                        // box is checked, and the first selected node is a stop.
                        m_textBoxStopSpeed.Enabled = isEnabled;
                        m_textBoxStopTimeLength.Enabled = isEnabled;
                        m_comboBoxStopSpeedUnit.Enabled = isEnabled;
                        m_comboBoxStopTimeLengthUnit.Enabled = isEnabled;
                    }
                }
                else
                {
                    if (m_checkBoxSRSSpeed.Focused)
                    {
                        // Unchecking sets each selected stop's speed to 0, which GetStopSpeed
                        // treats as "use the route speed".
                        foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                        {
                            (node.Tag as RouteStop).Speed = 0;
                        }
                        this.CurrentFlyManager.Update();

                        m_textBoxStopSpeed.Enabled = false;
                        m_textBoxStopTimeLength.Enabled = false;
                        m_comboBoxStopSpeedUnit.Enabled = false;
                        m_comboBoxStopTimeLengthUnit.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视点到站点持续时间单位选中框
        /// </summary>
        private void m_comboBoxStopTimeLengthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the unit only reconverts the selected stop's stored duration for
                // display; the stop itself is not modified. An empty selection is caught and
                // logged.
                RouteStop stop = m_treeViewRout.SelectedNode.Tag as RouteStop;
                if (stop != null)
                {
                    double time = GetStopTimeLength(stop);
                    m_textBoxStopTimeLength.Value = time;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视点到站点速度单位选中框
        /// </summary>
        private void m_comboBoxStopSpeedUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reconverts the selected stop's speed, or the route speed when its own speed is
                // zero, into the new unit; nothing is written to the stop.
                RouteStop stop = m_treeViewRout.SelectedNode.Tag as RouteStop;
                if (stop != null)
                {
                    double speed = GetStopSpeed(this.CurrentSceneRoute, stop);
                    m_textBoxStopSpeed.Value = speed;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #endregion

        private System.Windows.Forms.TreeNode GetFirstStopNode()
        {
            System.Windows.Forms.TreeNode firstStopNode = null;

            try
            {
                // Returns the root's first child when the current route has stops and the tree is
                // populated, otherwise null.
                int stopCounts = this.CurrentFlyManager.Routes.CurrentRoute.Stops.Count;
                if (stopCounts > 0 && this.m_treeViewRout.Nodes.Count > 0)
                {
                    firstStopNode = this.m_treeViewRout.Nodes[0].Nodes[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return firstStopNode;
        }

        private void _ControlSceneRouteManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the scene form is really closing during a flight, the flight is stopped,
                // the timer's tick is unhooked and the track bar is brought back in line with the
                // manager.
                if (!e.Cancel && this.CurrentSceneRoute != null && this.CurrentFlyManager.Status != FlyStatus.Closed)
                {
                    this.CurrentFlyManager.Stop();
                    this.m_Timer.Tick -= new EventHandler(this.m_Timer_Tick);
                    m_formScene.SceneControl.KeyDown -= new KeyEventHandler(this.SceneControl_KeyDown);
                    this.UpdateTimeTrackBarTotalTime();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region 摄像机信息
        private void m_textBoxCameraInfo_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter commits the typed value in the same way as leaving the box.
                if (e.KeyCode == Keys.Return)
                {
                    m_textBoxCameraInfo_LostFocus(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxCameraInfo_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The sender identifies which camera field changed. Each branch writes only when
                // the box reports no input error, then updates the manager and the track bar
                // range.
                TextBoxNumeric textBox = sender as TextBoxNumeric;
                if (textBox == m_textBoxAltitude)
                {
                    if (m_textBoxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            if (stop != null)
                            {
                                // The changed field is written back to the stop through
                                // stop.Camera only when the new value differs from the value
                                // captured for the first selected stop. With 120.5 captured and
                                // 120.5 typed, no stop is changed, even a selected stop whose own
                                // altitude differs.
                                Camera tempCamera = stop.Camera;
                                tempCamera.Altitude = m_textBoxAltitude.Value;
                                if (!_Toolkit.IsZero(tempCamera.Altitude - m_stopAltitude))
                                {
                                    stop.Camera = tempCamera;
                                }
                            }
                        }

                        this.CurrentFlyManager.Update();
                        UpdateTimeTrackBarTotalTime();
                    }
                }
                else if (textBox == m_textBoxLongitude)
                {
                    if (m_textBoxLongitude.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            if (stop != null)
                            {
                                Camera tempCamera = stop.Camera;
                                tempCamera.Longitude = m_textBoxLongitude.Value;
                                if (!_Toolkit.IsZero(tempCamera.Longitude - m_stopLon))
                                {
                                    stop.Camera = tempCamera;
                                }
                            }
                        }

                        this.CurrentFlyManager.Update();
                        UpdateTimeTrackBarTotalTime();
                    }
                }
                else if (textBox == m_textBoxLatitude)
                {
                    if (m_textBoxLatitude.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            if (stop != null)
                            {
                                Camera tempCamera = stop.Camera;
                                tempCamera.Latitude = m_textBoxLatitude.Value;
                                if (!_Toolkit.IsZero(tempCamera.Latitude - m_stopLat))
                                {
                                    stop.Camera = tempCamera;
                                }
                            }
                        }

                        this.CurrentFlyManager.Update();
                        UpdateTimeTrackBarTotalTime();
                    }
                }
                else if (textBox == m_textBoxHeading)
                {
                    if (m_textBoxHeading.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            if (stop != null)
                            {
                                Camera tempCamera = stop.Camera;
                                tempCamera.Heading = m_textBoxHeading.Value;
                                if (!_Toolkit.IsZero(tempCamera.Heading - m_stopHeading))
                                {
                                    stop.Camera = tempCamera;
                                }
                            }
                        }

                        this.CurrentFlyManager.Update();
                        UpdateTimeTrackBarTotalTime();
                    }
                }
                else if (textBox == m_textBoxTilt)
                {
                    if (m_textBoxTilt.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            if (stop != null)
                            {
                                Camera tempCamera = stop.Camera;
                                tempCamera.Tilt = m_textBoxTilt.Value;
                                if (!_Toolkit.IsZero(tempCamera.Tilt - m_stopTilt))
                                {
                                    stop.Camera = tempCamera;
                                }
                            }
                        }

                        this.CurrentFlyManager.Update();
                        UpdateTimeTrackBarTotalTime();
                    }
                }
            }
            catch
            {
                // On any error the boxes are refilled from the selected stop's camera, discarding
                // the typed values.
                TreeNode node = m_treeViewRout.SelectedNode;
                if (node != null && node.Tag is RouteStop)
                {
                    RouteStop stop = node.Tag as RouteStop;
                    m_textBoxAltitude.Value = stop.Camera.Altitude;
                    m_textBoxLongitude.Value = stop.Camera.Longitude;
                    m_textBoxLatitude.Value = stop.Camera.Latitude;
                    m_textBoxHeading.Value = stop.Camera.Heading;
                    m_textBoxTilt.Value = stop.Camera.Tilt;
                }
            }
        }
        #endregion

        #region 视点到站点信息
        private void m_textBoxStopTimeLength_KeyUp(object sender, EventArgs e)
        {
            try
            {
                // Every key release commits the value at once, unlike the camera boxes, which wait
                // for Enter or loss of focus.
                m_textBoxStopTimeLength_LostFocus(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxStopTimeLength_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The typed value is converted to seconds, for example 2 minutes gives 120. It is
                // applied only when it is positive and differs from the selected stop's current
                // stop time. The last stop in the route never receives a duration.
                RouteStop selectStop = m_treeViewRout.SelectedNodes[0].Tag as RouteStop;
                if (selectStop != null)
                {
                    double stopTimeLength = GetStopTimeLength(m_textBoxStopTimeLength.Value);
                    if (stopTimeLength != _RealspaceToolkit.GetCurrentStopTime(this.CurrentFlyManager.Routes.CurrentRoute, selectStop) && stopTimeLength > 0)
                    {
                        List<TreeNode> selectedNodeList = this.GetSortedSelectedTreeNodes();
                        foreach (TreeNode node in selectedNodeList)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            int stopIndex = _RealspaceToolkit.GetStopIndex(this.CurrentFlyManager, stop);
                            bool isLastRouteStop = stopIndex == this.CurrentFlyManager.Routes.CurrentRoute.Stops.Count - 1;

                            if (!isLastRouteStop && stopTimeLength != m_stopTimeLength)
                            {
                                stop.Duration = stopTimeLength;
                            }
                        }

                        // The speed box is reloaded from the selected stop after durations are
                        // written.
                        m_textBoxStopSpeed.Value = GetStopSpeed(this.CurrentFlyManager.Routes.CurrentRoute, selectStop);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxStopSpeed_KeyUp(object sender, EventArgs e)
        {
            try
            {
                m_textBoxStopSpeed_LostFocus(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxStopSpeed_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The typed speed is converted to m/s and applied only when it is positive and
                // differs from the selected stop's speed. The last stop never receives a speed,
                // and the time-length box is recalculated after the manager update.
                RouteStop selectStop = m_treeViewRout.SelectedNodes[0].Tag as RouteStop;
                if (selectStop != null)
                {
                    double stopSpeed = GetStopSpeed(m_textBoxStopSpeed.Value);                    
                    if (stopSpeed != selectStop.Speed && stopSpeed > 0)
                    {
                        List<TreeNode> selectedNodeList = this.GetSortedSelectedTreeNodes();
                        foreach (TreeNode node in selectedNodeList)
                        {
                            RouteStop stop = node.Tag as RouteStop;
                            int stopIndex = _RealspaceToolkit.GetStopIndex(this.CurrentFlyManager, stop);
                            bool isLastRouteStop = stopIndex == this.CurrentFlyManager.Routes.CurrentRoute.Stops.Count - 1;

                            if (!isLastRouteStop)
                            {
                                stop.Speed = stopSpeed;
                            }
                        }

                        this.CurrentFlyManager.Update();
                        m_textBoxStopTimeLength.Value = GetStopTimeLength(selectStop);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region TimeTrackBar事件
        private void m_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The progress that the manager reports is copied into the track bar on every
                // tick.
                m_trackBar.Value = this.CurrentFlyManager.Progress;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 工具栏按钮

        /// <summary>
        /// 删除按钮
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // isRunFunctionSuccessed selects the error log overload: once route deletion has been
            // recorded as a function run, errors are logged against that function ID.
            bool isRunFunctionSuccessed = false;
            try
            {
                List<TreeNode> selectedNodes = new List<TreeNode>();

                // A selected route root deletes the whole route after confirmation. Otherwise
                // every selected stop node is removed from both the tree and its route.
                if (m_treeViewRout.Nodes[0].IsSelected)
                {
                    isRunFunctionSuccessed = true;
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewDeleteRoute);
                    int currentIndex = this.CurrentFlyManager.Routes.IndexOf(this.CurrentSceneRoute.Name);
                    if (currentIndex != -1)
                    {
                        string confirMsg = string.Format(RealspaceViewResources.String_DeleteSceneRoute_Confim, this.CurrentSceneRoute.Name);
                        DialogResult delResult = MessageBox.Show(confirMsg, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (delResult == DialogResult.Yes)
                        {
                            // The play rate is reset before removal. Afterwards the first
                            // remaining route becomes current, or the panel is cleared when no
                            // route is left.
                            m_trackBar.PlayRate = 1.0;
                            this.CurrentFlyManager.Routes.Remove(currentIndex);
                            if (this.CurrentFlyManager.Routes.Count > 0)
                            {
                                this.CurrentFlyManager.Routes.CurrentRouteIndex = 0;
                                this.CurrentFlyManager.Update();
                                this.CurrentSceneRoute = this.CurrentFlyManager.Routes.CurrentRoute;
                            }
                            else
                            {
                                this.CurrentFlyManager.Update();
                                this.CurrentSceneRoute = null;
                            }
                            UpdateTimeTrackBarTotalTime();
                        }
                    }
                }
                else
                {
                    selectedNodes.AddRange(m_treeViewRout.SelectedNodes);
                    foreach (TreeNode node in selectedNodes)
                    {
                        if (node.Tag is RouteStop)
                        {
                            // The owning route is taken from the parent node's tag, and the stop
                            // is removed by name, so stop names must be unique within a route.
                            Route currentRoute = node.Parent.Tag as Route;
                            RouteStop stop = node.Tag as RouteStop;
                            m_treeViewRout.RemoveNode(node);
                            currentRoute.Stops.Remove(stop.Name);
                        }
                    }

                    this.CurrentFlyManager.Update();
                    UpdateTimeTrackBarTotalTime();
                }
            }
            catch (Exception ex)
            {
                if (isRunFunctionSuccessed)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewDeleteRoute);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        #endregion

        /// <summary>
        /// 清除漫游KML显示
        /// </summary>
        private void ClearKml()
        {
            int findName = -1;
            // Looks for a KML layer named "flymanager" in the active scene window and removes the
            // first one found. The loop breaks right after removal because the layer collection
            // has changed.
            if (Application.ActiveForm is IFormScene)
            {
                Layer3Ds LayerList = ((IFormScene)Application.ActiveForm).SceneControl.Scene.Layers;
                foreach (Layer3D layer in LayerList)
                {
                    if (layer is Layer3DKML)
                    {
                        if (layer.Name == "flymanager")
                        {
                            findName = ((IFormScene)Application.ActiveForm).SceneControl.Scene.Layers.IndexOf(layer.Name);
                        }
                    }

                    if (findName > -1)
                    {
                        ((IFormScene)Application.ActiveForm).SceneControl.Scene.Layers.Remove(findName);
                        break;
                    }
                }
            }
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click turns off both pick modes. A left click acts only while this panel
                // is visible, a route is current, the flight is Closed and the scene cursor is
                // customised, which the pick modes set.
                if (e.Button == MouseButtons.Right)
                {
                    m_toolStripMenuItemMousePickSRS.Checked = false;
                    m_toolStripMenuItemModifySRS.Checked = false;
                }
                else if (this.Visible && e.Button == MouseButtons.Left && this.CurrentSceneRoute != null
                    && this.CurrentFlyManager.Status == FlyStatus.Closed  
                    && m_formScene.SceneControl.IsCursorCustomized)
                {
                    // Converts the click to a globe point against terrain and models; any NaN
                    // coordinate means nothing was hit, and the click is ignored.
                    m_mouseDownPoint = m_formScene.SceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);

                    // 在场景中点击位置无效的话
                    if (!double.IsNaN(m_mouseDownPoint.X) && !double.IsNaN(m_mouseDownPoint.Y) && !double.IsNaN(m_mouseDownPoint.Z))
                    {
                        if (m_toolStripMenuItemMousePickSRS.Checked)     // 用鼠标点击添加站点
                        {
                            // The new stop takes the scene's current first-person camera but
                            // replaces its longitude and latitude with the clicked point rounded
                            // to 6 decimals; altitude, heading and tilt stay as they are.
                            Camera camera = this.FormScene.SceneControl.Scene.FirstPersonCamera;
                            camera.Longitude = Math.Round(m_mouseDownPoint.X, 6);
                            camera.Latitude = Math.Round(m_mouseDownPoint.Y, 6);
                            this.AddNewSceneRouteStop(camera);
                            UpdateTimeTrackBarTotalTime();
                        }
                        else if (m_toolStripMenuItemModifySRS.Checked && m_treeViewRout.SelectedNodes.Count > 0)  // 修改已有站点
                        {
                            // Modify mode moves the first selected stop in sorted order to the
                            // clicked point, keeping the view's other camera values rounded to 6
                            // decimals, and refreshes the boxes and speed/time display from the
                            // result.
                            TreeNode desTreeNode = this.GetSortedSelectedTreeNodes()[0];
                            RouteStop stop = desTreeNode.Tag as RouteStop;
                            if (stop != null)
                            {
                                // 左键点击位置的Longitude和Latitude
                                Camera camera = m_formScene.SceneControl.Scene.FirstPersonCamera;
                                camera.Longitude = Math.Round(m_mouseDownPoint.X, 6);
                                camera.Latitude = Math.Round(m_mouseDownPoint.Y, 6);
                                camera.Altitude = Math.Round(camera.Altitude, 6);
                                camera.Heading = Math.Round(camera.Heading, 6);
                                camera.Tilt = Math.Round(camera.Tilt, 6);

                                stop.Camera = camera;
                                this.CurrentFlyManager.Update();

                                m_textBoxLatitude.Value = camera.Latitude;
                                m_textBoxLongitude.Value = camera.Longitude;
                                m_textBoxAltitude.Value = camera.Altitude;
                                m_textBoxHeading.Value = camera.Heading;
                                m_textBoxTilt.Value = camera.Tilt;

                                this.UpdateStopSpeedAndTimeInfos(this.CurrentSceneRoute, stop);
                                UpdateTimeTrackBarTotalTime();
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

        #region 工具栏事件

        /// <summary>
        /// 添加新站点按钮的点击
        /// </summary>
        private void m_toolStripButtonNewStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a stop from the current first-person camera after the selected stop, then
                // updates the track bar range.
                this.AddNewSceneRouteStop(this.FormScene.SceneControl.Scene.FirstPersonCamera);
                UpdateTimeTrackBarTotalTime();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在treeView控件中按下按键
        /// </summary>
        private void m_treeViewRout_KeyUp(object sender, KeyEventArgs e)
        {
            bool isRunFunctionSuccessed = false;
            try
            {
                // F2 renames the selected node. Delete mirrors the toolbar delete, but only while
                // a route exists and the flight is Closed. KeyData is compared for F2, so F2 with
                // any modifier does nothing.
                if (e.KeyData == Keys.F2)
                {
                    m_treeViewRout.LabelEdit = true;
                    m_treeViewRout.SelectedNode.BeginEdit();
                }
                else if (e.KeyCode == Keys.Delete && this.CurrentSceneRoute != null && this.CurrentFlyManager.Status == FlyStatus.Closed)
                {
                    List<TreeNode> selectedNodes = new List<TreeNode>();

                    if (m_treeViewRout.Nodes[0].IsSelected)
                    {
                        isRunFunctionSuccessed = true;
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewDeleteRoute);
                        int currentIndex = this.CurrentFlyManager.Routes.IndexOf(this.CurrentSceneRoute.Name);
                        if (currentIndex != -1)
                        {
                            string confirMsg = string.Format(RealspaceViewResources.String_DeleteSceneRoute_Confim, this.CurrentSceneRoute.Name);
                            DialogResult delResult = MessageBox.Show(confirMsg, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (delResult == DialogResult.Yes)
                            {
                                this.CurrentFlyManager.Routes.Remove(currentIndex);
                                if (this.CurrentFlyManager.Routes.Count > 0)
                                {
                                    this.CurrentFlyManager.Routes.CurrentRouteIndex = 0;
                                    this.CurrentFlyManager.Update();
                                    this.CurrentSceneRoute = this.CurrentFlyManager.Routes.CurrentRoute;
                                }
                                else
                                {
                                    this.CurrentFlyManager.Update();
                                    this.CurrentSceneRoute = null;
                                }
                                UpdateTimeTrackBarTotalTime();
                            }
                        }
                    }
                    else
                    {
                        selectedNodes.AddRange(m_treeViewRout.SelectedNodes);
                        foreach (TreeNode node in selectedNodes)
                        {
                            if (node.Tag is RouteStop)
                            {
                                RouteStop stop = node.Tag as RouteStop;
                                // Nodes are removed from the root's children directly, and stops
                                // are removed from the current route by name.
                                m_treeViewRout.Nodes[0].Nodes.Remove(node);
                                this.CurrentSceneRoute.Stops.Remove(stop.Name);
                            }
                        }

                        this.CurrentFlyManager.Update();
                        UpdateTimeTrackBarTotalTime();
                    }
                }
            }
            catch (Exception ex)
            {
                if (isRunFunctionSuccessed)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewDeleteRoute);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        private void m_treeViewRout_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A plain right click with at most one node selected selects the clicked node;
                // right-clicking inside a multi-selection of two or more keeps that selection for
                // the menu.
                if (e.Button == MouseButtons.Right && (Control.ModifierKeys & Keys.Control) != Keys.Control && (Control.ModifierKeys & Keys.Shift) != Keys.Shift && m_treeViewRout.SelectedNodes.Count < 2)
                {
                    m_treeViewRout.SelectedNodes = new List<TreeNode>() { e.Node };
                }

                // No context menu appears while a flight is Opened. The route root gets the route
                // menu, and any other node gets the stop menu.
                if (e.Button == MouseButtons.Right && this.CurrentFlyManager.Status != FlyStatus.Opened)
                {
                    if (m_treeViewRout.SelectedNode.Tag is Route)
                    {
                        m_contextMenuStripSceneRoute.Show(Cursor.Position);
                    }
                    else
                    {
                        RouteStop stop = m_treeViewRout.SelectedNode.Tag as RouteStop;
                        // Play From Stop is disabled for an excluded stop.
                        if (stop != null && stop.IsExcluded) // 排除站点的播放可能性
                        {
                            m_ToolStripMenuItemPlayFromStop.Enabled = false;
                        }
                        else
                        {
                            m_ToolStripMenuItemPlayFromStop.Enabled = true;
                        }
                        
                        m_contextMenuStripSceneRouteStop.Show(Cursor.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 双击视点到站点节点转至该站点
        /// </summary>
        private void m_treeViewRout_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node.Tag is RouteStop)
                {
                    RouteStop stop = e.Node.Tag as RouteStop;
                    // Double-clicking a stop that is not excluded, while no flight is Opened,
                    // makes it the current stop, refreshes markers, focuses the scene and moves
                    // the track bar to that stop's time, or to 0 when the route root is selected.
                    if (!stop.IsExcluded && this.CurrentFlyManager.Status != FlyStatus.Opened)
                    {
                        this.CurrentFlyManager.CurrentStopIndex = e.Node.Index;
                        this.UpdateSceneRouteStops();
                        m_formScene.SceneControl.Focus();

                        // 更改时间条数据
                        TreeNode node = m_treeViewRout.SelectedNode;
                        if (node != null && node.Tag is RouteStop)
                        {
                            RouteStop currentStop = node.Tag as RouteStop;
                            double currentTime = _RealspaceToolkit.GetStopTime(this.CurrentFlyManager.Routes.CurrentRoute, currentStop);
                            m_trackBar.Value = currentTime;
                        }
                        else if (node != null && node.Tag is Route)
                        {
                            m_trackBar.Value = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变当前视点的路程。
        /// </summary>
        private void m_trackBar_ValueChanged(object sender, EventArgs e)
        {
            // Values equal to the manager's progress, such as those the timer copies in, and any
            // change while Closed, are not sent back to the manager. A seek that changes the
            // current stop index resets the style of the node at the index now reported.
            if (m_trackBar.Value != this.CurrentFlyManager.Progress && this.CurrentFlyManager.Status != FlyStatus.Closed)
            {
                int oldIndex = this.CurrentFlyManager.CurrentStopIndex;
                this.CurrentFlyManager.Progress = m_trackBar.Value;
                this.CurrentFlyManager.Update();
                if (oldIndex != this.CurrentFlyManager.CurrentStopIndex)
                {
                    this.PreStopTreeNode.ImageKey = "SceneRouteStop";
                    this.PreStopTreeNode.SelectedImageKey = "SceneRouteStop";
                    this.PreStopTreeNode.ForeColor = SystemColors.WindowText;
                    this.PreStopTreeNode.NodeFont = null;
                }
            }
        }

        #endregion

        #region 菜单事件
        /// <summary>
        /// 排除站点持续时间。
        /// </summary>
        private void m_ToolStripMenuItemRemoveSRSSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero speed makes the stop fall back to the route speed. The editors are then
                // reloaded from the first selected node, which is assumed to be a stop.
                foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                {
                    if (node.Tag is RouteStop)
                    {
                        RouteStop stop = node.Tag as RouteStop;
                        stop.Speed = 0;
                    }
                }
                this.CurrentFlyManager.Update();
                this.UpdateRouteStopDataAndStatus(m_treeViewRout.SelectedNodes[0].Tag as RouteStop);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 全选按钮
        /// </summary>
        private void m_ToolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects every stop node under the route root; the root itself is not selected.
                List<TreeNode> treeNodes = new List<TreeNode>();
                foreach (TreeNode treeNode in m_treeViewRout.Nodes[0].Nodes)
                {
                    treeNodes.Add(treeNode);
                }
                m_treeViewRout.SelectedNodes = treeNodes;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选按钮
        /// </summary>
        private void m_ToolStripMenuItemSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects exactly the stop nodes that are not currently selected; the root is
                // never part of the result.
                List<TreeNode> treeNodes = new List<TreeNode>();
                foreach (TreeNode treeNode in m_treeViewRout.Nodes[0].Nodes)
                {
                    if (!m_treeViewRout.SelectedNodes.Contains(treeNode))
                    {
                        treeNodes.Add(treeNode);
                    }
                }
                m_treeViewRout.SelectedNodes = treeNodes;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 站点重命名菜单按钮
        /// </summary>
        private void m_toolStripMenuItemSRRename_Click(object sender, EventArgs e)
        {
            try
            {
                // LabelEdit is switched on only for this edit; AfterLabelEdit switches it off
                // again.
                m_treeViewRout.LabelEdit = true;
                m_treeViewRout.SelectedNode.BeginEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 站点删除菜单按钮
        /// </summary>
        private void m_toolStripMenuItemSRSDelete_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonDelete_Click(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 编辑站点的菜单按钮
        /// </summary>
        private void m_toolStripMenuItemEditStops_Click(object sender, EventArgs e)
        {
            // Opens the stop editor dialog for the whole manager; only OK triggers a manager
            // update and a track bar refresh.
            _FormRouteStops formRouteStops = new _FormRouteStops(this.CurrentFlyManager);
            if (formRouteStops.ShowDialog() == DialogResult.OK)
            {
                this.CurrentFlyManager.Update();
                UpdateTimeTrackBarTotalTime();
            }
        }

        /// <summary>
        /// 编辑站点的菜单按钮 
        /// </summary>
        private void m_toolStripMenuItemEditStop_Click(object sender, EventArgs e)
        {
            _FormRouteStops formRouteStops = new _FormRouteStops(this.CurrentFlyManager);
            // Same dialog, opened at the selected stop's index.
            formRouteStops.StartNodeIndex = m_treeViewRout.SelectedNode.Index;
            if (formRouteStops.ShowDialog() == DialogResult.OK)
            {
                this.CurrentFlyManager.Update();
                UpdateTimeTrackBarTotalTime();
            }
        }
        #endregion
        #region 菜单事件
        /// <summary>
        /// 右键菜单栏的删除事件
        /// </summary>
        private void m_toolStripMenuItemSRDelete_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonDelete_Click(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_trackBar_PlayButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // The button toggles play: an Opened flight is paused, any other status starts or
                // resumes playing, and the run is recorded first.
                if (this.CurrentFlyManager.Status == FlyStatus.Opened)
                {
                    this.CurrentFlyManager.Pause();
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewRoam);
                    this.CurrentFlyManager.Play();
                }

                this.SetControlState(this.CurrentFlyManager);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewRoam);
            }
        }

        private void m_trackBar_StopButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Stopping changes the status, and FlyManager_StatusChanged then resets the track
                // bar.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewRoamStop);
                this.CurrentFlyManager.Stop();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewRoamStop);
            }
        }

        #endregion

        #region TreeView
        /// <summary>
        /// 选中框选择更改的事件
        /// </summary>
        private void m_treeViewRout_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The handler unhooks itself so that Checked assignments inside it do not re-enter. It
            // is always re-hooked in finally.
            try
            {
                // 防止死循环
                m_treeViewRout.AfterCheck -= new TreeViewEventHandler(m_treeViewRout_AfterCheck);
                // During a flight, the user's toggle is undone.
                if (this.CurrentFlyManager.Status != FlyStatus.Closed)
                {
                    e.Node.Checked = !e.Node.Checked;
                }
                else if (e.Action != TreeViewAction.Unknown)
                {
                    // Only user actions are handled; programmatic Checked changes report
                    // TreeViewAction.Unknown.
                    if (e.Node.Tag is Route)
                    {
                        // 要存储cancel之前的选中状态。
                        bool isSelect = !e.Node.Checked;
                        // isSelect is true when the root was just unchecked. Every stop is then
                        // excluded and its box unchecked; checking the root includes them all
                        // again.
                        foreach (TreeNode tn in e.Node.Nodes)
                        {
                            tn.Checked = !isSelect;
                            (tn.Tag as RouteStop).IsExcluded = isSelect;
                        }
                    }
                    else if (e.Node.Tag is RouteStop)
                    {
                        // A stop toggle applies the same exclusion to every selected node, without
                        // changing the other nodes' check boxes.
                        bool isSelect = !e.Node.Checked;
                        foreach (TreeNode tn in m_treeViewRout.SelectedNodes)
                        {
                            (tn.Tag as RouteStop).IsExcluded = isSelect;
                        }
                    }
                    this.CurrentFlyManager.Update();
                    UpdateTimeTrackBarTotalTime();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_treeViewRout.AfterCheck += new TreeViewEventHandler(m_treeViewRout_AfterCheck);
            }
        }

        /// <summary>
        /// 重命名manager，route和stop的对应关系
        /// </summary>
        private void m_treeViewRout_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // An edit with a null or empty label is cancelled; WinForms passes null when the
                // user cancels or leaves the text unchanged.
                if (e.Label != null && e.Label.Length > 0)
                {
                    TreeNode node = e.Node;
                    Route selectedRoute = m_treeViewRout.SelectedNode.Tag as Route;
                    if (e.Node.Tag is Route)
                    {
                        // A duplicate route name cancels the edit and shows a message. Otherwise
                        // the current route is renamed and the ribbon's route combo text is set
                        // from the selected route's name.
                        if (this.CurrentFlyManager.Routes.Contains(e.Label))
                        {
                            e.CancelEdit = true;
                            node.Name = selectedRoute.Name; // 失去焦点时写入Name
                            string message = string.Format(RealspaceViewResources.String_MessageBox_RouteRenameFaild, selectedRoute.Name);
                            string caption = RealspaceViewResources.String_MessageBox_Title_RouteRename;
                            MessageBox.Show(message, caption);
                        }
                        else
                        {
                            this.CurrentSceneRoute.Name = e.Label;
                            this.CurrentFlyManager.Update();
                            IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteCurrentSelect)];
                            _CtrlActionSceneRouteCurrentSelect ctrlAction = (_CtrlActionSceneRouteCurrentSelect)baseItem.CtrlAction;
                            (ctrlAction.Caller as IComboBox).SelectedText = selectedRoute.Name;
                        }
                    }
                    else if (e.Node.Tag is RouteStop)
                    {
                        RouteStop selectedRouteStop = m_treeViewRout.SelectedNode.Tag as RouteStop;
                        // 不能修改
                        if (this.CurrentSceneRoute.Stops.Contains(e.Label))
                        {
                            e.CancelEdit = true;
                            node.Name = selectedRouteStop.Name;
                            string message = string.Format(RealspaceViewResources.String_MessageBox_RouteStopRenameFaild, node.Name);
                            string caption = RealspaceViewResources.String_MessageBox_Title_RouteRouteStopRename;
                            MessageBox.Show(message, caption);
                        }
                        else
                        {
                            selectedRouteStop.Name = e.Label;
                            this.CurrentFlyManager.Update();
                        }
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }
                // Turns label editing off again so that a later click does not start an edit.
                m_treeViewRout.LabelEdit = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 右键菜单事件
        private void m_ToolStripMenuItemRoutePlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Plays the current route from wherever the manager currently stands.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewRoam);
                this.CurrentFlyManager.Play();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewRoam);
            }
        }

        private void m_ToolStripMenuItemPlayFromStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves to the selected stop first, so playing starts from that stop.
                this.m_ToolStripMenuItemGoto_Click(sender, e);

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewRoam);
                this.CurrentFlyManager.Play();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewRoam);
            }
        }

        private void m_ToolStripMenuItemGoto_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes the selected node's index the current stop and moves the track bar to that
                // stop's time. Unlike double-click, neither exclusion nor fly status is checked
                // here.
                this.CurrentFlyManager.CurrentStopIndex = m_treeViewRout.SelectedNode.Index;
                this.UpdateSceneRouteStops();
                m_formScene.SceneControl.Focus();

                // 更改时间条数据
                RouteStop currentStop = m_treeViewRout.SelectedNode.Tag as RouteStop;
                double currentTime = _RealspaceToolkit.GetStopTime(this.CurrentFlyManager.Routes.CurrentRoute, currentStop);
                m_trackBar.Value = currentTime;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// 增加新站点
        /// </summary>
        private void m_toolStripMenuItemNewStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.AddNewSceneRouteStop(this.FormScene.SceneControl.Scene.FirstPersonCamera);
                UpdateTimeTrackBarTotalTime();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标点击新加站点
        /// </summary>
        private void m_toolStripMenuItemMousePickSRS_Click(object sender, EventArgs e)
        {
            try
            {
                // The two mouse modes are exclusive. Toggling Checked raises CheckStateChanged,
                // which sets up the scene cursor.
                m_toolStripMenuItemModifySRS.Checked = false;
                m_toolStripMenuItemMousePickSRS.Checked = !m_toolStripMenuItemMousePickSRS.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标点击添加站点按钮 选中框发生改变
        /// </summary>
        private void m_toolStripMenuItemMousePickSRS_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // 菜单状态改变
                ((FormScene)this.m_formScene).IsShowContextMenu = !m_toolStripMenuItemMousePickSRS.Checked;

                // Cursor状态改变
                if (m_toolStripMenuItemMousePickSRS.Checked)
                {
                    // Select action with a custom cross cursor. IsCursorCustomized is the flag
                    // SceneControl_MouseUp requires before it handles a left click.
                    m_formScene.SceneControl.Action = SuperMap.UI.Action3D.Select;
                    m_formScene.SceneControl.IsCursorCustomized = true;
                    m_formScene.SceneControl.Cursor = Cursors.Cross;
                }
                else
                {
                    m_formScene.SceneControl.IsCursorCustomized = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将工具栏中站点相机参数更改为与Scene视图参数
        /// </summary>
        private void m_toolStripMenuItemModifyStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the scene's current camera into the selected stop. The boxes show values
                // rounded to 6 decimals, while the stop receives the camera as read.
                TreeNode selectedNode = m_treeViewRout.SelectedNode;
                if (selectedNode != null && selectedNode.Tag is RouteStop)
                {
                    Camera camera = this.FormScene.SceneControl.Scene.FirstPersonCamera;

                    m_textBoxLatitude.Value = Math.Round(camera.Latitude, 6);
                    m_textBoxLongitude.Value = Math.Round(camera.Longitude, 6);
                    m_textBoxAltitude.Value = Math.Round(camera.Altitude, 6);
                    m_textBoxHeading.Value = Math.Round(camera.Heading, 6);
                    m_textBoxTilt.Value = Math.Round(camera.Tilt, 6);

                    RouteStop stop = selectedNode.Tag as RouteStop;
                    stop.Camera = camera;

                    this.CurrentFlyManager.Update();
                    this.UpdateStopSpeedAndTimeInfos(this.CurrentSceneRoute, stop);
                    UpdateTimeTrackBarTotalTime();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标点击修改站点按钮 选中框状态更改
        /// </summary>
        private void m_toolStripMenuItemModifySRS_Click(object sender, EventArgs e)
        {
            try
            {
                // Turns off add-by-click and toggles modify-by-click.
                m_toolStripMenuItemMousePickSRS.Checked = false;
                m_toolStripMenuItemModifySRS.Checked = !m_toolStripMenuItemModifySRS.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标点击修改站点按钮 选中框发生改变
        /// </summary>
        private void m_toolStripMenuItemModifySRS_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // 菜单状态改变
                ((FormScene)m_formScene).IsShowContextMenu = !m_toolStripMenuItemModifySRS.Checked;

                // Cursor状态改变
                if (m_toolStripMenuItemModifySRS.Checked)
                {
                    m_formScene.SceneControl.IsCursorCustomized = true;
                    m_formScene.SceneControl.Cursor = Cursors.Cross;
                }
                else
                {
                    m_formScene.SceneControl.IsCursorCustomized = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateSceneRouteStops()
        {
            try
            {
                // Restyles markers. Selected stops turn blue at scale 1.3, and stops deselected
                // since the last change return to AliceBlue at scale 1; all others keep their
                // style. UpdateTreeView later treats a scale above 1 as "was selected".
                if (this.CurrentSceneRoute != null && m_treeViewRout.Nodes.Count > 0)
                {
                    foreach (TreeNode node in m_treeViewRout.Nodes[0].Nodes)
                    {
                        if (m_treeViewRout.SelectedNodes.Contains(node))
                        {
                            // 选中节点
                            this.CurrentSceneRoute.Stops[node.Text].Style.MarkerColor = Color.Blue;
                            // Stops are looked up by node text, which must equal the stop name.
                            this.CurrentSceneRoute.Stops[node.Text].Style.MarkerScale = 1.3;
                        }
                        else if (m_preSelectedNodes.Contains(node))
                        {
                            // 非选中节点
                            this.CurrentSceneRoute.Stops[node.Text].Style.MarkerColor = Color.AliceBlue;
                            this.CurrentSceneRoute.Stops[node.Text].Style.MarkerScale = 1;
                        }

                        // 视点当前停靠站点
                        node.ImageKey = "SceneRouteStop";
                        // Every stop node is reset to the plain icon and colours before the
                        // current stop is marked below.
                        node.SelectedImageKey = "SceneRouteStop";
                        node.ForeColor = SystemColors.WindowText;
                        node.BackColor = SystemColors.Window;
                        node.NodeFont = null;
                        m_treeViewRout.Invalidate(node.Bounds);
                    }
                }

                // The manager is updated so the new marker styles take effect.
                this.CurrentFlyManager.Update();

                if (this.CurrentSceneRoute != null && m_treeViewRout.Nodes.Count > 0 && m_treeViewRout.Nodes[0].Nodes.Count > 0 && this.CurrentFlyManager.Routes.CurrentRouteIndex != -1)
                {
                    // An index past the end is clamped to the last stop; with 3 stop nodes, index
                    // 5 becomes 2. That stop then gets the "CurrentStop" icon and green text.
                    if (this.CurrentFlyManager.CurrentStopIndex >= m_treeViewRout.Nodes[0].Nodes.Count)
                    {
                        this.CurrentFlyManager.CurrentStopIndex = m_treeViewRout.Nodes[0].Nodes.Count - 1;
                    }
                    int index = this.CurrentFlyManager.CurrentStopIndex;
                    m_treeViewRout.Nodes[0].Nodes[index].ImageKey = "CurrentStop";
                    m_treeViewRout.Nodes[0].Nodes[index].SelectedImageKey = "CurrentStop";
                    m_treeViewRout.Nodes[0].Nodes[index].ForeColor = Color.Green;
                    m_treeViewRout.Invalidate(m_treeViewRout.Nodes[0].Nodes[index].Bounds);           
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改选中站点的状态和数据
        /// </summary>
        private void UpdateRouteStopDataAndStatus(RouteStop stop)
        {
            try
            {
                // Editors are enabled only while Closed, and the speed check box is also disabled
                // for the last stop, which cannot have a speed.
                int index = _RealspaceToolkit.GetStopIndex(this.CurrentFlyManager, stop);
                bool isLastRouteStop = index == this.CurrentFlyManager.Routes.CurrentRoute.Stops.Count - 1;
                bool isEnabled = this.CurrentFlyManager.Status == FlyStatus.Closed;

                m_textBoxLatitude.Enabled = isEnabled;
                m_textBoxLongitude.Enabled = isEnabled;
                m_textBoxAltitude.Enabled = isEnabled;
                m_textBoxHeading.Enabled = isEnabled;
                m_textBoxTilt.Enabled = isEnabled;

                m_textBoxStopSpeed.Enabled = isEnabled;
                m_textBoxStopTimeLength.Enabled = isEnabled;
                m_comboBoxStopSpeedUnit.Enabled = isEnabled;
                m_comboBoxStopTimeLengthUnit.Enabled = isEnabled;
                m_checkBoxSRSSpeed.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && !isLastRouteStop;

                // The rounded camera values are captured before the boxes are filled, so the
                // LostFocus comparisons start from exactly what is displayed.
                m_stopLon = Math.Round(stop.Camera.Longitude, 6);
                m_stopLat = Math.Round(stop.Camera.Latitude, 6);
                m_stopAltitude = Math.Round(stop.Camera.Altitude, 6);
                m_stopHeading = Math.Round(stop.Camera.Heading, 6);
                m_stopTilt = Math.Round(stop.Camera.Tilt, 6);
                m_textBoxLongitude.Value = Math.Round(stop.Camera.Longitude, 6);
                m_textBoxLatitude.Value = Math.Round(stop.Camera.Latitude, 6);
                m_textBoxAltitude.Value = Math.Round(stop.Camera.Altitude, 6);
                m_textBoxHeading.Value = Math.Round(stop.Camera.Heading, 6);
                m_textBoxTilt.Value = Math.Round(stop.Camera.Tilt, 6);
                // Checked means the stop has a non-zero speed and is not the last stop; without
                // focus, the CheckedChanged handler writes nothing.
                m_checkBoxSRSSpeed.Checked = !SuperMap.Data.Toolkit.IsZero(stop.Speed) && this.CurrentSceneRoute.Stops.IndexOf(stop.Name) < this.CurrentSceneRoute.Stops.Count - 1;

                this.UpdateStopSpeedAndTimeInfos(this.CurrentSceneRoute, stop);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 为当前路径添加新的站点
        /// </summary>
        private int AddNewSceneRouteStop(Camera camera)
        {
            int desTag = 0;
            try
            {
                // 判断Stop名称是否重复
                int count = 1;
                // Chooses the first free name in the sequence Stop1, Stop2 and so on; with Stop1
                // and Stop2 taken, the new stop is named Stop3.
                string name = "Stop" + count;
                while (_RealspaceToolkit.IsContaintRouteStopName(this.CurrentSceneRoute, name))
                {
                    count++;
                    name = "Stop" + count;
                }
                RouteStop stop = new RouteStop();
                stop.Camera = camera;
                stop.Name = name;
                TreeNode desTreeNode = m_treeViewRout.SelectedNode;

                // Insertion position: with no selection the stop is appended, with the route root
                // selected it becomes first, and with a stop selected it goes directly after that
                // stop. desTag returns that index for the last case and 0 otherwise.
                count = m_treeViewRout.Nodes[0].Nodes.Count;
                if (desTreeNode == null)
                {
                    desTreeNode = m_treeViewRout.Nodes[0];
                }
                else if (desTreeNode.Tag is Route)
                {
                    count = 0;
                }
                else
                {
                    count = desTreeNode.Index + 1;

                    // 增加站点返回新增站点的Tag
                    desTag = count;

                    desTreeNode = m_treeViewRout.Nodes[0];
                }
                // The stop is inserted at the same index in the route and in the tree, keeping
                // both in the same order.
                this.CurrentSceneRoute.Stops.Insert(count, stop);
                TreeNode newTreeNode = new TreeNode();
                newTreeNode.Text = stop.Name;
                newTreeNode.Tag = stop;
                newTreeNode.Checked = true;
                desTreeNode.Nodes.Insert(count, newTreeNode);
                // Selecting the new node raises SelectedNodesChanged, which fills the editors from
                // the new stop.
                m_treeViewRout.SelectedNodes = new List<TreeNode>() { newTreeNode };
                this.CurrentFlyManager.Update();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desTag;
        }

        /// <summary>
        /// 将TreeView选中节点为List 按照漫游站点路径的顺序排序
        /// </summary>
        private List<TreeNode> GetSortedSelectedTreeNodes()
        {
            List<TreeNode> selectedNodeList = new List<TreeNode>();
            try
            {
                // The copied selection is sorted with _TreeNodeCompare. Any error is swallowed,
                // returning whatever the list held at that point.
                foreach (TreeNode node in m_treeViewRout.SelectedNodes)
                {
                    selectedNodeList.Add(node);
                }
                selectedNodeList.Sort(new _TreeNodeCompare());
            }
            catch
            { }
            return selectedNodeList;
        }

        #region 计算

        /// <summary>
        /// 根据单位计算真实速度
        /// </summary>
        private double GetStopSpeed(double stopSpeed)
        {
            double speed = 0;
            try
            {
                // Converts the box value to m/s. With km/h selected, 72 becomes 20; with m/s it is
                // returned as entered.
                if (m_comboBoxStopSpeedUnit.SelectedIndex == 0)
                {
                    // 与机器码所用单位一致
                    speed = Convert.ToDouble(stopSpeed) * 1000 / 3600;  // km/h
                }
                else
                {
                    speed = Convert.ToDouble(stopSpeed);       // m/s
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return speed;
        }

        /// <summary>
        /// 获取从视点到站点的速度（按所选单位）
        /// </summary>
        private double GetStopSpeed(Route route, RouteStop routeStop)
        {
            double speed = 0;
            try
            {
                // Uses the stop's speed, or the route speed when the stop's is zero, and converts
                // from m/s to km/h when index 0 is selected; 10 becomes 36. A null stop gives 0.
                if (routeStop != null)
                {
                    if (!SuperMap.Data.Toolkit.IsZero(routeStop.Speed))
                    {
                        speed = routeStop.Speed;
                    }
                    else
                    {
                        speed = route.Speed;
                    }
                    // 速度换算
                    if (m_comboBoxStopSpeedUnit.SelectedIndex == 0)
                    {
                        speed = speed * 3600 / 1000;  // km/h
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return speed;
        }

        /// <summary>
        /// 按所选单位获取站点时长
        /// </summary>
        private double GetStopTimeLength(RouteStop routeStop)
        {
            double length = 0;
            if (routeStop != null)
            {
                // Only a positive duration counts, so 0 or negative durations show as 0. A
                // duration of 90 seconds shows as 1.5 in minutes and 0.025 in hours.
                if(routeStop.Duration > 0)
                {
                    length = routeStop.Duration;
                }
                if (m_comboBoxStopTimeLengthUnit.SelectedIndex == 1)
                {
                    length = length / 60;
                }
                else if (m_comboBoxStopTimeLengthUnit.SelectedIndex == 2)
                {
                    length = length / 3600;
                }
            }            
            return length;
        }

        /// <summary>
        /// 根据单位计算真实时长 s
        /// </summary>
        private double GetStopTimeLength(double stopTime)
        {
            double length = 0;
            // Converts the box value back to seconds: 1.5 minutes gives 90, and 0.5 hours gives
            // 1800.
            if (m_comboBoxStopTimeLengthUnit.SelectedIndex == 1)
            {
                length = stopTime * 60;
            }
            else if (m_comboBoxStopTimeLengthUnit.SelectedIndex == 2)
            {
                length = stopTime * 3600;
            }
            else
            {
                length = stopTime;
            }
            return length;
        }

        private void DrawDropLine()
        {
            try
            {
                // 添加绘制Line（箭头）
                Rectangle oldTreeViewRect = m_preDragRect;
                Point startPoint = Point.Empty;
                Point endPoint = Point.Empty;

                // The indicator spans the tree's width one pixel below the target node, marking
                // the place where the dropped stops will land.
                startPoint = new Point(m_treeViewRout.Left, m_desTreeNode.Bounds.Bottom + 1);
                endPoint = new Point(m_treeViewRout.Right, m_desTreeNode.Bounds.Bottom + 1);
                DrawDropLine(startPoint, endPoint);
                if (oldTreeViewRect != Rectangle.Empty && oldTreeViewRect != m_preDragRect)
                {
                    m_treeViewRout.Invalidate(oldTreeViewRect);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 画线
        private void DrawDropLine(Point startPoint, Point endPoint)
        {
            // Draws straight onto the tree surface, so the line lasts only until the next repaint;
            // invalidating m_preDragRect removes it.
            Graphics g = m_treeViewRout.CreateGraphics();
            try
            {
                // 路径处于暂停状态下，才可以使用不可选择的站点拖动排序
                if (this.CurrentFlyManager.Status == FlyStatus.Closed)
                {
                    Pen dragDropPen = new Pen(SystemColors.Highlight, 2);
                    // The recorded rectangle is 8 pixels tall around the line, large enough to
                    // cover the 4-pixel arrow head drawn at its left end.
                    m_preDragRect = new Rectangle(startPoint.X, startPoint.Y - 4, m_treeViewRout.Width, 8);
                    Point[] points = { new Point(startPoint.X, startPoint.Y - 4), new Point(startPoint.X + 4, startPoint.Y), new Point(startPoint.X, startPoint.Y + 4) };

                    g.DrawLine(dragDropPen, startPoint, endPoint);
                    g.FillPolygon(new SolidBrush(SystemColors.Highlight), points);
                }
            }
            catch
            { }
            finally
            {
                g.Dispose();
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 刷新漫游路线
        /// </summary>
        public void RefreshSceneRoute()
        {
            // Rebuilds the tree and track bar range from the manager's current route. Unlike the
            // CurrentSceneRoute setter, it leaves the toolbars and the saved selection alone.
            UpdateTreeView(this.CurrentFlyManager.Routes.CurrentRoute);
            UpdateTimeTrackBarTotalTime();
        } 

        #endregion

        #region 事件注册

        /// <summary>
        /// 注册必要的事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // Designer-wired handlers are not repeated here; this list covers the tree, menu
                // items, editors and the track bar created in code.
                m_treeViewRout.DrawNode += new DrawTreeNodeEventHandler(m_treeViewRout_DrawNode);
                m_toolStripButtonDelete.Click += new EventHandler(m_toolStripButtonDelete_Click);
                m_treeViewRout.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_treeViewRout_NodeMouseClick);
                m_treeViewRout.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(m_treeViewRout_NodeMouseDoubleClick);
                m_treeViewRout.AfterCheck += new TreeViewEventHandler(m_treeViewRout_AfterCheck);
                m_treeViewRout.SelectedNodesChanged += new MultiSelectTreeView.SelectedNodesChangedEventHandler(m_treeViewRout_SelectedNodesChanged);
                m_treeViewRout.AfterLabelEdit += new NodeLabelEditEventHandler(m_treeViewRout_AfterLabelEdit);
                m_treeViewRout.KeyUp += new KeyEventHandler(m_treeViewRout_KeyUp);

                m_treeViewRout.DragEnter += new DragEventHandler(m_treeViewRout_DragEnter);
                m_treeViewRout.DragOver += new DragEventHandler(m_treeViewRout_DragOver);
                m_treeViewRout.DragDrop += new DragEventHandler(m_treeViewRout_DragDrop);

                m_ToolStripMenuItemRemoveSRSSpeed.Click += new EventHandler(m_ToolStripMenuItemRemoveSRSSpeed_Click);
                m_ToolStripMenuItemSelectAll.Click += new EventHandler(m_ToolStripMenuItemSelectAll_Click);
                m_ToolStripMenuItemSelectInvert.Click += new EventHandler(m_ToolStripMenuItemSelectInvert_Click);
                m_toolStripMenuItemSRRename.Click += new EventHandler(m_toolStripMenuItemSRRename_Click);
                m_toolStripMenuItemStopEditStop.Click += new EventHandler(m_toolStripMenuItemEditStop_Click);
                m_toolStripMenuItemRouteEditStops.Click += new EventHandler(m_toolStripMenuItemEditStops_Click);
                m_toolStripMenuItemSRSRename.Click += new EventHandler(m_toolStripMenuItemSRRename_Click);
                m_toolStripMenuItemSRSDelete.Click += new EventHandler(m_toolStripMenuItemSRSDelete_Click);           

                // The five camera boxes share one KeyUp handler and one LostFocus handler, which
                // tell the boxes apart by sender.
                this.m_textBoxLongitude.KeyUp += new KeyEventHandler(m_textBoxCameraInfo_KeyUp);
                this.m_textBoxLatitude.KeyUp += new KeyEventHandler(m_textBoxCameraInfo_KeyUp);
                this.m_textBoxAltitude.KeyUp += new KeyEventHandler(m_textBoxCameraInfo_KeyUp);
                this.m_textBoxHeading.KeyUp += new KeyEventHandler(m_textBoxCameraInfo_KeyUp);
                this.m_textBoxTilt.KeyUp += new KeyEventHandler(m_textBoxCameraInfo_KeyUp);
                this.m_textBoxLongitude.LostFocus += new EventHandler(m_textBoxCameraInfo_LostFocus);
                this.m_textBoxLatitude.LostFocus += new EventHandler(m_textBoxCameraInfo_LostFocus);
                this.m_textBoxAltitude.LostFocus += new EventHandler(m_textBoxCameraInfo_LostFocus);
                this.m_textBoxHeading.LostFocus += new EventHandler(m_textBoxCameraInfo_LostFocus);
                this.m_textBoxTilt.LostFocus += new EventHandler(m_textBoxCameraInfo_LostFocus);

                m_comboBoxStopSpeedUnit.SelectedIndexChanged += new EventHandler(m_comboBoxStopSpeedUnit_SelectedIndexChanged);
                m_comboBoxStopTimeLengthUnit.SelectedIndexChanged += new EventHandler(m_comboBoxStopTimeLengthUnit_SelectedIndexChanged);
                m_checkBoxSRSSpeed.CheckedChanged += new EventHandler(m_checkBoxSRSSpeed_CheckedChanged);
                this.m_textBoxStopSpeed.KeyUp += new KeyEventHandler(m_textBoxStopSpeed_KeyUp);
                this.m_textBoxStopSpeed.LostFocus += new EventHandler(m_textBoxStopSpeed_LostFocus);
                this.m_textBoxStopTimeLength.KeyUp += new KeyEventHandler(m_textBoxStopTimeLength_KeyUp);
                this.m_textBoxStopTimeLength.LostFocus += new EventHandler(m_textBoxStopTimeLength_LostFocus);

                m_trackBar.ValueChanged += new EventHandler(m_trackBar_ValueChanged);
                m_trackBar.PlayButtonClicked += new EventHandler(m_trackBar_PlayButtonClicked);
                m_trackBar.StopButtonClicked += new EventHandler(m_trackBar_StopButtonClicked);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        } 
        #endregion

        private void SetControlState(FlyManager currentFlyManager)
        {
            try
            {
                // After a status change the toolbars are refreshed. Returning to Closed with stops
                // selects the first stop, and a running flight turns off add-by-click mode.
                this.UpdateToolAndMenuStrip(currentFlyManager.Routes.CurrentRoute);

                if (currentFlyManager.Status == FlyStatus.Closed && currentFlyManager.Routes.CurrentRoute != null && currentFlyManager.Routes.CurrentRoute.Stops.Count > 0)
                {
                    m_treeViewRout.SelectedNodes = new List<TreeNode>() { this.GetFirstStopNode() };
                }

                this.UpdateTimeTrackBarStatus(currentFlyManager);

                if (currentFlyManager.Status != FlyStatus.Closed)
                {
                    m_toolStripMenuItemMousePickSRS.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateStopSpeedAndTimeInfos(Route route, RouteStop routeStop)
        {
            // The speed and duration editors open only when the check box is both checked and
            // enabled; the values shown are rounded to 6 decimals.
            bool isEnabled = m_checkBoxSRSSpeed.Checked && m_checkBoxSRSSpeed.Enabled;
            
            m_textBoxStopSpeed.Enabled = isEnabled;
            m_textBoxStopTimeLength.Enabled = isEnabled;
            m_comboBoxStopSpeedUnit.Enabled = isEnabled;
            m_comboBoxStopTimeLengthUnit.Enabled = isEnabled;

            m_textBoxStopSpeed.Value = Math.Round(GetStopSpeed(route, routeStop), 6);
            m_textBoxStopTimeLength.Value = Math.Round(GetStopTimeLength(routeStop), 6);
            // Records the displayed duration for the next time-length LostFocus comparison.
            m_stopTimeLength = m_textBoxStopTimeLength.Value;
        }

        /// <summary>
        /// 更新时间条最大值
        /// </summary>
        private void UpdateTimeTrackBarTotalTime()
        {
            try
            {
                if (this.CurrentFlyManager != null)
                {
                    // The range is reset only when the manager's duration has changed.
                    if (m_trackBar.MaxValue != this.CurrentFlyManager.Duration)
                    {
                        m_trackBar.MaxValue = this.CurrentFlyManager.Duration;
                        m_trackBar.MinValue = 0;
                    }

                    // isZero is true when the duration is greater than 1e-8, and only then are the
                    // play, plus and minus buttons enabled.
                    bool isZero = Math.Abs(this.CurrentFlyManager.Duration - 0) > 0.00000001;
                    m_trackBar.PlayButtonEnable = isZero;
                    m_trackBar.PlusButtonEnable = isZero;
                    m_trackBar.SubtractionButtonEnable = isZero;

                    // ValueChanged is detached while the bar is synced, so copying Progress in
                    // does not seek the manager back to it.
                    m_trackBar.ValueChanged -= new EventHandler(m_trackBar_ValueChanged);
                    m_trackBar.Value = this.CurrentFlyManager.Progress;
                    m_trackBar.ValueChanged += new EventHandler(m_trackBar_ValueChanged);
                    m_trackBar.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改timeTrackBar的状态
        /// </summary>
        private void UpdateTimeTrackBarStatus(FlyManager currentFlyManager)
        {
            try
            {
                // 漫游活动状态，点击漫游终端，路线重播
                if (currentFlyManager.Status == FlyStatus.Opened && m_trackBar != null && !m_trackBar.StopButtonEnable
                    && this.CurrentFlyManager.CurrentStopIndex == this.CurrentSceneRoute.Stops.Count - 1)
                {
                    this.CurrentFlyManager.CurrentStopIndex = 0;
                }
                m_trackBar.Invalidate();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region 更改工具条和菜单栏信息
        /// <summary>
        /// 控制工具栏按钮的显示问题
        /// </summary>
        private void UpdateToolAndMenuStrip(Route route)
        {
            
            try
            {
                // isEnabled means a route exists and the flight is Closed. Adding stops needs only
                // that, and delete also needs a selection.
                bool isEnabled = route != null && this.CurrentFlyManager.Status == FlyStatus.Closed;

                m_toolStripMenuItemNewStop.Enabled = isEnabled;
                m_toolStripMenuItemMousePickSRS.Enabled = isEnabled;
                m_toolStripButtonDelete.Enabled = isEnabled && m_treeViewRout.SelectedNodes.Count > 0;

                bool isSelectedStop = m_treeViewRout.SelectedNodes.Count > 0 && (m_treeViewRout.SelectedNodes[0].Tag as RouteStop) != null;
                
                // Equivalent to isEnabled && isSelectedStop: the modify tools need a stop as the
                // first selected node.
                m_toolStripMenuItemModifySRS.Enabled = isEnabled ? isSelectedStop : isEnabled;
                m_toolStripMenuItemModifyStop.Enabled = isEnabled ? isSelectedStop : isEnabled;

                bool canFly = this.CanFly;
                // Play entries require a current route with at least two stops that are not
                // excluded.
                m_ToolStripMenuItemRoutePlay.Enabled = this.CurrentFlyManager.Routes.CurrentRoute == null ? false : canFly;
                m_ToolStripMenuItemPlayFromStop.Enabled = this.CurrentFlyManager.Routes.CurrentRoute == null ? false : canFly;

                // Edit Stops for the route needs the root selected with children. Edit Stop needs
                // a selected stop that is not the last stop. Rename needs exactly one stop. Remove
                // Speed needs a first selected stop with a non-zero speed.
                m_toolStripMenuItemRouteEditStops.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && m_treeViewRout.SelectedNode != null && m_treeViewRout.SelectedNode.Nodes.Count > 0 && m_treeViewRout.SelectedNodes[0].Tag as Route != null;
                m_toolStripMenuItemStopEditStop.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && m_treeViewRout.SelectedNode != null && m_treeViewRout.SelectedNodes[0].Tag as RouteStop != null 
                    && !(m_treeViewRout.SelectedNodes[0].Index == m_treeViewRout.SelectedNodes[0].Parent.Nodes.Count  - 1);
                m_toolStripMenuItemSRSRename.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && m_treeViewRout.SelectedNodes.Count == 1 && m_treeViewRout.SelectedNodes[0].Tag as RouteStop != null;
                m_ToolStripMenuItemSelectAll.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && m_treeViewRout.SelectedNodes.Count > 0;
                m_ToolStripMenuItemSelectInvert.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && m_treeViewRout.SelectedNodes.Count > 0;
                m_toolStripMenuItemSRSDelete.Enabled = this.CurrentFlyManager.Status == FlyStatus.Closed && m_treeViewRout.SelectedNodes.Count > 0;
                m_ToolStripMenuItemRemoveSRSSpeed.Enabled = isEnabled && m_treeViewRout.SelectedNodes.Count > 0 && m_treeViewRout.SelectedNodes[0].Tag is RouteStop && !_Toolkit.IsZero((m_treeViewRout.SelectedNodes[0].Tag as RouteStop).Speed);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 更改树状结构信息
        /// <summary>
        /// 控制树状结构的显示问题
        /// </summary>
        private void UpdateTreeView(Route route)
        {
            // The selection handler is detached during the rebuild, so clearing and reselecting
            // nodes does not fire it repeatedly. It is called directly once at the end and then
            // re-attached after the try block.
            m_treeViewRout.SelectedNodesChanged -= new MultiSelectTreeView.SelectedNodesChangedEventHandler(m_treeViewRout_SelectedNodesChanged);
            try
            {
                m_treeViewRout.SelectedNodes = null;

                m_treeViewRout.Nodes.Clear();

                if (route != null)
                {
                    // The root is always checked, and each stop node is checked when the stop is
                    // not excluded.
                    TreeNode newRootNode = new TreeNode();
                    newRootNode.Text = route.Name;
                    newRootNode.Tag = route;
                    newRootNode.ImageKey = "SceneRoute";
                    newRootNode.SelectedImageKey = "SceneRoute";
                    newRootNode.Checked = true;
                    foreach (RouteStop stop in route.Stops)
                    {
                        TreeNode newNode = new TreeNode();
                        newNode.Text = stop.Name;
                        newNode.Tag = stop;
                        newNode.ImageKey = "SceneRouteStop";
                        newNode.SelectedImageKey = "SceneRouteStop";
                        newNode.Checked = !stop.IsExcluded;
                        newRootNode.Nodes.Add(newNode);
                    }
                    m_treeViewRout.Nodes.Add(newRootNode);
                    m_treeViewRout.Nodes[0].Expand();

                    // 设置选中节点
                    if (m_treeViewRout.Nodes.Count > 0)
                    {
                        List<TreeNode> selectedNodeList = new List<TreeNode>();
                        if (m_treeViewRout.Nodes[0].Nodes.Count > 0)
                        {
                            // Restores the selection from marker styles: stops whose scale is
                            // above 1 were styled as selected by UpdateSceneRouteStops. With none
                            // of them, the route root is selected.
                            foreach (TreeNode node in m_treeViewRout.Nodes[0].Nodes)
                            {
                                if (this.CurrentSceneRoute.Stops[node.Text].Style.MarkerScale > 1)
                                {
                                    selectedNodeList.Add(node);
                                }
                            }
                        }

                        if (selectedNodeList.Count == 0)
                        {
                            selectedNodeList.Add(m_treeViewRout.Nodes[0]);
                        }

                        m_treeViewRout.SelectedNodes = selectedNodeList;
                        // Called directly because the event is detached at this point; this
                        // refills m_preSelectedNodes and the editors for the new tree.
                        this.m_treeViewRout_SelectedNodesChanged(this, new SelectedNodesChangedEventArgs(selectedNodeList));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            m_treeViewRout.SelectedNodesChanged += new MultiSelectTreeView.SelectedNodesChangedEventHandler(m_treeViewRout_SelectedNodesChanged);
        }
        #endregion

        #region 通用部分
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns both context menus and the
            // toolbar, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Message sent in the node drawing handler to obtain the label-edit box of the tree.
        /// </summary>
        public static int TVM_GETEDITCTRL = 0x110F;

        /// <summary>
        /// Win32 SendMessage, used to send TVM_GETEDITCTRL to the tree.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Checks that the edit-box handle returned by SendMessage is a live window before it is
        /// moved.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool IsWindow(IntPtr hWnd);

        /// <summary>
        /// Moves the label-edit box over the node bounds being drawn and repaints it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
        #endregion
    }
}
