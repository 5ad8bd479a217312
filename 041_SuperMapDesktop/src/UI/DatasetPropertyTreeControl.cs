/*
 * Shows a set of datasets as a two-level tree inside a property panel: top-level category nodes,
 * added by a subclass's InitializeNodes override, each get one child node per dataset. Assigning
 * Datasets rebuilds those children and picks the selected node from the parent PropertyControl's
 * CurrentNodeType, writing it back when no category matches. Child icons are looked up by the
 * category's text plus "_child", so category text must equal a key registered in the constructor.
 * Reacting to selection is left to subclass overrides of the BeforeSelect and AfterSelect
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
    internal class DatasetPropertyTreeControl : UIUserControl
    {
        private PropertyControl m_propertyControl;
        /// <summary>
        /// Backs PreSelectedNode; InitializeTree resets it to null on every rebuild, and nothing
        /// else in this class writes it.
        /// </summary>
        private TreeNode m_treeNode;
        /// <summary>
        /// Stays null until the constructor assigns an empty list after InitializeNodes returns, so
        /// an InitializeNodes override cannot read Datasets.
        /// </summary>
        private List<Dataset> m_listDataset = null;
        private System.ComponentModel.IContainer components;
        protected PropertyTree m_treeViewDataset;
        protected System.Windows.Forms.ImageList m_imageList;

        /// <summary>
        /// Must be set before Datasets is assigned, because InitializeTree reads and may write its
        /// CurrentNodeType; without a parent the rebuild stops after adding the children and leaves
        /// nothing selected.
        /// </summary>
        public PropertyControl ParentPropertyControl
        {
            get
            {
                return m_propertyControl;
            }

            set
            {
                m_propertyControl = value;
            }
        }

        /// <summary>
        /// 之前选择的结点
        /// </summary>
        public TreeNode PreSelectedNode
        {
            get
            {
                return m_treeNode;
            }

            set
            {
                m_treeNode = value;
            }
        }

        public DatasetPropertyTreeControl()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so the tree exists for an override to add category
            // nodes to, and before the select handlers are attached below.
            this.InitializeNodes();

            this.m_listDataset = new List<Dataset>();
            this.Load += new EventHandler(DatasetPropertyTreeControl_Load);
            this.m_treeViewDataset.BeforeSelect += new TreeViewCancelEventHandler(this.m_treeViewDataset_BeforeSelect);
            this.m_treeViewDataset.AfterSelect += new TreeViewEventHandler(this.m_treeViewDataset_AfterSelect);
            // Each category key gets an icon; InitializeTree builds child keys from these same
            // strings plus "_child", so a category whose text is not one of these keys gives its
            // children no matching icon.
            this.m_imageList.Images.Add(CoreResources.String_TreeNode_PropertyInfo, ControlsResources.Image_Property_PropertyInfo);
            this.m_imageList.Images.Add(Resources.String_DatasetType_Grid, ControlsResources.Image_Grid_Property_PropertyInfo);
            this.m_imageList.Images.Add(ControlsResources.String_ProjectionInfo, ControlsResources.Image_Property_ProjectionInfo);
            this.m_imageList.Images.Add(ControlsResources.String_DatasetGridPropertyControl_GroupBoxImageProperty, ControlsResources.Image_DatasetGridPropertyControl_GroupBoxImageProperty);
            this.m_imageList.Images.Add(ControlsResources.String_Vector_Property_PropertyInfo, ControlsResources.Image_Vector_Property_PropertyInfo);
            this.m_imageList.Images.Add(ControlsResources.String_Property_DatasetVectorStructsInfo, ControlsResources.Image_Property_DatasetVectorStructsInfo);
            this.m_imageList.Images.Add(Resources.String_DatasetType_GridCollection, ControlsResources.Image_GridCollection);
            this.m_imageList.Images.Add(Resources.String_DatasetType_ImageCollection, ControlsResources.Image_ImageCollection);

            // Child variants of the keys above; the two collection types reuse the same image for
            // category and child.
            this.m_imageList.Images.Add(CoreResources.String_TreeNode_PropertyInfo + "_child", ControlsResources.Image_Property_PropertyInfo_child);
            this.m_imageList.Images.Add(Resources.String_DatasetType_Grid + "_child", ControlsResources.Image_Grid_Property_PropertyInfo_child);
            this.m_imageList.Images.Add(ControlsResources.String_ProjectionInfo + "_child", ControlsResources.Image_Property_ProjectionInfo_child);
            this.m_imageList.Images.Add(ControlsResources.String_DatasetGridPropertyControl_GroupBoxImageProperty + "_child", ControlsResources.Image_DatasetGridPropertyControl_GroupBoxImageProperty_child);
            this.m_imageList.Images.Add(ControlsResources.String_Vector_Property_PropertyInfo + "_child", ControlsResources.Image_Vector_Property_PropertyInfo_child);
            this.m_imageList.Images.Add(ControlsResources.String_Property_DatasetVectorStructsInfo + "_child", ControlsResources.Image_Property_DatasetVectorStructsInfo_child);
            this.m_imageList.Images.Add(Resources.String_DatasetType_GridCollection + "_child", ControlsResources.Image_GridCollection);
            this.m_imageList.Images.Add(Resources.String_DatasetType_ImageCollection + "_child", ControlsResources.Image_ImageCollection);
        }

        /// <summary>
        /// 初始化节点的集合，属性面板的树结点
        /// </summary>
        public virtual void InitializeNodes()
        {
        }

        private void DatasetPropertyTreeControl_Load(object sender, EventArgs e)
        {
            try
            {
                // FromArgb over ToArgb copies the window colour's current value into a plain,
                // non-system Color; any exception is ignored and the colour is left as it was.
                this.m_treeViewDataset.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            }
            catch
            {

            }
        }

        /// <summary>
        /// 达到之前树结点的事件的处理
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">传递的事件参数过去进行判断和取消当前节点</param>
        public virtual void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// 达到树结点之后事件的处理
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">传递的事件参数经行相应的处理</param>
        public virtual void m_treeViewDataset_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// 数据集的集合
        /// </summary>
        public Dataset[] Datasets
        {
            get
            {
                // Returns a copy, so changing the array does not change the stored list or the
                // tree.
                return this.m_listDataset.ToArray();
            }

            set
            {
                //集合的初始化
                this.m_listDataset = new List<Dataset>(value);
                // The list is copied from value, and a null value throws before the rebuild; the
                // tree is then rebuilt at once, and later changes to the caller's array have no
                // effect.
                this.InitializeTree();
            }
        }


        /// <summary>
        /// 数据集类型的树控件
        /// </summary>
        public TreeView TreeViewDataset
        {
            get
            {
                return this.m_treeViewDataset;
            }
        }

        /// <summary>
        /// 初始化树结构，添加新的数据集到树控件中（树结点为数据集类型，树节点的下级节点为数据集）
        /// </summary>
        protected virtual void InitializeTree()
        {
            try
            {
                this.m_treeNode = null;

                // Only child nodes are removed; the category nodes from InitializeNodes stay and
                // are reused.
                foreach (TreeNode treeNode in this.m_treeViewDataset.Nodes)
                {
                    treeNode.Nodes.Clear();
                }

                // Every dataset is added under every category, e.g. 2 datasets and 3 categories
                // give 6 child nodes, 2 per category, each named after its dataset; duplicate
                // names give duplicate nodes.
                foreach (Dataset dataset in this.Datasets)
                {
                    foreach (TreeNode treeNodeType in this.m_treeViewDataset.Nodes)
                    {
                        TreeNode treeNode = treeNodeType.Nodes.Add(dataset.Name);
                        treeNode.ImageKey = treeNodeType.Text + "_child";
                        treeNode.SelectedImageKey = treeNodeType.Text + "_child";
                        // The child inherits the category's Tag, so a handler can tell from the
                        // node alone which category a dataset node belongs to.
                        treeNode.Tag = treeNodeType.Tag;

                    }
                }

                // Setting SelectedNode here and below raises the tree's BeforeSelect and
                // AfterSelect events, so subclass handlers run during the rebuild.
                this.m_treeViewDataset.SelectedNode = null;
                foreach (TreeNode treeNode in this.m_treeViewDataset.Nodes)
                {
                    // Compares each category's Tag with the parent's current type; if several
                    // match, the last one stays selected, and the node selected is the category
                    // itself, not one of its dataset nodes.
                    if (((PropertyTreeNodeType)treeNode.Tag) == this.ParentPropertyControl.CurrentNodeType)
                    {
                        this.m_treeViewDataset.SelectedNode = treeNode;
                    }
                }

                if (this.m_treeViewDataset.SelectedNode == null)
                {
                    // This needs at least one category and at least one dataset. Otherwise the
                    // index throws and the catch leaves nothing selected.
                    this.m_treeViewDataset.SelectedNode = this.m_treeViewDataset.Nodes[0].Nodes[0];
                    // Writes the first category's type back so the parent's current type agrees
                    // with the node just selected.
                    this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.m_treeViewDataset.Nodes[0].Tag;
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the tree and image list it owns go
            // with it or with the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// HideSelection is false so the selected node stays highlighted when the tree loses focus;
        /// ImageIndex and SelectedImageIndex 0 point at the first icon the constructor adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_treeViewDataset = new PropertyTree();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_treeViewDataset
            // 
            this.m_treeViewDataset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewDataset.HideSelection = false;
            this.m_treeViewDataset.ImageIndex = 0;
            this.m_treeViewDataset.ImageList = this.m_imageList;
            this.m_treeViewDataset.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewDataset.Name = "m_treeViewDataset";
            this.m_treeViewDataset.SelectedImageIndex = 0;
            this.m_treeViewDataset.Size = new System.Drawing.Size(287, 304);
            this.m_treeViewDataset.TabIndex = 0;
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DatasetPropertyTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_treeViewDataset);
            this.Name = "DatasetPropertyTreeControl";
            this.Size = new System.Drawing.Size(287, 304);
            this.ResumeLayout(false);
        }
    }
}
