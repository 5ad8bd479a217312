/*
 * Keeps a tree of flatten regions for the OSGB model layers in the active 3D scene, and lets the
 * user draw, import, rename, hide, remove and export those regions. Each root node is an
 * OSGBInstanceTreeNode bound to one OSGB layer; its children are plain TreeNodes whose text is a
 * region tag and whose image index (0 visible, 1 hidden) mirrors the region's visibility.
 * UpdateControl and InitializeTree rebuild the tree from the scene through the shared
 * m_OSGBManager, while toolbar, context-menu and keyboard handlers act on the region owned by
 * m_currentInstance. Scene, layer and active-layer events are attached through
 * RegistFormSceneEvent whenever FormScene changes. m_isUpdate stops the tree's selection handler
 * from reacting while this control sets the selection itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;

using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _ControlOSGBManager : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Built on the first InitializeTree call; index 0 "Visible", 1 "Unvisible", 2 "Home".
        /// Region nodes use indices 0 and 1 as their visibility flag, so this order must stay
        /// fixed.
        /// </summary>
        private ImageList m_imageList;
        /// <summary>
        /// Created once in the constructor and shared for every scene this control is bound to;
        /// handlers pass m_formscene to it so it can look up, add and drop instances per scene.
        /// </summary>
        private OSGBManager m_OSGBManager;
        /// <summary>
        /// Instance that region-level actions apply to. It is set by UpdateControl, SetFlatRegion,
        /// the import handler and the selection handler, and is null when several root nodes are
        /// selected or no instance exists yet.
        /// </summary>
        private OSGBInstance m_currentInstance;
        /// <summary>
        /// Reentrancy flag: set during UpdateControl and while m_formscene_ActiveLayer3DsChanged
        /// assigns the tree selection, so m_treeViewParameter_SelectedNodesChanged skips its work.
        /// </summary>
        private bool m_isUpdate;
        /// <summary>
        /// Context-menu items are created once in the constructor and added to a fresh
        /// ContextMenuStrip on each right click.
        /// </summary>
        private ToolStripMenuItem m_toolStripItemAdd;
        private ToolStripMenuItem m_toolstripItemLocateTo;
        private ToolStripMenuItem m_toolstripItemIsVisible;
        private ToolStripMenuItem m_toolstripItemDelete;
        private ToolStripMenuItem m_toolstripItemRename;
        private ToolStripMenuItem m_toolstripitemImport;
        private ToolStripMenuItem m_toolstripItemExport;
        private ToolStripSeparator m_toolstripSeparator1;
        private ToolStripSeparator m_toolstripSeparator2;
        private ContextMenuStrip m_contextMenuStrip;
        /// <summary>
        /// Scene currently bound; null when the active form is not a scene, in which case
        /// UpdateControl clears the tree and hides the panel.
        /// </summary>
        private SuperMap.Desktop.IFormScene m_formscene;
        public IFormScene FormScene
        {
            get
            {
                return m_formscene;
            }
            // Event handlers are removed from the old scene before the field changes and added to
            // the new one after, so no scene keeps calling back after it is replaced; the tree is
            // then rebuilt for the new value, including null.
            set
            {
                if (m_formscene != null)
                {
                    RegistFormSceneEvent(false);
                }
                m_formscene = value;
                if (m_formscene != null)
                {
                    RegistFormSceneEvent(true);
                }
                UpdateControl();
            }
        }
        
        /// <summary>
        /// The designer layout must exist before InitializeResources replaces its images and
        /// tooltips and before handlers are attached to the tree view.
        /// </summary>
        public _ControlOSGBManager()
        {
            InitializeComponent();

            InitializeResources();

            // The manager must exist before InitializeByFormScene, because that call sets
            // FormScene, whose setter runs UpdateControl and reads m_OSGBManager.
            m_OSGBManager = new OSGBManager();
            m_treeViewParameter.SelectedNodesChanged += new MultiSelectTreeView.SelectedNodesChangedEventHandler(m_treeViewParameter_SelectedNodesChanged);
            m_treeViewParameter.AfterLabelEdit += new NodeLabelEditEventHandler(m_treeViewParameter_AfterLabelEdit);
            m_treeViewParameter.KeyDown += new KeyEventHandler(m_treeViewParameter_KeyDown);

            // Binds to whatever form is active when the control is built; later changes arrive
            // through _ControlOSGBManager_MdiChildActivate.
            InitializeByFormScene(Application.ActiveForm);
            // The seven menu items and two separators are made once; only their parent strip and
            // the Delete item's text change per right click.
            m_toolStripItemAdd = new ToolStripMenuItem(SuperMap.Desktop.Properties.Resources.String_ToolBar_Add);
            m_toolStripItemAdd.Click += new EventHandler(m_toolStripItemAdd_Click);
            m_toolstripItemLocateTo = new ToolStripMenuItem(RealspaceViewResources.String_ContextMenu_LocateTo);
            m_toolstripItemLocateTo.Click += new EventHandler(m_toolstripItemLocateTo_Click);
            m_toolstripItemIsVisible = new ToolStripMenuItem(RealspaceViewResources.String_ContextMenu_IsVisible);
            m_toolstripItemIsVisible.Click += new EventHandler(m_toolstripItemIsVisible_Click);
            m_toolstripItemDelete = new ToolStripMenuItem(RealspaceViewResources.String_ContextMenu_Delete);
            m_toolstripItemDelete.Click += new EventHandler(m_toolstripItemDelete_Click);
            m_toolstripItemRename = new ToolStripMenuItem(RealspaceViewResources.String_ContextMenu_Rename);
            m_toolstripItemRename.Click += new EventHandler(m_toolstripItemRename_Click);
            m_toolstripitemImport = new ToolStripMenuItem(RealspaceViewResources.String_ContextMenu_Import);
            m_toolstripitemImport.Click += new EventHandler(m_toolstripitemImport_Click);
            m_toolstripItemExport = new ToolStripMenuItem(RealspaceViewResources.String_ContextMenu_Export);
            m_toolstripItemExport.Click += new EventHandler(m_toolstripItemExport_Click);
            m_toolstripSeparator1 = new ToolStripSeparator();
            m_toolstripSeparator2 = new ToolStripSeparator();
        }

        /// <summary>
        /// Replaces the placeholder images and "toolStripButtonN" texts set in the designer with
        /// the program's resources.
        /// </summary>
        private void InitializeResources()
        {
            this.m_toolStripButtonAdd.ToolTipText = RealspaceViewResources.String_ToolStripButtonAdd;
            this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_AddItem_16;
            this.m_toolStripButtonRemove.ToolTipText = RealspaceViewResources.String_ToolStripButtonRemove;
            this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonSave.ToolTipText = RealspaceViewResources.String_ToolStripButtonSave;
            this.m_toolStripButtonSave.Image = Resources.Image_ToolButton_Export;
            this.m_toolStripButtonImport.ToolTipText = RealspaceViewResources.String_ToolStripButtonImport;
            this.m_toolStripButtonImport.Image = Resources.Image_ToolButton_Import;
        }

        /// <summary>
        /// Casting with as makes FormScene null for any form that is not a scene, which hides the
        /// panel through UpdateControl.
        /// </summary>
        internal void InitializeByFormScene(IForm form)
        {
            this.FormScene = form as IFormScene;
            // The handler is removed before it is added so repeated calls leave exactly one
            // subscription on the main form's MdiChildActivate.
            if (m_formscene != null)
            {
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= new EventHandler(_ControlOSGBManager_MdiChildActivate);
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_ControlOSGBManager_MdiChildActivate);
            }
        }

        #region 控件的初始化

        /// <summary>
        /// Rebuilds the tree from the bound scene; it looks for the first undisposed
        /// Layer3DOSGBFile, asks the manager for its instance and shows the panel whenever such a
        /// layer exists.
        /// </summary>
        internal void UpdateControl()
        {
            try
            {
                // A nested call while a rebuild is in progress returns without doing anything.
                if (!m_isUpdate)
                {
                    m_isUpdate = true;
                    // Each link of the chain is checked because a scene form may be closing or
                    // hold no layers; any of those cases falls to the else branch that clears and
                    // hides the tree.
                    if (m_formscene != null && m_formscene.SceneControl != null
                        && m_formscene.SceneControl.Scene != null && m_formscene.SceneControl.Scene.Layers.Count != 0)
                    {
                        // The application's layers tree is only checked for null here; if it is
                        // missing the panel is left as it was and only the buttons are rechecked.
                        Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                        if (tree != null)
                        {
                            Layer3D layer = null;
                            Layer3DOSGBFile layerFile = null;
                            // Stops at the first matching layer. Each non-matching layer before it
                            // resets m_currentInstance to null, so with no match the field ends
                            // null and layerFile stays null.
                            for (int i = 0; i < m_formscene.SceneControl.Scene.Layers.Count; i++)
                            {
                                layer = m_formscene.SceneControl.Scene.Layers[i];
                                if (layer != null && (layer as Layer3DOSGBFile) != null && !layer.IsDisposed)
                                {
                                    // ResearchOSGBData may return null for a layer that has no
                                    // flatten data yet; the layer is still kept in layerFile so
                                    // the tree is shown.
                                    m_currentInstance = m_OSGBManager.ResearchOSGBData(m_formscene, layer);
                                    layerFile = layer as Layer3DOSGBFile;
                                    break;
                                }
                                else
                                {
                                    m_currentInstance = null;
                                }
                            }
                            // The first two branches do the same work: any OSGB file layer, with
                            // or without an instance, gets the tree rebuilt and the panel added if
                            // it was removed.
                            if (m_currentInstance == null && layerFile != null)
                            {
                                InitializeTree();
                                if (!this.Controls.Contains(m_uiPanelContainer))
                                {
                                    this.Controls.Add(m_uiPanelContainer);
                                }
                            }
                            else if (m_currentInstance != null)
                            {
                                InitializeTree();
                                if (!this.Controls.Contains(m_uiPanelContainer))
                                {
                                    this.Controls.Add(m_uiPanelContainer);
                                }
                            }
                            else if (layerFile == null)
                            {
                                // Reached only when no OSGB file layer was found among the scene's
                                // layers, so the panel is taken off the control.
                                this.Controls.Remove(m_uiPanelContainer);
                            }
                        }
                    }
                    else
                    {
                        // Clears the tree and its single and multiple selection before hiding the
                        // panel for a scene that is missing or has no layers.
                        m_treeViewParameter.Nodes.Clear();
                        m_treeViewParameter.SelectedNode = null;
                        m_treeViewParameter.SelectedNodes = null;
                        this.Controls.Remove(m_uiPanelContainer);
                    }
                    // Runs after every rebuild so button states match the new selection.
                    CheckButton();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported to the application's output window and not rethrown; the
                // finally block still clears the flag.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isUpdate = false;
            }
        }

        /// <summary>
        /// Ends a drawing started by m_toolStripButtonAdd_Click: each Add click subscribes Tracked
        /// once, and removing it here makes one drawn polygon produce one region.
        /// </summary>
        private void AfterSetRegion()
        {
            try
            {
                if (m_formscene != null)
                {
                    m_formscene.SceneControl.Tracked -= new Tracked3DEventHandler(SceneControl_Tracked);
                    // Returns the scene to panning so the next mouse drag does not start another
                    // region.
                    m_formscene.SceneControl.Action = Action3D.Pan2;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds one region geometry to the instance of the selected node, creating that instance
        /// first if the OSGB layer has none, and adds a matching child node to the tree.
        /// </summary>
        private void SetFlatRegion(SuperMap.Data.Geometry geometry, string flattenTag, bool isVisible)
        {
            try
            {
                // The target is chosen from the current tree selection: a root node receives the
                // region directly, a region node passes it to its parent.
                TreeNode node = m_treeViewParameter.SelectedNode;
                if (node is OSGBInstanceTreeNode)
                {
                    m_currentInstance = (node as OSGBInstanceTreeNode).Instance;
                }
                // Creating an instance needs a vector dataset: it is made in the shared temporary
                // datasource, named after the layer plus "Flatten", and inserted into the scene at
                // the OSGB layer's index.
                if (m_currentInstance == null && node is OSGBInstanceTreeNode)
                {
                    OSGBInstanceTreeNode instanceNode = node as OSGBInstanceTreeNode;
                    Layer3DOSGBFile layerFile = instanceNode.Layer;
                    int index = m_formscene.SceneControl.Scene.Layers.IndexOf(layerFile.Name);
                    Datasource datasource = GetOrCreateTempDatasource();
                    DatasetVector dataset = CreateDatasetToScene(datasource, layerFile.Name + "Flatten", DatasetType.CAD, index);
                    instanceNode.Instance = new OSGBInstance(layerFile, dataset);
                    m_currentInstance = instanceNode.Instance;
                    // The new instance is registered with the manager so later ResearchOSGBData
                    // calls for this scene and layer find it.
                    m_OSGBManager.AddOSGBData(m_formscene, m_currentInstance);
                    if (!this.Controls.Contains(m_uiPanelContainer))
                    {
                        this.Controls.Add(m_uiPanelContainer);
                    }
                }
                
                // A null geometry, such as one from a cancelled drawing, creates at most the
                // instance and adds no region.
                if (geometry != null && m_currentInstance != null)
                {
                    // Despite its name this is an image index: true gives 0 (the Visible image),
                    // false gives 1 (Unvisible).
                    int visible = isVisible ? 0 : 1;
                    // Drawn regions arrive with an empty tag and get one from the instance;
                    // imported regions already carry one.
                    if (string.IsNullOrEmpty(flattenTag))
                    {
                        flattenTag = m_currentInstance.GetAvaliableName("");
                    }
                    TreeNode flatNode = new TreeNode(flattenTag, visible, visible);
                    if (node is OSGBInstanceTreeNode)
                    {
                        node.Nodes.Add(flatNode);
                    }
                    else
                    {
                        // The selected node is a region node here, so the new region becomes its
                        // sibling under the same OSGB root node.
                        node.Parent.Nodes.Add(flatNode);
                    }
                    // The tree node is added before the region is stored; both use the same
                    // flattenTag, which later handlers use to find the region again.
                    m_currentInstance.AddFlattenRegion(geometry, flattenTag, isVisible);
                    flatNode.EnsureVisible();
                    flatNode.Parent.Expand();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Sits outside the try so the buttons are rechecked even when adding the region fails.
            CheckButton();
        }

        /// <summary>
        /// Returns the lowest positive integer not used by any root node. Each root node text must
        /// have at least six characters followed by an integer. Example: numbers 1, 2 and 4 give 3;
        /// numbers 1 and 2 give 3 through maxTag + 1; an empty tree gives 1.
        /// </summary>
        private int GetAvailableTag()
        {
            int result = 0;
            int maxTag = 0;
            List<int> tags = new List<int>();
            if (m_treeViewParameter.Nodes.Count > 0)
            {
                foreach (TreeNode node in m_treeViewParameter.Nodes)
                {
                    // Everything after the sixth character is parsed, so a text that is shorter or
                    // not numeric from there on throws from Substring or Convert.
                    int nowTag = Convert.ToInt32(node.Text.Substring(6));
                    if (nowTag > maxTag)
                    {
                        maxTag = nowTag;
                    }
                    tags.Add(nowTag);
                }
                // Scans 1..maxTag for a gap; result stays 0 if none is found.
                for (int i = 1; i <= maxTag; i++)
                {
                    if (!tags.Contains(i))
                    {
                        result = i;
                        break;
                    }
                }
            }
            if (result == 0)
            {
                result = maxTag + 1;
            }
            return result;
        }


        /// <summary>
        /// Refills the tree from the scene: one root node per OSGB model layer, with one child per
        /// record in its instance's dataset, then selects the roots whose layers are active in the
        /// scene.
        /// </summary>
        private void InitializeTree()
        {
            try
            {
                // The old nodes are dropped first, so the tree is always rebuilt from scratch and
                // never merged with earlier content.
                m_treeViewParameter.Nodes.Clear();
                m_treeViewParameter.BackColor = SystemColors.Window;
                // The image list and the NodeMouseClick subscription are created together once, so
                // later rebuilds neither replace the images nor attach the click handler again.
                if (m_imageList == null)
                {
                    m_imageList = new ImageList();
                    this.m_imageList.Images.Add("Visible", RealspaceViewResources.Image_Visible);
                    this.m_imageList.Images.Add("Unvisible", RealspaceViewResources.Image_Unvisible);
                    this.m_imageList.Images.Add("Home", RealspaceViewResources.Image_OSGBPloygon);
                    this.m_treeViewParameter.ImageList = m_imageList;
                    m_treeViewParameter.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_treeViewParameter_NodeMouseClick);
                }
                // Filters on the layer's type; the node constructors then cast the layer to
                // Layer3DOSGBFile.
                foreach (Layer3D layerBase in m_formscene.SceneControl.Scene.Layers)
                {
                    if (layerBase.Type == Layer3DType.OSGBModel)
                    {
                        // A non-null instance gets a root node with region children; a null one
                        // still gets a root node so the user can add regions to it.
                        OSGBInstance instance = m_OSGBManager.ResearchOSGBData(m_formscene, layerBase);
                        if (instance != null)
                        {
                            OSGBInstanceTreeNode node = new OSGBInstanceTreeNode(layerBase as Layer3DOSGBFile, instance);
                            m_treeViewParameter.Nodes.Add(node);
                            // Region nodes are read from the instance's dataset, whose FlattenTag
                            // and Visible fields are created by CreateDatasetToScene.
                            if (instance.MemoryDataset != null && !instance.MemoryDataset.IsDisposed)
                            {
                                // A static, read-only cursor is enough here because the records
                                // are only read.
                                Recordset recordset = instance.MemoryDataset.GetRecordset(false, CursorType.Static);
                                if (recordset != null && recordset.RecordCount > 0)
                                {
                                    recordset.MoveFirst();
                                    while (!recordset.IsEOF)
                                    {
                                        string tag = recordset.GetString("FlattenTag");
                                        bool isVisible = recordset.GetBoolean("Visible");
                                        // Maps the stored Visible flag to image index 0 or 1, the
                                        // same mapping SetFlatRegion uses.
                                        int imgIndex = isVisible == true ? 0 : 1;
                                        TreeNode flattenNode = new TreeNode(tag, imgIndex, imgIndex);
                                        node.Nodes.Add(flattenNode);
                                        recordset.MoveNext();
                                    }
                                    CommonToolkit.ReleaseRecordset(ref recordset);
                                    node.Expand();
                                }
                            }
                        }
                        else if (instance == null)
                        {
                            // Root node without an instance; its children are added once
                            // SetFlatRegion or the import handler creates one.
                            OSGBInstanceTreeNode node = new OSGBInstanceTreeNode(layerBase as Layer3DOSGBFile);
                            m_treeViewParameter.Nodes.Add(node);
                        }
                    }
                }

                // Mirrors the scene's active layers into the tree selection, so a rebuild keeps
                // the layer the user is working on selected.
                if (m_treeViewParameter.Nodes.Count > 0)
                {
                    List<TreeNode> selectNodes = new List<TreeNode>();
                    foreach (TreeNode node in m_treeViewParameter.Nodes)
                    {
                        Layer3D nodeLayer = (node as OSGBInstanceTreeNode).Layer;
                        if (m_formscene.ActiveLayer3Ds.Contains(nodeLayer))
                        {
                            selectNodes.Add(node);
                        }
                    }
                    if (selectNodes.Count > 0)
                    {
                        // Set only when at least one root matches, which leaves the tree's own
                        // selection alone otherwise.
                        m_treeViewParameter.SelectedNodes = selectNodes;
                    }
                }
                m_treeViewParameter.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        #endregion

        #region 按钮以及树目录编辑状态

        /// <summary>
        /// Enables toolbar buttons from the selection; the kind of SelectedNode decides the case.
        /// One root: Add and Import on, Remove and Save only if it has regions. Several roots: Add
        /// and Import off, Remove and Save on if any has regions. Region nodes: all on except
        /// Import. Nothing selected: all off.
        /// </summary>
        private void CheckButton()
        {
            if (m_treeViewParameter.SelectedNodes.Count > 0)
            {
                // Only the focused node's type is checked; the other selected nodes are treated as
                // being of the same kind.
                TreeNode currnetNode = m_treeViewParameter.SelectedNode;
                if (currnetNode is OSGBInstanceTreeNode)
                {
                    if (m_treeViewParameter.SelectedNodes.Count == 1)
                    {
                        this.m_toolStripButtonAdd.Enabled = true;
                        this.m_toolStripButtonImport.Enabled = true;
                        // Example: a single root with three regions enables all four buttons; one
                        // with no regions leaves Remove and Save off.
                        this.m_toolStripButtonRemove.Enabled = currnetNode.Nodes.Count > 0;
                        this.m_toolStripButtonSave.Enabled = currnetNode.Nodes.Count > 0;
                    }
                    else
                    {
                        // Starts from all off and turns Remove and Save back on at the first
                        // selected root with regions.
                        this.m_toolStripButtonAdd.Enabled = false;
                        this.m_toolStripButtonImport.Enabled = false;
                        this.m_toolStripButtonRemove.Enabled = false;
                        this.m_toolStripButtonSave.Enabled = false;
                        foreach (TreeNode node in m_treeViewParameter.SelectedNodes)
                        {
                            if (node.Nodes.Count > 0)
                            {
                                this.m_toolStripButtonRemove.Enabled = true;
                                this.m_toolStripButtonSave.Enabled = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Region nodes can be removed, exported and have siblings added, but Import
                    // needs a root node.
                    this.m_toolStripButtonAdd.Enabled = true;
                    this.m_toolStripButtonImport.Enabled = false;
                    this.m_toolStripButtonRemove.Enabled = true;
                    this.m_toolStripButtonSave.Enabled = true;
                }
            }
            else
            {
                // With no selection every button is off, so no handler runs without a target.
                this.m_toolStripButtonAdd.Enabled = false;
                this.m_toolStripButtonImport.Enabled = false;
                this.m_toolStripButtonRemove.Enabled = false;
                this.m_toolStripButtonSave.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the Remove and Save states to the menu's Delete and Export items, so it must run
        /// after CheckButton has set them.
        /// </summary>
        private void CheckContextMenuEnabled()
        {
            try
            {
                m_toolstripItemDelete.Enabled = m_toolStripButtonRemove.Enabled;
                m_toolstripItemExport.Enabled = m_toolStripButtonSave.Enabled;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        
        #region 控件方法

        /// <summary>
        /// A root node flies the scene to its layer; a region node asks the current instance to
        /// locate the region by its tag.
        /// </summary>
        private void m_treeViewParameter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = m_treeViewParameter.SelectedNode;
            if (node is OSGBInstanceTreeNode)
            {
                m_formscene.SceneControl.Scene.EnsureVisible((node as OSGBInstanceTreeNode).Layer);
                m_formscene.SceneControl.Scene.Refresh();
            }
            else
            {
                // The region branch relies on m_currentInstance, which the selection handler sets
                // to the region's parent instance.
                if (m_currentInstance != null)
                {
                    m_currentInstance.LocationTo(e.Node.Text);
                }
            }
        }

        /// <summary>
        /// A single left click on a region node's icon toggles its visibility; a single right click
        /// builds a context menu whose items depend on whether roots or regions are selected and
        /// how many.
        /// </summary>
        private void m_treeViewParameter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                TreeNode node = m_treeViewParameter.SelectedNode;
                if (!(node is OSGBInstanceTreeNode))
                {
                    // Root nodes are skipped, so only region icons act as visibility switches.
                    Rectangle rect = node.Bounds;
                    Rectangle panelRect = this.m_splitContainer.Bounds;
                    // Rebuilds the 16-by-16 icon area just left of the node's text in this
                    // control's coordinates by adding the offsets of the split container, its
                    // first panel and the tree. Example: split container at (0, 29), panel and
                    // tree at 0, node bounds at (40, 20) give (24, 49, 16, 16).
                    Rectangle imgRect = new Rectangle(panelRect.X + m_splitContainer.Panel1.Bounds.X + m_treeViewParameter.Bounds.X + rect.X - 16,
                        m_splitContainer.Bounds.Y + m_splitContainer.Panel1.Bounds.Y + m_treeViewParameter.Bounds.Y + rect.Y, 16, 16);
                    // The rectangle is converted to screen coordinates because Cursor.Position is
                    // in screen coordinates.
                    Rectangle screenRect = RectangleToScreen(imgRect);
                    if (screenRect.Contains(System.Windows.Forms.Cursor.Position))
                    {
                        // Swaps image index 0 and 1, which is the stored visibility flag for the
                        // node.
                        node.ImageIndex = m_treeViewParameter.SelectedNode.ImageIndex == 0 ? 1 : 0;
                        node.SelectedImageIndex = node.ImageIndex;
                        m_treeViewParameter.Refresh();
                        // Index 0 after the swap means visible, so the instance is told to show
                        // the region; 1 hides it.
                        m_currentInstance.SetObjectVisible(node.Text, node.ImageIndex == 0);
                    }
                }
            }
            else if(e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                // A new strip is made on each right click and filled with the shared items chosen
                // for this selection.
                TreeNode node = m_treeViewParameter.SelectedNode;
                if (node is OSGBInstanceTreeNode)
                {
                    if (m_treeViewParameter.SelectedNodes.Count == 1)
                    {
                        // One root: add, locate, visibility, delete all, import and export.
                        m_contextMenuStrip = new ContextMenuStrip();
                        m_contextMenuStrip.Items.Add(m_toolStripItemAdd);
                        m_contextMenuStrip.Items.Add(m_toolstripItemLocateTo);
                        m_contextMenuStrip.Items.Add(m_toolstripItemIsVisible);
                        m_toolstripItemIsVisible.CheckState = GetIsVislbleCheckState();
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator1);
                        // The Delete item is shared, so its text is set on every menu build:
                        // "delete all" for root nodes, plain "delete" for region nodes.
                        m_toolstripItemDelete.Text = RealspaceViewResources.String_ContextMenu_DeleteAll;
                        m_contextMenuStrip.Items.Add(m_toolstripItemDelete);
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator2);
                        m_contextMenuStrip.Items.Add(m_toolstripitemImport);
                        m_contextMenuStrip.Items.Add(m_toolstripItemExport);
                        CheckContextMenuEnabled();
                        m_contextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
                    }
                    else if (m_treeViewParameter.SelectedNodes.Count > 1)
                    {
                        m_contextMenuStrip = new ContextMenuStrip();
                        m_contextMenuStrip.Items.Add(m_toolstripItemIsVisible);
                        m_toolstripItemIsVisible.CheckState = GetIsVislbleCheckState();
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator1);
                        m_toolstripItemDelete.Text = RealspaceViewResources.String_ContextMenu_DeleteAll;
                        m_contextMenuStrip.Items.Add(m_toolstripItemDelete);
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator2);
                        m_contextMenuStrip.Items.Add(m_toolstripItemExport);
                        CheckContextMenuEnabled();
                        m_contextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
                else
                {
                    // One region: locate, visibility, delete, rename and export; rename is offered
                    // only here because it edits one node's label.
                    if (m_treeViewParameter.SelectedNodes.Count == 1)
                    {
                        m_contextMenuStrip = new ContextMenuStrip();
                        m_contextMenuStrip.Items.Add(m_toolstripItemLocateTo);
                        m_contextMenuStrip.Items.Add(m_toolstripItemIsVisible);
                        m_toolstripItemIsVisible.CheckState = GetIsVislbleCheckState();
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator1);
                        m_toolstripItemDelete.Text = RealspaceViewResources.String_ContextMenu_Delete;
                        m_contextMenuStrip.Items.Add(m_toolstripItemDelete); 
                        m_contextMenuStrip.Items.Add(m_toolstripItemRename);
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator2);
                        m_contextMenuStrip.Items.Add(m_toolstripItemExport);
                        m_contextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
                    }
                    else if (m_treeViewParameter.SelectedNodes.Count > 1)
                    {
                        m_contextMenuStrip = new ContextMenuStrip();
                        m_contextMenuStrip.Items.Add(m_toolstripItemIsVisible);
                        m_toolstripItemIsVisible.CheckState = GetIsVislbleCheckState();
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator1);
                        m_toolstripItemDelete.Text = RealspaceViewResources.String_ContextMenu_Delete;
                        m_contextMenuStrip.Items.Add(m_toolstripItemDelete);
                        m_contextMenuStrip.Items.Add(m_toolstripSeparator2);
                        m_contextMenuStrip.Items.Add(m_toolstripItemExport);
                        m_contextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps m_currentInstance and the application's layers tree in step with the selection
        /// here; region selections highlight their visible regions in the scene.
        /// </summary>
        private void m_treeViewParameter_SelectedNodesChanged(object sender, SelectedNodesChangedEventArgs e)
        {
            try
            {
                // Skipped while m_isUpdate is set, so selections made by UpdateControl or by the
                // scene's active-layer event do not start another sync.
                if (!m_isUpdate && m_treeViewParameter.SelectedNodes != null && m_treeViewParameter.SelectedNodes.Count > 0)
                {
                    TreeNode currnetNode = m_treeViewParameter.SelectedNode;
                    if (currnetNode is OSGBInstanceTreeNode)
                    {
                        // One root selects its instance; several roots clear it, so region-level
                        // actions do not run against an arbitrary one of them.
                        if (m_treeViewParameter.SelectedNodes.Count == 1)
                        {
                            m_currentInstance = (currnetNode as OSGBInstanceTreeNode).Instance;
                        }
                        else if (m_treeViewParameter.SelectedNodes.Count > 1)
                        {
                            m_currentInstance = null;
                        }
                        // Every selected node is cast to OSGBInstanceTreeNode, so this branch
                        // expects the selection to hold root nodes only.
                        List<Layer3D> layerList = new List<Layer3D>();
                        foreach (TreeNode node in m_treeViewParameter.SelectedNodes)
                        {
                            layerList.Add((node as OSGBInstanceTreeNode).Layer);
                        }
                        if (layerList.Count > 0)
                        {
                            // Each selected layer is matched to the first top-level node in the
                            // layers tree whose data equals it; layers with no match are left out.
                            Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                            List<TreeNode> selectTreeNodes = new List<TreeNode>();
                            for (int i = 0; i < layerList.Count; i++)
                            {
                                foreach (Layer3DsTreeNodeBase node in layer3dsTree.Layer3DsNode.Nodes)
                                {
                                    if (node.GetData().Equals(layerList[i]))
                                    {
                                        selectTreeNodes.Add(node);
                                        break;
                                    }
                                }
                            }
                            // The scene handler is detached while the layers tree selection is
                            // set, so the resulting active-layer change is not applied back to
                            // this tree, then attached again.
                            m_formscene.ActiveLayer3DsChanged -= m_formscene_ActiveLayer3DsChanged;
                            layer3dsTree.SelectedNodes = selectTreeNodes.ToArray();
                            m_formscene.ActiveLayer3DsChanged += new EventHandler(m_formscene_ActiveLayer3DsChanged);
                        }
                    }
                    else
                    {
                        // A region node's instance is taken from its parent root node.
                        m_currentInstance = (currnetNode.Parent as OSGBInstanceTreeNode).Instance;
                        List<string> tagList = new List<string>();
                        // Uses the nodes passed in the event rather than the tree's property; only
                        // those showing image 0 (visible) are highlighted, and nothing is called
                        // when none are.
                        foreach (TreeNode node in e.SelectedNodes)
                        {
                            if (node.ImageIndex == 0)
                            {
                                tagList.Add(node.Text);
                            }
                        }
                        if (tagList.Count > 0)
                        {
                            m_currentInstance.HighLight(tagList);
                        }
                    }
                }
                CheckButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies a finished label edit as a region rename and switches label editing back off.
        /// </summary>
        private void m_treeViewParameter_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // e.Label is null when the edit ends without a new label, so nothing is renamed.
                if (e.Label != null)
                {
                    // An empty label or one the instance reports as unavailable cancels the edit,
                    // which keeps the old text in the tree.
                    e.CancelEdit = e.Label.Equals(string.Empty) || !m_currentInstance.IsAvaliableName(e.Label);
                    if (!e.CancelEdit)
                    {
                        // Called for its effect on the instance; the returned name is not used.
                        m_currentInstance.GetAvaliableName(e.Label);
                        // The region is found by its old tag, the node's text before the edit is
                        // applied.
                        m_currentInstance.SetFlattenRegionTag(e.Node.Text, e.Label);
                    }
                }
                // Editing stays off outside F2 and the Rename item, so clicks never start an edit
                // by themselves.
                m_treeViewParameter.LabelEdit = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Delete acts like the Remove button; F2 starts editing only when exactly one region node
        /// is selected.
        /// </summary>
        private void m_treeViewParameter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Passes null sender and arguments because the Remove handler does not read them.
                if (e.KeyCode == Keys.Delete)
                {
                    m_toolStripButtonRemove_Click(null, null);
                }
                else if (e.KeyCode == Keys.F2)
                {
                    if (m_treeViewParameter.SelectedNodes.Count == 1 && !(m_treeViewParameter.SelectedNode is OSGBInstanceTreeNode))
                    {
                        m_treeViewParameter.LabelEdit = true;
                        m_treeViewParameter.SelectedNodes[0].BeginEdit();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region ToolBar事件处理

        /// <summary>
        /// Switches the scene to polygon drawing; the Tracked event then delivers the finished
        /// polygon to SceneControl_Tracked, which removes this subscription again.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            m_formscene.SceneControl.Action = SuperMap.UI.Action3D.CreateRegion;
            m_formscene.SceneControl.Tracked += new Tracked3DEventHandler(SceneControl_Tracked);
        }

        /// <summary>
        /// Mirrors the scene's active layers into this tree: each active OSGB model layer selects
        /// the first root node bound to it.
        /// </summary>
        private void m_formscene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to FormScene, not IFormScene, so this handler reads
                // ActiveLayer3Ds from that class.
                Layer3D[] selecteds = (sender as FormScene).ActiveLayer3Ds;
                if (selecteds != null && selecteds.Length > 0)
                {
                    List<TreeNode> selectNodes = new List<TreeNode>();
                    for (int i = 0; i < selecteds.Length; i++)
                    {
                        if (selecteds[i].Type == Layer3DType.OSGBModel)
                        {
                            foreach (TreeNode node in m_treeViewParameter.Nodes)
                            {
                                if ((node as OSGBInstanceTreeNode).Layer == selecteds[i])
                                {
                                    selectNodes.Add(node);
                                    break;
                                }
                            }
                        }
                    }
                    if (selectNodes.Count > 0)
                    {
                        // m_isUpdate is set around the assignment so the selection handler does
                        // not push the same selection back to the layers tree.
                        m_isUpdate = true;
                        m_treeViewParameter.SelectedNodes = selectNodes;
                        m_isUpdate = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Renames the root node bound to the renamed layer; only the first matching node is
        /// changed.
        /// </summary>
        private void Layers_Layer3DCaptionChanged(object sender, SuperMap.Realspace.Layer3DCaptionChangedEventArgs args)
        {
            try
            {
                OSGBInstanceTreeNode instanceNode ;
                foreach (TreeNode node in m_treeViewParameter.Nodes)
                {
                    instanceNode = node as OSGBInstanceTreeNode;
                    if (instanceNode.Layer.Equals(args.Layer))
                    {
                        instanceNode.Text = args.NewCaption;
                        m_treeViewParameter.Refresh();
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only OSGB model layers trigger a rebuild, after which the new layer's root node is
        /// selected.
        /// </summary>
        private void Layers_Layer3DAdded(object sender, SuperMap.Realspace.Layer3DAddedEventArgs args)
        {
            try
            {
                if (args.Layer.Type == Layer3DType.OSGBModel)
                {
                    // UpdateControl rebuilds every node, so the new node has to be looked up again
                    // afterwards.
                    UpdateControl();
                    foreach (TreeNode node in m_treeViewParameter.Nodes)
                    {
                        if ((node as OSGBInstanceTreeNode).Layer == args.Layer)
                        {
                            m_treeViewParameter.SelectedNode = node;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Drops the manager's data for the removed layer by name, then removes the root node whose
        /// layer equals the event's layer.
        /// </summary>
        private void Layers_Layer3DRemoved(object sender, SuperMap.Realspace.Layer3DRemovedEventArgs args)
        {
            try
            {
                string name = args.Name;
                // The manager is told first, so its data for the layer is dropped even if no
                // matching tree node is found.
                m_OSGBManager.DeleOSGBData(m_formscene, name);
                foreach (TreeNode node in m_treeViewParameter.Nodes)
                {
                    if ((node as OSGBInstanceTreeNode).Layer.Equals(args.Layer))
                    {
                        m_treeViewParameter.Nodes.Remove(node);
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Drops every instance the manager holds for the scene form that closed.
        /// </summary>
        private void FormScene_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_OSGBManager.DeleAll(sender as IFormScene);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Follows the active MDI child only while this control is visible; the FormScene setter
        /// detaches the old scene and rebuilds the tree.
        /// </summary>
        private void _ControlOSGBManager_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    this.FormScene = Application.ActiveForm as IFormScene;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fired when a polygon drawn after Add is finished: the geometry becomes a visible region
        /// with a generated tag, then drawing mode is ended.
        /// </summary>
        private void SceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            SetFlatRegion(e.Geometry, "", true);
            AfterSetRegion();
        }

        /// <summary>
        /// When the user edits an object in the current instance's memory layer, the instance is
        /// told the object's ID so it can update the matching region.
        /// </summary>
        private void SceneControl_ObjectModified(object sender, SuperMap.UI.ObjectEventArgs e)
        {
            try
            {
                if (m_currentInstance != null && e.Layer == m_currentInstance.MemoryLayer)
                {
                    m_currentInstance.SetFlattenRegion(e.ID);
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes regions from both the instance and the tree. With root nodes selected, all
        /// regions of every selected root are removed; with region nodes selected, just those
        /// regions are removed from the current instance.
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            TreeNode currnetNode = m_treeViewParameter.SelectedNode;
            List<TreeNode> nodes = m_treeViewParameter.SelectedNodes;
            if (currnetNode is OSGBInstanceTreeNode)
            {
                foreach (TreeNode node in m_treeViewParameter.SelectedNodes)
                {
                    OSGBInstance instance = (node as OSGBInstanceTreeNode).Instance;
                    int nodeCount = node.Nodes.Count;
                    // Runs from the last child to the first because each removal shifts the later
                    // children down; with three children it removes indices 2, 1, then 0.
                    for (int i = nodeCount - 1; i >= 0; i--)
                    {
                        instance.RemoveFlattenRegion(node.Nodes[i].Text);
                        m_treeViewParameter.Nodes.Remove(node.Nodes[i]);
                    }
                }
            }
            else
            {
                if (nodes.Count > 0)
                {
                    // Walks the selection backwards, the same order as the loop above.
                    for (int i = nodes.Count - 1; i >= 0; i--)
                    {
                        m_currentInstance.RemoveFlattenRegion(nodes[i].Text);
                        m_treeViewParameter.Nodes.Remove(nodes[i]);
                    }
                }
            }
            CheckButton();
        }

        /// <summary>
        /// Imports flatten regions from a vector dataset chosen in a dialog, first creating the
        /// instance and its dataset if the selected root has none.
        /// </summary>
        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            TreeNode node = m_treeViewParameter.SelectedNode;
            // Same instance creation as in SetFlatRegion: a dataset named after the layer plus
            // "Flatten" in the temporary datasource, inserted at the layer's index, registered
            // with the manager.
            if (m_currentInstance == null && node is OSGBInstanceTreeNode)
            {
                OSGBInstanceTreeNode instanceNode = node as OSGBInstanceTreeNode;
                Layer3DOSGBFile layerFile = instanceNode.Layer;
                Datasource datasource = GetOrCreateTempDatasource();
                int index = m_formscene.SceneControl.Scene.Layers.IndexOf(layerFile.Name);
                DatasetVector dataset = CreateDatasetToScene(datasource, layerFile.Name + "Flatten", DatasetType.CAD, index);
                m_currentInstance = new OSGBInstance(layerFile, dataset);
                if (node is OSGBInstanceTreeNode)
                {
                    (node as OSGBInstanceTreeNode).Instance = m_currentInstance;
                }
                m_OSGBManager.AddOSGBData(m_formscene, m_currentInstance);
                if (!this.Controls.Contains(m_uiPanelContainer))
                {
                    this.Controls.Add(m_uiPanelContainer);
                }
            }
            // The import dialog gives the source dataset and two field names or values: one for
            // the tag, one for visibility.
            _FormImportOSGBFlatRegion frmImport = new _FormImportOSGBFlatRegion();
            if (frmImport.ShowDialog() == DialogResult.OK)
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                try
                {
                    // The wait cursor is reset in the finally block even if the import fails part
                    // way.
                    DatasetVector dtVector = frmImport.DatasetFlatRegion as DatasetVector;
                    SceneType sceneType = m_formscene.SceneControl.Scene.Type;
                    // && binds tighter than ||, so the import is refused for longitude/latitude
                    // data in a non-globe scene or for planar (NonEarth) data in a globe scene;
                    // the output window gets the failure message with the dataset name.
                    if (dtVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && sceneType != SceneType.Globe ||
                        dtVector.PrjCoordSys.Type == PrjCoordSysType.NonEarth && sceneType == SceneType.Globe)
                    {

                        Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_Message_ImportFailed,
                            dtVector.Name));
                    }
                    else
                    {
                        // Only projected data going into a globe needs converting; geographic and
                        // planar data are copied as they are.
                        bool needTrans = false;
                        // Each setting is treated as a field name when the dataset has that field,
                        // and as a literal value otherwise.
                        bool hasTagField = dtVector.FieldInfos.Contains(frmImport.FlattenName);
                        bool hasIsVisible = dtVector.FieldInfos.Contains(frmImport.IsVisible);

                        if (m_formscene.SceneControl.Scene.Type == SceneType.Globe
                            && dtVector.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
                            && dtVector.PrjCoordSys.Type != PrjCoordSysType.NonEarth
                            && dtVector.PrjCoordSys.Projection != null)
                        {
                            needTrans = true;
                        }
                        // Every record is read in order; each one becomes one region through
                        // SetFlatRegion.
                        Recordset recordset = dtVector.GetRecordset(false, CursorType.Static);
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                GeoRegion3D src3DRegion = recordset.GetGeometry() as GeoRegion3D;
                                string tag = frmImport.FlattenName;
                                // With no such field, every record uses the dialog's text as its
                                // tag before the instance makes it unique.
                                if (hasTagField)
                                {
                                    tag = recordset.GetString(tag);
                                }
                                bool isVis = true;
                                // Without a visibility field, the text "true" in any case, or an
                                // empty text, means visible; anything else means hidden.
                                if (hasIsVisible)
                                {
                                    isVis = recordset.GetBoolean(frmImport.IsVisible);
                                }
                                else
                                {
                                    isVis = frmImport.IsVisible.Equals("true", StringComparison.CurrentCultureIgnoreCase) || frmImport.IsVisible == string.Empty ? true : false;
                                }
                                GeoRegion3D region3D = null;
                                // Converted regions come from TranslateGeoRegion3D; others are
                                // copied so the source record's geometry can be released straight
                                // after.
                                if (needTrans)
                                {
                                    region3D = TranslateGeoRegion3D(src3DRegion, dtVector.PrjCoordSys);
                                }
                                else
                                {
                                    region3D = new GeoRegion3D(src3DRegion);
                                }
                                // SetFlatRegion places the new node by the current tree selection,
                                // so imported regions join the selected root or the parent of the
                                // selected region.
                                SetFlatRegion(region3D, m_currentInstance.GetAvaliableName(tag), isVis);
                                // Both geometries are released here; SetFlatRegion has already
                                // handed the region to the instance by then.
                                CommonToolkit.ReleaseGeometry(ref src3DRegion);
                                CommonToolkit.ReleaseGeometry(ref region3D);
                                recordset.MoveNext();
                            }
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                finally
                {
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Gathers region tags per instance dataset and opens the export dialog with them; every
        /// key is an instance's memory dataset and its list holds the tags to export.
        /// </summary>
        private void m_toolStripButtonSave_Click(object sender, EventArgs e)
        {
            Dictionary<DatasetVector, List<string>> dic = new Dictionary<DatasetVector, List<string>>();
            // The first selected node decides whether roots or regions are being exported.
            if (m_treeViewParameter.SelectedNodes[0] is OSGBInstanceTreeNode)
            {
                foreach (TreeNode node in m_treeViewParameter.SelectedNodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        List<string> tags = new List<string>();
                        foreach (TreeNode regionNode in node.Nodes)
                        {
                            tags.Add(regionNode.Text);
                        }
                        // Roots without regions are left out of the dictionary.
                        dic.Add((node as OSGBInstanceTreeNode).Instance.MemoryDataset, tags);
                    }
                }
            }
            else
            {
                // All selected regions are exported from m_currentInstance, the instance of the
                // selected region's parent.
                if (m_treeViewParameter.SelectedNodes.Count > 0)
                {
                    List<string> tags = new List<string>();
                    foreach (TreeNode node in m_treeViewParameter.SelectedNodes)
                    {
                        tags.Add(node.Text);
                    }
                    dic.Add(m_currentInstance.MemoryDataset, tags);
                }
            }
            // The dialog gets the dictionary as built, empty if no selected root had regions.
            _FormOSGBFlatRegionOutput frmOutput = new _FormOSGBFlatRegionOutput(dic);
            frmOutput.ShowDialog();
        }

        /// <summary>
        /// The menu item reuses the Save button's handler, inside a try so failures go to the
        /// output window.
        /// </summary>
        private void m_toolstripItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonSave_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turns label editing on for the single selected region;
        /// m_treeViewParameter_AfterLabelEdit applies the result and turns editing off.
        /// </summary>
        private void m_toolstripItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                m_treeViewParameter.LabelEdit = true;
                m_treeViewParameter.SelectedNode.BeginEdit();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same removal as the toolbar button and the Delete key.
        /// </summary>
        private void m_toolstripItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonRemove_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A root node flies to its layer; a region node is located by its tag through
        /// m_currentInstance.
        /// </summary>
        private void m_toolstripItemLocateTo_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = m_treeViewParameter.SelectedNode;
                if (node is OSGBInstanceTreeNode)
                {
                    m_formscene.SceneControl.Scene.EnsureVisible((node as OSGBInstanceTreeNode).Layer);
                    m_formscene.SceneControl.Scene.Refresh();
                }
                else
                {
                    string tag = m_treeViewParameter.SelectedNode.Text;
                    m_currentInstance.LocationTo(tag);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same import as the toolbar button, wrapped so failures are logged.
        /// </summary>
        private void m_toolstripitemImport_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonImport_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies one visibility to every selected region, or to every region under the selected
        /// roots.
        /// </summary>
        private void m_toolstripItemIsVisible_Click(object sender, EventArgs e)
        {
            try
            {
                // A checked item hides; unchecked or indeterminate shows. Example: three regions,
                // two shown and one hidden, give indeterminate, so the click shows all three.
                bool check = true;
                if (m_toolstripItemIsVisible.CheckState == CheckState.Checked)
                {
                    check = false;
                }
                // Root selections act on all children of every selected root, each through its own
                // instance.
                TreeNode currentNode = m_treeViewParameter.SelectedNode;
                if (currentNode is OSGBInstanceTreeNode)
                {
                    foreach (TreeNode node in m_treeViewParameter.SelectedNodes)
                    {
                        OSGBInstance instance = (node as OSGBInstanceTreeNode).Instance;
                        foreach (TreeNode fGNode in node.Nodes)
                        {
                            // Only nodes whose state differs are changed and sent to the instance;
                            // the image index and the stored visibility change together.
                            if (check && fGNode.ImageIndex == 1)
                            {
                                fGNode.ImageIndex = 0;
                                fGNode.SelectedImageIndex = 0;
                                instance.SetObjectVisible(fGNode.Text, check);
                            }
                            else if (!check && fGNode.ImageIndex == 0)
                            {
                                fGNode.ImageIndex = 1;
                                fGNode.SelectedImageIndex = 1;
                                instance.SetObjectVisible(fGNode.Text, check);
                            }
                        }
                    }
                }
                else
                {
                    // Region selections act on the selected nodes themselves through
                    // m_currentInstance.
                    foreach (TreeNode fGNode in m_treeViewParameter.SelectedNodes)
                    {
                        if (check && fGNode.ImageIndex == 1)
                        {
                            fGNode.ImageIndex = 0;
                            fGNode.SelectedImageIndex = 0;
                            m_currentInstance.SetObjectVisible(fGNode.Text, check);
                        }
                        else if (!check && fGNode.ImageIndex == 0)
                        {
                            fGNode.ImageIndex = 1;
                            fGNode.SelectedImageIndex = 1;
                            m_currentInstance.SetObjectVisible(fGNode.Text, check);
                        }
                    }
                }
                // Redraws the tree so the changed icons show at once.
                m_treeViewParameter.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            }
        }

        /// <summary>
        /// The menu item starts the same polygon drawing as the Add button.
        /// </summary>
        private void m_toolStripItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                m_toolStripButtonAdd_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Attaches (true) or detaches (false) every scene-related handler for m_formscene; the
        /// FormScene setter calls it with false before replacing the field and with true after.
        /// </summary>
        private void RegistFormSceneEvent(bool isRegist)
        {
            try
            {
                // The scene form's own events need only the form; the layer and object events also
                // need an undisposed scene control.
                if (isRegist)
                {
                    if (m_formscene != null)
                    {
                        m_formscene.ActiveLayer3DsChanged += new EventHandler(m_formscene_ActiveLayer3DsChanged);
                        (m_formscene as Form).FormClosed += new FormClosedEventHandler(FormScene_FormClosed);
                    }
                    // Layer add, remove and rename events keep the tree in step with the scene;
                    // ObjectModified passes edits of region objects to the instance.
                    if (m_formscene != null && m_formscene.SceneControl != null && !m_formscene.SceneControl.IsDisposed)
                    {
                        m_formscene.SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                        m_formscene.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                        m_formscene.SceneControl.Scene.Layers.Layer3DCaptionChanged += new Layer3DCaptionChangedEventHandler(Layers_Layer3DCaptionChanged);
                        m_formscene.SceneControl.ObjectModified += new SuperMap.UI.ObjectEventHandler(SceneControl_ObjectModified);
                    }
                    // The double-click handler is attached per scene here, unlike NodeMouseClick,
                    // which InitializeTree attaches once.
                    m_treeViewParameter.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(m_treeViewParameter_NodeMouseDoubleClick);
                    // Drops onto the application's layers tree trigger a rebuild through
                    // tree_DragDrop.
                    Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (tree != null)
                    {
                        (tree as Control).DragDrop += new DragEventHandler(tree_DragDrop);
                    }
                }
                else
                {
                    // Removing a newly built delegate still removes the earlier subscription,
                    // because delegates compare equal by target and method.
                    if (m_formscene != null)
                    {
                        m_formscene.ActiveLayer3DsChanged -= m_formscene_ActiveLayer3DsChanged;
                        (m_formscene as Form).FormClosed -= new FormClosedEventHandler(FormScene_FormClosed);
                    }
                    if (m_formscene != null && m_formscene.SceneControl != null && !m_formscene.SceneControl.IsDisposed)
                    {
                        m_formscene.SceneControl.Scene.Layers.Layer3DAdded -= Layers_Layer3DAdded;
                        m_formscene.SceneControl.Scene.Layers.Layer3DRemoved -= Layers_Layer3DRemoved;
                        m_formscene.SceneControl.ObjectModified -= new SuperMap.UI.ObjectEventHandler(SceneControl_ObjectModified);
                    }
                    // Detached symmetrically with the attach above so a rebind does not double the
                    // handler.
                    m_treeViewParameter.NodeMouseDoubleClick -= new TreeNodeMouseClickEventHandler(m_treeViewParameter_NodeMouseDoubleClick);
                    Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (tree != null)
                    {
                        (tree as Control).DragDrop -= new DragEventHandler(tree_DragDrop);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region   DragDrop:普通图层->模型层
        /// <summary>
        /// A drop in the layers tree rebuilds this tree when the node selected there is an OSGB
        /// model node.
        /// </summary>
        private void tree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Layer3DsTree tree = sender as Layer3DsTree;
                // The sender is cast with as, so a sender of another type throws and the exception
                // is logged.
                if (tree.SelectedNode is Layer3DsTreeNodeOSGB)
                {
                    UpdateControl();//If源节点是模型文件
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Returns the workspace datasource whose server is ":memory:", creating a UDB datasource
        /// with that server if none exists; returns null if lookup or creation fails.
        /// </summary>
        private Datasource GetOrCreateTempDatasource()
        {
            Datasource prjDatasource = null;
            try
            {
                // The active datasources are read first and assigned back at the end, so any
                // change to that selection made while searching or creating is undone.
                Datasource[] activeDatasources = Application.ActiveDatasources;  
                
                Workspace ws = Application.ActiveApplication.Workspace;
                // The first datasource with this server is reused, so every instance's dataset
                // lands in the same datasource.
                string server = ":memory:";
                foreach (Datasource item in ws.Datasources)
                {
                    if (item.ConnectionInfo.Server == server)
                    {
                        prjDatasource = item;
                        break;
                    }
                }
                // Created only when no match was found; its alias comes from the resources.
                if (prjDatasource == null)
                {
                    DatasourceConnectionInfo datasourceInfo = new DatasourceConnectionInfo();
                    datasourceInfo.EngineType = EngineType.UDB;
                    datasourceInfo.Server = server;
                    datasourceInfo.Alias = RealspaceViewResources.String_TemeData;
                    prjDatasource = ws.Datasources.Create(datasourceInfo);
                }
                
                Application.ActiveDatasources = activeDatasources;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);   
            }
            // May be null when an exception was logged; callers pass it on to
            // CreateDatasetToScene.
            return prjDatasource;
            
        }

        /// <summary>
        /// Creates a uniquely named vector dataset with FlattenTag and Visible fields, sets its
        /// coordinate system from the scene type and inserts it into the scene at index; returns
        /// null when the active form is not a scene.
        /// </summary>
        private DatasetVector CreateDatasetToScene(Datasource datasource, string name, DatasetType datasetType, int index)
        {
            DatasetVector prjDataset = null;
            try
            {
                 // Uses the application's active form, not m_formscene, to decide the scene that
                 // receives the layer.
                 IFormScene activeScene = (Application.ActiveForm as IFormScene);
                if (activeScene != null)
                {   
                    // The requested name is made unique, so a second instance for the same layer
                    // name gets its own dataset.
                    string datasetName = datasource.Datasets.GetAvailableDatasetName(name);
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, datasetType);
                    prjDataset = datasource.Datasets.Create(datasetVectorInfo);
                    
                    // These field names are the ones InitializeTree reads back for each region's
                    // tag and visibility.
                    prjDataset.FieldInfos.Add(new FieldInfo("FlattenTag", FieldType.Text));
                    prjDataset.FieldInfos.Add(new FieldInfo("Visible", FieldType.Boolean));
                     
                    if (prjDataset != null)
                    {   
                        // A globe scene gets longitude/latitude, any other scene planar
                        // coordinates, matching the rule the import handler checks.
                        if (activeScene.SceneControl.Scene.Type == SceneType.Globe)
                        {
                            prjDataset.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                        }
                        else
                        {
                            prjDataset.PrjCoordSys.Type = PrjCoordSysType.NonEarth;
                        }
                        
                        // Layer style: absolute altitude, magenta markers, opaque yellow 1-wide
                        // lines and a fill with alpha 0, so only the region outlines are drawn.
                        Layer3DSettingVector setting = new Layer3DSettingVector();
                        setting.Style.AltitudeMode = AltitudeMode.Absolute;
                        setting.Style.MarkerColor = System.Drawing.Color.FromArgb(255, 0, 255);
                        setting.Style.LineColor = System.Drawing.Color.FromArgb(255, 255, 255, 0);
                        setting.Style.LineWidth = 1.0;
                        setting.Style.FillForeColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);

                        // Inserting at the OSGB layer's index places the region layer at that
                        // position in the scene's layer list.
                        activeScene.SceneControl.Scene.Layers.Insert(index, prjDataset, setting);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);   
            }
            return prjDataset;
        }

        /// <summary>
        /// Returns the dataset of the first dataset layer in the active scene that is in
        /// datasource, has datasetType and whose name contains datasetName; null if none or if the
        /// active form is not a scene.
        /// </summary>
        private DatasetVector GetMemoryDatasetVector(Datasource datasource, string datasetName, DatasetType datasetType)
        {
            DatasetVector prjDataset=null;
            try
            {
                IFormScene activeScene = (Application.ActiveForm as IFormScene);
                if (activeScene != null)
                {   
                    foreach (Layer3D item in activeScene.SceneControl.Scene.Layers)
                    {
                        if (item is Layer3DDataset)
                        {
                            Layer3DDataset layerDateset = item as Layer3DDataset;
                            // Contains is a substring test, so "AFlatten" also matches a dataset
                            // named "AFlatten_1".
                            if (layerDateset.Dataset.Datasource == datasource && layerDateset.Dataset.Type == datasetType && layerDateset.Dataset.Name.Contains(datasetName))
                            {
                                prjDataset = layerDateset.Dataset as DatasetVector;
                                break;
                            } 
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);   
            }
            return prjDataset;
        }

        /// <summary>
        /// Computes the visibility item's check state from the selection: checked if all regions
        /// involved show image 0, unchecked if all show 1, indeterminate if they differ.
        /// </summary>
        private CheckState GetIsVislbleCheckState()
        {
            CheckState result = CheckState.Checked;
            try
            {
                TreeNode node = m_treeViewParameter.SelectedNode;
                if (node is OSGBInstanceTreeNode)
                {
                    // The reference state is the first child of the first selected root that has
                    // any; if no root has regions it stays 0, which gives Checked.
                    int state = 0;
                    foreach (TreeNode item in m_treeViewParameter.SelectedNodes)
                    {
                        if (item.Nodes.Count > 0)
                        {
                            state = item.Nodes[0].ImageIndex;
                            break;
                        }
                    }
                    // Example: roots with regions 0,0 and 0,1 give 0 as reference, then the 1
                    // makes the result indeterminate.
                    result = state == 0 ? CheckState.Checked : CheckState.Unchecked;
                    bool sameState = true;
                    // Stops at the first region whose image index differs from the reference.
                    foreach (TreeNode item in m_treeViewParameter.SelectedNodes)
                    {
                        foreach (TreeNode fltNode in item.Nodes)
                        {
                            if (fltNode.ImageIndex != state)
                            {
                                result = CheckState.Indeterminate;
                                sameState = false;
                                break;
                            }
                        }
                        if (!sameState)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // For region nodes the first selected node is the reference; any later node
                    // with another index makes the result indeterminate.
                    int state = m_treeViewParameter.SelectedNodes[0].ImageIndex;
                    result = state == 0 ? CheckState.Checked : CheckState.Unchecked;
                    for (int i = 1; i < m_treeViewParameter.SelectedNodes.Count; i++)
                    {
                        if (m_treeViewParameter.SelectedNodes[i].ImageIndex != state)
                        {
                            result = CheckState.Indeterminate;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Copies a 3D region into geographic coordinates of prjCoordSys: X and Y go through an
        /// inverse projection while each point keeps its Z.
        /// </summary>
        private GeoRegion3D TranslateGeoRegion3D(GeoRegion3D srcGeoRegion3D, PrjCoordSys prjCoordSys)
        {
            GeoRegion3D tarGeoRegion3D = new GeoRegion3D();
            try
            {
                // Z values are stored in one flat list in point order across all parts, so they
                // can be matched back by a running index.
                List<double> Z = new List<double>();
                List<Point2Ds> parts = new List<Point2Ds>();
                for (int i = 0; i < srcGeoRegion3D.PartCount; i++)
                {
                    Point2Ds part = new Point2Ds();
                    for (int j = 0; j < srcGeoRegion3D[i].Count; j++)
                    {
                        part.Add(new Point2D(srcGeoRegion3D[i][j].X, srcGeoRegion3D[i][j].Y));
                        Z.Add(srcGeoRegion3D[i][j].Z);
                    }
                    parts.Add(part);
                }

                // Example: parts of 4 and 5 points use Z entries 0 to 3 for the first part and 4
                // to 8 for the second.
                int index = 0;
                for (int i = 0; i < parts.Count; i++)
                {
                    // Inverse's return value is not used and parts[i] is read straight after, so
                    // this relies on the part being converted in place.
                    CoordSysTranslator.Inverse(parts[i], prjCoordSys);
                    Point3Ds part3d = new Point3Ds();
                    for (int j = 0; j < parts[i].Count; j++)
                    {
                        // The converted part keeps its point count, which keeps the running Z
                        // index aligned with the original points.
                        part3d.Add(new Point3D(parts[i][j].X, parts[i][j].Y, Z[index]));
                        index++;
                    }
                    tarGeoRegion3D.AddPart(part3d);
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tarGeoRegion3D;
        }
        #endregion
    }
}
