/*
 * Shows a tree of property categories (spatial info, vertex info, text info) for the elements
 * selected in a map layout, with each selected element's geometry ID as a child. Assigning Data
 * rebuilds the tree. GetSupportGeometryType classifies each element, GetSupportProperty merges
 * those classes into the most general one for the selection, and BuildLayoutTreeView adds the
 * matching roots and one child per classified element. The selection and
 * ParentPropertyControl.CurrentNodeType are kept in step in both directions, so that property must
 * be set before Data. Most methods swallow exceptions, so a failure shows up as an empty or
 * partial tree rather than an error.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 制图、矢量编辑源数据专用的属性管理控件Control类
    /// </summary>
    /// <history>修改为非tabcontrol辅助的类，得到通用SelectedNode，方便使用 2007.3.19</history>
    internal partial class GeometryPropertyTreeMapLayoutControl : UIUserControl
    {
        #region 事件处理
        /// <summary> 选中节点变化事件 </summary>
        public event EventHandler SeletedNodeChanged;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public GeometryPropertyTreeMapLayoutControl()
        {
            InitializeComponent();
            m_autoReleaseData = true;
            m_data = null;
            // With HideSelection off, the chosen category stays highlighted while focus is
            // elsewhere.
            m_treeViewManager.HideSelection = false;
            // AfterSelect also fires for the selections that BuildLayoutTreeView and
            // ResetSelectedNode make in code, so the parent control is updated by those too.
            m_treeViewManager.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);

            // Root images are keyed by the PropertyTreeNodeType name, and child images by that
            // name plus "_child". BuildLayoutTreeView sets ImageKey and SelectedImageKey to
            // exactly these strings, so the two must change together.
            System.Windows.Forms.ImageList imageList_globeTreeNode = new ImageList();
            imageList_globeTreeNode.ColorDepth = ColorDepth.Depth8Bit;
            imageList_globeTreeNode.ImageSize = new Size(16, 16);
            imageList_globeTreeNode.TransparentColor = Color.Transparent;
            m_treeViewManager.ImageList = imageList_globeTreeNode;

            //根节点
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoSpacialInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_SpacialInfo);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoVertexInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_VertexInfo);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoTextInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_GeoTextInfo);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoFeature3D.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_Property);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoPicture3DProperty.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_GeoPicture3DProperty);

            //子节点            
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_SpacialInfo_child);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_VertexInfo_child);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoTextInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_GeoTextInfo_child);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoFeature3D.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_Property_child);
            imageList_globeTreeNode.Images.Add(PropertyTreeNodeType.GeoPicture3DProperty.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_GeoPicture3DProperty_child);

            this.Load += new EventHandler(GeometryPropertyTreeMapLayoutControl_Load);
        }

        private void GeometryPropertyTreeMapLayoutControl_Load(object sender, EventArgs e)
        {
            // Rebuilds the window color from its ARGB value, which gives the tree a plain color
            // equal to the current system window color.
            m_treeViewManager.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
        }

        #endregion

        #region 属性
        /// <summary>
        /// 属性控件所依赖的几何对象或布局对象
        /// </summary>
        public object Data
        {
            get { return m_data; }
            set
            {
                // Every assignment rebuilds the tree, even when the same object is assigned again,
                // but only a MapLayout produces nodes.
                m_data = value;
                OnDataChanged();
            }
        }

        /// <summary>
        /// 父类属性管理控件
        /// </summary>
        public PropertyControl ParentPropertyControl
        {
            // Must be set before Data, because BuildLayoutTreeView reads CurrentNodeType from it
            // and TreeView_AfterSelect writes to it.
            get { return m_propertyControl; }
            set { m_propertyControl = value; }
        }

        /// <summary>
        /// 返回当周选中节点
        /// </summary>
        internal GeometryPropertyTreeNode SelectedNode
        {
            get
            {
                GeometryPropertyTreeNode value = null;
                try
                {
                    //当SelectedNode有孩子节点时，需要使用孩子节点中的NodeData
                    value = m_treeViewManager.SelectedNode.Tag as GeometryPropertyTreeNode;
                    // A root node carries null NodeData, so the first child's geometry ID is
                    // copied into the root's tag. The tag is changed in place, so later reads
                    // return that same ID. Example: with IDs 5 then 7 under the vertex root,
                    // selecting the root yields NodeData 5.
                    if (value.NodeData == null)
                    {

                        GeometryPropertyTreeNode firstChild = m_treeViewManager.SelectedNode.Nodes[0].Tag as GeometryPropertyTreeNode;
                        value.NodeData = firstChild.NodeData;
                    }
                }
                catch
                {
                }
                // Returns null when nothing is selected or the tag isn't a
                // GeometryPropertyTreeNode. A root with no children comes back with NodeData still
                // null, because the failed child lookup is caught.
                return value;
            }
        }

        /// <summary>
        /// 根据条件重置当前选中节点
        /// </summary>
        /// <param name="nodeType"></param>
        public void ResetSelectedNode(PropertyTreeNodeType nodeType)
        {
            try
            {
                // Only root nodes are searched. Nothing changes when the current node already has
                // this type, since a child shares its root's type. Nothing changes either when no
                // node is selected, because the null SelectedNode throws into the empty catch.
                if (nodeType != SelectedNode.NodeType)
                {
                    foreach (TreeNode tn in m_treeViewManager.Nodes)
                    {
                        if (((tn.Tag as GeometryPropertyTreeNode).NodeType == nodeType))
                        {
                            m_treeViewManager.SelectedNode = tn;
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
        /// 决定组件是否能够自动释放它所包含的数据，默认为True。乱用此属性后果
        /// 自负，澄清了一下某人的想法，支持的节点类受数据影响，不受自动释放与否
        /// 影响
        /// </summary>
        public bool AutoReleaseData
        {
            get { return m_autoReleaseData; }
            set { m_autoReleaseData = value; }
        }

        /// <summary>
        /// 判断布局是否有对应属性
        /// </summary>        
        private int GetSupportProperty()
        {
            // -1 means no category. It is returned when no selected element has a category, or
            // when reading the first selected element throws.
            int supportProperty = -1;
            try
            {
                int vertex = Convert.ToInt32(PropertyTreeNodeType.GeoVertexInfo);
                int text = Convert.ToInt32(PropertyTreeNodeType.GeoTextInfo);
                int spacial = Convert.ToInt32(PropertyTreeNodeType.GeoSpacialInfo);
                bool isBreak = false;

                // Only reached from BuildLayoutTreeView, which runs only when m_data is a
                // MapLayout.
                SuperMap.Layout.MapLayout layout = m_data as SuperMap.Layout.MapLayout;
                // SeekID picks the element with the selected ID, and GetGeometry reads its
                // geometry. Each geometry is disposed as soon as it has been classified.
                layout.Elements.SeekID(layout.Selection[0]);
                Geometry geoMetry = layout.Elements.GetGeometry();
                supportProperty = GetSupportGeometryType(geoMetry);
                if (geoMetry != null)
                {
                    geoMetry.Dispose();
                    geoMetry = null;
                }
                Geometry geoMetryTemp = null;
                // Merges the classes with spatial ranking above vertex, and vertex above text.
                // Spatial ends the loop, a vertex element lifts a text result to vertex, and a
                // text element leaves a vertex result as it is. Example: [text, line] gives text,
                // then vertex. Adding an element whose type is in neither list of
                // GetSupportGeometryType nor among its four excluded types turns the result into
                // spatial.
                for (int i = 1; i < layout.Selection.Count; i++)
                {
                    layout.Elements.SeekID(layout.Selection[i]);
                    geoMetryTemp = layout.Elements.GetGeometry();
                    int elementSupportProperty = GetSupportGeometryType(geoMetryTemp);
                    // Adopting the element's class here means leading unclassified elements don't
                    // block a later element from setting the category.
                    if (supportProperty == -1)
                    {
                        supportProperty = elementSupportProperty;
                    }
                    else if (supportProperty == spacial)
                    {
                        // Spatial can't be outranked, so the loop stops once it is reached.
                        isBreak = true;
                    }
                    else if (elementSupportProperty == spacial)
                    {
                        supportProperty = spacial;
                        isBreak = true;
                    }
                    else if (supportProperty == text && elementSupportProperty == vertex)
                    {
                        supportProperty = vertex;
                    }

                    if (geoMetryTemp != null)
                    {
                        geoMetryTemp.Dispose();
                        geoMetryTemp = null;
                    }
                    // The break comes after disposal, so the last geometry read is released too.
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
            return supportProperty;
        }

        /// <summary>
        /// 判断几何对象所支持的属性
        /// </summary>       
        private int GetSupportGeometryType(SuperMap.Data.Geometry geoElement)
        {
            // Shape types get vertex info, GeoText gets text info, the map, legend, north arrow
            // and map scale get -1, and every other type gets spatial info. A null geometry throws
            // when its Type is read and also yields -1.
            int supportProperty = -1;
            try
            {
                if (geoElement.Type == GeometryType.GeoLine ||
                    geoElement.Type == GeometryType.GeoRegion ||
                    geoElement.Type == GeometryType.GeoCircle ||
                    geoElement.Type == GeometryType.GeoCompound ||
                    geoElement.Type == GeometryType.GeoEllipse ||
                    geoElement.Type == GeometryType.GeoLineM ||
                    geoElement.Type == GeometryType.GeoPoint ||
                    geoElement.Type == GeometryType.GeoRectangle ||
                    geoElement.Type == GeometryType.GeoRoundRectangle)
                {
                    supportProperty = Convert.ToInt32(PropertyTreeNodeType.GeoVertexInfo);
                }
                else if (geoElement.Type == GeometryType.GeoText)
                {
                    supportProperty = Convert.ToInt32(PropertyTreeNodeType.GeoTextInfo);
                }
                else if (geoElement.Type != GeometryType.GeoNorthArrow &&
                    geoElement.Type != GeometryType.GeoMap &&
                    geoElement.Type != GeometryType.GeoLegend &&
                    geoElement.Type != GeometryType.GeoMapScale)
                {
                    supportProperty = Convert.ToInt32(PropertyTreeNodeType.GeoSpacialInfo);
                }
            }
            catch
            {
            }
            return supportProperty;
        }

        /// <summary>
        /// 创建文件或布局名称树视图
        /// </summary>
        private void BuildLayoutTreeView()
        {
            // The old nodes are cleared before anything can fail, so an exception below leaves an
            // empty or partly built tree rather than stale nodes.
            m_treeViewManager.Nodes.Clear();
            try
            {
                System.Windows.Forms.TreeNode treeNodeSpatialInfo = null;
                System.Windows.Forms.TreeNode treeNodeVertex = null;
                System.Windows.Forms.TreeNode treeNodeText = null;

                int supportProperty = GetSupportProperty();
                // The roots nest by category. Any category adds the spatial root, vertex or text
                // also adds the vertex root, and only text adds the text root. Example: a
                // selection merged to text shows all three roots, while one merged to spatial
                // shows only the spatial root.
                if (supportProperty != -1)
                {
                    //空间信息根节点
                    treeNodeSpatialInfo = m_treeViewManager.Nodes.Add(ControlsResources.String_TreeNode_SpatialInfo);
                    treeNodeSpatialInfo.ImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString();
                    treeNodeSpatialInfo.SelectedImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString();
                    GeometryPropertyTreeNode nodeTag = new GeometryPropertyTreeNode();
                    nodeTag.NodeType = PropertyTreeNodeType.GeoSpacialInfo;
                    // Root tags start with null NodeData, and the SelectedNode getter fills it
                    // from the first child when it is read.
                    nodeTag.NodeData = null;
                    treeNodeSpatialInfo.Tag = nodeTag;
                }

                //节点根节点
                if (supportProperty == Convert.ToInt32(PropertyTreeNodeType.GeoVertexInfo) || supportProperty == Convert.ToInt32(PropertyTreeNodeType.GeoTextInfo))
                {
                    treeNodeVertex = m_treeViewManager.Nodes.Add(CoreResources.String_NodeInfo);
                    treeNodeVertex.ImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString();
                    treeNodeVertex.SelectedImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString();
                    GeometryPropertyTreeNode nodeTag = new GeometryPropertyTreeNode();
                    nodeTag.NodeType = PropertyTreeNodeType.GeoVertexInfo;
                    nodeTag.NodeData = null;
                    treeNodeVertex.Tag = nodeTag;
                }

                //文字根节点
                if (supportProperty == Convert.ToInt32(PropertyTreeNodeType.GeoTextInfo))
                {
                    treeNodeText = m_treeViewManager.Nodes.Add(ControlsResources.String_TreeNode_TextInfo);
                    treeNodeText.ImageKey = PropertyTreeNodeType.GeoTextInfo.ToString();
                    treeNodeText.SelectedImageKey = PropertyTreeNodeType.GeoTextInfo.ToString();
                    GeometryPropertyTreeNode nodeTag = new GeometryPropertyTreeNode();
                    nodeTag.NodeType = PropertyTreeNodeType.GeoTextInfo;
                    nodeTag.NodeData = null;
                    treeNodeText.Tag = nodeTag;
                }

                // A second pass over the selection. Each element with its own class gets a child
                // labelled with its geometry ID under every root built above, even when its own
                // class is narrower, and unclassified elements get none. Example: a line and a
                // text element merged to vertex each appear under both the spatial and vertex
                // roots.
                SuperMap.Layout.MapLayout layout = m_data as SuperMap.Layout.MapLayout;
                Geometry geoMetry = null;
                for (int i = 0; i < layout.Selection.Count; i++)
                {
                    layout.Elements.SeekID(layout.Selection[i]);
                    geoMetry = layout.Elements.GetGeometry();
                    int property = GetSupportGeometryType(geoMetry);
                    if (property != -1)
                    {
                        // The ID is both the child's text and its NodeData, and the SelectedNode
                        // getter hands that NodeData to callers.
                        int geoId = geoMetry.ID;
                        //添加做相应对象的空间属性节点
                        if (supportProperty != -1)
                        {
                            System.Windows.Forms.TreeNode treeNodeSpatialInfoChild = new TreeNode(geoId.ToString());
                            treeNodeSpatialInfoChild.ImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child";
                            treeNodeSpatialInfoChild.SelectedImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child";
                            GeometryPropertyTreeNode tagChild = new GeometryPropertyTreeNode();
                            tagChild.NodeType = PropertyTreeNodeType.GeoSpacialInfo;
                            tagChild.NodeData = geoId;
                            treeNodeSpatialInfoChild.Tag = tagChild;
                            treeNodeSpatialInfo.Nodes.Add(treeNodeSpatialInfoChild);
                        }

                        //添加相应对象的节点属性节点
                        if (supportProperty == Convert.ToInt32(PropertyTreeNodeType.GeoVertexInfo) || supportProperty == Convert.ToInt32(PropertyTreeNodeType.GeoTextInfo))
                        {
                            System.Windows.Forms.TreeNode treeNodeVertexChild = new TreeNode(geoId.ToString());
                            treeNodeVertexChild.ImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child";
                            treeNodeVertexChild.SelectedImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child";
                            GeometryPropertyTreeNode tagChild = new GeometryPropertyTreeNode();
                            tagChild.NodeType = PropertyTreeNodeType.GeoVertexInfo;
                            tagChild.NodeData = geoId;
                            treeNodeVertexChild.Tag = tagChild;
                            treeNodeVertex.Nodes.Add(treeNodeVertexChild);
                        }

                        //添加相应对象的文本属性节点
                        if (supportProperty == Convert.ToInt32(PropertyTreeNodeType.GeoTextInfo))
                        {
                            System.Windows.Forms.TreeNode treeNodeTextChild = new TreeNode(geoId.ToString());
                            treeNodeTextChild.ImageKey = PropertyTreeNodeType.GeoTextInfo.ToString() + "_child";
                            treeNodeTextChild.SelectedImageKey = PropertyTreeNodeType.GeoTextInfo.ToString() + "_child";
                            GeometryPropertyTreeNode tagChild = new GeometryPropertyTreeNode();
                            tagChild.NodeType = PropertyTreeNodeType.GeoTextInfo;
                            tagChild.NodeData = geoId;
                            treeNodeTextChild.Tag = tagChild;
                            treeNodeText.Nodes.Add(treeNodeTextChild);
                        }
                    }

                    // Releases the geometry whether or not it got a child node.
                    geoMetry.Dispose();
                }
                m_treeViewManager.SelectedNode = null;
                // Reselects the root whose type matches the parent's CurrentNodeType, so new data
                // keeps the same category while it still exists. A null ParentPropertyControl
                // throws here, and the catch leaves the tree unselected and unexpanded.
                foreach (TreeNode tn in m_treeViewManager.Nodes)
                {
                    if (((tn.Tag as GeometryPropertyTreeNode).NodeType == this.ParentPropertyControl.CurrentNodeType))
                    {
                        m_treeViewManager.SelectedNode = tn;
                        break;
                    }
                }

                // If that category is gone, the first root is used instead, which is the spatial
                // root whenever any root exists. Its type is recorded on the parent, which
                // AfterSelect also does.
                if (m_treeViewManager.SelectedNode == null && m_treeViewManager.Nodes.Count > 0)
                {
                    m_treeViewManager.SelectedNode = m_treeViewManager.Nodes[0];
                    this.ParentPropertyControl.CurrentNodeType = (m_treeViewManager.Nodes[0].Tag as GeometryPropertyTreeNode).NodeType;
                }
                // Expands every root so each element's ID is visible without a click.
                m_treeViewManager.ExpandAll();
            }
            catch
            {
                // Swallow the exception
            }
        }

        /// <summary>
        /// 通过源数据填充TreeView
        /// </summary>
        private void FillTreeView()
        {
            try
            {
                // Any other Data, including null, leaves the current nodes untouched.
                if (m_data is SuperMap.Layout.MapLayout)
                {
                    BuildLayoutTreeView();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选中节点后触发
        /// 通知MapCartographyPropertyControl将对应视图切换到前台
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Subscribers are notified before CurrentNodeType is updated, so during
                // SeletedNodeChanged the parent still holds the previous type.
                if (SeletedNodeChanged != null)
                {
                    SeletedNodeChanged(this, new EventArgs());
                }
                // A child's tag has the same NodeType as its root, so selecting an element's ID
                // switches the parent to that category.
                this.ParentPropertyControl.CurrentNodeType = (e.Node.Tag as GeometryPropertyTreeNode).NodeType;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当数据属性（Data）发生更改时调用
        /// </summary>
        private void OnDataChanged()
        {
            try
            {
                FillTreeView();
            }
            catch
            {
            }
        }

        #endregion

        private void m_treeViewManager_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

        }

        #region 私有的成员变量
        /// <summary>
        /// 自动释放数据开关
        /// </summary>
        private bool m_autoReleaseData;
        /// <summary>
        /// 属性控件依赖的几何对象或布局对象
        /// </summary>
        private object m_data;
        /// <summary>
        /// The owner whose CurrentNodeType is read on each rebuild and written on each selection.
        /// </summary>
        private PropertyControl m_propertyControl;
        #endregion


    }
}
