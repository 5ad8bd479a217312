/*
 * Hosts one 3D scene, globe or flat, in an MDI child window built around a DesktopSceneControl
 * bound to the application's workspace. Every constructor runs _Form_Init, which creates the
 * control, opens or names the scene, hooks workspace, datasource, dataset, layer, mouse, key and
 * drag events through RegisterEvents, and for a new unnamed window may load frame data while a
 * message window runs on a worker thread; CreateLayer3DsTree then ties the layers-control
 * manager's tree to the scene. Tree selection feeds ActiveLayer3Ds, and picks in the scene select
 * tree nodes back. Datasets and maps from the workspace tree are filtered, may get raster pyramids
 * built behind a progress form, and are added as layers or terrain. Saving writes the scene XML
 * into the workspace's scene list, and closing can prompt, save edited KML layers and unhook
 * events.
 */
extern alias MapView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.ComponentModel;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using System.Threading;
using SuperMap.Desktop.Properties;
using Timer = System.Windows.Forms.Timer;

using _ControlThemePropertyDockBar = MapView::SuperMap.Desktop._ControlThemePropertyDockBar;

namespace SuperMap.Desktop
{
    public class FormScene : FormBaseChild, IFormScene
    {
        /// <summary>
        /// Service address given to the constructor; when it is neither null nor empty, OpenScene
        /// opens the scene by name from this address instead of from the workspace, and the window
        /// is then named through GetAvailableSceneName.
        /// </summary>
        private string m_strIServerURL = null;
        /// <summary>
        /// Backing list of ActiveLayer3Ds. The setter clears and refills it and then makes its
        /// first editable entry the control's active editable layer; the getter hands out an array
        /// copy.
        /// </summary>
        private List<Layer3D> m_activeLayer3Ds;
        /// <summary>
        /// Layer tree taken from the layers-control manager in CreateLayer3DsTree, with this form's
        /// label-edit, double-click, icon-click and selection handlers attached; stays null if that
        /// manager was not available.
        /// </summary>
        private Layer3DsTree m_layer3DsTree;
        /// <summary>
        /// Progress window that NewProcessing creates and shows; IsBuildPyramid closes and disposes
        /// it in its finally block and clears the field.
        /// </summary>
        private FormProgressBar m_formProgressBar;
        /// <summary>
        /// Delegate behind the ActiveLayer3DsChanging event, filled by its explicit add and remove
        /// accessors and invoked directly by the ActiveLayer3Ds setter and SetActiveLayer3Ds so a
        /// handler can veto a change through Cancel.
        /// </summary>
        private ActiveLayer3DsChangingEventHandler ActiveLayer3DsChangingEvent;
        /// <summary>
        /// Delegate behind ActiveLayer3DsChanged, raised only after a change to the active layers
        /// was accepted.
        /// </summary>
        private EventHandler ActiveLayer3DsChangedEvent;
        /// <summary>
        /// Handshake between AddFrameData on the UI thread and NewFormAddLayer on the worker
        /// thread: the worker sets it right after assigning m_formAddLayer, and AddFrameData waits
        /// on it before loading, so the layer-added handlers find the window in place.
        /// </summary>
        private AutoResetEvent m_autoResetEvent;
        /// <summary>
        /// Message window shown while frame data loads. It runs its own message loop on the worker
        /// thread started by AddFrameData; Layers_Layer3DAdded and TerrainLayers_Added write its
        /// Message, and formAddLayerTimer_Tick closes it.
        /// </summary>
        private _FormAddLayer m_formAddLayer = null;
        /// <summary>
        /// Per KML layer name, whether that layer has been editable at any time since it was
        /// recorded. Entries come from _Form_Init and Layers_Layer3DAdded_BeEdited, are ORed with
        /// each editable change and removed with the layer; SaveLayer3DKML writes back only layers
        /// flagged true.
        /// </summary>
        private Dictionary<string, bool> m_beEditedFlag;
        /// <summary>
        /// Not assigned in this class beyond its initial false. When true, and the window title is
        /// not a scene of the workspace, timerSetCurrentLayer3D_Tick replaces the scene camera with
        /// _XMLTag.g_Camera one second after load.
        /// </summary>
        internal bool m_setXMLTag_Camera = false;

        /// <summary>
        /// Backing value of SceneName. It stays empty for a window not yet tied to a named scene,
        /// even though Text then shows a generated name; several methods test this emptiness to
        /// decide whether to name the window after added data.
        /// </summary>
        private string m_sceneName;
        /// <summary>
        /// Created on first read of GeometryDrawingManager and kept for the life of the form.
        /// </summary>
        private GeometryDrawingManagerScene m_geometryDrawingScene;
        /// <summary>
        /// Tree selection last accepted by SetActiveLayer3Ds; put back into the tree when a later
        /// selection change is vetoed.
        /// </summary>
        private TreeNode[] m_oldNodes;
        /// <summary>
        /// True only while Scenes_Removing is closing this window, so FormScene_FormClosing skips
        /// its save prompt for a scene that is being deleted from the workspace.
        /// </summary>
        private bool m_inRemove = false;
        /// <summary>
        /// Backing value of IsShowContextMenu. MouseMove clears it during a right-button move that
        /// changes camera altitude, and MouseUp restores the value saved at mouse down.
        /// </summary>
        private bool m_ShowContextMenu = true;
        /// <summary>
        /// Scene action in effect when the last mouse button went down; MouseUp and ShowContextMenu
        /// use it to decide whether a context menu may open.
        /// </summary>
        private Action3D m_oldAction3D;
        /// <summary>
        /// IsShowContextMenu as it was at mouse down, written back at mouse up so the suppression
        /// caused by a right drag lasts for that one press only.
        /// </summary>
        private bool m_oldIsShowContextMenu = false;
        /// <summary>
        /// Camera altitude at mouse down; a different altitude during a right-button move marks the
        /// press as a drag rather than a click.
        /// </summary>
        private double m_oldAltitude;
        /// <summary>
        /// True from MouseDown until the matching MouseUp; MouseUp does nothing without it, so a
        /// release whose press landed elsewhere opens no menu.
        /// </summary>
        private bool m_isMosueDown;
        /// <summary>
        /// Grid and image datasets that need a pyramid before display. AddDatasetsToScene fills it,
        /// drops every dataset the user declines, and DoBuildPyramid works through what remains.
        /// </summary>
        private List<Dataset> m_datasetGridAndImages = new List<Dataset>();
        /// <summary>
        /// Grids to be added through AddDatasetGridsToScene: those that need no pyramid plus those
        /// whose pyramid DoBuildPyramid built successfully.
        /// </summary>
        private List<Dataset> m_datasetGrids = new List<Dataset>();
        /// <summary>
        /// Images whose pyramid DoBuildPyramid built; BuildPyramid starts it empty, and
        /// AddDatasetsToScene adds each entry as an image layer afterwards.
        /// </summary>
        private List<Dataset> m_datasetImages;
        /// <summary>
        /// Number of datasets DoBuildPyramid processes; divisor for the overall percentage in
        /// dataset_Stepped.
        /// </summary>
        private int m_totalCount;
        /// <summary>
        /// One-based position of the dataset DoBuildPyramid is building, so dataset_Stepped can
        /// count the finished ones as m_currentNum minus one.
        /// </summary>
        private int m_currentNum;
        /// <summary>
        /// Cancel request for the pyramid loop, set by the progress form's CancelBuilding event or
        /// by dataset_Stepped; DoBuildPyramid stops before the next dataset once it is true.
        /// </summary>
        private bool m_cancelProgress = false;
        /// <summary>
        /// Static, so the invalid-environment warning in _Form_Init is shown at most once per
        /// process, whichever scene window reaches it first.
        /// </summary>
        private static bool m_showUpdataOpenglMessage = true;
        /// <summary>
        /// Progress form of the current pyramid build, created by BuildPyramid; dataset_Stepped
        /// reports to it and reads its IsCancel.
        /// </summary>
        private FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// The hosted scene control, created in _Form_Init and disposed and set to null in
        /// OnFormClosed; handlers that may run late test it for null.
        /// </summary>
        private DesktopSceneControl m_sceneControl;
        private static int RasterDT_MaxWidth = 3000;			// 可显示的Raster对象的最大宽度
        private static int RasterDT_MaxHeight = 3000;	// 可显示的Raster对象的最大高度
        /// <summary>
        /// Context menu shown on right click or the menu key when nothing in the scene is selected;
        /// looked up by key from the main form's context menu manager.
        /// </summary>
        private _ContextMenu m_formSceneContextMenu;
        /// <summary>
        /// Context menu shown instead of the scene menu when FindSelection returns at least one
        /// selection.
        /// </summary>
        private _ContextMenu m_geometryContextMenu;
        /// <summary>
        /// Built-in geometry property manager used by the tree selection handlers; null while
        /// CustomGeometryPropertyManager is true.
        /// </summary>
        private _GeometryPropertyManager m_geometryPropertyManager;
        /// <summary>
        /// Only stored and returned through GeoParticlePropertyManager in this class.
        /// </summary>
        private IGeoParticlePropertyManager m_geoParticlePropertyManager;
        /// <summary>
        /// Designer component container; Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 场景名
        /// </summary>
        public string SceneName
        {
            get
            {
                return m_sceneName;
            }
            // Empty value: Text gets a generated name from GetAvailableSceneName and the scene is
            // renamed to it, while m_sceneName stays empty. Non-empty value: kept when the
            // workspace already holds a scene of that name, otherwise replaced by
            // GetAvailableSceneName's result for it; Text and the scene name then both take it.
            set
            {
                m_sceneName = value;
                // A null value throws here, because Equals is called on it.
                if (m_sceneName.Equals(string.Empty))
                {
                    Text = CommonToolkit.SceneWrap.GetAvailableSceneName(m_sceneName, false);
                    SceneControl.Scene.Name = Text;
                }
                else
                {
                    // IndexOf returns -1 when the workspace has no scene with this name.
                    if (SceneControl.Scene.Workspace.Scenes.IndexOf(m_sceneName) == -1)
                    {
                        m_sceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(m_sceneName, false);
                    }
                    Text = m_sceneName;
                    SceneControl.Scene.Name = m_sceneName;
                }
            }
        }
        /// <summary>
        /// 是否自定义几何属性窗口
        /// </summary>
        public bool CustomGeometryPropertyManager
        {
            // True exactly when the built-in manager field is null.
            get { return m_geometryPropertyManager == null; }
            set 
            {
                // Setting false creates the built-in manager if none exists; setting true unhooks
                // its events and releases it. Setting the same value twice changes nothing.
                if (value == false)
                {
                    if (m_geometryPropertyManager == null)
                    {
                        m_geometryPropertyManager = new _GeometryPropertyManager(this);
                    }
                }
                else
                {
                    if (m_geometryPropertyManager != null)
                    {
                        m_geometryPropertyManager.UnRegisterEvents();
                        m_geometryPropertyManager = null;
                    }
                }
            }
        }
        /// <summary>
        /// 场景窗口构造函数
        /// </summary>
        public FormScene()
        {
            // Each constructor runs _Form_Init first and CreateLayer3DsTree second, because the
            // tree hookup reads SceneControl, which _Form_Init creates. Exceptions are logged as
            // stack traces, not rethrown, so a failed construction still returns a form.
            try
            {
                this._Form_Init(string.Empty, string.Empty, SceneType.Globe);
                CreateLayer3DsTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens or names the given scene as a globe, with no service address.
        /// </summary>
        public FormScene(string sceneName)
        {
            try
            {
                this._Form_Init(string.Empty, sceneName, SceneType.Globe);
                CreateLayer3DsTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Like the name-only constructor, but a non-globe sceneType gets a DesktopSceneControl of
        /// that type and the flat-scene icon.
        /// </summary>
        public FormScene(string sceneName, SceneType sceneType)
        {
            try
            {
                this._Form_Init(string.Empty, sceneName, sceneType);
                CreateLayer3DsTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens sceneName from the given service address into a globe scene; an empty address
        /// falls back to the workspace lookup in OpenScene.
        /// </summary>
        public FormScene(string iServerURL, string sceneName)
        {
            try
            {
                this._Form_Init(iServerURL, sceneName, SceneType.Globe);
                CreateLayer3DsTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Most general form: service address, scene name and scene type are all passed to
        /// _Form_Init.
        /// </summary>
        public FormScene(string iServerURL, string sceneName, SceneType sceneType)
        {
            try
            {
                this._Form_Init(iServerURL, sceneName, sceneType);
                CreateLayer3DsTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public IGeometryDrawingManager GeometryDrawingManager
        {
            get
            {
                // The drawing manager is created on first use and reused afterwards.
                if (m_geometryDrawingScene == null)
                {
                    m_geometryDrawingScene = new GeometryDrawingManagerScene(this);
                }

                return m_geometryDrawingScene;
            }
        }

        /// <summary>
        /// Tick of the 100 ms timer started at the end of _Form_Init. Nothing happens while
        /// m_formAddLayer is null; once the frame-data message window exists, this closes and
        /// disposes it, removes the two message handlers AddFrameData attached, and stops and
        /// disposes the timer.
        /// </summary>
        private void formAddLayerTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_formAddLayer != null)
                {
                    m_formAddLayer.Close();
                    m_formAddLayer.Dispose();
                    m_formAddLayer = null;
                    // These handlers write into m_formAddLayer, so they are detached together with
                    // the window to keep later layer additions from reaching it.
                    SceneControl.Scene.Layers.Layer3DAdded -= new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                    SceneControl.Scene.TerrainLayers.Added -= new TerrainLayerAddedEventHandler(TerrainLayers_Added);
                    // The sender is the timer that owns this Tick subscription; unhooking before
                    // Stop and Dispose keeps the handler from running again.
                    Timer timer = sender as Timer;
                    timer.Tick -= new EventHandler(this.formAddLayerTimer_Tick);
                    timer.Stop();
                    timer.Dispose();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Builds the window: stores the service address, creates and configures the scene control,
        /// opens and names the scene, hooks events and scans the loaded layers. Any exception is
        /// logged and the remaining steps are skipped.
        /// </summary>
        private void _Form_Init(string iServerURL, string sceneName,SceneType sceneType)
        {
            try
            {
                // Stored first because OpenScene reads m_strIServerURL.
                m_strIServerURL = iServerURL;
                m_beEditedFlag = new Dictionary<string, bool>();
                // Scene.IsEnvironmentValid reports whether the environment can render a scene; the
                // warning shows at most once because of the static flag.
                if (!Scene.IsEnvironmentValid && m_showUpdataOpenglMessage)
                {
                    MessageBox.Show(RealspaceViewResources.String_Scene_EnvironmentValid, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_showUpdataOpenglMessage = false;
                }
                m_activeLayer3Ds = new List<Layer3D>();
                // Designer settings are applied before the scene control is added; SceneName later
                // overwrites the designer Text.
                InitializeComponent();
                // Globe scenes use the control's parameterless constructor; any other type is
                // passed in and also switches the window icon.
                if (sceneType == SceneType.Globe)
                {
                    m_sceneControl = new DesktopSceneControl();
                }
                else
                {
                    this.m_sceneControl = new DesktopSceneControl(sceneType);
                    this.Icon = SuperMap.Desktop.Properties.CoreResources.Icon_FlatSceneWindow;
                }

                // Starts with DynamicView as the current action; MouseUp and ShowContextMenu treat
                // it like any action not in their excluded lists.
                m_sceneControl.Action = SuperMap.UI.Action3D.DynamicView;
                m_sceneControl.Dock = DockStyle.Fill;
                // The scene must be bound to the application's workspace before OpenScene, which
                // opens scenes saved there.
                m_sceneControl.Scene.Workspace = Application.ActiveApplication.Workspace;
                if (m_sceneControl.Scene.Type == SceneType.Globe)
                {
                    // The latitude-longitude grid exists only on globe scenes and starts hidden.
                    m_sceneControl.Scene.LatLonGrid.IsVisible = false;
                }
                m_sceneControl.BackColor = Color.Transparent;
                m_sceneControl.IsKeyboardNavigationEnabled = true;
                // Added after InitializeComponent, so it is a later child than anything the
                // designer created.
                this.Controls.Add(m_sceneControl);

                // Both menus are fetched by fixed keys; a missing key leaves the field null
                // because of the as casts.
                _ContextMenuManager contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;
                m_formSceneContextMenu = contextMenuManager["SuperMap.Desktop._FormScene.FormSceneContextMenu"] as _ContextMenu;
                m_geometryContextMenu = contextMenuManager["SuperMap.Desktop._FormScene.GeometryContextMenu"] as _ContextMenu;
                // Created unconditionally; CustomGeometryPropertyManager can later release it or
                // create it again.
                m_geometryPropertyManager = new _GeometryPropertyManager(this);

                // The scene is opened before SceneName is assigned, since SceneName checks the
                // workspace's scene list and OpenScene may already assign SceneName for service
                // scenes.
                OpenScene(sceneName);
                this.SceneName = sceneName;
                // Checked again after opening, using the type of the scene actually loaded.
                if (this.SceneControl.Scene.Type != SceneType.Globe)
                {
                    this.Icon = SuperMap.Desktop.Properties.CoreResources.Icon_FlatSceneWindow;
                }
                // Events are hooked only after the scene is open, so layers loaded by OpenScene
                // are not seen by Layers_Layer3DAdded_BeEdited; the loop below records the KML
                // ones instead.
                RegisterEvents();
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                // The main window's Resize pauses this scene's render timer while the application
                // is minimized.
                mainForm.Resize += FormMain_Resize;
                // Moves the first SceneControl found to child index 0, the front of the z-order.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] is SceneControl)
                    {
                        this.Controls.SetChildIndex(this.Controls[i], 0);
                        break;
                    }
                }
                this.HandleDestroyed += FormScene_HandleDestroyed;
                // Walks the layers loaded by OpenScene. KML layers are recorded in m_beEditedFlag
                // with their current editable state; dataset layers whose style is relative to
                // ground get the same altitude mode for their selection style, and UpdateData
                // applies it.
                foreach (Layer3D layer3d in SceneControl.Scene.Layers)
                {
                    if (layer3d is Layer3DKML)
                    {
                        m_beEditedFlag.Add(layer3d.Name, layer3d.IsEditable);
                    }

                    if (layer3d is Layer3DDataset)
                    {
                        GeoStyle3D style3d = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer3d);
                        if (style3d != null)
                        {
                            if (style3d.AltitudeMode == AltitudeMode.RelativeToGround)
                            {
                                layer3d.Selection.Style.AltitudeMode = AltitudeMode.RelativeToGround;
                                layer3d.UpdateData();
                            }
                        }
                    }
                }
                // An empty SceneName means no named scene was opened or assigned, so frame data is
                // added only to a new window and only when the global option is on.
                if (SceneName.Equals(string.Empty) && GlobalParameters.AutoLoadFrameData)
                {
                    //如果场景不为两级，场景针对为新建的场景窗口
                    AddFrameData();//加载空间数据
                }

                // The timer starts even when AddFrameData did not run; its handler acts only once
                // a message window exists.
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += new EventHandler(formAddLayerTimer_Tick);
                timer.Start();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables the scene's render timer unless the main window is minimized; FormScene_Resized
        /// does the same for this window's own state.
        /// </summary>
        void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                if (SceneControl != null)
                {
                    if ((Application.ActiveApplication.MainForm as Form).WindowState == FormWindowState.Minimized)
                    {
                        SceneControl.Scene.Timer.Enabled = false;
                    }
                    else
                    {
                        SceneControl.Scene.Timer.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 加载默认空间数据
        /// </summary>
        private void AddFrameData()
        {
            // Loads the frame scene template FrameData/FrameScene.xml, rewrites relative
            // datasource paths, and applies it with Scene.FromXML while a message window on a
            // worker thread reports each added layer.
            try
            {
                // Hooked before loading so that each layer and terrain layer FromXML adds reports
                // its name into the message window.
                SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                SceneControl.Scene.TerrainLayers.Added += new TerrainLayerAddedEventHandler(TerrainLayers_Added);
                // Starts the message window's thread and blocks until it signals that
                // m_formAddLayer is assigned.
                m_autoResetEvent = new AutoResetEvent(false);
                Thread newThread = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(NewFormAddLayer));
                newThread.Start();
                m_autoResetEvent.WaitOne();
                // The relative path is resolved by PathWrap.GetFullPathName; when the file is
                // missing, only the message window and its handlers are set up and nothing is
                // loaded.
                string frameDataPath = CommonToolkit.PathWrap.GetFullPathName(@"../FrameData/FrameScene.xml");
                if (File.Exists(frameDataPath))
                {
                    // The file content is treated as inner elements using the sml prefix, so it is
                    // wrapped in an XML declaration and a SceneTemplate root that declares that
                    // prefix; without the declaration LoadXml would reject the prefixed names.
                    string contents = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + System.Environment.NewLine + "<SceneTemplate xmlns:sml=\"http://www.supermap.com.cn/desktop\">" + System.Environment.NewLine + File.ReadAllText(frameDataPath) + "</SceneTemplate>";
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null XmlResolver keeps the parser from fetching external resources such as
                    // DTDs referenced by the content.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(contents);
                    // ChildNodes[0] is the XML declaration, so index 1 is the SceneTemplate root.
                    XmlElement root = xmlDoc.ChildNodes[1] as XmlElement;
                    // Only the first sml:Layers element is used; XmlNodeList returns null for
                    // index 0 of an empty list, so a template without layers skips this block.
                    XmlElement layers = root.GetElementsByTagName("sml:Layers")[0] as XmlElement;
                    if (layers != null)
                    {
                        foreach (XmlNode item in layers.ChildNodes)
                        {
                            // Each child of sml:Layers is taken as an element holding an
                            // sml:DataSourceAlias.
                            XmlElement dataSourceAliasElement = (item as XmlElement).GetElementsByTagName("sml:DataSourceAlias")[0] as XmlElement;
                            bool needCheck = true;
                            XmlNodeList layerTypeNodes = (item as XmlElement).GetElementsByTagName("sml:LayerType");
                            if (layerTypeNodes != null && layerTypeNodes.Count > 0)
                            {
                                // Layers whose sml:LayerType text is maplayer, in any letter case,
                                // keep their alias unchanged.
                                needCheck = layerTypeNodes[0].InnerText.ToLower() != "maplayer";
                            }
                            // An alias containing @ is kept; otherwise it is treated as a path
                            // relative to the folder holding FrameScene.xml and replaced by
                            // GetFullPathName's result for that folder and the alias.
                            if (!dataSourceAliasElement.InnerText.Contains("@"))
                            {
                                if (needCheck)
                                {
                                    dataSourceAliasElement.InnerText = CommonToolkit.PathWrap.GetFullPathName(Path.GetDirectoryName(frameDataPath), dataSourceAliasElement.InnerText);
                                }
                            }
                        }
                    }
                    // Terrain entries get the same relative-path rewrite, with no layer-type
                    // exception.
                    XmlElement terrians = root.GetElementsByTagName("sml:Terrains")[0] as XmlElement;
                    if (terrians != null)
                    {
                        foreach (XmlNode item in terrians.ChildNodes)
                        {
                            XmlElement dataSourceAliasElement = (item as XmlElement).GetElementsByTagName("sml:DataSourceAlias")[0] as XmlElement;
                            if (!dataSourceAliasElement.InnerText.Contains("@"))
                            {
                                dataSourceAliasElement.InnerText = CommonToolkit.PathWrap.GetFullPathName(Path.GetDirectoryName(frameDataPath), dataSourceAliasElement.InnerText);
                            }
                        }
                    }
                    // The root's InnerXml is the template content with rewritten aliases; applying
                    // it adds the layers and terrains, which fire the message handlers.
                    SceneControl.Scene.FromXML(root.InnerXml);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_sceneControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
                // Shift+P toggles the global parameter-input flag, but only when the active form's
                // active editable layer is editable; UpdateEditInputMode then pushes the new mode
                // to every map and scene window.
                if (e.KeyCode == Keys.P && e.Shift && IsParamterInputEnabled())
                {
                    GlobalParameters.ParameterEdit = !GlobalParameters.ParameterEdit;
                    UpdateEditInputMode();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 键盘弹出菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 93 opens a context menu through ShowContextMenu.
                if (e.KeyValue == 93)
                {
                    ShowContextMenu();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    //结束编辑状态的对象
                    foreach (Layer3D layer3D in this.SceneControl.Scene.Layers)
                    {
                        // Escape clears the selection of every layer that has one and pushes the
                        // change to display with UpdateData; the tracking layer is cleared too
                        // before one repaint.
                        if (layer3D.Selection != null)
                        {
                            layer3D.Selection.Clear();
                            layer3D.Selection.UpdateData();
                        }
                    }
                    SceneControl.Scene.TrackingLayer.Clear();
                    //刷新
                    this.SceneControl.Refresh();
                }
                else if (e.KeyData == System.Windows.Forms.Keys.F6 && (Application.ActiveApplication.MainForm as FormBase).MdiFormType == MdiFormType.TabbedDocument)
                {
                    // F6 shows the whole scene only when the main window uses tabbed documents.
                    SceneControl.Scene.ViewEntire();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FormScene_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Runs once the native window handle is gone: forces a garbage collection and then
                // unhooks itself.
                GC.Collect();
                this.HandleDestroyed -= FormScene_HandleDestroyed;
            }
            catch
            {
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Timer from FormScene_Load, used once: it unhooks and disposes itself, then hooks
                // Activated, so FormScene_Activated runs only for activations after the first 50
                // ms tick.
                Timer timer = sender as Timer;
                timer.Tick -= new EventHandler(timer_Tick);
                timer.Stop();
                timer.Dispose();
                this.Activated += new EventHandler(FormScene_Activated);
            }
            catch
            { }
        }

        internal override void RunFunctionClose()
        {
            // Records the close command and sets m_isRunFunctionClose, so FormScene_FormClosing
            // does not record it a second time.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.sceneCloseWindow);
            m_isRunFunctionClose = true;
        }

        /// <summary>
        /// 场景窗口关闭前的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScene_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Records the close here only when RunFunctionClose has not already done it.
                if (!m_isRunFunctionClose)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.sceneCloseWindow);
                }
                // With closing prompts turned off, events are unhooked at once and no save is
                // offered.
                if (GlobalParameters.ShowFormClosingInfo)
                {
                    // No prompt when the MDI parent is closing, the application is exiting, or
                    // Scenes_Removing is deleting this scene; those closes also leave events
                    // hooked here.
                    if (e.CloseReason != CloseReason.MdiFormClosing && e.CloseReason != CloseReason.ApplicationExitCall && !m_inRemove)
                    {

                        DialogResult button = DialogResult.OK;
                        bool saveLayer3DKML = false;
                        // OnBeforeSave lets listeners change ShowFormClosingInfo or set Cancel on
                        // these args before anything is asked.
                        BeforeSaveEventArgs beSaveArg = new BeforeSaveEventArgs(GlobalParameters.ShowFormClosingInfo);
                        this.OnBeforeSave(beSaveArg);
                        // Nothing is asked when NeedSave is false, and the window closes.
                        if (this.NeedSave)
                        {
                            if (beSaveArg.ShowFormClosingInfo)
                            {
                                _FormSaveScene form = new _FormSaveScene();
                                // The dialog offers its KML option based on whether the scene
                                // holds any KML layer.
                                bool isExistKml = false;
                                foreach (Layer3D layer3D in this.SceneControl.Scene.Layers)
                                {
                                    if (layer3D is Layer3DKML)
                                    {
                                        isExistKml = true;
                                        break;
                                    }
                                }
                                string infos = string.Format(RealspaceViewResources.String_SaveScene, Text);
                                // Show returns Yes, No or another result, and SaveLayer3DKML on
                                // the dialog reports the KML choice.
                                button = form.Show(infos, isExistKml);
                                saveLayer3DKML = form.SaveLayer3DKML;
                            }
                            else
                            {
                                // Prompt suppressed by a listener: its Cancel means close without
                                // saving, otherwise save silently; the KML option stays off.
                                button = beSaveArg.Cancel ? DialogResult.No : DialogResult.Yes;
                            }
                            // Yes: edited KML files are written first if chosen, then the scene; a
                            // failed or cancelled Save keeps the window open.
                            if (button == DialogResult.Yes)
                            {
                                if (saveLayer3DKML)
                                {
                                    SaveLayer3DKML();
                                }
                                e.Cancel = !this.Save();
                            }
                            else if (button == DialogResult.No)
                            {
                                // No: the scene is discarded, but edited KML files are still
                                // written if chosen.
                                if (saveLayer3DKML)
                                {
                                    SaveLayer3DKML();
                                }
                            }
                            else
                            {
                                // Any other result, such as a cancelled dialog, keeps the window
                                // open.
                                e.Cancel = true;
                            }
                        }
                        // Events are unhooked only when the close goes ahead.
                        if (!e.Cancel)
                        {
                            UnRegisterEvents();
                        }
                    }
                }
                else
                {
                    UnRegisterEvents();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.sceneCloseWindow);
            }
        }

        private void FormScene_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // Once both coordinates of the window location are negative, the scene control is
                // sized to the client area and anchored on all sides, and the handler unhooks
                // itself so this runs once.
                if (this.Location.X < 0)
                {
                    if (this.Location.Y < 0)
                    {
                        this.SceneControl.Size = this.ClientSize;
                        this.SceneControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                        this.LocationChanged -= new EventHandler(this.FormScene_LocationChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可以参数化输入
        /// </summary>
        /// <returns></returns>
        private bool IsParamterInputEnabled()
        {
            // Looks at the application's active form, not necessarily this one: true only when it
            // is a scene window whose active editable layer exists and is editable. Errors are
            // logged and give false.
            bool result = false;
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                if (scene != null)
                {
                    Layer3D activeEditableLayer = scene.SceneControl.ActiveEditableLayer;
                    if (activeEditableLayer != null && activeEditableLayer.IsEditable)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 更新图形编辑时的参数输入模式
        /// </summary>
        private void UpdateEditInputMode()
        {
            try
            {
                // Maps the global flag to a mode: Parameter when on, Normal when off.
                ParameterInputMode inputMode = ParameterInputMode.Normal;
                if (GlobalParameters.ParameterEdit)
                {
                    inputMode = ParameterInputMode.Parameter;
                }
                IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
                // Every map and scene window gets the same mode; other forms are skipped and any
                // error is swallowed.
                for (int i = 0; i < formManager.Count; i++)
                {
                    if (formManager[i] is IFormMap)
                    {
                        (formManager[i] as IFormMap).GeometryDrawingManager.ParameterInputMode = inputMode;
                    }
                    else if (formManager[i] is IFormScene)
                    {
                        (formManager[i] as IFormScene).GeometryDrawingManager.ParameterInputMode = inputMode;
                    }
                }
            }
            catch
            {
                //不作处理
            }
        }

        #region 场景树控件相关

        /// <summary>
        /// 创建场景树控件
        /// </summary>
        private void CreateLayer3DsTree()
        {
            // Points the layers-control manager at this scene and attaches this form's handlers to
            // its tree; if the manager is null nothing is hooked and m_layer3DsTree stays null.
            // Errors are swallowed.
            try
            {
                LayersControlManager layersControlManager = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                if (layersControlManager != null)
                {
                    // The DesktopSceneControl is used as a SceneControl to reach its Scene.
                    layersControlManager.Scene = (this.SceneControl as SceneControl).Scene;
                    m_layer3DsTree = layersControlManager.Layer3DsTree;
                    m_layer3DsTree.AfterLabelEdit += new NodeLabelEditEventHandler(m_layer3DsTree_AfterLabelEdit);
                    m_layer3DsTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(m_layer3DsTree_NodeMouseDoubleClick);
                    m_layer3DsTree.AfterTreeIconClick += new AfterTreeIconClickEventHandler(m_layer3DsTree_AfterIconClick);
                    m_layer3DsTree.SelectionChanged += new SelectionChangedEventHandler(m_layer3DsTree_SelectionChanged);
                    
                }
            }
            catch
            {
            }
        }

        void m_layer3DsTree_AfterIconClick(object sender, AfterIconClickEventArgs e)
        {
            // Reacts only to the tree-button icon of theme item nodes, unique or range. When the
            // theme property dock bar is visible and hosts a 3D theme container, it is pointed at
            // this form and at the node's layer and refreshed.
            if (e.IconType == TreeIconTypes.BtnTree)
            {
                Layer3DsTreeNodeBase node = e.Node as Layer3DsTreeNodeBase;
                if (node != null)
                {
                    if (node is Layer3DsTreeNodeTheme3DUniqueItem || node is Layer3DsTreeNodeTheme3DRangeItem)
                    {
                        Layer3D layer3D = node.GetLayer3D();
                        if (layer3D != null)
                        {
                            IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                            if (windowsItem != null && windowsItem.Visible)
                            {
                                _ControlThemePropertyDockBar controlThemeProperty = windowsItem.Control as _ControlThemePropertyDockBar;
                                _Theme3DPropertyContainer theme3DPropertyContainer = controlThemeProperty.UserControl as _Theme3DPropertyContainer;
                                if (theme3DPropertyContainer != null)
                                {
                                    theme3DPropertyContainer.SetFormScene(this);
                                    theme3DPropertyContainer.CurrentThemeLayer = layer3D;
                                    theme3DPropertyContainer.Update();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void m_layer3DsTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Left double-click behaviour depends on the node kind: themed dataset layers open
                // the theme panel, other dataset layers and 2D map layers zoom to their data,
                // features and tracking-layer pictures fly to their location, and anything else
                // goes through ZoomToLayer.
                if (e.Button == MouseButtons.Left)
                {
                    if (e.Node is Layer3DsTreeNodeBase)
                    {
                        Layer3DsTreeNodeBase treeNode = e.Node as Layer3DsTreeNodeBase;
                        switch (treeNode.Type)
                        {
                            case Layer3DsTreeNodeDataType.Dataset:
                                // The as casts give null for a layer that is not a dataset layer,
                                // and then nothing happens.
                                Layer3DsTreeNodeLayer3D treeNodeLayer3D = e.Node as Layer3DsTreeNodeLayer3D;
                                Layer3DDataset layer3D1 = treeNodeLayer3D.Layer3D as Layer3DDataset;
                                if (layer3D1 == null)
                                {
                                    break;
                                }
                                // For a themed layer the theme panel is shown unless its dock bar
                                // exists and is already visible; a missing dock bar also leads to
                                // ShowTheme3DProperty.
                                if (layer3D1.Theme != null)
                                {
                                    IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                                    if (windowsItem != null && !windowsItem.Visible)
                                    {
                                        _Theme3DToolkit.ShowTheme3DProperty(this, treeNodeLayer3D.Layer3D, FunctionID.None);
                                        break;
                                    }
                                    if (windowsItem != null)
                                    {
                                        break;
                                    }
                                    _Theme3DToolkit.ShowTheme3DProperty(this, treeNodeLayer3D.Layer3D, FunctionID.None);
                                    break;
                                }
                                ZoomToDataset(layer3D1.Dataset);
                                break;
                            case Layer3DsTreeNodeDataType.Feature3D:
                                // A feature with a stored camera flies to that view; otherwise the
                                // scene flies to the placemark's inner geometry.
                                Feature3D feature3D = e.Node.Tag as Feature3D;
                                if (!feature3D.Camera.IsEmpty)
                                {
                                    SceneControl.Scene.Fly(feature3D.Camera);
                                }
                                else
                                {
                                    CommonToolkit.SceneWrap.FlyToObject(SceneControl.Scene, (feature3D.Geometry as GeoPlacemark).Geometry);
                                }
                                break;
                            case Layer3DsTreeNodeDataType.GeoPicture3D:
                                // Only pictures whose parent node holds the tracking layer are
                                // flown to; others are ignored.
                                if (!(e.Node.Parent.Tag is TrackingLayer3D))
                                {
                                    break;
                                }
                                Geometry geometry = e.Node.Tag as Geometry;
                                CommonToolkit.SceneWrap.FlyToObject(SceneControl.Scene, geometry, 0);
                                break;
                            default:
                                // Other node types fall through to ZoomToLayer, which handles
                                // dataset and terrain-layer nodes and ignores the rest.
                                ZoomToLayer(e.Node as Layer3DsTreeNodeBase);
                                break;
                        }
                    }
                    else if (e.Node is LayersTreeNodeBase)
                    {
                        // 2D layer nodes inside a map layer zoom to that layer's dataset.
                        LayersTreeNodeBase treeNode = e.Node as LayersTreeNodeBase;
                        ZoomToDataset(treeNode.Layer.Dataset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ZoomToLayer(Layer3DsTreeNodeBase treeNode)
        {
            // Fits the view to the bounds of the layer or terrain layer stored in the node's Tag;
            // other node types do nothing. Errors are shown through TraceMessage rather than the
            // output window.
            try
            {
                if (treeNode.Type == Layer3DsTreeNodeDataType.Dataset)
                {
                    Layer3D layer3D = treeNode.Tag as Layer3D;
                    Rectangle2D bounds = layer3D.Bounds;
                    SceneControl.Scene.EnsureVisible(bounds);
                }
                else if (treeNode.Type == Layer3DsTreeNodeDataType.TerrainLayers)
                {
                    TerrainLayer dataset = treeNode.Tag as TerrainLayer;
                    Rectangle2D bounds = dataset.Bounds;
                    SceneControl.Scene.EnsureVisible(bounds);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ZoomToDataset(SuperMap.Data.Dataset dataset)
        {
            try
            {
                // A null dataset does nothing. Non-zero bounds are fitted with EnsureVisible over
                // 2000; bounds with zero width and height, as from a single point, cannot be
                // fitted, so vector data flies the camera above the first record instead, and
                // other zero-sized data is left alone.
                if (dataset != null)
                {
                    Rectangle2D bounds = dataset.Bounds;
                    if (bounds.Height == 0.0 && bounds.Width == 0.0)
                    {
                        DatasetVector datasetVector = dataset as DatasetVector;
                        if (datasetVector != null)
                        {
                            // Only the first record's geometry is read; the recordset is released
                            // right after.
                            Recordset rec = datasetVector.GetRecordset(false, CursorType.Static);
                            Geometry geo = null;
                            if (rec != null)
                            {
                                rec.MoveFirst();
                                geo = rec.GetGeometry();
                                CommonToolkit.ReleaseRecordset(ref rec);
                            }
                            if (geo != null)
                            {
                                // Example: a first point at longitude 116.4, latitude 39.9 moves
                                // the camera there at altitude 1000, flying over 2000.
                                Camera camera = SceneControl.Scene.Camera;
                                camera.Longitude = geo.InnerPoint.X;
                                camera.Latitude = geo.InnerPoint.Y;
                                camera.Altitude = 1000;

                                SceneControl.Scene.Fly(camera, 2000);
                                // The geometry is released only after its inner point has been
                                // used.
                                CommonToolkit.ReleaseGeometry(ref geo);
                            }
                        }
                    }
                    else
                    {
                        SceneControl.Scene.EnsureVisible(bounds, 2000);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void m_layer3DsTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // After a node is renamed, the theme panel refreshes if it is visible and is
                // showing the layer behind that node.
                IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                if (windowsItem.Visible)
                {
                    _ControlThemePropertyDockBar controlThemeProperty = windowsItem.Control as _ControlThemePropertyDockBar;
                    _Theme3DPropertyContainer theme3DPropertyContainer = controlThemeProperty.UserControl as _Theme3DPropertyContainer;
                    if (theme3DPropertyContainer != null)
                    {
                        Layer3D layer3D = this.GetLayer3D(e.Node as Layer3DsTreeNodeBase);
                        if (theme3DPropertyContainer.CurrentThemeLayer == layer3D)
                        {
                            theme3DPropertyContainer.RefreshCurrentTheme3D();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_layer3DsTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection means nothing is selected: SetActiveLayer3Ds tries to clear the
                // active layers, and a veto puts the previous nodes back.
                if (e.SelectedNodes == null)
                {
                    if (!this.SetActiveLayer3Ds(new Layer3D[0]))
                    {
                        // The handler is detached while restoring so the programmatic assignment
                        // does not run it again.
                        this.m_layer3DsTree.SelectionChanged -= new SelectionChangedEventHandler(this.m_layer3DsTree_SelectionChanged);
                        m_layer3DsTree.SelectedNodes = m_oldNodes;
                        this.m_layer3DsTree.SelectionChanged += new SelectionChangedEventHandler(this.m_layer3DsTree_SelectionChanged);
                    }
                    else
                    {
                        // Here the accepted selection is null, so m_oldNodes becomes null.
                        m_oldNodes = e.SelectedNodes;
                    }
                    // The empty assignment also goes through the ActiveLayer3Ds setter, which
                    // raises its own Changing events and applies only if none cancels.
                    this.ActiveLayer3Ds = new Layer3D[0];
                }
                else
                {
                    // Each selected node is mapped to the layer that owns it through GetLayer3D;
                    // nodes without one are skipped, and several nodes under one layer add that
                    // layer once each.
                    List<Layer3D> layer3Ds = new List<Layer3D>();
                    for (int i = 0; i < e.SelectedNodes.Length; i++)
                    {
                        Layer3D layer3d = this.GetLayer3D(e.SelectedNodes[i] as Layer3DsTreeNodeBase);
                        if (layer3d != null)
                        {
                            layer3Ds.Add(layer3d);
                        }
                    }
                    // An empty array changes nothing and keeps m_oldNodes.
                    if (e.SelectedNodes.Length > 0)
                    {
                        if (!this.SetActiveLayer3Ds(layer3Ds.ToArray()))
                        {
                            this.m_layer3DsTree.SelectionChanged -= new SelectionChangedEventHandler(this.m_layer3DsTree_SelectionChanged);
                            m_layer3DsTree.SelectedNodes = m_oldNodes;
                            this.m_layer3DsTree.SelectionChanged += new SelectionChangedEventHandler(this.m_layer3DsTree_SelectionChanged);
                        }
                        else
                        {
                            m_oldNodes = e.SelectedNodes;
                        }
                    }
                }
                // The first selected node picks the property view: feature nodes update the
                // feature properties for the whole selection, and a picture node directly under a
                // layer node updates the picture properties.
                if (e.SelectedNodes != null && e.SelectedNodes.Length > 0)
                {
                    Layer3DsTreeNodeBase nodeBase = e.SelectedNodes[0] as Layer3DsTreeNodeBase;
                    if (nodeBase != null)
                    {
                        if ((nodeBase.Type == Layer3DsTreeNodeDataType.Feature3D))
                        {
                            List<Layer3DsTreeNodeFeature3D> nodes = new List<Layer3DsTreeNodeFeature3D>();
                            foreach (TreeNode node in e.SelectedNodes)
                            {
                                // Nodes that are not feature nodes become null entries, which
                                // UpdateFeature3DProperty skips.
                                nodes.Add(node as Layer3DsTreeNodeFeature3D);
                            }
                            UpdateFeature3DProperty(nodes.ToArray());
                        }
                        else if (nodeBase.Type == Layer3DsTreeNodeDataType.GeoPicture3D && nodeBase.Parent != null)
                        {
                            Layer3DsTreeNodeBase node = nodeBase.Parent as Layer3DsTreeNodeBase;
                            if (node != null && node.Type == Layer3DsTreeNodeDataType.LAYER)
                            {
                                UpdateGeoPictur3DProperty(nodeBase as Layer3DsTreeNodeGeometry);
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

        private void UpdateGeoPictur3DProperty(Layer3DsTreeNodeGeometry node)
        {
            try
            {
                // Acts only when the property dock bar exists and is visible. The node's sibling
                // index is used as the screen-layer object index, and when the picture panel is in
                // mouse-edit mode the same index is selected in the screen layer.
                IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (windowsItem != null && windowsItem.Visible)
                {
                    PropertyControl propertyControl = windowsItem.Control as PropertyControl;
                    this.m_geometryPropertyManager.SetGeometryProperty(propertyControl, node.Index);
                    if ((propertyControl.RightControl as GeometryPropertySreenLayer3DPicture3DControl).EditByMouse)
                    {
                        this.SceneControl.Scene.ScreenLayer.SetSelected(node.Index, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateFeature3DProperty(Layer3DsTreeNodeFeature3D[] nodes)
        {
            try
            {
                // The layer comes from the first node; a null first node makes GetLayer3D return
                // null and nothing changes.
                Layer3D layer3d = this.GetLayer3D(nodes[0]);
                if (layer3d != null)
                {
                    List<Feature3D> feature3Ds = new List<Feature3D>();
                    // A fresh selection holds the IDs of the visible selected features; it
                    // replaces the layer's selection, so hidden features end up unselected.
                    Selection3D selection3D = new Selection3D();
                    foreach (Layer3DsTreeNodeFeature3D node in nodes)
                    {
                        if (node != null)
                        {
                            Feature3D feature3D = node.Feature3D;
                            if (feature3D.IsVisible)
                            {
                                feature3Ds.Add(feature3D);
                                selection3D.Add(feature3D.ID);
                            }
                        }
                    }
                    layer3d.Selection = selection3D;
                    layer3d.Selection.UpdateData();
                    // The property panel is updated only when visible; the KML panel only when
                    // visible and not busy picking a line or changing a model.
                    IDockBar itemPropertyManager = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    PropertyControl propertyControl = itemPropertyManager.Control as PropertyControl;
                    if (itemPropertyManager.Visible)
                    {
                        this.m_geometryPropertyManager.SetGeometryProperty(propertyControl, feature3Ds.ToArray(), layer3d);
                    }
                    IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                    _KmlPropertiesContainer kmlPropertyControl = windowsItem.Control as _KmlPropertiesContainer;
                    if (windowsItem.Visible && !kmlPropertyControl.IsSelectingLine && !kmlPropertyControl.IsChangingModel)
                    {
                        kmlPropertyControl.CurrentLayer = layer3d as Layer3DKML;
                        kmlPropertyControl.ShowGeometryProperty(feature3Ds.ToArray());
                    }
                    this.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            // Climbs from the node through its parents to the first one whose data is a Layer3D.
            // Example: a feature node under a KML layer node returns that KML layer. Returns null
            // when no ancestor holds a layer or on any error, including a null node.
            Layer3D underlyingData = null;
            try
            {
                underlyingData = node.GetData() as Layer3D;
                while (underlyingData == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;
                    if (node == null)
                    {
                        break;
                    }
                    underlyingData = node.GetData() as Layer3D;
                }
            }
            catch
            {
            }

            return underlyingData;
        }
        #endregion

        private void RegisterEvents()
        {
            try
            {
                // Handlers are added as new delegate instances; UnRegisterEvents can still remove
                // them because delegates compare equal by target and method.
                Application.ActiveApplication.Workspace.Scenes.Removing += new SceneRemovingEventHandler(Scenes_Removing);
                Application.ActiveApplication.Workspace.Closing += new WorkspaceClosingEventHandler(Workspace_Closing);
                Application.ActiveApplication.Workspace.Scenes.Renamed += new SceneRenamedEventHandler(scenes_Renamed);
                this.FormClosing += FormScene_FormClosing;
                this.FormClosed += FormScene_FormClosed;
                this.Deactivate += new EventHandler(this.FormScene_Deactivate);
                this.Resize += FormScene_Resized;
                m_sceneControl.MouseDown += new MouseEventHandler(this.SceneControl_MouseDown);
                m_sceneControl.MouseUp += new MouseEventHandler(this.SceneControl_MouseUp);
                m_sceneControl.MouseMove += new MouseEventHandler(this.m_sceneControl_MouseMove);
                m_sceneControl.KeyUp += new KeyEventHandler(this.SceneControl_KeyUp);
                m_sceneControl.ObjectSelected += new ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
                m_sceneControl.KeyDown += new KeyEventHandler(this.m_sceneControl_KeyDown);
                m_sceneControl.MouseDoubleClick += new MouseEventHandler(m_sceneControl_MouseDoubleClick);
                // Keeps m_beEditedFlag in step with KML layers added, removed or made editable
                // after _Form_Init.
                this.SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded_BeEdited);
                this.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                this.SceneControl.Scene.Layers.Layer3DEditableChanged += new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
                // Datasources opened or created later get the same dataset handlers through
                // Datasources_Opened and Datasources_Created; a closing datasource loses its
                // per-dataset ones in Datasources_Closing.
                Application.ActiveApplication.Workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);
                Application.ActiveApplication.Workspace.Datasources.Opened += new DatasourceOpenedEventHandler(Datasources_Opened);
                Application.ActiveApplication.Workspace.Datasources.Created += new DatasourceCreatedEventHandler(Datasources_Created);
                // Existing datasources: deleting one dataset or all of them removes the matching
                // layers, and so does closing any one dataset.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    datasource.Datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                    datasource.Datasets.DeletingAll += new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        dataset.Closing += new DatasetClosingEventHandler(dataset_Closing);
                    }
                }
                // AllowDrop must be true for the control to raise DragOver and DragDrop.
                this.SceneControl.AllowDrop = true;
                this.SceneControl.DragOver += new DragEventHandler(this.FormScene_DragOver);
                this.SceneControl.DragDrop += new DragEventHandler(this.FormScene_DragDrop);
                // Each Flown notification triggers a repaint through Scene_Flown.
                this.SceneControl.Scene.Flown += new FlownEventHandler(Scene_Flown);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 场景窗口Resize事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScene_Resized(object sender,EventArgs e)
        {
            try
            {
                // Pauses the scene's render timer while this window is minimized and resumes it in
                // any other state.
                if (this.SceneControl != null)
                {
                    if ((WindowState == FormWindowState.Minimized))
                    {
                        this.SceneControl.Scene.Timer.Enabled = false;
                    }
                    else
                    {
                        this.SceneControl.Scene.Timer.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DEditableChanged(object sender, Layer3DEditableChangedEventArgs args)
        {
            try
            {
                // Only KML layers have entries; ORing makes the flag sticky, so a layer that was
                // editable once stays marked for SaveLayer3DKML.
                if (m_beEditedFlag.ContainsKey(args.Layer.Name))
                    m_beEditedFlag[args.Layer.Name] = m_beEditedFlag[args.Layer.Name] || args.IsEditable;

                bool isShowEditTool = true;
                Layer3DDataset lay3dDataSet = args.Layer as Layer3DDataset;

                // Dataset layers whose dataset name contains the resource
                // String_SceneDig_DatasetName and whose datasource alias equals String_TemeData do
                // not switch the ribbon; other layers that become editable select the SceneDraw
                // tab.
                if (lay3dDataSet != null &&
                    lay3dDataSet.Dataset != null &&
                    lay3dDataSet.Dataset.Name.Contains(RealspaceViewResources.String_SceneDig_DatasetName) &&
                    lay3dDataSet.Dataset.Datasource.Alias.Equals(RealspaceViewResources.String_TemeData))
                {
                    isShowEditTool = false;
                }

                if (args.IsEditable)
                {
                    if (isShowEditTool)
                    {
                        (Application.ActiveApplication.MainForm as FormBase).SelectedTabID = "SceneDraw";
                    }
                }
            }
            catch
            {
                //不作处理
            }
        }

        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                // Removing a name that has no entry returns false and is harmless.
                this.m_beEditedFlag.Remove(args.Name);
            }
            catch
            {                
            }
        }

        private void Layers_Layer3DAdded_BeEdited(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // Only KML layers are tracked; a duplicate name makes Add throw, which is
                // swallowed.
                if (args.Layer is Layer3DKML)
                {
                    m_beEditedFlag.Add(args.Layer.Name, args.Layer.IsEditable);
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
                // Walks backwards so Remove(i) never shifts a layer not yet visited. Example: with
                // layers A, B, C where A and C use the closing dataset, index 2 goes first, then
                // 0.
                for (int i = SceneControl.Scene.Layers.Count - 1; i >= 0; i--)
                {
                    Layer3DDataset lay = SceneControl.Scene.Layers[i] as Layer3DDataset;
                    if (lay != null && lay.Dataset == e.Dataset)
                    {
                        SceneControl.Scene.Layers.Remove(i);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        private void UnRegisterEvents()
        {
            // Removes the workspace, form, control, layer, datasource and dataset handlers added
            // in RegisterEvents, including those on every dataset of every datasource still open.
            try
            {
                Application.ActiveApplication.Workspace.Scenes.Removing -= new SceneRemovingEventHandler(Scenes_Removing);
                Application.ActiveApplication.Workspace.Closing -= new WorkspaceClosingEventHandler(Workspace_Closing);
                this.FormClosing -= FormScene_FormClosing;
                this.Deactivate -= new EventHandler(this.FormScene_Deactivate);
                m_sceneControl.MouseDown -= new MouseEventHandler(this.SceneControl_MouseDown);
                m_sceneControl.MouseUp -= new MouseEventHandler(this.SceneControl_MouseUp);
                m_sceneControl.KeyUp -= new KeyEventHandler(this.SceneControl_KeyUp);
                m_sceneControl.KeyDown -= new KeyEventHandler(this.m_sceneControl_KeyDown);
                m_sceneControl.ObjectSelected -= new ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
                m_sceneControl.MouseDoubleClick -= new MouseEventHandler(m_sceneControl_MouseDoubleClick);
                this.SceneControl.Scene.Layers.Layer3DAdded -= new Layer3DAddedEventHandler(Layers_Layer3DAdded_BeEdited);
                this.SceneControl.Scene.Layers.Layer3DRemoved -= new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                this.SceneControl.Scene.Layers.Layer3DEditableChanged -= new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
                Application.ActiveApplication.Workspace.Datasources.Closing -= new DatasourceClosingEventHandler(Datasources_Closing);
                Application.ActiveApplication.Workspace.Datasources.Opened -= new DatasourceOpenedEventHandler(Datasources_Opened);
                Application.ActiveApplication.Workspace.Datasources.Created -= new DatasourceCreatedEventHandler(Datasources_Created);
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    datasource.Datasets.Deleting -= new DatasetDeletingEventHandler(Datasets_Deleting);
                    datasource.Datasets.DeletingAll -= new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        dataset.Closing -= new DatasetClosingEventHandler(dataset_Closing);
                    }
                }
                this.SceneControl.DragOver -= new DragEventHandler(this.FormScene_DragOver);
                this.SceneControl.DragDrop -= new DragEventHandler(this.FormScene_DragDrop);
                this.SceneControl.Scene.Flown -= new FlownEventHandler(Scene_Flown);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地形层添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TerrainLayers_Added(object sender, TerrainLayerAddedEventArgs args)
        {
            try
            {
                // Called while FromXML adds terrain during AddFrameData; the message window
                // belongs to the worker thread, and any error, including a null window, is
                // swallowed.
                m_formAddLayer.Message = string.Format(RealspaceViewResources.String_Scene_AddTerrainLayerSuccess, args.Layer.DataName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 三维图层添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // Same for each 3D layer added while the frame data loads.
                m_formAddLayer.Message = string.Format(RealspaceViewResources.String_Scene_AddLayer3DSuccess, args.Layer.DataName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建FormAddLayer并开启线程
        /// </summary>
        private void NewFormAddLayer()
        {
            try
            {
                // Runs on the worker thread. The window is created here, the waiting UI thread is
                // released, and Application.Run then keeps this thread in the window's message
                // loop until it is closed.
                if (m_formAddLayer == null)
                {
                    m_formAddLayer = new _FormAddLayer();
                    m_autoResetEvent.Set();
                    System.Windows.Forms.Application.Run(m_formAddLayer);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// mousedobleclick时取消飞行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click during keep-view flight stops the flight; other actions ignore
                // it.
                if (m_sceneControl.Action == Action3D.FlyKeepView)
                {
                    m_sceneControl.Scene.StopFly();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void OpenScene(string sceneName)
        {
            try
            {
                // Order of sources: a service address wins; otherwise a non-empty name saved in
                // the workspace is opened, unless a window of type New with that title is already
                // open, in which case that window is activated and this one opens nothing.
                if (!string.IsNullOrEmpty(m_strIServerURL))
                {
                    m_sceneControl.Scene.Open(m_strIServerURL, sceneName);
                    this.SceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(sceneName, false);
                }
                else if (!sceneName.Equals(string.Empty) && Application.ActiveApplication.Workspace.Scenes.IndexOf(sceneName) != -1)
                {
                    bool result = false;
                    Form activeForm = null;
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        activeForm = Application.ActiveApplication.MainForm.FormManager[i] as Form;
                        if (activeForm.Text.Equals(sceneName) && _Toolkit.GetWindowType(activeForm) == NewWindowType.New)
                        {
                            result = true;
                            activeForm.Activate();
                            break;
                        }
                    }
                    if (!result)
                    {
                        m_sceneControl.Scene.Open(sceneName);
                    }
                }

                // Screen-layer coordinates are set to percentages of the view on every path,
                // including when nothing was opened.
                this.m_sceneControl.Scene.ScreenLayer.XUnit = ScreenCoordinateUnit.Percent;
                this.m_sceneControl.Scene.ScreenLayer.YUnit = ScreenCoordinateUnit.Percent;
                this.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // base.OnFormClosed raises FormClosed first, so FormScene_FormClosed still reaches
            // SceneControl; afterwards the control is disposed and SceneControl returns null.
            base.OnFormClosed(e);
            this.m_sceneControl.Dispose();
            this.m_sceneControl = null;
        }

        private void FormScene_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removes this scene from the layers-control manager, then clears the manager's
                // current scene when this window was the active form or no form is active. The
                // handler unhooks itself.
                IDockBar windowsItemLayer = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                if (windowsItemLayer != null && windowsItemLayer.Control != null)
                {
                    LayersControlManager layersControlManager = windowsItemLayer.Control as LayersControlManager;
                    layersControlManager.RemoveScene(this.SceneControl.Scene);
                }
                //删除场景对应节点
                IForm formScene = sender as IForm;
                if (formScene != null)
                {
                    if ((Application.ActiveForm == formScene || Application.ActiveForm == null))
                    {
                        if ((windowsItemLayer.Control as LayersControlManager).Scene != null)
                        {
                            (windowsItemLayer.Control as LayersControlManager).Scene = null;
                        }
                    }
                }
                this.FormClosed -= FormScene_FormClosed;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                // When a pick selects objects, the first selection's layer, or its feature for
                // KML, is selected in the layer tree.
                Selection3D[] selections3D = this.SceneControl.Scene.FindSelection(true);
                if (selections3D.Length > 0)
                {
                    this.SetCurrentLayer3D(selections3D[0]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal void SetCurrentLayer3D(Selection3D selection3D)
        {
            try
            {
                // Default target is the layer's node. For a KML layer the first selected ID is
                // looked up as a feature, the tree is searched by that feature's name, and the
                // node whose feature ID matches replaces it; with no match the layer node stays.
                TreeNode treeNode = this.m_layer3DsTree.FindNode(selection3D.Layer);
                if (selection3D.Layer.Type == Layer3DType.KML)
                {
                    int id = selection3D[0];
                    Layer3DKML kml = selection3D.Layer as Layer3DKML;
                    Feature3D feature3d = kml.Features.FindFeature(id, Feature3DSearchOption.Attribute);
                    Layer3DsTreeNodeBase[] nodes = this.m_layer3DsTree.FindNode(feature3d.Name);
                    if (nodes != null)
                    {
                        for (int i = 0; i < nodes.Length; i++)
                        {
                            Layer3DsTreeNodeFeature3D node = nodes[i] as Layer3DsTreeNodeFeature3D;
                            if (node != null && node.Feature3D.ID == id)
                            {
                                treeNode = node;
                                break;
                            }
                        }
                    }
                }
                // The chosen node becomes the tree's only selected node.
                this.m_layer3DsTree.SelectedNodes = new TreeNode[] { treeNode };
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 场景飞行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Scene_Flown(object sender, FlownEventArgs e)
        {
            // Repaints the scene that raised Flown.
            try
            {
                (sender as Scene).Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  重命的事件  
        /// </summary>
        /// <param name="sender">事件</param>
        /// <param name="e">Scenes对象的Renamed事件参数</param>
        private void scenes_Renamed(object sender, SceneRenamedEventArgs e)
        {
            try
            {
                // Each scene window handles this event and renames every window showing the old
                // name, so one rename runs the same loop once per window; repeating it leaves the
                // same result.
                IFormScene formScene = null;
                IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
                if (formManager != null)
                {
                    int count = formManager.Count;
                    for (int i = 0; i < count; i++)
                    {
                        formScene = formManager[i] as IFormScene;
                        if (formScene != null)
                        {
                            if (formScene.SceneControl.Scene.Name == e.OldName)
                            {
                                formScene.SceneControl.Scene.Name = e.NewName;
                                (formScene as Form).Text = e.NewName;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 工作空间关闭，场景窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Workspace_Closing(object sender,WorkspaceClosingEventArgs e)
        {
            try
            {
                // Close runs FormScene_FormClosing, so the usual save prompt rules apply.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源创建完成联动事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">数据源创建之后事件的参数</param>
        private void Datasources_Created(object sender,DatasourceCreatedEventArgs e)
        {
            try
            {
                // A datasource that appears after RegisterEvents gets the same per-dataset Closing
                // handler and collection deletion handlers that RegisterEvents gives existing
                // ones.
                foreach (Dataset dataset in e.Datasource.Datasets)
                {
                    dataset.Closing += new DatasetClosingEventHandler(dataset_Closing);
                }
                e.Datasource.Datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                e.Datasource.Datasets.DeletingAll += new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源打开完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Datasources_Opened(object sender,DatasourceOpenedEventArgs e)
        {
            try
            {
                // Same hookup for an opened datasource.
                foreach (Dataset dataset in e.Datasource.Datasets)
                {
                    dataset.Closing += new DatasetClosingEventHandler(dataset_Closing);
                }
                e.Datasource.Datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                e.Datasource.Datasets.DeletingAll += new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Datasets_DeletingAll(object sender, DatasetsDeletingAllEventArgs e)
        {
            try
            {
                // Deleting every dataset of a datasource is handled like closing it: its dataset
                // handlers are removed and all layers and terrain from it are taken out.
                Datasources_Closing(null, new DatasourceClosingEventArgs((sender as Datasets).Datasource, false));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集删除前的事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">Datasets类型的DatasetDeletingEventArgs类型事件参数</param>
        private void Datasets_Deleting(object sender, DatasetDeletingEventArgs e)
        {
            try
            {
                // Runs before deletion, so the dataset can still be fetched by name. For a vector
                // dataset its child dataset counts too; AddDatasetVectorToScene adds that child as
                // a second layer for network datasets.
                Dataset dataset = (sender as Datasets)[e.DatasetName];
                DatasetVector datasetVector = dataset as DatasetVector;
                DatasetVector childDataset = null;
                if (datasetVector != null)
                {
                    childDataset = datasetVector.ChildDataset;
                }
                bool isSceneChanged = false;
                int count = 0;
                List<string> deleteNames = new List<string>();
                if (m_sceneControl != null && m_sceneControl.Scene != null)
                {
                    count = m_sceneControl.Scene.Layers.Count;
                    Layer3DDataset tldataset = null;
                    // Names are collected first and each is looked up again before removal, so
                    // removing one layer cannot shift the index of another.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        tldataset = m_sceneControl.Scene.Layers[i] as Layer3DDataset;
                        if (tldataset != null)
                        {
                            if (tldataset.Dataset == dataset || tldataset.Dataset == childDataset)
                            {
                                deleteNames.Add(SceneControl.Scene.Layers[i].Name);
                            }
                        }
                    }
                    int layerIndex = -1;
                    foreach (string item in deleteNames)
                    {
                        layerIndex = m_sceneControl.Scene.Layers.IndexOf(item);
                        if (layerIndex >= 0)
                        {
                            if (m_sceneControl.Scene.Layers.Remove(layerIndex))
                            {
                                isSceneChanged = true;
                            }
                        }
                    }
                }

                if (m_sceneControl != null)
                {
                    // Terrain layers built from the dataset are removed backwards by index; the
                    // scene repaints only when something was removed.
                    for (int i = m_sceneControl.Scene.TerrainLayers.Count - 1; i >= 0; i--)
                    {
                        Dataset ds = m_sceneControl.Scene.TerrainLayers[i].Dataset;
                        if (ds != null && ds.Equals(dataset))
                        {
                            m_sceneControl.Scene.TerrainLayers.Remove(i);
                            isSceneChanged = true;
                        }
                    }
                    if (isSceneChanged)
                    {
                        this.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 数据源关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Datasources_Closing(object sender,DatasourceClosingEventArgs e)
        {
            try
            {
                // The per-dataset Closing handlers of this datasource are removed first.
                foreach (Dataset dataset in e.Datasource.Datasets)
                {
                    dataset.Closing -= new DatasetClosingEventHandler(dataset_Closing);
                }
                bool isSceneChanged = false;
                int count = 0;
                List<string> deleteNames = new List<string>();
                if (m_sceneControl != null && m_sceneControl.Scene != null)
                {
                    count = m_sceneControl.Scene.Layers.Count;
                    for (int i = count - 1; i >= 0; i--)
                    {
                        // Every dataset layer whose dataset belongs to the closing datasource is
                        // collected by name for removal.
                        if (m_sceneControl.Scene.Layers[i] is Layer3DDataset && (m_sceneControl.Scene.Layers[i] as Layer3DDataset).Dataset.Datasource == e.Datasource)
                        {
                            deleteNames.Add(SceneControl.Scene.Layers[i].Name);
                        }
                    }
                    int layerIndex = -1;
                    foreach (string item in deleteNames)
                    {
                        layerIndex = m_sceneControl.Scene.Layers.IndexOf(item);
                        if (layerIndex >= 0)
                        {
                            if (m_sceneControl.Scene.Layers.Remove(layerIndex)) isSceneChanged = true;
                        }
                    }
                }
                if (m_sceneControl != null)
                {
                    string layerDataSecouceAlias = string.Empty;
                    string layerDataSourceAlias = string.Empty;
                    for (int i = m_sceneControl.Scene.TerrainLayers.Count - 1; i >= 0; i--)
                    {
                        layerDataSecouceAlias = m_sceneControl.Scene.TerrainLayers[i].DataName;
                        // The datasource alias is the text after the last @ in the terrain layer's
                        // data name. Example: DEM@Terrain gives Terrain; a name with no @ makes
                        // LastIndexOf return -1, so the whole name is compared.
                        layerDataSourceAlias = layerDataSecouceAlias.Substring(layerDataSecouceAlias.LastIndexOf("@") + 1, layerDataSecouceAlias.Length - layerDataSecouceAlias.LastIndexOf("@") - 1);
                        if (layerDataSourceAlias == e.Datasource.Alias)
                        {
                            m_sceneControl.Scene.TerrainLayers.Remove(i);
                            isSceneChanged = true;
                        }
                    }
                    if (isSceneChanged)
                    {
                        this.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 场景删除时，场景窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Scenes_Removing(object sender, SceneRemovingEventArgs e)
        {
            // m_inRemove is true only around this Close call, so FormScene_FormClosing skips its
            // prompt; the scene is matched by the window title.
            m_inRemove = true;
            try
            {
                if (e.SceneName.Equals(this.Text))
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            m_inRemove = false;
        }

        /// <summary>
        /// 场景按下时，保存当前的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Snapshot for the press: altitude to detect a right drag, the current action and
                // the menu flag so MouseUp can decide and restore.
                m_oldAltitude = m_sceneControl.Scene.Camera.Altitude;
                m_oldAction3D = this.SceneControl.Action;
                m_oldIsShowContextMenu = this.IsShowContextMenu;
                m_isMosueDown = true;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void  m_sceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            // A right-button move that changes camera altitude since the press turns off the menu
            // for this press.
            if (e.Button == MouseButtons.Right)
            {
                if (m_oldAltitude != m_sceneControl.Scene.Camera.Altitude)
                {
                    this.IsShowContextMenu = false;
                }
            }
        }

        /// <summary>
        /// 场景鼠标弹上事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A right release with menus allowed and no geometry being drawn opens a menu: the
                // geometry menu when something is selected, else the scene menu. Neither opens
                // when the action at press time edits or moves models, terrain or geometry, or
                // when a track mode is active.
                if (m_isMosueDown)
                {
                    if ((e.Button == MouseButtons.Right && this.IsShowContextMenu) && (this.GeometryDrawingManager.CurrentGeometryDrawing == null))
                    {
                        this.Activate();
                        Selection3D[] selection3Ds = this.SceneControl.Scene.FindSelection(true);
                        if (selection3Ds.Length > 0)
                        {
                            if (m_oldAction3D != Action3D.DragModel && m_oldAction3D != Action3D.RotateModel && m_oldAction3D != Action3D.ScaleModel &&
                                m_oldAction3D != Action3D.SelectModel && m_oldAction3D != Action3D.MoveModel && m_oldAction3D != Action3D.MoveTerrain &&
                                m_oldAction3D != Action3D.CutTerrain && m_oldAction3D != Action3D.EditPoint && m_oldAction3D != Action3D.EditLine && 
                                m_oldAction3D != Action3D.EditRegion && m_oldAction3D != Action3D.EditModelParticle && m_oldAction3D != Action3D.EditModelParticleMultiInput
                                && this.SceneControl.TrackMode == TrackMode3D.None)
                            {
                                this.GeometryContextMenu.Show(this.PointToScreen(e.Location));
                            }
                        }
                        else if (m_oldAction3D != Action3D.DragModel && m_oldAction3D != Action3D.RotateModel && m_oldAction3D != Action3D.ScaleModel &&
                            m_oldAction3D != Action3D.SelectModel && m_oldAction3D != Action3D.MoveModel && m_oldAction3D != Action3D.MoveTerrain &&
                            m_oldAction3D != Action3D.CutTerrain && m_oldAction3D != Action3D.EditPoint && m_oldAction3D != Action3D.EditLine && 
                            m_oldAction3D != Action3D.EditRegion && m_oldAction3D != Action3D.EditModelParticle && m_oldAction3D != Action3D.EditModelParticleMultiInput 
                            && this.SceneControl.TrackMode == TrackMode3D.None)
                        {
                            this.FormSceneContextMenu.Show(this.PointToScreen(e.Location));
                        }
                    }
                    // The menu flag goes back to its value from mouse down, ending any suppression
                    // from a right drag.
                    this.IsShowContextMenu = m_oldIsShowContextMenu;
                    m_isMosueDown = false;
                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 键盘弹出菜单键显示菜单
        /// </summary>
        private void ShowContextMenu()
        {
            try
            {
                // Keyboard route: the menu opens at the mouse when the mouse is within Bounds,
                // otherwise at the form's client origin. It uses the action saved at the last
                // mouse down and excludes only dragging, rotating and terrain moving.
                Selection3D[] selection3Ds = this.SceneControl.Scene.FindSelection(true);
                if (selection3Ds.Length > 0)
                {
                    if (m_oldAction3D != Action3D.DragModel && m_oldAction3D != Action3D.RotateModel && m_oldAction3D != Action3D.MoveTerrain)
                    {
                        if (Bounds.Contains(MousePosition))
                        {
                            this.GeometryContextMenu.Show(MousePosition);
                        }
                        else
                        {
                            this.GeometryContextMenu.Show(PointToScreen(new Point(0, 0)));
                        }
                    }
                }
                else
                {
                    if (m_oldAction3D != Action3D.DragModel && m_oldAction3D != Action3D.RotateModel && m_oldAction3D != Action3D.MoveTerrain)
                    {
                        if (Bounds.Contains(MousePosition))
                        {
                            this.FormSceneContextMenu.Show(MousePosition);
                        }
                        else
                        {
                            this.FormSceneContextMenu.Show(PointToScreen(new Point(0, 0)));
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
        /// 场景控件的鼠标移动事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">DragEventArgs事件参数</param>
        private void FormScene_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Workspace tree data is accepted for datasources, vector, grid or image datasets,
                // and maps, except datasets of a read-only raster-engine datasource whose server
                // path ends in .tif or .tiff in any case, such as dem.TIF.
                WorkspaceTreeDragData treeDragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if (treeDragData != null && ((treeDragData.DataType == WorkspaceTreeNodeDataType.Datasources) || (treeDragData.DataType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetGrid | WorkspaceTreeNodeDataType.DatasetImage)) != WorkspaceTreeNodeDataType.None ||(treeDragData.DataType== WorkspaceTreeNodeDataType.Maps)))
                {
                    bool isEngineTypeTiff = false;
                    Dataset ds = treeDragData.Data as Dataset;
                    if (ds != null)
                    {
                        Datasource datasource = ds.Datasource;
                        string filePath = datasource.ConnectionInfo.Server;
                        string ext = string.Empty;
                        if (filePath != null && !filePath.Equals(string.Empty))
                        {
                            ext = Path.GetExtension(filePath);
                        }
                        isEngineTypeTiff = datasource.EngineType == EngineType.Raster && datasource.IsReadOnly && (!ext.Equals(string.Empty) && (string.Compare(ext, ".tif", true) == 0 || string.Compare(ext, ".tiff", true) == 0));
                    }
                    if (isEngineTypeTiff)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
                else if (treeDragData == null)
                {
                    // Dropped files are accepted when at least one entry is a folder or has a
                    // supported extension; tree data of other types leaves the effect unchanged.
                    object filedata = e.Data.GetData(DataFormats.FileDrop);
                    string[] fileNames = filedata as string[];
                    bool isSuportFile = false;
                    if (fileNames != null)
                    {
                        foreach (string item in fileNames)
                        {
                            if (Directory.Exists(item) || CommonToolkit.UndefinedWrap.IsSuportedFileExt(Path.GetExtension(item)))
                            {
                                isSuportFile = true;
                                break;
                            }
                        }
                    }
                    if (isSuportFile)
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
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 场景控件的鼠标拖放事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">DragEventArgs事件参数</param>
        private void FormScene_DragDrop(object sender, DragEventArgs e)
        {
            // Wait cursor for the whole drop; it is reset after the try block, which logs every
            // error.
            this.Cursor = Cursors.WaitCursor;
            FunctionID funID = FunctionID.None;
            try
            {
                object filedata = e.Data.GetData(DataFormats.FileDrop);
                WorkspaceTreeDragData treeDragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // Dataset drops add the workspace tree's current selection through
                // AddDatasetsToScene rather than only the dragged object, then give focus to the
                // scene control.
                if (treeDragData != null && ((treeDragData.DataType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetGrid | WorkspaceTreeNodeDataType.DatasetImage)) != WorkspaceTreeNodeDataType.None))
                {
                    Dataset dataset = treeDragData.Data as Dataset;
                    this.AddDatasetsToScene(funID);
                    for (int i = 0; i < Application.ActiveApplication.Workspace.Scenes.Count; i++)
                    {
                        if (Application.ActiveApplication.Workspace.Scenes[i].Equals(this.SceneControl.Scene.Name))
                        {
                            break;
                        }
                    }
                    m_sceneControl.Focus();
                }
                else if (treeDragData != null && treeDragData.DataType == WorkspaceTreeNodeDataType.Maps)
                {
                    // Maps are added by name; flat scenes only report that maps are not supported.
                    List<string> mapNames = treeDragData.Data as List<string>;
                    funID = FunctionID.addMapIntoSceneMenu;
                    AddMaptoScene(mapNames, funID);
                }
                else if (treeDragData != null && (treeDragData.DataType == WorkspaceTreeNodeDataType.Datasource || treeDragData.DataType == WorkspaceTreeNodeDataType.Datasources))
                {
                    SuperMap.Desktop.UI.CommonToolkit.OpenWorkspaceTreeDragData(treeDragData);
                }
                else
                {
                    string[] fileNames = filedata as string[];
                    DialogResult retValue = DialogResult.No;
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    if (filedata != null)
                    {
                        // A dropped workspace file, judged by the first name's extension, replaces
                        // the workspace: it is opened when the current one is unmodified or the
                        // user answers No; Yes saves the current workspace, and Cancel leaves
                        // everything.
                        if (fileNames[0].ToLower().EndsWith(".sxw") || fileNames[0].ToLower().EndsWith(".smw") || fileNames[0].ToLower().EndsWith(".sxwu") || fileNames[0].ToLower().EndsWith(".smwu"))
                        {
                            if (workspace.IsModified)
                            {
                                retValue = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveWorkspacePrompt, SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveWorkspace, MessageBoxButtons.YesNoCancel);
                                switch (retValue)
                                {
                                    case DialogResult.Cancel:
                                        break;
                                    case DialogResult.Yes:
                                        CommonToolkit.WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, new WorkspaceConnectionInfo(fileNames[0]));
                                        Application.ActiveApplication.Workspace.Save();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            if (retValue == DialogResult.No)
                            {
                                _Toolkit.OpenWorkEnvironment(fileNames[0], string.Empty, false);
                            }
                        }
                        else
                        {
                            // Other files are each opened through OpenWorkEnvironment.
                            foreach (string item in fileNames)
                            {
                                _Toolkit.OpenWorkEnvironment(item, string.Empty, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            this.Cursor = Cursors.Default;
        }

        internal void AddDatasetsToScene(FunctionID funID)
        {
            try
            {
                // Only a scene with no layers before this call has its view fitted at the end.
                bool needFlyToDataset = m_sceneControl.Scene.Layers.Count <= 0;
                // Selection grouped by dataset type, after the projection and read-only TIFF
                // filters of GetDatasetsInfo.
                Dictionary<DatasetType, List<Dataset>> dictDatasetInfo = GetDatasetsInfo();
                // These lists are recreated per call, as they are fields shared with
                // DoBuildPyramid.
                m_datasetGridAndImages = new List<Dataset>();
                m_datasetGrids = new List<Dataset>();
                m_datasetImages = new List<Dataset>();
                foreach (KeyValuePair<DatasetType, List<Dataset>> item in dictDatasetInfo)
                {
                    // Grids needing a pyramid wait in m_datasetGridAndImages; the rest are
                    // collected for the grid dialog later.
                    if (item.Key == DatasetType.Grid)
                    {
                        List<Dataset> datasets = item.Value;
                        for (int i = 0; i < datasets.Count; i++)
                        {
                            if (IsNeedBuildPyramid(datasets[i]))
                            {
                                m_datasetGridAndImages.Add(datasets[i]);
                            }
                            else
                            {
                                m_datasetGrids.Add(datasets[i]);
                            }
                        }
                        continue;
                    }

                    // Images needing a pyramid wait as well; other images are added at once.
                    if (item.Key == DatasetType.Image)
                    {
                        List<Dataset> datasets = item.Value;
                        for (int i = 0; i < datasets.Count; i++)
                        {
                            if (IsNeedBuildPyramid(datasets[i]))
                            {
                                m_datasetGridAndImages.Add(datasets[i]);
                            }
                            else
                            {
                                bool success = AddDatasetImageToScene(datasets[i], funID);
                                OutputAfterAddDatasetMessage(success, datasets[i]);
                            }

                        }
                        continue;
                    }

                    // Remaining types: vectors are added, anything else is reported as
                    // unsupported.
                    List<Dataset> tmpDatasets = item.Value;
                    for (int i = 0; i < tmpDatasets.Count; i++)
                    {
                        if (tmpDatasets[i] is DatasetVector)
                        {
                            bool success = AddDatasetVectorToScene(tmpDatasets[i], funID);
                            OutputAfterAddDatasetMessage(success, tmpDatasets[i]);
                        }
                        else
                        {
                            string strInfo = string.Format(RealspaceViewResources.String_Scene_NotSuportedDatasetType, CommonToolkit.DatasetTypeWrap.FindName(tmpDatasets[i].Type));
                            Application.ActiveApplication.Output.Output(strInfo, InfoType.Warning);
                        }
                    }
                }

                if (m_datasetGridAndImages.Count > 0 && m_datasetGridAndImages != null)
                {
                    //提示用户是否创建金字塔
                    bool allDataExcuteThisOperation = false;
                    _FormBuildPyramid formBuildPyramid = null;
                    bool result = false;
                    // Prompt loop, run from the last dataset to the first so removing index i
                    // leaves unvisited ones in place. The apply-to-all box is offered except on
                    // the final prompt; once ticked, the last answer applies to the rest. Example:
                    // three datasets, Yes with the box ticked at the first prompt keeps all three.
                    for (int i = m_datasetGridAndImages.Count - 1; i >= 0; i--)
                    {
                        if (!allDataExcuteThisOperation)
                        {
                            string strInfo = string.Format(RealspaceViewResources.String_MustBuildPyramid, m_datasetGridAndImages[i].Name);
                            strInfo = strInfo + "\n\n" + RealspaceViewResources.String_IsBuildPyramidScene;
                            if (formBuildPyramid == null)
                            {
                                formBuildPyramid = new _FormBuildPyramid(strInfo, (i != 0));
                            }
                            else
                            {
                                formBuildPyramid.Message = strInfo;
                                formBuildPyramid.CheckBoxEnabled = (i != 0);
                            }
                            DialogResult dlgRet = formBuildPyramid.ShowDialog();
                            if (dlgRet == System.Windows.Forms.DialogResult.Yes)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                            allDataExcuteThisOperation = formBuildPyramid.AllDataExcuteThisOperation;
                        }
                        if (result)
                        {
                            continue;
                        }
                        else
                        {
                            // Declined datasets are removed and get no pyramid, so they are not
                            // added.
                            m_datasetGridAndImages.Remove(m_datasetGridAndImages[i]);
                        }
                    }
                }
                if (m_datasetGridAndImages.Count > 0 && m_datasetGridAndImages != null)
                {
                    BuildPyramid();
                }
                // Holds only images whose pyramid was built in BuildPyramid; empty when no build
                // ran in this call.
                if (m_datasetImages != null && m_datasetImages.Count > 0)
                {
                    foreach (Dataset item in m_datasetImages)
                    {
                        bool success = AddDatasetImageToScene(item, funID);
                        OutputAfterAddDatasetMessage(success, item);
                    }

                }
                // Grids that needed no pyramid come first, followed by those built in this call.
                if (m_datasetGrids != null && m_datasetGrids.Count > 0)
                {
                    AddDatasetGridsToScene(m_datasetGrids, funID);
                }

                // Flat scenes that had no layers fit the view to bounds taken from their dataset
                // layers; zero-sized bounds leave the view as it is.
                if (m_sceneControl.Scene.Type != SceneType.Globe)
                {
                    if (needFlyToDataset)
                    {
                        Rectangle2D newBounds = new Rectangle2D();
                        int index = 0;
                        foreach (Layer3D item in m_sceneControl.Scene.Layers)
                        {
                            if (item.Type == Layer3DType.Dataset)
                            {
                                if (index == 0)
                                {
                                    newBounds = (item as Layer3DDataset).Bounds;
                                }
                                else
                                {
                                    newBounds.Union((item as Layer3DDataset).Bounds);
                                }
                            }
                        }
                        if (newBounds.Height != 0 || newBounds.Width != 0)
                        {
                            m_sceneControl.Scene.EnsureVisible(newBounds, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        private void BuildPyramid()
        {
            try
            {
                 // Resets the cancel flag and m_datasetImages before each build so only this run's
                 // results are added; DoWork runs DoBuildPyramid under the progress form.
                 m_cancelProgress = false;
                 this.m_datasetImages = new List<Dataset>();
                this.m_progressForm = Desktop.UI.CommonToolkit.CreateProgressFormTotal<bool>(RealspaceViewResources.String_Text_BuildPyramid, true);
                this.m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>(this.m_progressForm_CancelBuilding);
                this.m_progressForm.DoWork(new Func<bool>(this.DoBuildPyramid));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }        
        }

        private void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
        {
            // Cancel from the progress form; takes effect before the next dataset.
            m_cancelProgress = true;
        }

        private bool DoBuildPyramid()
        {
            try
            {
                m_totalCount = this.m_datasetGridAndImages.Count;
                m_currentNum = 0;
                // m_currentNum is counted before the cancel check, so dataset_Stepped sees
                // positions starting at 1. Built images go to m_datasetImages, built grids are
                // appended to m_datasetGrids, and failed builds are dropped. The return value is
                // true in every case.
                foreach (Dataset item in m_datasetGridAndImages)
                {
                    m_currentNum++;
                    if (m_cancelProgress)
                    {
                        break;
                    }
                    if (IsBuildPyramid(item))
                    {
                        if (item is DatasetImage)
                        {
                            this.m_datasetImages.Add(item);
                        }
                        else if (item is DatasetGrid)
                        {
                            this.m_datasetGrids.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return true;
        }

        internal void AddDatasettoScene(FunctionID funID)
        {
            try
            {
                WorkspaceControl wsTree = Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Adds each selected vector, image or grid dataset one by one through the
                // single-dataset overload; read-only raster TIFF sources are only reported. Unlike
                // AddDatasetsToScene this path skips the projection-type rejection of
                // GetDatasetsInfo and the batch prompts.
                for (int i = 0; i < wsTree.SelectedNodes.Length; i++)
                {
                    WorkspaceTreeNodeBase nodeBase = wsTree.SelectedNodes[i] as WorkspaceTreeNodeBase;
                    if ((nodeBase.NodeType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetGrid)) != WorkspaceTreeNodeDataType.None)
                    {
                        Dataset dataset = nodeBase.GetData() as Dataset;
                        Datasource dt = dataset.Datasource;
                        string filePath = dt.ConnectionInfo.Server;
                        string ext = string.Empty;
                        if (filePath != null && !filePath.Equals(string.Empty))
                        {
                            ext = Path.GetExtension(filePath);
                        }
                        bool isEngineTypeTiff = dt.EngineType == EngineType.Raster && dt.IsReadOnly && (!ext.Equals(string.Empty) && (string.Compare(ext, ".tif", true) == 0 || string.Compare(ext, ".tiff", true) == 0));
                        if (!isEngineTypeTiff)
                        {
                            AddDatasettoScene(dataset, funID);
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(RealspaceViewResources.String_FormScene_AddTiff);
                        }
                    }
                }
                for (int i = 0; i < Application.ActiveApplication.Workspace.Scenes.Count; i++)
                {
                    if (Application.ActiveApplication.Workspace.Scenes[i].Equals(this.SceneControl.Scene.Name))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        internal Dictionary<DatasetType, List<Dataset>> GetDatasetsInfo()
        {
            Dictionary<DatasetType, List<Dataset>> datasetInfo = new Dictionary<DatasetType, List<Dataset>>();
            try
            {
                WorkspaceControl wsTree = Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Same read-only TIFF test as DragOver; the check reuses isEngineTypeTiff to mark
                // any rejected dataset.
                for (int i = 0; i < wsTree.SelectedNodes.Length; i++)
                {
                    WorkspaceTreeNodeBase nodeBase = wsTree.SelectedNodes[i] as WorkspaceTreeNodeBase;
                    if ((nodeBase.NodeType & (WorkspaceTreeNodeDataType.DatasetVector | WorkspaceTreeNodeDataType.DatasetImage | WorkspaceTreeNodeDataType.DatasetGrid)) != WorkspaceTreeNodeDataType.None)
                    {
                        Dataset dataset = nodeBase.GetData() as Dataset;
                        Datasource dt = dataset.Datasource;
                        
                        string filePath = dt.ConnectionInfo.Server;
                        string ext = string.Empty;
                        if (filePath != null && !filePath.Equals(string.Empty))
                        {
                            ext = Path.GetExtension(filePath);
                        }
                        bool isEngineTypeTiff = dt.EngineType == EngineType.Raster && dt.IsReadOnly && (!ext.Equals(string.Empty) && (string.Compare(ext, ".tif", true) == 0 || string.Compare(ext, ".tiff", true) == 0));
                        if (!isEngineTypeTiff)
                        {
                            // Globe scenes reject NonEarth projections, and flat scenes reject
                            // longitude-latitude ones, each with a message naming the dataset.
                            if (m_sceneControl.Scene.Type == SceneType.Globe && dataset.PrjCoordSys != null && dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                            {
                                isEngineTypeTiff = true;
                                Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_FormScene_SceneGlobleAddDatasetPrjError, dataset.Name));
                            }
                            else if (m_sceneControl.Scene.Type != SceneType.Globe && dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                            {
                                isEngineTypeTiff = true;
                                Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_FormScene_SceneFlatAddDatasetPrjError, dataset.Name));
                            }
                            
                            if (!isEngineTypeTiff)
                            {
                                // Accepted datasets are grouped by type, keeping selection order
                                // within each type.
                                if (!datasetInfo.ContainsKey(dataset.Type))
                                {
                                    datasetInfo.Add(dataset.Type, new List<Dataset>() { dataset });
                                }
                                else
                                {
                                    datasetInfo[dataset.Type].Add(dataset);
                                }
                            }
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(RealspaceViewResources.String_FormScene_AddTiff);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetInfo;
        }

        internal bool AddDatasettoScene(Dataset dataset, FunctionID funID)
        {
            bool bSuccess = false;
            try
            {
                // Out-of-range NonEarth data only gets a warning and is not added. On success an
                // unnamed window takes a name from Name@Alias, for example roads@City, and the
                // function is marked successful; on failure BaiduMaps datasources get an extra
                // warning.
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                if (IsDatasetInRange(dataset))
                {
                    if (dataset is DatasetGrid)
                    {
                        bSuccess = AddDatasetGridToScene(dataset, funID);
                    }
                    else if (dataset is DatasetImage)
                    {
                        bSuccess = AddDatasetImageToScene(dataset, funID);
                    }
                    else if (dataset is DatasetVector)
                    {
                        bSuccess = AddDatasetVectorToScene(dataset, funID);
                    }
                    else if (dataset != null)
                    {
                        string strInfo = string.Format(RealspaceViewResources.String_Scene_NotSuportedDatasetType, CommonToolkit.DatasetTypeWrap.FindName(dataset.Type));
                        Application.ActiveApplication.Output.Output(strInfo, InfoType.Warning);
                    }
                }
                else
                {
                    OutputAddDatasetMessage(dataset, FunctionID.datasetAddtoScene);
                }
                if (bSuccess)
                {
                    if (this.SceneName.Equals(string.Empty))
                    {
                        this.SceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                }
                else
                {
                    if (dataset.Datasource.EngineType == EngineType.BaiduMaps)
                    { 
                        Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_MSG_BaiduMapsDatasetAddFailed, dataset.Name, dataset.Datasource.Alias),InfoType.Warning) ;
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return bSuccess;
        }

        private void OutputAfterAddDatasetMessage(bool isSuccess, Dataset dataset)
        {
            try
            {
                // Success in an unnamed window names it after the dataset as Name@Alias; failure
                // on a BaiduMaps datasource prints a warning. Nothing is added or tracked here.
                if (isSuccess)
                {
                    // 场景窗口类型为三维场景窗口
                    if (this.SceneName.Equals(string.Empty))
                    {
                        this.SceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
                    }
                }
                else
                {
                    if (dataset.Datasource.EngineType == EngineType.BaiduMaps)
                    {
                        Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_MSG_BaiduMapsDatasetAddFailed, dataset.Name, dataset.Datasource.Alias), InfoType.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private bool IsDatasetInRange(Dataset dataset)
        {
            // Only NonEarth coordinate systems are tested, using the datasource's system when the
            // dataset has none. Bounds outside longitude -180..180 or latitude -90..90 give false,
            // for example a right edge of 500; every other system, and any error, gives true.
            bool result = true;
            try
            {
                PrjCoordSys prjCoordSys = dataset.PrjCoordSys;
                if (prjCoordSys == null)
                {
                    prjCoordSys = dataset.Datasource.PrjCoordSys;
                }
                if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    Rectangle2D bounds = dataset.Bounds;
                    // 舍弃经度180度 纬度 正负90度
                    if (bounds.Left < -180.0 || bounds.Right > 180.0 || bounds.Bottom < -90.0 || bounds.Top > 90.0)
                    {
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void OutputAddDatasetMessage(Dataset dataset, FunctionID funID)
        {
            try
            {
                // Warns only for globe scenes holding NonEarth data outside -180..180 by -90..90;
                // funID is used only when logging an error.
                string strInfo = string.Empty;
                PrjCoordSys prjCoordSys = dataset.PrjCoordSys;
                if (prjCoordSys == null)
                {
                    prjCoordSys = dataset.Datasource.PrjCoordSys;
                }
                if (prjCoordSys.Type == PrjCoordSysType.NonEarth && m_sceneControl.Scene.Type == SceneType.Globe)
                {
                    Rectangle2D bounds = dataset.Bounds;
                    // 舍弃经度180度 纬度 正负90度
                    if (bounds.Left < -180.0 || bounds.Right > 180.0 || bounds.Bottom < -90.0 || bounds.Top > 90.0)
                    {
                        strInfo = string.Format(RealspaceViewResources.String_FormScene_AddDatasetNoneEarth, dataset.Name);
                        Application.ActiveApplication.Output.Output(strInfo, InfoType.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        private bool AddDatasetVectorToScene(Dataset dataset, FunctionID funID)
        {
            bool result = false;
            try
            {
                // Link tables, tabular and EPS point datasets are refused with a warning. Topology
                // datasets get a plain default style, network models keep the setting's own style,
                // and other vectors get NewLayerStyle, with the region variant for regions.
                Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
                Layer3DSettingVector tmpSetting = null;
                if (dataset.Type != DatasetType.LinkTable && dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.PointEPS)
                {
                    if (dataset is DatasetVector)
                    {
                        tmpSetting = new Layer3DSettingVector();
                        if ((int)dataset.Type == (int)DatasetType.Topology)
                        {
                            tmpSetting.Style = new GeoStyle3D();
                        }
                        else if ((int)dataset.Type != (int)DatasetType.NetworkModel)
                        {
                            tmpSetting.Style = NewLayerStyle(dataset.Type == DatasetType.Region);
                        }
                        Layer3D tmpLayer3D = m_sceneControl.Scene.Layers.Add(dataset, tmpSetting, true);
                        result = tmpLayer3D != null;
                        tmpLayer3D.UpdateData();

                        DatasetVector datasetVector = dataset as DatasetVector;
                        // Network datasets get a second layer for their child dataset with a line
                        // style, at absolute altitude in flat scenes; result then reflects that
                        // second add.
                        if (datasetVector.Type == DatasetType.Network || (int)datasetVector.Type == (int)DatasetType.Network3D)
                        {
                            tmpSetting = new Layer3DSettingVector();
                            tmpSetting.Style = this.NewLayerStyle(false);
                            if (this.SceneControl.Scene.Type != SceneType.Globe)
                            {
                                tmpSetting.Style.AltitudeMode = AltitudeMode.Absolute;
                            }
                            Layer3D tmpLayer3dLine = this.SceneControl.Scene.Layers.Add(datasetVector.ChildDataset, tmpSetting, true);
                            result = tmpLayer3dLine != null;
                            tmpLayer3dLine.UpdateData();
                        }
                    }
                    else
                    {
                        // A dataset that is not a DatasetVector reaches this branch with a null
                        // setting.
                        Layer3D tmpLayer3D = m_sceneControl.Scene.Layers.Add(dataset, tmpSetting, true);
                        result = tmpLayer3D != null;
                        tmpLayer3D.UpdateData();
                    }
                }
                else
                {
                    result = false;
                    string strInfo = string.Format(RealspaceViewResources.String_Scene_NotSuportedDatasetType, CommonToolkit.DatasetTypeWrap.FindName(dataset.Type));
                    Application.ActiveApplication.Output.Output(strInfo, InfoType.Warning);
                }

                // A successful add of out-of-range NonEarth data stays, with a warning.
                if (result && (!IsDatasetInRange(dataset)))
                {
                    OutputAddDatasetMessage(dataset, funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        internal GeoStyle3D NewLayerStyle(bool isRegion)
        {
            GeoStyle3D result = new GeoStyle3D();
            try
            {
                // Shared solid-wireframe style: fill color from GeoStyleWrap, line width 1, medium
                // sea green markers of size 6. Regions get the GeoStyleWrap line color in every
                // scene; other geometry gets it only in flat scenes.
                result.FillMode = FillMode3D.SolidWireframe;
                result.FillForeColor = CommonToolkit.GeoStyleWrap.FillColor;
                if (isRegion)
                {
                    result.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                    result.LineWidth = 1;
                }
                else
                {
                    if (this.SceneControl.Scene.Type != SceneType.Globe)
                    {
                        result.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                    }
                    result.LineWidth = 1;
                }
                result.MarkerColor = Color.MediumSeaGreen;
                result.MarkerSize = 6; 
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return result;
        }

        private bool AddDatasetImageToScene(Dataset dataset, FunctionID funID)
        {
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
                // OGC datasets are added by their Name@Alias string: a WMS driver, matched
                // case-insensitively, becomes a map layer and other OGC drivers a dataset layer.
                // Other datasources add the dataset object with a default image setting.
                if (dataset.Datasource.EngineType == EngineType.OGC)
                {
                    string name = dataset.Name + "@" + dataset.Datasource.Alias;
                    Layer3D layer3D = null;
                    if (dataset.Datasource.ConnectionInfo.Driver.ToLower().Equals("wms"))
                        layer3D = m_sceneControl.Scene.Layers.Add(name, Layer3DType.Map, true);
                    else
                        layer3D = m_sceneControl.Scene.Layers.Add(name, Layer3DType.Dataset, true);
                    
                    result = (layer3D != null);
                }
                else
                {
                    Layer3DSettingImage settingImage = null;
                    settingImage = new Layer3DSettingImage();
                    Layer3D tmpLayer3D = m_sceneControl.Scene.Layers.Add(dataset, settingImage, true);
                    result = tmpLayer3D != null;
                }

                if (result && !IsDatasetInRange(dataset))
                {
                    OutputAddDatasetMessage(dataset, funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        private void AddDatasetGridsToScene(List<Dataset> datasets,FunctionID funID)
        {
            try
            {
                // One dialog is reused across grids. Its batch box is enabled except for the last
                // grid; once ticked, the current choice applies to all remaining grids without
                // asking. A non-OK result leaves both flags as they were, so the previous grid's
                // choice, or none for the first, applies.
                bool allDataExcuteThisOperation = false;
                bool isAddAsImageLayer = false;
                bool isAddAsTerrainLayer = false;
                _FormAddDatasetGrid formAddDatasetGrid = null;

                for (int i = 0; i < datasets.Count; i++)
                {
                    if (!allDataExcuteThisOperation)
                    {
                        if (formAddDatasetGrid == null)
                        {
                            formAddDatasetGrid = new _FormAddDatasetGrid(datasets[i].Name);
                        }
                        else
                        {
                            formAddDatasetGrid.DatasetName = datasets[i].Name;
                        }
                        formAddDatasetGrid.CheckBoxSetBatchEnable = (i != datasets.Count - 1);
                        DialogResult dialogResult = formAddDatasetGrid.ShowDialog();
                        if (dialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            isAddAsTerrainLayer = formAddDatasetGrid.AddAsTerrainLayer;
                            isAddAsImageLayer = formAddDatasetGrid.AddAsImageLayer;
                        }
                        allDataExcuteThisOperation = formAddDatasetGrid.AllDataExcuteThis;
                    }

                    // Each grid is added as terrain, image layer, both or neither according to the
                    // flags.
                    bool success = AddDatasetGridToScene(isAddAsTerrainLayer, isAddAsImageLayer, datasets[i]);
                    OutputAfterAddDatasetMessage(success, datasets[i]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private bool AddDatasetGridToScene(bool isAddAsTerrainLayer, bool isAddAsImageLayer, Dataset dataset)
        {
            bool result = false;
            try
            {
                if (isAddAsTerrainLayer)
                {
                    // Terrain and image layers are independent, so a grid can be added twice;
                    // result reflects the last add attempted, and stays false when neither flag is
                    // set.
                    bool isVerticalRatio = true;
                    TerrainLayer teLayer3D = m_sceneControl.Scene.TerrainLayers.Add(dataset as DatasetGrid, isVerticalRatio);
                    result = teLayer3D != null;
                }
                if (isAddAsImageLayer)
                {
                    Layer3DSettingGrid settingGrid = null;
                    settingGrid = new Layer3DSettingGrid();

                    // The grid's no-value marker becomes the layer's special value.
                    settingGrid.SpecialValue = (dataset as DatasetGrid).NoValue;

                    Layer3D tmpLayer3D = m_sceneControl.Scene.Layers.Add(dataset, settingGrid, false);
                    result = tmpLayer3D != null;
                }
                if (result && IsDatasetInRange(dataset))
                {
                    OutputAddDatasetMessage(dataset, FunctionID.datasetAddtoScene);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        private bool AddDatasetGridToScene(Dataset dataset, FunctionID funID)
        {
            bool result = false;
            try
            {
                // Named IsBuildPyramid but it also builds the pyramid; grids whose needed build
                // fails are not added by this path.
                if (!IsNeedBuildPyramid(dataset) || IsBuildPyramid(dataset))
                {
                        // A fresh dialog per grid; cancelling adds nothing and leaves the function
                        // untracked, while OK starts tracking before adding terrain, an image
                        // layer, or both.
                        _FormAddDatasetGrid formAddDatasetGrid = new _FormAddDatasetGrid(dataset.Name);

                        if (formAddDatasetGrid.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

                            if (formAddDatasetGrid.AddAsTerrainLayer)
                            {
                                bool isVerticalRatio = true;
                                TerrainLayer tlayer3D = m_sceneControl.Scene.TerrainLayers.Add(dataset as DatasetGrid, isVerticalRatio);
                                result = tlayer3D != null;
                            }
                            if (formAddDatasetGrid.AddAsImageLayer)
                            {
                                Layer3DSettingGrid settingGrid = null;
                                settingGrid = new Layer3DSettingGrid();
                                settingGrid.SpecialValue = (dataset as DatasetGrid).NoValue;
                                Layer3D tlayer3D = m_sceneControl.Scene.Layers.Add(dataset, settingGrid, true);
                                result = tlayer3D != null;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        internal void AddMaptoScene(FunctionID funID)
        {
            try
            {
                WorkspaceControl wsTree = Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Acts only when the first selected workspace node is of type Maps; each selected
                // node's text is taken as a map name.
                if (wsTree.SelectedNodes.Length > 0 && (wsTree.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Maps)
                {
                    List<string> mapNames = new List<string>();
                    for (int i = 0; i < wsTree.SelectedNodes.Length; i++)
                    {
                        mapNames.Add(wsTree.SelectedNodes[i].Text);
                    }
                    AddMaptoScene(mapNames, funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        private void OutputAddMapMessage(SuperMap.Mapping.Map map, bool isAdded)
        {
            try
            {
                // Builds one warning: a globe scene notes a map whose bounds leave -180..180 by
                // -90..90, and a failed add appends the failure text. Nothing is printed when both
                // parts are empty.
                string strInfo = string.Empty;
                Rectangle2D bounds = map.Bounds;
                if (bounds.Left < -180.0 || bounds.Right > 180.0 || bounds.Bottom < -90.0 || bounds.Top > 90.0)
                {
                    if (SceneControl.Scene.Type == SceneType.Globe)
                    {
                        strInfo = string.Format(RealspaceViewResources.String_FormScene_AddMapInvalid, map.Name, map.Bounds.ToString());
                    }
                }
                if (!isAdded)
                {
                    strInfo += string.Format(RealspaceViewResources.String_FormScene_AddMapFailed, map.Name);
                }
                if (strInfo != string.Empty)
                {
                    Application.ActiveApplication.Output.Output(strInfo, InfoType.Warning);
                }
            }
            catch 
            { }
        }

        internal void AddMaptoScene(List<string> maps, FunctionID funID)
        {
            try
            {
                // Maps can be added to globe scenes only. An unnamed window is named after the
                // first map; each map becomes a map layer whose inner layer visibility changes
                // reach Layers_LayerVisibleChanged.
                if (SceneControl.Scene.Type == SceneType.Globe)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                    if (this.SceneName.Equals(string.Empty))
                    {
                        // 场景窗口类型为三维场景窗口
                        this.SceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(maps[0], false);
                    }

                    foreach (string mapName in maps)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
                        Layer3DMap layer3D = this.SceneControl.Scene.Layers.Add(mapName, Layer3DType.Map, true) as Layer3DMap;
                        layer3D.Map.Layers.LayerVisibleChanged += new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                        OutputAddMapMessage(layer3D.Map, layer3D != null);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(RealspaceViewResources.String_Message_FlatSceneNotSupportMapData);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }


        private void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
        {
            // If the first selected tree node is a 2D layer inside a 3D map layer, that map
            // layer's data is refreshed; the scene repaints in every case.
            if (this.Layer3DsTree.SelectedNodes.Length > 0)
            {
                LayersTreeNodeLayer layerTreeNode = this.Layer3DsTree.SelectedNodes[0] as LayersTreeNodeLayer;
                if (layerTreeNode != null && layerTreeNode.Parent is Layer3DsTreeNodeLayer3DMap)
                {
                    ((layerTreeNode.Parent as Layer3DsTreeNodeLayer3DMap).Layer3DMap as Layer3D).UpdateData();
                }
                Layer layer = layerTreeNode != null ? layerTreeNode.GetData() as Layer : null;
            }
            this.SceneControl.Scene.Refresh();
        }

        private bool IsNeedBuildPyramid(Dataset dataset)
        {
            // Mirrors the test in IsBuildPyramid without building. Images need one when they have
            // none and either sit in a writable non-raster-engine datasource or have a server path
            // containing .img, .tif or .tiff in any case. Grids need one when they have none and
            // sit in a writable non-raster source, a raster-engine source, or a source whose
            // driver ends in .img.
            bool result = false;
            try
            {
                if (dataset is DatasetImage)
                {
                    DatasetImage datasetImage = dataset as DatasetImage;

                    bool isTif = false;
                    string fileName = dataset.Datasource.ConnectionInfo.Server;
                    // Example: a server path ending in dem.TIF contains .tif after lowering and
                    // counts as a file raster.
                    if (fileName.ToLower().Contains(".img") || fileName.ToLower().Contains(".tif") || fileName.ToLower().Contains(".tiff"))
                    {
                        isTif = true;
                    }
                    if ((dataset as DatasetImage).HasPyramid == false &&
                        ((datasetImage.Datasource.EngineType != EngineType.Raster && datasetImage.IsReadOnly == false && datasetImage.Datasource.IsReadOnly == false) || isTif))
                    {
                        result = true;
                    }
                }
                else if (dataset is DatasetGrid)
                {
                    DatasetGrid datasetGrid = dataset as DatasetGrid;
                    if ((dataset as DatasetGrid).HasPyramid == false)
                    {
                        if (datasetGrid.Datasource.ConnectionInfo.EngineType != EngineType.Raster && datasetGrid.IsReadOnly == false && datasetGrid.Datasource.IsReadOnly == false)
                        {
                            result = true;
                        }
                        else if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.Raster || dataset.Datasource.ConnectionInfo.Driver.EndsWith(".img"))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private bool IsBuildPyramid(Dataset dataset)
        {
            // Runs the same test as IsNeedBuildPyramid and, when it holds, builds the pyramid with
            // dataset_Stepped reporting progress. Returns the build result, or false when no build
            // was needed or an error occurred.
            bool result = false;
            try
            {
                if (dataset is DatasetImage)
                {
                    DatasetImage datasetImage = dataset as DatasetImage;

                    bool isTif = false;
                    string fileName = dataset.Datasource.ConnectionInfo.Server;
                    if (fileName.ToLower().Contains(".img") || fileName.ToLower().Contains(".tif") || fileName.ToLower().Contains(".tiff"))
                    {
                        isTif = true;
                    }
                    if ((dataset as DatasetImage).HasPyramid == false &&
                        ((datasetImage.Datasource.EngineType != EngineType.Raster && datasetImage.IsReadOnly == false && datasetImage.Datasource.IsReadOnly == false) || isTif))
                    {
                        string strInfo = string.Format(RealspaceViewResources.String_IsBuildPyramidScene,dataset.Name);

                        // Repaints before the build starts.
                        m_sceneControl.Scene.Refresh();
                        (dataset as DatasetImage).Stepped += new SteppedEventHandler(dataset_Stepped);
                        // Stepped is hooked only around BuildPyramid, so progress reaches
                        // dataset_Stepped only for this build.
                        result = (dataset as DatasetImage).BuildPyramid();
                        (dataset as DatasetImage).Stepped -= new SteppedEventHandler(dataset_Stepped);
                    }
                }
                else if (dataset is DatasetGrid)
                {
                    DatasetGrid datasetGrid = dataset as DatasetGrid;
                    bool isBuilding = false;
                    if ((dataset as DatasetGrid).HasPyramid == false)
                    {
                        if (datasetGrid.Datasource.ConnectionInfo.EngineType != EngineType.Raster && datasetGrid.IsReadOnly == false && datasetGrid.Datasource.IsReadOnly == false)
                        {
                            isBuilding = true;
                        }
                        else if (dataset.Datasource.ConnectionInfo.EngineType == EngineType.Raster || dataset.Datasource.ConnectionInfo.Driver.EndsWith(".img"))
                        {
                            isBuilding = true;
                        }
                        if (isBuilding)
                        {
                            string strInfo = string.Format(RealspaceViewResources.String_IsBuildPyramidScene,dataset.Name);
                            m_sceneControl.Scene.Refresh();
                            datasetGrid.Stepped += new SteppedEventHandler(dataset_Stepped);
                            result = datasetGrid.BuildPyramid();
                            datasetGrid.Stepped -= new SteppedEventHandler(dataset_Stepped);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Whatever the outcome, a progress bar left by NewProcessing is closed and a
                // garbage collection is forced.
                if (m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                    m_formProgressBar.Dispose();
                    m_formProgressBar = null;
                }
                GC.Collect();
            }
            return result;
        }

        private void NewProcessing()
        {
            try
            {
                // Creates the progress bar that IsBuildPyramid's finally block disposes, showing
                // it owned by this form.
                m_formProgressBar = new FormProgressBar();
                m_formProgressBar.Show(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void dataset_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Overall percent counts finished datasets as whole hundreds. Example: four
                // datasets, the second at 50 percent gives (1 * 100 + 50) / 4, about 37.
                if (m_progressForm != null)
                {
                    string fileName = string.Empty;
                    Dataset dataset = sender as Dataset;
                    if (dataset!=null)
                    {
                        fileName = dataset.Name;
                    }
                    m_progressForm.UpdateProgress(RealspaceViewResources.String_Text_BuildPyramid, e.Message, e.Percent, string.Format(RealspaceViewResources.String_Message_BuildingDatasetPyramid, fileName),
                        ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount, e.RemainTime);
                }
                // A missing or cancelled progress form cancels the running build through e.Cancel
                // and stops DoBuildPyramid's loop.
                if (m_progressForm== null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_cancelProgress = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FormScene_Deactivate(object sender, EventArgs e)
        {
            try
            {
                IForm activeForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
                // In MDI modes other than tabbed documents, leaving the window clears the
                // layers-control manager's map and empties a visible theme panel.
                if ((Application.ActiveApplication.MainForm as FormBase).MdiFormType != MdiFormType.TabbedDocument)
                {
                    //当前Form没关闭
                    IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                    if (windowsItem != null && windowsItem.Control != null)
                    {
                        LayersControlManager layersControlManager = windowsItem.Control as LayersControlManager;
                        layersControlManager.Map = null;
                    }
                    windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                    if (windowsItem != null && windowsItem.Visible)
                    {
                        _ControlThemePropertyDockBar controlThemeProperty = windowsItem.Control as _ControlThemePropertyDockBar;
                        _Theme3DPropertyContainer theme3DPropertyContainer = controlThemeProperty.UserControl as _Theme3DPropertyContainer;
                        if (theme3DPropertyContainer != null)
                        {
                            theme3DPropertyContainer.RemoveAllControls();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FormScene_Activated(object sender, EventArgs e)
        {
            try
            {
                // Points the layers-control manager at this scene and reselects the tree nodes of
                // the current ActiveLayer3Ds; a visible layer dock bar is activated, and in tabbed
                // mode the window is brought to front.
                IDockBar windowsItem = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                LayersControlManager layersControlManager = windowsItem.Control as LayersControlManager;
                if (layersControlManager != null && !m_sceneControl.IsDisposed)
                {
                    layersControlManager.Scene = m_sceneControl.Scene;
                    TreeNode[] nodes = new TreeNode[this.ActiveLayer3Ds.Length];
                    for (int i = 0; i < this.ActiveLayer3Ds.Length; i++)
                    {
                        nodes[i] = layersControlManager.Layer3DsTree.FindNode(this.ActiveLayer3Ds[i]);
                    }
                    layersControlManager.Layer3DsTree.SelectedNodes = nodes;
                }

                if (windowsItem.Visible)
                {
                    windowsItem.Active();
                }
                if ((Application.ActiveApplication.MainForm as FormBase).MdiFormType == MdiFormType.TabbedDocument)
                {
                    (this as Form).BringToFront();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Base load runs first, then the timers in FormScene_Load; errors here are
                // swallowed.
                base.OnLoad(e);
                FormScene_Load(this, e);
            }
            catch
            {
            }
        }

        private void FormScene_Load(object sender, EventArgs e)
        {
            try
            {
                // Two one-shot timers: after 50 ms the Activated handler is hooked, and after 1000
                // ms the first layer is selected and a pending camera applied. The scene is then
                // repainted and marked modified.
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();

                Timer timerSetCurrentLayer3D = new Timer();
                timerSetCurrentLayer3D.Interval = 1000;
                timerSetCurrentLayer3D.Tick += new EventHandler(this.timerSetCurrentLayer3D_Tick);
                timerSetCurrentLayer3D.Start();
                this.SceneControl.Scene.Refresh();

                this.SceneControl.Scene.IsModified = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void timerSetCurrentLayer3D_Tick(object sender, EventArgs e)
        {
            try
            {
                // Layer 0's node becomes the tree's only selected node.
                if (this.SceneControl.Scene.Layers.Count > 0) // 判断当前场景是否有图层
                {
                    Layer3D layer = this.SceneControl.Scene.Layers[0];
                    TreeNode treeNode = m_layer3DsTree.FindNode(layer);
                    this.m_layer3DsTree.SelectedNodes = new TreeNode[] { treeNode };
                }
                // Applies _XMLTag.g_Camera only to windows whose title is not a workspace scene
                // and only when m_setXMLTag_Camera is set.
                if ((Application.ActiveApplication.Workspace.Scenes.IndexOf(this.Text) < 0) && this.m_setXMLTag_Camera)
                {
                    this.SceneControl.Scene.Camera = _XMLTag.g_Camera;
                }          
                // The timer unhooks and disposes itself so this runs once.
                Timer timerSetCurrentLayer3D = sender as Timer;
                timerSetCurrentLayer3D.Tick -= new EventHandler(this.timerSetCurrentLayer3D_Tick);
                timerSetCurrentLayer3D.Stop();
                timerSetCurrentLayer3D.Dispose();
            }
            catch
            {
            }

        }

        #region 接口实现

        public DesktopSceneControl SceneControl
        {
            get
            {
                // Null after OnFormClosed.
                return this.m_sceneControl;
            }
        }

        public event ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging
        {
            add
            {
                // Explicit accessors keep the handler list in a private field, so the setter and
                // SetActiveLayer3Ds can invoke it directly and read Cancel afterwards.
                this.ActiveLayer3DsChangingEvent = (ActiveLayer3DsChangingEventHandler)System.Delegate.Combine(this.ActiveLayer3DsChangingEvent, value);
            }
            remove
            {
                this.ActiveLayer3DsChangingEvent = (ActiveLayer3DsChangingEventHandler)System.Delegate.Remove(this.ActiveLayer3DsChangingEvent, value);
            }
        }

        public event System.EventHandler ActiveLayer3DsChanged
        {
            add
            {
                this.ActiveLayer3DsChangedEvent = (System.EventHandler)System.Delegate.Combine(this.ActiveLayer3DsChangedEvent, value);
            }
            remove
            {
                this.ActiveLayer3DsChangedEvent = (System.EventHandler)System.Delegate.Remove(this.ActiveLayer3DsChangedEvent, value);
            }
        }

        public SuperMap.Realspace.Layer3D[] ActiveLayer3Ds
        {
            get
            {
                // Returns a copy; changing the array does not change the active layers.
                return this.m_activeLayer3Ds.ToArray();
            }
            set
            {
                try
                {
                    // One CancelEventArgs is shared by the main form's BeforeActiveLayerChanged
                    // and this form's ActiveLayer3DsChanging, so either can veto. On acceptance
                    // the list is replaced, the first editable non-null entry becomes the active
                    // editable layer, null if none, and both changed notifications follow; errors
                    // are swallowed.
                    System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
                    (Application.ActiveApplication.MainForm as FormBase).SendFormControlEvent(FormControlEvents.EventType.BeforeActiveLayerChanged, this, e);
                    if (ActiveLayer3DsChangingEvent != null)
                    {
                        ActiveLayer3DsChangingEvent(this, e);
                    }
                    if (!e.Cancel)
                    {
                        this.m_activeLayer3Ds.Clear();
                        this.m_activeLayer3Ds.AddRange(value);
                        this.SceneControl.ActiveEditableLayer = null;
                        foreach (Layer3D item in this.m_activeLayer3Ds)
                        {
                            if (item != null && item.IsEditable)
                            {
                                this.SceneControl.ActiveEditableLayer = item;
                                break;
                            }
                        }
                        (Application.ActiveApplication.MainForm as FormBase).SendFormControlEvent(FormControlEvents.EventType.ActiveLayerChanged, this, new System.EventArgs());
                        if (ActiveLayer3DsChangedEvent != null)
                        {
                            ActiveLayer3DsChangedEvent(this, new System.EventArgs());
                        }
                    }
                }
                catch
                {
                    // 成功之前先不处理
                }
            }
        }

        private bool SetActiveLayer3Ds(Layer3D[] layer3Ds)
        {
            // Raises ActiveLayer3DsChanging once; without a veto it assigns through the setter,
            // which raises the main form's event and ActiveLayer3DsChanging again. The return
            // value reflects only this first round.
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            if (ActiveLayer3DsChangingEvent != null)
            {
                ActiveLayer3DsChangingEvent(this, e);
            }
            if (!e.Cancel)
            {
                this.ActiveLayer3Ds = layer3Ds;
            }
            return !e.Cancel;
        }

        public override bool Save(bool notify, bool newWindow)
        {
            // Stores the scene XML as a new workspace scene. The proposed name comes from
            // GetAvailableSceneName for the title. With notify, a save-as dialog picks the final
            // name and the window is renamed when the add succeeds; without it, the proposed name
            // is used and the window keeps its name. Returns false without a workspace, on dialog
            // cancel, Saving cancel or a failed add.
            bool result = false;
            try
            {
                SuperMap.Data.Workspace wsp = this.SceneControl.Scene.Workspace;
                if (wsp != null)
                {
                    string sceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(this.Text, newWindow);
                    if (notify)
                    {
                        _FormSaveAsScene frm = new _FormSaveAsScene();
                        frm.Scenes = wsp.Scenes;
                        frm.SceneName = sceneName;
                        frm.IsNewWindow = newWindow;
                        frm.FormTitle = this.Text;
                        DialogResult dlgResult = frm.ShowDialog();
                        if (dlgResult == DialogResult.OK)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.saveScene);
                            CancelEventArgs e = new CancelEventArgs();
                            this.RaiseSavingEvent(e);
                            if (!e.Cancel)
                            {
                                // Scenes.Add returns the new index, so any value from 0 up means
                                // success.
                                result = wsp.Scenes.Add(frm.SceneName, this.SceneControl.Scene.ToXML()) >= 0;

                                if (result)
                                {
                                    this.SceneName = frm.SceneName;
                                }
                                // Saved is raised whenever Saving was not cancelled, even if the
                                // add failed.
                                this.RaiseSavedEvent();
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.saveScene);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.saveScene);
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.saveScene);
                        CancelEventArgs e = new CancelEventArgs();
                        this.RaiseSavingEvent(e);
                        if (!e.Cancel)
                        {
                            result = wsp.Scenes.Add(sceneName, this.SceneControl.Scene.ToXML()) >= 0;
                            this.RaiseSavedEvent();
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.saveScene);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.saveScene);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.saveScene);
            }
            return result;
        }

        public override bool Save()
        {
            // A scene already saved under its current name is overwritten through SetSceneXML;
            // otherwise the save-as dialog runs through Save(true, true).
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.saveScene);
                SuperMap.Data.Workspace wsp = this.SceneControl.Scene.Workspace;
                if (wsp != null)
                {
                    if (wsp.Scenes.IndexOf(this.SceneControl.Scene.Name) >= 0)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.saveScene);
                        CancelEventArgs e = new CancelEventArgs();
                        this.RaiseSavingEvent(e);
                        if (!e.Cancel)
                        {
                            result = wsp.Scenes.SetSceneXML(this.SceneControl.Scene.Name, this.SceneControl.Scene.ToXML());
                            this.RaiseSavedEvent();
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.saveScene);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.saveScene);
                        }
                    }
                    else
                    {
                        result = Save(true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.saveScene);
            }
            return result;
        }

        public override bool SaveAs()
        {
            bool result = false;
            try
            {
                // Edited KML files are written before the save-as dialog, whatever the dialog's
                // outcome.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.saveScene);
                this.SaveLayer3DKML();
                result = Save(true, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.saveScene);
            }
            return result;
        }

        internal void SaveAndOpen()
        {
            // Saves like Save but without function tracking, then on success closes the scene and
            // reopens it from the workspace under SceneName.
            bool result = false;
            SuperMap.Data.Workspace wsp = this.SceneControl.Scene.Workspace;
            string sceneName = this.SceneControl.Scene.Name;
            if (wsp != null)
            {
                if (wsp.Scenes.IndexOf(sceneName) >= 0)
                {
                    CancelEventArgs e = new CancelEventArgs();
                    this.RaiseSavingEvent(e);
                    if (!e.Cancel)
                    {
                        result = wsp.Scenes.SetSceneXML(sceneName, this.SceneControl.Scene.ToXML());
                        this.RaiseSavedEvent();
                    }
                }
                else
                {
                    sceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(sceneName, true);
                    _FormSaveAsScene frm = new _FormSaveAsScene();
                    frm.Scenes = wsp.Scenes;
                    frm.SceneName = sceneName;
                    frm.IsNewWindow = true;
                    frm.FormTitle = this.Text;
                    DialogResult dlgResult = frm.ShowDialog();
                    if (dlgResult == DialogResult.OK)
                    {
                        System.ComponentModel.CancelEventArgs e = new CancelEventArgs();
                        this.RaiseSavingEvent(e);
                        if (!e.Cancel)
                        {
                            result = wsp.Scenes.Add(frm.SceneName, this.SceneControl.Scene.ToXML()) >= 0;
                            this.RaiseSavedEvent();
                        }

                        if (result)
                        {
                            this.SceneName = frm.SceneName;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }

                if (result)
                {
                    this.SceneControl.Scene.Close();
                    this.SceneControl.Scene.Open(this.SceneName);
                }
            }
        }

        private void SaveLayer3DKML()
        {
            try
            {
                // Writes back only KML layers flagged in m_beEditedFlag, treating each layer's
                // data name as a file path and skipping files marked read-only.
                System.IO.FileInfo fileInfo;

                foreach (Layer3D layer3D in this.SceneControl.Scene.Layers)
                {
                    if (layer3D.Type == Layer3DType.KML && m_beEditedFlag.ContainsKey(layer3D.Name)&& m_beEditedFlag[layer3D.Name])
                    {
                        fileInfo = new FileInfo(layer3D.DataName);
                        if (!fileInfo.IsReadOnly) 
                        {
                            (layer3D as Layer3DKML).Features.ToKMLFile(layer3D.DataName);
                        }
                    } 
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override void SaveFormInfos()
        {
            // Form-info saving here consists of writing edited KML layers.
            this.SaveLayer3DKML();
        }
        #endregion
        #region 设置栅格数据集的默认颜色方案

        /// <summary>
        /// 设置栅格数据集的默认颜色方案
        /// </summary>
        /// <param name="layer3D">图层类</param>
        internal void SetDefaultColorTable(Layer3D layer3D)
        {
            // Only grid dataset layers get a table; other layers return at once.
            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
            if (layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.Grid)
            {
                // Index of the DefaultGrid scheme, or 0 when the lookup returns -1.
                int colorIndex = Math.Max(0, ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"));
                DatasetGrid datasetGrid = layer3DDataset.Dataset as DatasetGrid;
                // 栅格数据集仅存在一个值：最大值、最小值和无效值相同
                if (datasetGrid.MaxValue.Equals(datasetGrid.MinValue) && datasetGrid.MaxValue.Equals(datasetGrid.NoValue))
                {
                    return;
                }
                // The grid layer's own setting receives the value and color tables.
                Layer3DSettingGrid settingGrid = layer3DDataset.AdditionalSetting as Layer3DSettingGrid;
                List<double> dataValue = new List<double>();

                #region 创建了栅格值表

                // 默认颜色表为颜色方案设置
                int totalCount = 32;
                double incrementValue = 1;
                double tmpValue = datasetGrid.MinValue;
                // Without a color table on the dataset, value steps are derived from the pixel
                // format and the value range.
                if (datasetGrid.ColorTable.Count == 0)
                {
                    double tmpGridValue = tmpValue;
                    Colors newColors = null;
                    bool isSameNoDisplay = false;

			
                    // One- and four-bit grids get one value per integer step. Example: a four-bit
                    // grid from 0 to 15 gives 16 values 0..15.
                    if (datasetGrid.PixelFormat == PixelFormat.BIT1 || datasetGrid.PixelFormat == PixelFormat.BIT4)
                    {
                        totalCount = (int)(datasetGrid.MaxValue - datasetGrid.MinValue + 1);
                        if (datasetGrid.MaxValue.Equals(datasetGrid.MinValue))
                        {
                            incrementValue = 0;
                        }
                        else
                        {
                            incrementValue = 1;
                        }
                    }
                    else
                    {
                        // A constant grid gets a single value.
                        if (datasetGrid.MaxValue.Equals(datasetGrid.MinValue))
                        {
                            totalCount = 1;
                            incrementValue = 0;
                        }
                        else if ((int)datasetGrid.PixelFormat == 3200 || (int)datasetGrid.PixelFormat == 6400)
                        {
                            // These two pixel format codes get 32 evenly spaced values, left
                            // unrounded. Example: 0 to 310 gives a step of 10.
                            incrementValue = (datasetGrid.MaxValue - datasetGrid.MinValue) / (totalCount - 1);
                        }
                        else if (datasetGrid.MaxValue - datasetGrid.MinValue >= 31)
                        {
                            // Ranges of 31 or more get 32 rounded values. Example: 0 to 100 gives
                            // a step of 100/31, about 3.23, so the values run 0, 3, 6, 10 and so
                            // on up to 100.
                            incrementValue = (datasetGrid.MaxValue - datasetGrid.MinValue) / (totalCount - 1);
                            isSameNoDisplay = true;
                        }
                        else
                        {
                            // Smaller ranges get one value per integer. Example: 5 to 20 gives 16
                            // values 5..20; a fractional range is truncated by the int cast.
                            totalCount = (int)(datasetGrid.MaxValue - datasetGrid.MinValue + 1);
                            incrementValue = 1;
                        }
                    }

                    // 创建了栅格值表
                    if (!isSameNoDisplay)
                    {
                        // Unrounded values accumulate by repeated addition from the minimum.
                        for (int i = 0; i < totalCount; i++)
                        {
                            dataValue.Add(tmpGridValue);
                            tmpGridValue += incrementValue;
                        }
                    }
                    else
                    {
                        // Rounded values are computed from the minimum each time, so rounding does
                        // not accumulate.
                        for (int i = 0; i < totalCount; i++)
                        {
                            tmpGridValue = Math.Round(tmpValue + incrementValue * i, 0);
                            dataValue.Add(tmpGridValue);
                        }
                    }

                    // 创建颜色方案
                    if (datasetGrid.PixelFormat == PixelFormat.BIT1)
                    {
                        // One-bit grids use white and black for two values, and a single color for
                        // a constant grid: black when the value is 1, white otherwise.
                        newColors = new Colors();
                        if (!datasetGrid.MaxValue.Equals(datasetGrid.MinValue))
                        {
                            // 白色       黑色
                            newColors.Add(Color.White);
                            newColors.Add(Color.Black);
                        }
                        else
                        {
                            if (datasetGrid.MaxValue == 1)
                            {
                                newColors.Add(Color.Black);
                            }
                            else
                            {
                                newColors.Add(Color.White);
                            }
                        }
                    }
                    else
                    {
                        // Other formats take a gradient of totalCount colors between the scheme's
                        // key colors.
                        ColorScheme colorRamp = ColorSchemeManager.Manager.DefaultColorSchemeList[colorIndex];
                        newColors = Colors.MakeGradient(totalCount, colorRamp.KeyColors.ToArray());
                    }

                    settingGrid.GridValueTable = dataValue;
                    settingGrid.ColorTable = newColors;
                    return;
                }

                #endregion

                #region 用户自己设定了颜色表

                if (datasetGrid.ColorTable.Count > 0)
                {
                    // With an existing color table, the table is kept and one value per color is
                    // spread evenly from minimum to maximum. Example: five colors over 0 to 100
                    // give 0, 25, 50, 75, 100; a single color gets step 0.
                    double tmpGridValue = tmpValue;

                    ColorScheme colorRamp = ColorSchemeManager.Manager.DefaultColorSchemeList[colorIndex];
                    settingGrid.ColorTable = datasetGrid.ColorTable;
                    totalCount = settingGrid.ColorTable.Count;
                    if (totalCount == 1)
                    {
                        incrementValue = 0;
                    }
                    else
                    {
                        incrementValue = (datasetGrid.MaxValue - datasetGrid.MinValue) / (totalCount - 1);
                    }

                    // The same two pixel format codes keep unrounded values; other formats round
                    // each value.
                    if ((int)datasetGrid.PixelFormat == 3200 || (int)datasetGrid.PixelFormat == 6400)
                    {
                        for (int i = 0; i < totalCount; i++)
                        {
                            dataValue.Add(tmpGridValue);
                            tmpGridValue += incrementValue;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < totalCount; i++)
                        {
                            tmpGridValue = Math.Round(tmpValue + incrementValue * i, 0);
                            dataValue.Add(tmpGridValue);
                        }
                    }

                    settingGrid.GridValueTable = dataValue;

                    return;
                }

                #endregion
            }
        }

        #endregion
        internal Layer3DsTree Layer3DsTree
        {
            get { return this.m_layer3DsTree; }
        }

        internal bool IsShowContextMenu
        {
            get { return this.m_ShowContextMenu; }
            set { this.m_ShowContextMenu = value; }
        }

        internal _ContextMenu FormSceneContextMenu
        {
            get { return this.m_formSceneContextMenu; }
        }

        internal _ContextMenu GeometryContextMenu
        {
            get { return this.m_geometryContextMenu; }
        }

        internal _GeometryPropertyManager GeometryPropertyManager
        {
            // Null while CustomGeometryPropertyManager is true.
            get { return this.m_geometryPropertyManager; }
        }

        internal IGeoParticlePropertyManager GeoParticlePropertyManager
        {
            get { return m_geoParticlePropertyManager; }
            set { m_geoParticlePropertyManager = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal and when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: client size, centering and placeholder name and title; _Form_Init later
        /// replaces Text through SceneName.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 480);
            this.Name = "_FormScene";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSceneView";
            this.ResumeLayout(false);
        }
    }
}
