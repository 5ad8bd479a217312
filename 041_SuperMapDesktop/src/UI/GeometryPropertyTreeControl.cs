/*
 * Presents the geometries of a bound Recordset as a tree of property categories for a parent
 * PropertyControl, and prompts to save edits made in that control's right-hand panel before the
 * view moves on. Assigning Data releases the old value and calls OnDataChanged. That runs the save
 * prompt, then FillTreeView and BuildRecordsetTreeView. GetSupportProperty reduces the records to
 * one category type that decides which top-level nodes are visible, and each record then gets
 * ID-named child nodes. BeforeSelect and two static CommonToolkit events route through
 * SavePreSelectedControlInfo, which can veto the change. AfterSelect syncs the parent's
 * CurrentNodeType and, with a Map set, highlights the chosen record on the tracking layer under
 * one shared tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Mapping;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 几何对象属性控件
    /// </summary>
    internal partial class GeometryPropertyTreeControl : UIUserControl
    {
        /// <summary>
        /// 设置信息界面代码
        /// </summary>
        /// <param name="geometry"></param>
        internal delegate void SetPropertyControlDelegate(SuperMap.Data.Geometry geometry, bool bSave);
        /// <summary>
        /// Tag given to every highlight geometry put on the map's tracking layer, so
        /// ClearSelectNodeMapShow can remove all of them with a single call without touching other
        /// tracked items.
        /// </summary>
        private const string g_mapShowTag = "propertyTreeToMapTag";

        /// <summary>
        /// Owner whose RightControl and CurrentNodeType this control reads and writes. It must be
        /// set before any selection or rebuild; otherwise the null dereferences in those paths are
        /// swallowed and the work is skipped.
        /// </summary>
        private PropertyControl m_propertyControl;
        /// <summary>
        /// Last node reported by AfterSelect. SavePreSelectedControlInfo uses its Text, or its
        /// parent's Text, to choose the save delegate for the edits being left.
        /// </summary>
        private TreeNode m_treeNode;
        /// <summary>
        /// The five category nodes are created once in FillParentNode. BuildRecordsetTreeView later
        /// removes and reinserts these same instances, so these fields stay valid even while a node
        /// is detached from the tree.
        /// </summary>
        private TreeNode m_propertyNode;
        private TreeNode m_spacialInfoNode;
        private TreeNode m_vertexInfoNode;
        private TreeNode m_textNode;
        private TreeNode m_modelInfoNode;
        /// <summary>
        /// Keyed by the category nodes' display text, so each key must equal the resource string
        /// used as that node's Text in FillParentNode. Record child nodes carry IDs as text and are
        /// resolved through their parent.
        /// </summary>
        private Dictionary<string, SetPropertyControlDelegate> m_setPropertyControlDelegates;
        /// <summary>
        /// Only read when highlighting points: a vector layer's style replaces the point's own
        /// style as the base for the highlight.
        /// </summary>
        private SuperMap.Mapping.Layer m_layer;
        private SuperMap.Mapping.Map m_map;

        /// <summary>
        /// Must be assigned by the owning PropertyControl; the save delegates fetch and replace its
        /// right-hand control through this reference.
        /// </summary>
        public PropertyControl ParentPropertyControl
        {
            get
            {
                return this.m_propertyControl;
            }
            set
            {
                this.m_propertyControl = value;
            }
        }

        /// <summary>
        /// Written by TreeView_AfterSelect on every selection, including the explicit call made
        /// after a rebuild.
        /// </summary>
        public System.Windows.Forms.TreeNode PreSelectedNode
        {
            get
            {
                return this.m_treeNode;
            }
            set
            {
                this.m_treeNode = value;
            }
        }

        /// <summary>
        /// Wires the tree handlers, builds the five category nodes, subscribes to the static
        /// CommonToolkit events, and registers one save delegate per category plus two icons per
        /// node type.
        /// </summary>
        public GeometryPropertyTreeControl()
        {
            this.InitializeComponent();

            // Bound data is disposed on release by default; callers that keep ownership must clear
            // AutoReleaseData before assigning Data.
            m_autoReleaseData = true;
            m_data = null;
            this.m_treeView.HideSelection = false;
            this.m_treeView.BeforeSelect += new TreeViewCancelEventHandler(this.m_treeView_BeforeSelect);
            this.m_treeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
            // Runs before any data is bound, so the tree first shows all five categories with no
            // record children.
            this.FillParentNode();
            // The static CommonToolkit events hold a reference to this instance, so the Disposed
            // handler must unsubscribe them.
            this.Disposed += new EventHandler(this.GeometryPropertyTreeControl_Disposed);
            // Removing before adding leaves exactly one subscription per event for this instance,
            // even if the same handler was already attached.
            CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
            CommonToolkit.DockControlBarClosingEvent += new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent += new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
            // Dictionary.Add throws on a duplicate key, so the five resource strings must differ;
            // an exception here would escape the constructor.
            this.m_setPropertyControlDelegates = new Dictionary<string, SetPropertyControlDelegate>();
            this.m_setPropertyControlDelegates.Add(ControlsResources.String_PropertyInfo, new SetPropertyControlDelegate(this.SetPropertyTabularControl));
            this.m_setPropertyControlDelegates.Add(ControlsResources.String_TreeNode_SpatialInfo, new SetPropertyControlDelegate(this.SetPropertySpacialInfoControl));
            this.m_setPropertyControlDelegates.Add(Desktop.Properties.CoreResources.String_NodeInfo, new SetPropertyControlDelegate(this.SetPropertyVertexInfoControl));
            this.m_setPropertyControlDelegates.Add(ControlsResources.String_TreeNode_TextInfo, new SetPropertyControlDelegate(this.SetPropertyTextControl));
            this.m_setPropertyControlDelegates.Add(ControlsResources.String_TreeNode_ModelInfo, new SetPropertyControlDelegate(this.SetPropertyModelInfoControl));
            // Image keys are the enum names; GeoFeature3D reuses the property image. These keys
            // must match the ImageKey strings set in FillParentNode and BuildRecordsetTreeView.
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoProperty.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_Property);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoSpacialInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_SpacialInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoVertexInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_VertexInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoTextInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_GeoTextInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoModelInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_Geo3DStyleInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoFeature3D.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_Property);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoPicture3DProperty.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_GeoPicture3DProperty);

            // The "_child" variants are the keys given to per-record nodes, so record nodes show a
            // different icon from their category node.
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoProperty.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_Property_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_SpacialInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_VertexInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoTextInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_GeoTextInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoModelInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_Geo3DStyleInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoFeature3D.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_Property_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoPicture3DProperty.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_GeoPicture3DProperty_child);
            this.Load += new EventHandler(GeometryPropertyTreeControl_Load);
        }

        /// <summary>
        /// Sets the tree background once the control is loaded.
        /// </summary>
        private void GeometryPropertyTreeControl_Load(object sender, EventArgs e)
        {
            // Rebuilding the color from its ARGB value gives the current window color as a plain
            // color value rather than the system color itself.
            this.m_treeView.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
        }

        public SuperMap.Mapping.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        /// <summary>
        /// 属于哪个图层的对象的属性。可以为null。用于选中某个对象时可以在图上定位闪烁，突出显示。
        /// </summary>
        public SuperMap.Mapping.Map Map
        {
            get
            {
                return this.m_map;
            }
            set
            {
                this.m_map = value;
                // Clears the tag from the tracking layer of the map just assigned, since m_map is
                // written first.
                ClearSelectNodeMapShow();
            }
        }

        /// <summary>
        /// Yields null when nothing is selected or the node's Tag is not a
        /// GeometryPropertyTreeNode; the exception from a null SelectedNode is swallowed.
        /// </summary>
        internal GeometryPropertyTreeNode SelectedNode
        {
            get
            {
                GeometryPropertyTreeNode selectedNode = null;
                try
                {
                    selectedNode = this.m_treeView.SelectedNode.Tag as GeometryPropertyTreeNode;
                }
                catch
                {
                }
                return selectedNode;
            }
        }

        /// <summary>
        /// Raised at the start of TreeView_AfterSelect, before PreSelectedNode and the parent's
        /// CurrentNodeType are updated, so handlers still see the previous values.
        /// </summary>
        public event EventHandler SeletedNodeChanged;
        /// <summary>
        /// Removes the map highlight, drops the static event subscriptions that would otherwise
        /// keep this instance reachable, and releases the bound data according to AutoReleaseData.
        /// </summary>
        private void GeometryPropertyTreeControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                ClearSelectNodeMapShow();
                CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
                ReleaseData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Searches only the top-level category nodes and selects the first one whose NodeType
        /// matches. Selecting still raises BeforeSelect, so the save prompt can cancel it. With no
        /// current selection, the null dereference is swallowed and nothing changes.
        /// </summary>
        public void ResetSelectedNode(PropertyTreeNodeType nodeType)
        {
            try
            {
                if (nodeType != this.SelectedNode.NodeType)
                {
                    foreach (TreeNode node in this.m_treeView.Nodes)
                    {
                        if ((node.Tag as GeometryPropertyTreeNode).NodeType == nodeType)
                        {
                            this.m_treeView.SelectedNode = node;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Folds the per-record types into one category. The first record seeds the result and is
        /// read again on the first pass of the loop. Any spatial-only record wins and stops the
        /// scan, any model record wins and stops it, and text followed by vertex becomes vertex.
        /// Example [Text, Line, Model]: seed Text, then Text stays Text, Line makes it
        /// GeoVertexInfo, Model makes it GeoModelInfo and breaks. Non-Recordset data fails at
        /// MoveFirst and yields GeoNone.
        /// </summary>
        private PropertyTreeNodeType GetSupportProperty()
        {
            PropertyTreeNodeType type = PropertyTreeNodeType.GeoNone;
            try
            {
                bool bBreak = false;
                Recordset recordset = this.m_data as Recordset;
                recordset.MoveFirst();
                Geometry gsomeElement = recordset.GetGeometry();
                type = this.GetSupportGeometryType(gsomeElement);
                if (gsomeElement != null)
                {
                    // Each fetched geometry is disposed once its type has been read; only the enum
                    // value is kept.
                    gsomeElement.Dispose();
                    gsomeElement = null;
                }
                Geometry geoElement = null;
                while (!recordset.IsEOF)
                {
                    geoElement = recordset.GetGeometry();
                    PropertyTreeNodeType geometryType = GetSupportGeometryType(geoElement);
                    // A GeoNone seed, for example from a first record that is a north arrow, is
                    // replaced by the first supported type found.
                    if (type == PropertyTreeNodeType.GeoNone)
                    {
                        type = geometryType;
                    }
                    else if (type == PropertyTreeNodeType.GeoSpacialInfo)
                    {
                        bBreak = true;
                    }
                    else if (geometryType == PropertyTreeNodeType.GeoSpacialInfo)
                    {
                        type = geometryType;
                        bBreak = true;
                    }
                    else if (geometryType == PropertyTreeNodeType.GeoModelInfo)
                    {
                        type = geometryType;
                        bBreak = true;
                    }
                    else if (type == PropertyTreeNodeType.GeoTextInfo && geometryType == PropertyTreeNodeType.GeoVertexInfo)
                    {
                        type = geometryType;
                    }

                    if (geoElement != null)
                    {
                        geoElement.Dispose();
                        geoElement = null;
                    }

                    // The break comes before MoveNext, which leaves the cursor on the deciding
                    // record; BuildRecordsetTreeView calls MoveFirst before reading again.
                    if (bBreak)
                    {
                        break;
                    }
                    recordset.MoveNext();
                }
            }
            catch
            {
            }
            return type;
        }

        /// <summary>
        /// Maps one geometry to the category that fits it: the listed line, region, point, curve
        /// and shape types map to vertex info, text to text info, and model to model info. North
        /// arrow, map, legend and map scale map to GeoNone, and every other type maps to spatial
        /// info only. A null geometry throws on Type inside the try and also yields GeoNone.
        /// </summary>
        private PropertyTreeNodeType GetSupportGeometryType(SuperMap.Data.Geometry geoElement)
        {
            PropertyTreeNodeType type = PropertyTreeNodeType.GeoNone;
            try
            {
                if (geoElement.Type == GeometryType.GeoLine || geoElement.Type == GeometryType.GeoRegion || geoElement.Type == GeometryType.GeoCircle || geoElement.Type == GeometryType.GeoCompound || geoElement.Type == GeometryType.GeoEllipse || geoElement.Type == GeometryType.GeoLineM || geoElement.Type == GeometryType.GeoPoint || geoElement.Type == GeometryType.GeoPoint3D || geoElement.Type == GeometryType.GeoRectangle || geoElement.Type == GeometryType.GeoRoundRectangle || geoElement.Type == GeometryType.GeoLine3D || geoElement.Type == GeometryType.GeoRegion3D || geoElement.Type == GeometryType.GeoArc || geoElement.Type == GeometryType.GeoEllipticArc || geoElement.Type == GeometryType.GeoCardinal || geoElement.Type == GeometryType.GeoCurve || geoElement.Type == GeometryType.GeoBSpline || geoElement.Type == GeometryType.GeoPie)
                {
                    type = PropertyTreeNodeType.GeoVertexInfo;
                }
                else if (geoElement.Type == GeometryType.GeoText)
                {
                    type = PropertyTreeNodeType.GeoTextInfo;
                }
                else if (geoElement.Type == GeometryType.GeoModel)
                {
                    type = PropertyTreeNodeType.GeoModelInfo;
                }
                else if (geoElement.Type != GeometryType.GeoNorthArrow && geoElement.Type != GeometryType.GeoMap && geoElement.Type != GeometryType.GeoLegend && geoElement.Type != GeometryType.GeoMapScale)
                {
                    type = PropertyTreeNodeType.GeoSpacialInfo;
                }
            }
            catch
            {
            }
            return type;
        }

        /// <summary>
        /// Rebuilds the tree with the five category nodes in fixed order. Each category's Tag has
        /// NodeData null, which ShowSelectNodeToMap uses to tell a category from a record node,
        /// whose NodeData is the record ID.
        /// </summary>
        private void FillParentNode()
        {
            try
            {
                this.m_treeView.Nodes.Clear();

                this.m_propertyNode = this.m_treeView.Nodes.Add(ControlsResources.String_PropertyInfo);
                this.m_propertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                this.m_propertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                GeometryPropertyTreeNode nodeInfo = new GeometryPropertyTreeNode();
                nodeInfo.NodeType = PropertyTreeNodeType.GeoProperty;
                nodeInfo.NodeData = null;
                this.m_propertyNode.Tag = nodeInfo;

                this.m_spacialInfoNode = this.m_treeView.Nodes.Add(ControlsResources.String_TreeNode_SpatialInfo);
                this.m_spacialInfoNode.ImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString();
                this.m_spacialInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString();
                nodeInfo = new GeometryPropertyTreeNode();
                nodeInfo.NodeType = PropertyTreeNodeType.GeoSpacialInfo;
                nodeInfo.NodeData = null;
                this.m_spacialInfoNode.Tag = nodeInfo;

                this.m_vertexInfoNode = this.m_treeView.Nodes.Add(Desktop.Properties.CoreResources.String_NodeInfo);
                this.m_vertexInfoNode.ImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString();
                this.m_vertexInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString();
                nodeInfo = new GeometryPropertyTreeNode();
                nodeInfo.NodeType = PropertyTreeNodeType.GeoVertexInfo;
                nodeInfo.NodeData = null;
                this.m_vertexInfoNode.Tag = nodeInfo;

                this.m_textNode = this.m_treeView.Nodes.Add(ControlsResources.String_TreeNode_TextInfo);
                this.m_textNode.ImageKey = PropertyTreeNodeType.GeoTextInfo.ToString();
                this.m_textNode.SelectedImageKey = PropertyTreeNodeType.GeoTextInfo.ToString();
                nodeInfo = new GeometryPropertyTreeNode();
                nodeInfo.NodeType = PropertyTreeNodeType.GeoTextInfo;
                nodeInfo.NodeData = null;
                this.m_textNode.Tag = nodeInfo;

                this.m_modelInfoNode = this.m_treeView.Nodes.Add(ControlsResources.String_TreeNode_ModelInfo);
                this.m_modelInfoNode.ImageKey = PropertyTreeNodeType.GeoModelInfo.ToString();
                this.m_modelInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoModelInfo.ToString();
                nodeInfo = new GeometryPropertyTreeNode();
                nodeInfo.NodeType = PropertyTreeNodeType.GeoModelInfo;
                nodeInfo.NodeData = null;
                this.m_modelInfoNode.Tag = nodeInfo;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Save path for the property category: it reuses the right panel's control of this type or
        /// creates one, calls ApplyPropertyData, and makes it the RightControl. It runs whether or
        /// not bSave is set.
        /// </summary>
        private void SetPropertyTabularControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                GeometryPropertyTabularControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(GeometryPropertyTabularControl)) as GeometryPropertyTabularControl;
                if (control == null)
                {
                    control = new GeometryPropertyTabularControl();
                }
                control.ApplyPropertyData();
                this.ParentPropertyControl.RightControl = control;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same reuse-or-create, apply and install sequence for the spatial-info control, done
        /// only when bSave is true.
        /// </summary>
        private void SetPropertySpacialInfoControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertySpacialInfoControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(GeometryPropertySpacialInfoControl)) as GeometryPropertySpacialInfoControl;
                    if (control == null)
                    {
                        control = new GeometryPropertySpacialInfoControl();
                    }
                    control.ApplyPropertyData();
                    this.ParentPropertyControl.RightControl = control;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Vertex-info version of the save sequence; it does nothing unless bSave is true.
        /// </summary>
        private void SetPropertyVertexInfoControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertyVertexInfoControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(GeometryPropertyVertexInfoControl)) as GeometryPropertyVertexInfoControl;
                    if (control == null)
                    {
                        control = new GeometryPropertyVertexInfoControl();
                    }
                    control.ApplyPropertyData();
                    this.ParentPropertyControl.RightControl = control;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Text version of the save sequence; it does nothing unless bSave is true.
        /// </summary>
        private void SetPropertyTextControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertyTextControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(GeometryPropertyTextControl)) as GeometryPropertyTextControl;
                    if (control == null)
                    {
                        control = new GeometryPropertyTextControl();
                    }
                    control.ApplyPropertyData();
                    this.ParentPropertyControl.RightControl = control;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Model category save. The control used is GeometryPropertyGeoModel2DControl, fetched or
        /// created and applied only when bSave is true.
        /// </summary>
        private void SetPropertyModelInfoControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertyGeoModel2DControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(GeometryPropertyGeoModel2DControl)) as GeometryPropertyGeoModel2DControl;
                    if (control == null)
                    {
                        control = new GeometryPropertyGeoModel2DControl();
                    }
                    control.ApplyPropertyData();
                    this.ParentPropertyControl.RightControl = control;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the visible categories in line with GetSupportProperty, refills every category's
        /// record children from the Recordset, and selects a node. It runs while OnDataChanged has
        /// detached the tree's select handlers.
        /// </summary>
        private void BuildRecordsetTreeView()
        {
            try
            {
                PropertyTreeNodeType type = GetSupportProperty();

                // An earlier GeoNone result empties the tree; only property and spatial are
                // restored here, and the other categories are inserted below as the type requires.
                if (this.m_treeView.Nodes.Count == 0)
                {
                    this.m_treeView.Nodes.Add(this.m_propertyNode);
                    this.m_treeView.Nodes.Add(this.m_spacialInfoNode);
                }

                if (type == PropertyTreeNodeType.GeoNone)
                {
                    // With GeoNone the tree stays empty and the loop below adds no record nodes,
                    // because every add depends on type not being GeoNone.
                    this.m_treeView.Nodes.Clear();
                }
                else if (type == PropertyTreeNodeType.GeoVertexInfo)
                {
                    // Vertex info goes directly after spatial info; text and model categories are
                    // taken out.
                    if (!this.m_treeView.Nodes.Contains(this.m_vertexInfoNode))
                    {
                        this.m_treeView.Nodes.Insert(this.m_spacialInfoNode.Index + 1, this.m_vertexInfoNode);
                    }
                    if (this.m_treeView.Nodes.Contains(this.m_textNode))
                    {
                        this.m_treeView.Nodes.Remove(this.m_textNode);
                    }
                    if (this.m_treeView.Nodes.Contains(this.m_modelInfoNode))
                    {
                        this.m_treeView.Nodes.Remove(this.m_modelInfoNode);
                    }
                }
                else if (type == PropertyTreeNodeType.GeoTextInfo)
                {
                    // Text data shows both vertex and text categories, in that order after spatial
                    // info.
                    if (!this.m_treeView.Nodes.Contains(this.m_vertexInfoNode))
                    {
                        this.m_treeView.Nodes.Insert(this.m_spacialInfoNode.Index + 1, this.m_vertexInfoNode);
                    }
                    if (!this.m_treeView.Nodes.Contains(this.m_textNode))
                    {
                        this.m_treeView.Nodes.Insert(this.m_vertexInfoNode.Index + 1, this.m_textNode);
                    }
                    if (this.m_treeView.Nodes.Contains(this.m_modelInfoNode))
                    {
                        this.m_treeView.Nodes.Remove(this.m_modelInfoNode);
                    }
                }
                else if (type == PropertyTreeNodeType.GeoModelInfo)
                {
                    // Model data shows model info directly after spatial info and hides the vertex
                    // and text categories.
                    if (this.m_treeView.Nodes.Contains(this.m_vertexInfoNode))
                    {
                        this.m_treeView.Nodes.Remove(this.m_vertexInfoNode);
                    }
                    if (this.m_treeView.Nodes.Contains(this.m_textNode))
                    {
                        this.m_treeView.Nodes.Remove(this.m_textNode);
                    }
                    if (!this.m_treeView.Nodes.Contains(this.m_modelInfoNode))
                    {
                        this.m_treeView.Nodes.Insert(this.m_spacialInfoNode.Index + 1, this.m_modelInfoNode);
                    }
                }
                else
                {
                    // The remaining case, GeoSpacialInfo, shows only the property and spatial
                    // categories.
                    this.m_treeView.Nodes.Remove(this.m_vertexInfoNode);
                    this.m_treeView.Nodes.Remove(this.m_textNode);
                    this.m_treeView.Nodes.Remove(this.m_modelInfoNode);
                }
                // Clearing all five, detached ones included, stops record nodes from the previous
                // data from piling up.
                this.m_propertyNode.Nodes.Clear();
                this.m_spacialInfoNode.Nodes.Clear();
                this.m_vertexInfoNode.Nodes.Clear();
                this.m_textNode.Nodes.Clear();
                this.m_modelInfoNode.Nodes.Clear();
                Recordset recordset = this.m_data as Recordset;
                recordset.MoveFirst();
                Geometry geo = null;
                while (!recordset.IsEOF)
                {
                    geo = recordset.GetGeometry();
                    PropertyTreeNodeType geometryType = GetSupportGeometryType(geo);
                    // Records whose own type maps to GeoNone, such as a legend, get no child
                    // nodes.
                    if (geometryType != PropertyTreeNodeType.GeoNone)
                    {
                        int id = geo.ID;
                        // Children follow the combined type, not each record's own type. Example,
                        // type GeoTextInfo with records 3 (text) and 7 (line): property, spatial,
                        // vertex and text categories each get children "3" and "7".
                        if (type != PropertyTreeNodeType.GeoNone)
                        {
                            TreeNode node1 = new TreeNode(id.ToString());
                            node1.ImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                            node1.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                            GeometryPropertyTreeNode nodeInfo1 = new GeometryPropertyTreeNode();
                            nodeInfo1.NodeType = PropertyTreeNodeType.GeoProperty;
                            nodeInfo1.NodeData = id;
                            node1.Tag = nodeInfo1;
                            this.m_propertyNode.Nodes.Add(node1);
                            node1 = new TreeNode(id.ToString());
                            node1.ImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child"; ;
                            node1.SelectedImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child";
                            nodeInfo1 = new GeometryPropertyTreeNode();
                            nodeInfo1.NodeType = PropertyTreeNodeType.GeoSpacialInfo;
                            nodeInfo1.NodeData = id;
                            node1.Tag = nodeInfo1;
                            this.m_spacialInfoNode.Nodes.Add(node1);
                        }
                        if (type == PropertyTreeNodeType.GeoVertexInfo || type == PropertyTreeNodeType.GeoTextInfo)
                        {
                            TreeNode node1 = new TreeNode(id.ToString());
                            node1.ImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child";
                            node1.SelectedImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child";
                            GeometryPropertyTreeNode nodeInfo1 = new GeometryPropertyTreeNode();
                            nodeInfo1.NodeType = PropertyTreeNodeType.GeoVertexInfo;
                            nodeInfo1.NodeData = id;
                            node1.Tag = nodeInfo1;
                            this.m_vertexInfoNode.Nodes.Add(node1);
                        }
                        if (type == PropertyTreeNodeType.GeoTextInfo)
                        {
                            TreeNode node1 = new TreeNode(id.ToString());
                            node1.ImageKey = PropertyTreeNodeType.GeoTextInfo.ToString() + "_child";
                            node1.SelectedImageKey = PropertyTreeNodeType.GeoTextInfo.ToString() + "_child";
                            GeometryPropertyTreeNode nodeInfo1 = new GeometryPropertyTreeNode();
                            nodeInfo1.NodeType = PropertyTreeNodeType.GeoTextInfo;
                            nodeInfo1.NodeData = id;
                            node1.Tag = nodeInfo1;
                            this.m_textNode.Nodes.Add(node1);
                        }
                        if (type == PropertyTreeNodeType.GeoModelInfo)
                        {
                            TreeNode node1 = new TreeNode(id.ToString());
                            node1.ImageKey = PropertyTreeNodeType.GeoModelInfo.ToString() + "_child";
                            node1.SelectedImageKey = PropertyTreeNodeType.GeoModelInfo.ToString() + "_child";
                            GeometryPropertyTreeNode nodeInfo1 = new GeometryPropertyTreeNode();
                            nodeInfo1.NodeType = PropertyTreeNodeType.GeoModelInfo;
                            nodeInfo1.NodeData = id;
                            node1.Tag = nodeInfo1;
                            this.m_modelInfoNode.Nodes.Add(node1);
                        }
                    }
                    if (geo != null)
                    {
                        geo.Dispose();
                    }
                    recordset.MoveNext();
                }
                // Keeps the parent's current category across data changes by selecting that
                // category's first record. The handlers are detached here, so this selection
                // raises neither BeforeSelect nor AfterSelect.
                bool bSelectNode = false;
                foreach (TreeNode node in this.m_treeView.Nodes)
                {
                    if ((node.Tag as GeometryPropertyTreeNode).NodeType == this.ParentPropertyControl.CurrentNodeType)
                    {
                        // A category with no children makes Nodes[0] throw; the catch ends the
                        // method, leaving the explicit AfterSelect call below unreached.
                        this.m_treeView.SelectedNode = node.Nodes[0];
                        bSelectNode = true;
                        break;
                    }
                }
                if (!bSelectNode)
                {
                    // Fallback: the first record under the first category, with the parent's
                    // CurrentNodeType reset to that category.
                    this.m_treeView.SelectedNode = this.m_treeView.Nodes[0].Nodes[0];
                    this.ParentPropertyControl.CurrentNodeType = (this.m_treeView.Nodes[0].Tag as GeometryPropertyTreeNode).NodeType;
                }
                if (this.m_treeView.SelectedNode != null)
                {
                    // Calling the handler directly updates PreSelectedNode, the parent's node type
                    // and the map highlight, because the event itself is not wired during a
                    // rebuild.
                    this.TreeView_AfterSelect(this.m_treeView, new TreeViewEventArgs(this.m_treeView.SelectedNode));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only Recordset data rebuilds the tree; for null or any other object the tree keeps its
        /// current nodes.
        /// </summary>
        private void FillTreeView()
        {
            try
            {
                if (this.m_data is Recordset)
                {
                    this.BuildRecordsetTreeView();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Vetoes the selection change when the user answers Cancel to the save prompt, keeping the
        /// current panel and its unsaved edits.
        /// </summary>
        private void m_treeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            try
            {
                if (this.SavePreSelectedControlInfo() == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Category and record nodes both carry their category's NodeType, so either kind sets the
        /// parent's CurrentNodeType the same way.
        /// </summary>
        private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (this.SeletedNodeChanged != null)
                {
                    this.SeletedNodeChanged(this, new EventArgs());
                }
                this.PreSelectedNode = e.Node;
                this.ParentPropertyControl.CurrentNodeType = (this.PreSelectedNode.Tag as GeometryPropertyTreeNode).NodeType;
                if (this.Map != null && this.m_data is Recordset)
                {
                    this.ClearSelectNodeMapShow();
                    // A highlight is drawn only when more than one record is bound. The old one is
                    // cleared and the layer refreshed in every case while a Map is set.
                    if ((this.m_data as Recordset).RecordCount > 1)
                    {
                        this.ShowSelectNodeToMap(e.Node);
                    }
                    this.Map.RefreshTrackingLayer();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves a node to a record ID: a category node uses its first child. SeekID moves the
        /// bound Recordset's cursor to that record. The fetched geometry is restyled to stand out
        /// and added to the tracking layer under the shared tag; geometries of other types are
        /// added with their own style.
        /// </summary>
        private void ShowSelectNodeToMap(System.Windows.Forms.TreeNode node)
        {
            try
            {
                GeometryPropertyTreeNode nodeInfo = node.Tag as GeometryPropertyTreeNode;
                if (nodeInfo == null || nodeInfo.NodeData == null)
                {
                    if (node.Nodes.Count > 0)
                    {
                        node = node.Nodes[0];
                        nodeInfo = node.Tag as GeometryPropertyTreeNode;
                    }
                }
                if (nodeInfo != null && nodeInfo.NodeData != null)
                {
                    int id = (int)nodeInfo.NodeData;
                    Recordset recordset = this.m_data as Recordset;
                    if (recordset.SeekID(id))
                    {
                        Geometry geo = recordset.GetGeometry();
                        if (geo is SuperMap.Data.GeoText || geo is SuperMap.Data.GeoText3D)
                        {
                            // Text is highlighted through its TextStyle: red text on an opaque
                            // light blue background. A missing style starts from a new TextStyle.
                            SuperMap.Data.TextStyle textStyle = null;
                            if (geo is SuperMap.Data.GeoText)
                            {
                                textStyle = (geo as SuperMap.Data.GeoText).TextStyle;
                            }
                            else
                            {
                                textStyle = (geo as SuperMap.Data.GeoText3D).TextStyle;
                            }
                            if (textStyle == null)
                            {
                                textStyle = new TextStyle();
                            }
                            else
                            {
                                textStyle = textStyle.Clone();
                            }
                            textStyle.ForeColor = System.Drawing.Color.Red;
                            textStyle.BackColor = System.Drawing.Color.LightBlue;
                            textStyle.BackOpaque = true;
                            if (geo is SuperMap.Data.GeoText)
                            {
                                (geo as SuperMap.Data.GeoText).TextStyle = textStyle;
                            }
                            else
                            {
                                (geo as SuperMap.Data.GeoText3D).TextStyle = textStyle;
                            }
                        }
                        else
                        {
                            if (geo is SuperMap.Data.GeoPoint || geo is SuperMap.Data.GeoPoint3D)
                            {
                                // A vector layer's style takes priority over the point's own style
                                // as the base. The marker is doubled: a 4 by 4 marker becomes 8 by
                                // 8.
                                GeoStyle geoStyle = geo.Style;
                                if (this.Layer != null && this.Layer.AdditionalSetting != null && this.Layer.AdditionalSetting is LayerSettingVector)
                                {
                                    geoStyle = (this.Layer.AdditionalSetting as LayerSettingVector).Style;
                                }
                                if (geoStyle == null)
                                {
                                    geoStyle = new GeoStyle();
                                }
                                else
                                {
                                    geoStyle = geoStyle.Clone();
                                }
                                geoStyle.LineWidth = 0.5;
                                geoStyle.LineColor = System.Drawing.Color.Red;
                                geoStyle.FillForeColor = System.Drawing.Color.FromArgb(220, 160, 160);
                                geoStyle.FillOpaqueRate = 75;
                                geoStyle.FillBackOpaque = true;
                                geoStyle.MarkerSize = new Size2D(geoStyle.MarkerSize.Width * 2, geoStyle.MarkerSize.Height * 2);
                                geo.Style = geoStyle;
                            }
                            else if (geo is SuperMap.Data.GeoRegion || geo is SuperMap.Data.GeoRegion3D)
                            {
                                // Regions get a new style instead of one derived from the record:
                                // red outline, fill symbol 2, and red fore with pink back fill at
                                // opacity rate 75.
                                GeoStyle geoStyle = new GeoStyle();
                                geoStyle.LineWidth = 0.5;
                                geoStyle.FillSymbolID = 2;
                                geoStyle.LineColor = System.Drawing.Color.Red;
                                geoStyle.FillForeColor = System.Drawing.Color.Red;
                                geoStyle.FillBackColor = System.Drawing.Color.FromArgb(220, 160, 160);
                                geoStyle.FillOpaqueRate = 75;
                                geo.Style = geoStyle;
                            }
                            else if (geo is SuperMap.Data.GeoLine || geo is SuperMap.Data.GeoLine3D || geo is SuperMap.Data.GeoLineM)
                            {
                                // Lines get a new red style with line width 0.6.
                                GeoStyle geoStyle = new GeoStyle();
                                geoStyle.LineWidth = 0.6;
                                geoStyle.FillSymbolID = 2;
                                geoStyle.LineColor = System.Drawing.Color.Red;
                                geo.Style = geoStyle;
                            }
                        }
                        this.Map.TrackingLayer.Add(geo, g_mapShowTag);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are written as a stack trace to the application output; the other
                // handlers here discard errors silently.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes every tracking-layer geometry carrying the shared tag. It does not refresh;
        /// TreeView_AfterSelect calls RefreshTrackingLayer after using it.
        /// </summary>
        private void ClearSelectNodeMapShow()
        {
            try
            {
                if (this.Map != null)
                {
                    this.Map.TrackingLayer.Remove(g_mapShowTag);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns No when there is nothing to ask: no previous node, or a right control that is
        /// unmodified or not a GeometryPropertyControlBase. Otherwise it returns the user's answer.
        /// Yes runs the category's save delegate with bSave true, No discards the edits, and both
        /// clear IsModifyed. Cancel leaves the flag set for callers to veto.
        /// </summary>
        private System.Windows.Forms.DialogResult SavePreSelectedControlInfo()
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.No;
            try
            {
                if (this.PreSelectedNode != null)
                {
                    SuperMap.Data.Geometry geometry = null;
                    // Record nodes are named by ID, so for record "12" under spatial info the
                    // lookup falls back to the parent's text and reaches
                    // SetPropertySpacialInfoControl.
                    string key = this.PreSelectedNode.Text;
                    if (!this.m_setPropertyControlDelegates.ContainsKey(this.PreSelectedNode.Text))
                    {
                        key = this.PreSelectedNode.Parent.Text;
                    }
                    GeometryPropertyControlBase basedDTP = this.m_propertyControl.RightControl as GeometryPropertyControlBase;
                    if (basedDTP != null && basedDTP.IsModifyed)
                    {
                        result = System.Windows.Forms.MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            SetPropertyControlDelegate saveDTP = this.m_setPropertyControlDelegates[key];
                            saveDTP(geometry, true);
                            basedDTP.IsModifyed = false;
                        }
                        else if (result == System.Windows.Forms.DialogResult.No)
                        {
                            basedDTP.IsModifyed = false;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Vetoes closing the properties dock bar when its left control is any
        /// GeometryPropertyTreeControl and the user cancels the prompt. In every other case,
        /// including an event already cancelled, the highlight is removed.
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                if (!e.Cancel && e.Type == DockControlBarType.Type_Properties && e.LeftControl is GeometryPropertyTreeControl && SavePreSelectedControlInfo() == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    ClearSelectNodeMapShow();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same veto for a change of the property control's data, checked against the type of
        /// e.Control. Otherwise the map highlight is cleared.
        /// </summary>
        private void _Toolkit_PropertyControlDataChaningEvent(object sender, CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                if (!e.Cancel && e.Control is GeometryPropertyTreeControl && SavePreSelectedControlInfo() == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    ClearSelectNodeMapShow();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the control is taken out of its parent, its highlight is removed from the map.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent == null)
            {
                ClearSelectNodeMapShow();
            }
        }
        #region 数据绑定
        #region 变量
        /// <summary>
        /// 是否自动释放数据
        /// </summary>
        private bool m_autoReleaseData;
        /// <summary>
        /// 数据存储
        /// </summary>
        private object m_data;
        #endregion
        #region 属性
        /// <summary>
        /// 绑定的数据。允许被置为null。
        /// </summary>
        public object Data
        {
            get
            {
                return this.m_data;
            }
            // Setting data releases the previous value first and then rebuilds the tree. When
            // AutoReleaseData is true, any IDisposable previously bound is disposed here, so a
            // caller must not keep using an object it handed over.
            set
            {
                // Any value, including the object already bound, goes through ReleaseData before
                // the new one is stored.
                this.ReleaseData();
                this.m_data = value;
                this.OnDataChanged();
            }
        }
        /// <summary>
        /// 是否自动释放数据。
        /// 默认为true。
        /// </summary>
        public bool AutoReleaseData
        {
            // Read only when ReleaseData runs, so the value at the next Data assignment or at
            // disposal decides whether the bound object is disposed.
            get
            {
                return this.m_autoReleaseData;
            }
            set
            {
                this.m_autoReleaseData = value;
            }
        }
        #endregion
        /// <summary>
        /// Disposes the bound value when it is IDisposable and AutoReleaseData is true, and
        /// clears the reference.
        /// </summary>
        private void ReleaseData()
        {
            // The reference is dropped even when the value is not disposed, so nothing stays bound
            // after a release.
            try
            {
                IDisposable data = this.m_data as IDisposable;
                if (data != null && this.m_autoReleaseData)
                    data.Dispose();
                this.m_data = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Detaches the select handlers so the rebuild's programmatic selection neither prompts nor
        /// fires AfterSelect. It prompts once up front. On Cancel the tree keeps the earlier
        /// records' nodes while Data already holds the new value.
        /// </summary>
        private void OnDataChanged()
        {
            try
            {
                try
                {
                    this.m_treeView.BeforeSelect -= new TreeViewCancelEventHandler(this.m_treeView_BeforeSelect);
                    this.m_treeView.AfterSelect -= new TreeViewEventHandler(this.TreeView_AfterSelect);
                    if (this.SavePreSelectedControlInfo() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        FillTreeView();
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // The finally block re-attaches the handlers on every path. Since they were
                // removed first, each one stays subscribed once.
                this.m_treeView.BeforeSelect += new TreeViewCancelEventHandler(this.m_treeView_BeforeSelect);
                this.m_treeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
            }
        }
        #endregion
    }
}
