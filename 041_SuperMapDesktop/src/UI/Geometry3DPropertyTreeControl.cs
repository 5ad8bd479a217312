/*
 * Shows a tree of property categories for a selection in a 3D scene and keeps it in step with a
 * parent PropertyControl that shows an editing panel on its right. The data can be a recordset, a
 * GeoModel, a Feature3D array, an int id for a picture, or a vector-file or OSGB-file layer
 * selection. Assigning Data releases the old value and rebuilds the tree through FillTreeView,
 * which picks a Build method by runtime type and then restores the parent's current category.
 * Before the selection moves, and when a properties bar closes or property data changes,
 * SavePreSelectedControlInfo offers to save pending edits, and Cancel vetoes the action.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Realspace;
using SuperMap.Layout;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Almost every method here wraps its body in a catch-all, so a failure leaves a partly built
    /// or unchanged tree rather than raising.
    /// </summary>
    internal class Geometry3DPropertyTreeControl : UIUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Roots are categories, children are individual objects. Each node's Tag holds a
        /// GeometryPropertyTreeNode that carries its type and id.
        /// </summary>
        private PropertyTree m_treeView;
        private ImageList m_imageList;
        /// <summary>
        /// Supplies the right-hand panel and the shared CurrentNodeType. It must be set before Data
        /// is assigned, because building, selecting and saving all read it.
        /// </summary>
        private PropertyControl m_propertyControl;
        /// <summary>
        /// The node last reported by AfterSelect. Its panel's unsaved edits are what
        /// SavePreSelectedControlInfo asks about.
        /// </summary>
        private TreeNode m_treeNode;
        /// <summary>
        /// Defaults to true in the constructor; when true, ReleaseData disposes an IDisposable Data
        /// value on replacement and on Disposed.
        /// </summary>
        private bool m_autoReleaseData;
        /// <summary>
        /// Holds one of the six data shapes that FillTreeView recognises; any other value builds no
        /// nodes.
        /// </summary>
        private object m_data;
        /// <summary>
        /// Keyed by root node display text, so the save prompt can find the routine for whichever
        /// category the previous node belongs to.
        /// </summary>
        private Dictionary<string, SetPropertyControlDelegate> m_setPropertyControlDelegates;
        private string m_layerName;
        /// <summary>
        /// Save routines take the geometry and a save flag. The callers shown here pass null for
        /// the geometry, and the routines shown do not read it.
        /// </summary>
        internal delegate void SetPropertyControlDelegate(SuperMap.Data.Geometry geometry, bool bSave);
        /// <summary>
        /// Only stored and returned by IsSCM; nothing else in this class reads it.
        /// </summary>
        private bool m_isSCM;

        /// <summary>
        /// InitializeComponent must run first, because the handlers and images below are attached
        /// to the tree and image list it creates.
        /// </summary>
        public Geometry3DPropertyTreeControl()
        {
            InitializeComponent();
            m_autoReleaseData = true;
            m_data = null;
            // Keeps the selected node highlighted while focus is in the right-hand panel, so the
            // user can see which object is being edited.
            this.m_treeView.HideSelection = false;
            // BeforeSelect lets a pending-edit prompt veto the move; AfterSelect then records the
            // new node.
            this.m_treeView.BeforeSelect += new TreeViewCancelEventHandler(m_treeView_BeforeSelect);
            this.m_treeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            this.Disposed += new EventHandler(GeometryPropertyTreeControl_Disposed);

            // These are static events, so each live instance is subscribed.
            // GeometryPropertyTreeControl_Disposed removes them so the static lists stop holding a
            // disposed control.
            CommonToolkit.DockControlBarClosingEvent += new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent += new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);

            // The keys are the same resource strings the build methods use as root node text;
            // changing either side breaks the lookup in SavePreSelectedControlInfo.
            m_setPropertyControlDelegates = new Dictionary<string, SetPropertyControlDelegate>();
            m_setPropertyControlDelegates.Add(ControlsResources.String_PropertyInfo, new SetPropertyControlDelegate(SetPropertyTabularControl));
            m_setPropertyControlDelegates.Add(ControlsResources.String_TreeNode_SpatialInfo, new SetPropertyControlDelegate(SetPropertySpacialInfoControl));
            m_setPropertyControlDelegates.Add(CoreResources.String_NodeInfo, new SetPropertyControlDelegate(SetPropertyVertexInfoControl));
            m_setPropertyControlDelegates.Add(ControlsResources.String_TreeNode_TextInfo, new SetPropertyControlDelegate(SetPropertyTextControl));

            // Image keys are the node type name for roots and that name plus "_child" for child
            // nodes. The build methods compose the same strings, so both sides must match.
            // GeoFeature3D reuses the property icons.
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoProperty.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_Property);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoSpacialInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_SpacialInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoVertexInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_VertexInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoTextInfo.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_GeoTextInfo);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoFeature3D.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_Property);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoPicture3DProperty.ToString(), ControlsResources.Image_GeometryPropertyTreeNodeType_GeoPicture3DProperty);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoProperty.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_Property_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_SpacialInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_VertexInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoTextInfo.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_GeoTextInfo_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoFeature3D.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_Property_child);
            this.m_imageList.Images.Add(PropertyTreeNodeType.GeoPicture3DProperty.ToString() + "_child", ControlsResources.Image_GeometryPropertyTreeNodeType_GeoPicture3DProperty_child);

            this.Load += new EventHandler(Geometry3DPropertyTreeControl_Load);
        }

        /// <summary>
        /// Standard designer disposal of the component container; the data and event cleanup
        /// happens in the Disposed handler instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree fills the control and draws its icons from the image list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_treeView = new PropertyTree();
            this.m_imageList = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_treeView
            // 
            this.m_treeView.Dock = DockStyle.Fill;
            this.m_treeView.HideSelection = false;
            this.m_treeView.ImageIndex = 0;
            this.m_treeView.ImageList = this.m_imageList;
            this.m_treeView.Location = new Point(0, 0);
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.SelectedImageIndex = 0;
            this.m_treeView.Size = new Size(214, 387);
            this.m_treeView.TabIndex = 0;
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = new Size(16, 16);
            this.m_imageList.TransparentColor = Color.Transparent;
            // 
            // Geometry3DPropertyTreeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_treeView);
            this.Name = "Geometry3DPropertyTreeControl";
            this.Size = new Size(214, 387);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Color.FromArgb(ToArgb()) turns the system color into a plain ARGB value, which is fixed
        /// at load time.
        /// </summary>
        void Geometry3DPropertyTreeControl_Load(object sender, EventArgs e)
        {
            this.m_treeView.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
        }

        #region 属性

        /// <summary>
        /// Must be assigned before Data; otherwise FillTreeView and the selection handlers fail
        /// inside their catch blocks.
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
        /// Written by TreeView_AfterSelect and read by SavePreSelectedControlInfo to decide which
        /// category's save routine to call.
        /// </summary>
        public TreeNode PreSelectedNode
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
        /// Only stored and returned here.
        /// </summary>
        public string LayerName
        {
            get
            {
                return this.m_layerName;
            }
            set
            {
                this.m_layerName = value;
            }
        }
        /// <summary>
        /// Returns null when nothing is selected (the null dereference is caught) or when the Tag
        /// is not a GeometryPropertyTreeNode.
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
        /// The setter releases the old value, clearing nodes and possibly disposing it, before
        /// storing and rebuilding. The tree is therefore never shown against two data values at
        /// once.
        /// </summary>
        public object Data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                // Clearing the nodes here is what lets the GeoModel, Feature3D and picture
                // builders add roots without clearing first.
                this.ReleaseData();
                this.m_data = value;
                this.OnDataChanged();
            }
        }

        public bool IsSCM
        {
            get
            {
                return m_isSCM;
            }
            set
            {
                m_isSCM = value;
            }
        }

        /// <summary>
        /// Set this to false when the caller keeps ownership of the data object and disposes it
        /// elsewhere.
        /// </summary>
        public bool AutoReleaseData
        {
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

        #region 自定义事件

        /// <summary>
        /// 树节点改变事件
        /// </summary>
        public event EventHandler SeletedNodeChanged;

        #endregion
        #region 属性设置控件代理函数

        /// <summary>
        /// Unlike the other routines, this one passes bSave straight to the tabular panel, so it
        /// runs whether or not saving was chosen.
        /// </summary>
        private void SetPropertyTabularControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                // Gets the right-hand panel only if it is of the expected type; a different panel
                // yields null and nothing is updated.
                GeometryPropertyTabularControl propertyTabularControl = this.ParentPropertyControl.GetControl(
                    PropertyControl.PanelPosition.Right, typeof(GeometryPropertyTabularControl)) as GeometryPropertyTabularControl;
                if (null != propertyTabularControl)
                {
                    propertyTabularControl.UpdateTabularData(bSave);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reaches the spatial-info panel only when saving is requested; any lookup failure is
        /// absorbed.
        /// </summary>
        private void SetPropertySpacialInfoControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertySpacialInfoControl spacialInfoControl = this.ParentPropertyControl.GetControl(
                        PropertyControl.PanelPosition.Right, typeof(GeometryPropertySpacialInfoControl)) as GeometryPropertySpacialInfoControl;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On save, asks the vertex panel to persist its edits; if the right panel is another type,
        /// nothing is saved.
        /// </summary>
        private void SetPropertyVertexInfoControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertyVertexInfoControl vertexInfoControl = this.ParentPropertyControl.GetControl(
                        PropertyControl.PanelPosition.Right, typeof(GeometryPropertyVertexInfoControl)) as GeometryPropertyVertexInfoControl;
                    if (null != vertexInfoControl)
                    {
                        vertexInfoControl.SaveVertexInfoData();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reaches the text panel only when saving is requested; failures are absorbed by the
        /// catch.
        /// </summary>
        private void SetPropertyTextControl(SuperMap.Data.Geometry geometry, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    GeometryPropertyTextControl geometryPropertyTextControl = this.ParentPropertyControl.GetControl(
                        PropertyControl.PanelPosition.Right, typeof(GeometryPropertyTextControl)) as GeometryPropertyTextControl;

                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 保存前一次选中节点属性的修改结果
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            // Stays No when there is nothing to ask about; otherwise it carries the user's Yes, No
            // or Cancel answer back to the caller.
            DialogResult result = DialogResult.No;
            try
            {
                // If the right panel is not a GeometryPropertyControlBase, no prompt is shown and
                // No is returned.
                GeometryPropertyControlBase rightControl = this.m_propertyControl.RightControl as GeometryPropertyControlBase;
                if (null != this.PreSelectedNode && null != rightControl && rightControl.IsModifyed)
                {
                    SuperMap.Data.Geometry geometry = null;
                    // A child node's text is an object id such as "42", which is not a key, so the
                    // lookup falls back to the text of its root parent.
                    string key = this.PreSelectedNode.Text;
                    if (!this.m_setPropertyControlDelegates.ContainsKey(this.PreSelectedNode.Text))
                    {
                        key = this.PreSelectedNode.Parent.Text;
                    }
                    // The user is asked only after the key has been resolved. A root node's
                    // missing parent would throw first and skip the prompt.
                    result = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        // The indexer throws for an unknown key; the catch then returns the user's
                        // answer without saving.
                        SetPropertyControlDelegate deg = this.m_setPropertyControlDelegates[key];
                        deg(geometry, true);
                    }
                    else if (result == DialogResult.No)
                    {
                        // Choosing No discards the edits by clearing the modified flag, so the
                        // next selection change does not ask again.
                        rightControl.IsModifyed = false;
                    }
                    else
                    {
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        #region 事件

        /// <summary>
        /// Runs in every subscribed instance and reacts to a change aimed at any control of this
        /// type. Cancelling the prompt cancels the change.
        /// </summary>
        private void _Toolkit_PropertyControlDataChangingEvent(object sender, CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                // Skips the prompt when an earlier handler has already cancelled, so the user is
                // not asked twice.
                if (!e.Cancel && (e.Control is Geometry3DPropertyTreeControl))
                {
                    if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A Cancel answer keeps the bar open along with the unsaved edits.
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // Only closing the property bar prompts for unsaved edits; other bars pass
                // through untouched.
                if (!e.Cancel && (e.Type == DockControlBarType.Type_Properties))
                {
                    if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancelling here keeps the previous node selected. Selections set in code, such as those
        /// in FillTreeView, also pass through this check.
        /// </summary>
        private void m_treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing with newly made delegates works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        private void GeometryPropertyTreeControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);
                // Disposes the data if AutoReleaseData is set, so the control owns its data until
                // disposal.
                this.ReleaseData();
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 建立数据集的属性视图
        /// </summary>

        private void BuildRecordsetTreeView()
        {
            // Clears the tree itself, because this builder adds all three roots and then one child
            // per record under each.
            this.m_treeView.Nodes.Clear();
            try
            {
                // 添加属性
                TreeNode propertyNode = this.m_treeView.Nodes.Add(ControlsResources.String_PropertyInfo);
                propertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                propertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                GeometryPropertyTreeNode gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoProperty;
                gpropertyTreeNode.NodeData = null;
                propertyNode.Tag = gpropertyTreeNode;

                // 添加几何对象空间信息
                TreeNode spacialInfoNode = this.m_treeView.Nodes.Add(ControlsResources.String_TreeNode_SpatialInfo);
                spacialInfoNode.ImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString();
                spacialInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString();
                gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoSpacialInfo;
                gpropertyTreeNode.NodeData = null;
                spacialInfoNode.Tag = gpropertyTreeNode;
                // 添加几何对象顶点信息
                TreeNode vertexInfoNode = this.m_treeView.Nodes.Add(CoreResources.String_NodeInfo);
                vertexInfoNode.ImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString();
                vertexInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString();
                gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoVertexInfo;
                gpropertyTreeNode.NodeData = null;
                vertexInfoNode.Tag = gpropertyTreeNode;

                // MoveFirst rewinds the cursor, so the caller's position does not matter; the
                // recordset is left at EOF afterwards.
                Recordset recordset = this.m_data as Recordset;
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    // Records with no geometry are skipped. MoveNext must come before continue, or
                    // the loop would read the same record forever.
                    SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                    if (geometry == null)
                    {
                        recordset.MoveNext();
                        continue;
                    }
                    // For a record with geometry ID 42, each of the three roots gets a child "42"
                    // with NodeData 42, and only the icon and node type differ.
                    int id = geometry.ID;
                    TreeNode childPropertyNode = new TreeNode(id.ToString());
                    childPropertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                    childPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                    gpropertyTreeNode = new GeometryPropertyTreeNode();
                    gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoProperty;
                    gpropertyTreeNode.NodeData = id;
                    childPropertyNode.Tag = gpropertyTreeNode;
                    propertyNode.Nodes.Add(childPropertyNode);

                    TreeNode childSpacialInfoNode = new TreeNode(id.ToString());
                    childSpacialInfoNode.ImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child";
                    childSpacialInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoSpacialInfo.ToString() + "_child";
                    gpropertyTreeNode = new GeometryPropertyTreeNode();
                    gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoSpacialInfo;
                    gpropertyTreeNode.NodeData = id;
                    childSpacialInfoNode.Tag = gpropertyTreeNode;
                    spacialInfoNode.Nodes.Add(childSpacialInfoNode);

                    TreeNode childVertexInfoNode = new TreeNode(id.ToString());
                    childVertexInfoNode.ImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child";
                    childVertexInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoVertexInfo.ToString() + "_child";
                    gpropertyTreeNode = new GeometryPropertyTreeNode();
                    gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoVertexInfo;
                    gpropertyTreeNode.NodeData = id;
                    childVertexInfoNode.Tag = gpropertyTreeNode;
                    vertexInfoNode.Nodes.Add(childVertexInfoNode);

                    // Each geometry is disposed once its ID has been read; only the integer id is
                    // kept in the nodes.
                    geometry.Dispose();
                    recordset.MoveNext();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one root and one child labelled by the first entry of the layer's selection. Both
        /// nodes carry type Geo3DVectorFile but use the property icons.
        /// </summary>
        private void BuildLayer3DVectorFileSelectionView()
        {
            try
            {
                Layer3DVectorFileSelection layerVectorFile = this.m_data as Layer3DVectorFileSelection;
                this.m_treeView.Nodes.Clear();
                TreeNode rootPropertyNode = this.m_treeView.Nodes.Add(ControlsResources.String_PropertyInfo);
                rootPropertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                rootPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                GeometryPropertyTreeNode gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.Geo3DVectorFile;
                gpropertyTreeNode.NodeData = null;
                rootPropertyNode.Tag = gpropertyTreeNode;

                SuperMap.Realspace.Layer3D layer3D = layerVectorFile.LayerVectorFile;
                TreeNode childPropertyNode = new TreeNode(layer3D.Selection[0].ToString());

                childPropertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                childPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.Geo3DVectorFile;
                gpropertyTreeNode.NodeData = null;
                childPropertyNode.Tag = gpropertyTreeNode;
                rootPropertyNode.Nodes.Add(childPropertyNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same shape as the vector-file view, but for an OSGB layer. Unlike the other builders, it
        /// writes a caught exception's stack trace to the application output.
        /// </summary>
        private void BuildLayer3DOSGBFileSelectionView()
        {
            try
            {
                Layer3DOSGBFileSelection layerVectorFile = this.m_data as Layer3DOSGBFileSelection;
                this.m_treeView.Nodes.Clear();
                TreeNode rootPropertyNode = this.m_treeView.Nodes.Add(ControlsResources.String_PropertyInfo);
                rootPropertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                rootPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString();
                GeometryPropertyTreeNode gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.Geo3DVectorFile;
                gpropertyTreeNode.NodeData = null;
                rootPropertyNode.Tag = gpropertyTreeNode;

                SuperMap.Realspace.Layer3D layer3D = layerVectorFile.LayerOSGBFile;
                TreeNode childPropertyNode = new TreeNode(layer3D.Selection[0].ToString());

                childPropertyNode.ImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                childPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoProperty.ToString() + "_child";
                gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.Geo3DVectorFile;
                gpropertyTreeNode.NodeData = null;
                childPropertyNode.Tag = gpropertyTreeNode;
                rootPropertyNode.Nodes.Add(childPropertyNode);
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Does not clear nodes itself and relies on ReleaseData having done so. The root uses the
        /// spatial-info text as its label, but its node type is GeoModelInfo.
        /// </summary>
        private void BuildGeoModelTreeView()
        {
            try
            {
                SuperMap.Data.GeoModel geoModel = this.m_data as SuperMap.Data.GeoModel;
                int id = geoModel.ID;

                // 添加几何对象空间信息
                TreeNode spacialInfoNode = this.m_treeView.Nodes.Add(ControlsResources.String_TreeNode_SpatialInfo);
                spacialInfoNode.ImageKey = PropertyTreeNodeType.GeoFeature3D.ToString();
                spacialInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoFeature3D.ToString();
                GeometryPropertyTreeNode gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoModelInfo;
                gpropertyTreeNode.NodeData = id;
                spacialInfoNode.Tag = gpropertyTreeNode;

                TreeNode childSpacialInfoNode = new TreeNode(id.ToString());
                childSpacialInfoNode.ImageKey = PropertyTreeNodeType.GeoFeature3D.ToString() + "_child";
                childSpacialInfoNode.SelectedImageKey = PropertyTreeNodeType.GeoFeature3D.ToString() + "_child";
                gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoModelInfo;
                gpropertyTreeNode.NodeData = id;
                childSpacialInfoNode.Tag = gpropertyTreeNode;
                spacialInfoNode.Nodes.Add(childSpacialInfoNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one child per Feature3D, labelled and tagged with its ID. An empty array leaves
        /// only the root; a null array throws in foreach and the catch leaves the root alone.
        /// </summary>
        private void BuildFeature3DTreeView()
        {
            try
            {
                // 添加3d对象组属性
                TreeNode propertyNode = this.m_treeView.Nodes.Add(ControlsResources.String_PropertyInfo);
                propertyNode.ImageKey = PropertyTreeNodeType.GeoFeature3D.ToString();
                propertyNode.SelectedImageKey = PropertyTreeNodeType.GeoFeature3D.ToString();
                GeometryPropertyTreeNode gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoFeature3D;
                gpropertyTreeNode.NodeData = null;
                propertyNode.Tag = gpropertyTreeNode;


                SuperMap.Realspace.Feature3D[] feature3Ds = this.m_data as SuperMap.Realspace.Feature3D[];
                foreach (SuperMap.Realspace.Feature3D feature3D in feature3Ds)
                {
                    int id = feature3D.ID;
                    TreeNode childPropertyNode = new TreeNode(id.ToString());
                    childPropertyNode.ImageKey = PropertyTreeNodeType.GeoFeature3D.ToString() + "_child";
                    childPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoFeature3D.ToString() + "_child";
                    gpropertyTreeNode = new GeometryPropertyTreeNode();
                    gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoFeature3D;
                    gpropertyTreeNode.NodeData = id;
                    childPropertyNode.Tag = gpropertyTreeNode;
                    propertyNode.Nodes.Add(childPropertyNode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Here the data is the id itself. For Data = 7, the root and a child labelled "7" both
        /// carry NodeData 7.
        /// </summary>
        private void BuildGeoPicture3DTreeView()
        {
            try
            {
                int id = (int)this.m_data;

                // 添加图片几何对象属性
                TreeNode propertyNode = this.m_treeView.Nodes.Add(ControlsResources.String_TreeNode_GeoPicture3DProperty);
                propertyNode.ImageKey = PropertyTreeNodeType.GeoPicture3DProperty.ToString();
                propertyNode.SelectedImageKey = PropertyTreeNodeType.GeoPicture3DProperty.ToString();
                GeometryPropertyTreeNode gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoPicture3DProperty;
                gpropertyTreeNode.NodeData = id;
                propertyNode.Tag = gpropertyTreeNode;


                TreeNode childPropertyNode = new TreeNode(id.ToString());
                childPropertyNode.ImageKey = PropertyTreeNodeType.GeoPicture3DProperty.ToString() + "_child";
                childPropertyNode.SelectedImageKey = PropertyTreeNodeType.GeoPicture3DProperty.ToString() + "_child";
                gpropertyTreeNode = new GeometryPropertyTreeNode();
                gpropertyTreeNode.NodeType = PropertyTreeNodeType.GeoPicture3DProperty;
                gpropertyTreeNode.NodeData = id;
                childPropertyNode.Tag = gpropertyTreeNode;
                propertyNode.Nodes.Add(childPropertyNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 向树控件填充节点
        /// </summary>
        private void FillTreeView()
        {
            // The type checks run in a fixed order, and only the first match builds. Any other
            // data type builds nothing, so the later Nodes[0] access throws and the tree stays
            // empty.
            try
            {
                if (this.m_data is SuperMap.Data.Recordset)
                {
                    this.BuildRecordsetTreeView();
                }
                else if (this.m_data is SuperMap.Data.GeoModel)
                {
                    this.BuildGeoModelTreeView();
                }
                else if (this.m_data is SuperMap.Realspace.Feature3D[])
                {
                    this.BuildFeature3DTreeView();
                }
                else if (this.m_data is int)
                {
                    this.BuildGeoPicture3DTreeView();
                }
                else if (this.m_data is Layer3DVectorFileSelection)
                {
                    this.BuildLayer3DVectorFileSelectionView();
                }
                else if (this.m_data is Layer3DOSGBFileSelection)
                {
                    this.BuildLayer3DOSGBFileSelectionView();
                }
                // Resetting first means a null selection after the loop shows that no root matched
                // the parent's category.
                this.m_treeView.SelectedNode = null;
                // Only root nodes are compared. Setting SelectedNode fires the before- and
                // after-select handlers as if the user had clicked.
                foreach (TreeNode node in this.m_treeView.Nodes)
                {
                    if ((node.Tag as GeometryPropertyTreeNode).NodeType == this.ParentPropertyControl.CurrentNodeType)
                    {
                        this.m_treeView.SelectedNode = node;
                    }
                }

                // Example: the parent's category is GeoVertexInfo but the data is a Feature3D
                // array. No root matches, so the first root is selected and GeoFeature3D is
                // written back, keeping tree and parent in agreement.
                if (this.m_treeView.SelectedNode == null)
                {
                    this.m_treeView.SelectedNode = this.m_treeView.Nodes[0];
                    this.ParentPropertyControl.CurrentNodeType =
                        (this.m_treeView.Nodes[0].Tag as GeometryPropertyTreeNode).NodeType;
                }
                // Expanding shows every object id at once, since each root holds the per-object
                // children.
                this.m_treeView.ExpandAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当前选中项改变后触发
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Subscribers run before PreSelectedNode and CurrentNodeType are updated.
            // SelectedNode, however, already returns the new node.
            try
            {
                if (SeletedNodeChanged != null)
                    SeletedNodeChanged(this, new EventArgs());

                // This becomes the node whose pending edits the next BeforeSelect or close event
                // asks about.
                this.PreSelectedNode = e.Node;
                // Child nodes share their root's type, so clicking id "42" under the vertex root
                // sets GeoVertexInfo. FillTreeView uses that value to restore the same category
                // after the next Data change.
                this.ParentPropertyControl.CurrentNodeType = (this.PreSelectedNode.Tag as GeometryPropertyTreeNode).NodeType;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void ReleaseData()
        {
            // Arrays and boxed ints are not IDisposable, so they are only dropped. Other values
            // are disposed only when AutoReleaseData is true.
            try
            {
                this.m_treeView.Nodes.Clear();
                if (this.m_autoReleaseData)
                {
                    if (this.m_data is IDisposable)
                        (this.m_data as IDisposable).Dispose();
                }
                // Data reads null from here until the setter stores the new value.
                this.m_data = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 处理显示数据改变后的操作
        /// </summary>
        private void OnDataChanged()
        {
            // Kept as a separate step so the Data setter always rebuilds after assignment; build
            // failures stop here.
            try
            {
                FillTreeView();
            }
            catch
            {
            }
        }
    }
}
