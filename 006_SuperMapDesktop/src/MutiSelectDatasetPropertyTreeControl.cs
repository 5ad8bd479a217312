/*
 * Shows the properties of several selected datasets at once. A tree on the left groups the
 * datasets under category nodes, and selecting a node fills the right-hand panel of the parent
 * property control with the matching editor for one dataset. InitializeTree rebuilds the tree from
 * Datasets, drops categories that no dataset fits, then selects a first child, which raises the
 * select events. BeforeSelect and two static toolkit events call SavePreSelectedControlInfo, which
 * asks whether to save unsaved edits for the node in PreSelectedNode and can cancel the change.
 * AfterSelect then records the new node and looks up its handler in the node-type dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 多选数据集联合属性树控件
    /// </summary>
    internal class MutiSelectDatasetPropertyTreeControl : DatasetPropertyTreeControl
    {
        /// <summary>
        /// Signature shared by the six Set...Control methods. Each of them reads only element 0 of
        /// the array. All except the projection setter hand bSave to their right-panel update call:
        /// true when saving after the user confirms, false when just showing a node.
        /// </summary>
        internal delegate void SetPropertyControlDelegate(Dataset[] datasets, bool bSave);
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 设置右边属性控件的回调
        /// </summary>
        private Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate> m_setPropertyControlDelegates;

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The toolkit events are static, so unsubscribing here is what stops them from keeping
            // this control alive and calling its handlers after disposal. A newly created delegate
            // removes the earlier one because delegates compare equal by target and method.
            if (disposing)
            {
                UI.CommonToolkit.DockControlBarClosingEvent -= new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                UI.CommonToolkit.PropertyControlDataChangingEvent -= new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        public MutiSelectDatasetPropertyTreeControl()
        {
            // Maps each category's PropertyTreeNodeType to the method that fills the right panel.
            // AfterSelect and SavePreSelectedControlInfo look handlers up by a node's Tag, and
            // these six keys match the six categories created in InitializeNodes. A node type
            // added there without an entry here makes the lookup throw KeyNotFoundException, which
            // is caught and logged.
            m_setPropertyControlDelegates = new Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate>();
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.PropertyInfo, new SetPropertyControlDelegate(SetPropertyInfoControl));
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.VectorDatasetInfo, new SetPropertyControlDelegate(SetVectorPropertyInfoControl));
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ImageCollectionInfo, new SetPropertyControlDelegate(SetImageCollectionInfoControl));
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ProjectionInfo, new SetPropertyControlDelegate(SetProjectionInfoControl));
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.GridInfo, new SetPropertyControlDelegate(SetGridPropertyInfoControl));
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ImageInfo, new SetPropertyControlDelegate(SetImagePropertyInfoControl));

            // These static events let a closing property dock bar or a pending property-data
            // change first offer to save this control's unsaved edits. Dispose removes both
            // subscriptions.
            UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            UI.CommonToolkit.PropertyControlDataChangingEvent += new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);

        }

        /// <summary>
        /// Creates the six top-level category nodes in a fixed order. Each node uses its display
        /// text as its image key, and InitializeTree appends "_child" to that text for the child
        /// nodes' image keys. The Tag holds the PropertyTreeNodeType that drives handler lookup.
        /// </summary>
        public override void InitializeNodes()
        {
            try
            {
                // "属性信息" 节点
                TreeNode node = this.TreeViewDataset.Nodes.Add(SuperMap.Desktop.Properties.DataViewResources.String_Property_PropertyInfo);
                node.ImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Property_PropertyInfo;
                node.SelectedImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Property_PropertyInfo;
                node.Tag = PropertyTreeNodeType.PropertyInfo;

                // "矢量属性信息" 节点
                TreeNode vectorNode = this.TreeViewDataset.Nodes.Add(SuperMap.Desktop.Properties.DataViewResources.String_Vector_Property_PropertyInfo);//"矢量属性信息";
                vectorNode.ImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Vector_Property_PropertyInfo;
                vectorNode.SelectedImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Vector_Property_PropertyInfo;
                vectorNode.Tag = PropertyTreeNodeType.VectorDatasetInfo;

                // "影像集属性控件" 节点
                TreeNode collectionNode = this.TreeViewDataset.Nodes.Add(SuperMap.Desktop.Properties.DataViewResources.String_ImageCollection_Property_PropertyInfo);//"影像集属性信息";
                collectionNode.ImageKey = SuperMap.Desktop.Properties.DataViewResources.String_ImageCollection_Property_PropertyInfo;
                collectionNode.SelectedImageKey = SuperMap.Desktop.Properties.DataViewResources.String_ImageCollection_Property_PropertyInfo;
                collectionNode.Tag = PropertyTreeNodeType.ImageCollectionInfo;

                // "影像属性信息" 节点
                TreeNode imageNode = this.TreeViewDataset.Nodes.Add(SuperMap.Desktop.Properties.DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty);//"影像属性信息";
                imageNode.ImageKey = SuperMap.Desktop.Properties.DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty;
                imageNode.SelectedImageKey = SuperMap.Desktop.Properties.DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty;
                imageNode.Tag = PropertyTreeNodeType.ImageInfo;

                // "栅格属性信息" 节点
                TreeNode gridNode = this.TreeViewDataset.Nodes.Add(SuperMap.Desktop.Properties.DataViewResources.String_Grid_Property_PropertyInfo);// "栅格属性信息";
                gridNode.ImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Grid_Property_PropertyInfo;
                gridNode.SelectedImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Grid_Property_PropertyInfo;
                gridNode.Tag = PropertyTreeNodeType.GridInfo;

                // "投影对象信息" 节点
                TreeNode projectionNode = this.TreeViewDataset.Nodes.Add(SuperMap.Desktop.Properties.DataViewResources.String_Property_ProjectionInfo);// "投影对象信息"
                projectionNode.ImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Property_ProjectionInfo;
                projectionNode.SelectedImageKey = SuperMap.Desktop.Properties.DataViewResources.String_Property_ProjectionInfo;
                projectionNode.Tag = PropertyTreeNodeType.ProjectionInfo;
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window, and the tree may be left
                // with only the categories added before the failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reuses the DatasetPropertyControl already in the right panel when GetControl finds one,
        /// and otherwise creates it. It then updates the control from the first dataset and shows
        /// it. An empty array throws IndexOutOfRangeException, which the empty catch discards
        /// without output.
        /// </summary>
        public void SetPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetPropertyControl mainCtrl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightContaint, typeof(DatasetPropertyControl)) as DatasetPropertyControl;
                if (mainCtrl == null)
                {
                    mainCtrl = new DatasetPropertyControl();//用到的时候再创建
                }

                mainCtrl.UpdataDatasetInfo(listDataset[0], bSave);
                this.ParentPropertyControl.RightControl = mainCtrl;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same reuse-or-create pattern, but here the control is placed in the right panel before
        /// it is updated. The "as DatasetVector" cast yields null when the first dataset is not
        /// vector, and that null is what the update call receives.
        /// </summary>
        public void SetVectorPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetVectorPropertyControl mainCtrl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightContaint, typeof(DatasetVectorPropertyControl)) as DatasetVectorPropertyControl;
                if (mainCtrl == null)
                {
                    mainCtrl = new DatasetVectorPropertyControl();//用到的时候再创建
                }
                this.ParentPropertyControl.RightControl = mainCtrl;                

                mainCtrl.UpdataDatasetVectorInfo(listDataset[0] as DatasetVector, bSave);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the projection of the first dataset. A null entry, which FindDatasetByNodeName
        /// returns when no name matches, throws on PrjCoordSys. The empty catch discards that
        /// exception, so the right panel keeps its previous control.
        /// </summary>
        public void SetProjectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                ProjectionInfoControl mainCtrl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightContaint, typeof(ProjectionInfoControl)) as ProjectionInfoControl;
                if (mainCtrl == null)
                {
                    mainCtrl = new ProjectionInfoControl();//用到的时候再创建
                }

                PrjCoordSys prjCoordSys = listDataset[0].PrjCoordSys;
                mainCtrl.PrjCoordSys = prjCoordSys;
                this.ParentPropertyControl.RightControl = mainCtrl;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the other setters, a failure here is logged to the output window rather than
        /// discarded.
        /// </summary>
        public void SetImageCollectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetImageCollectionPropertyControl mainCtrl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightContaint, typeof(DatasetImageCollectionPropertyControl)) as DatasetImageCollectionPropertyControl;
                if (mainCtrl == null)
                {
                    mainCtrl = new DatasetImageCollectionPropertyControl();//用到的时候再创建
                }

                mainCtrl.UpdataDatasetImageCollectionInfo(listDataset[0] as DatasetImageCollection, bSave);
                this.ParentPropertyControl.RightControl = mainCtrl;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reuse-or-create for the grid editor. The cast passes null to the update when the first
        /// dataset is not a DatasetGrid.
        /// </summary>
        public void SetGridPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetGridPropertyControl mainCtrl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightContaint, typeof(DatasetGridPropertyControl)) as DatasetGridPropertyControl;
                if (mainCtrl == null)
                {
                    mainCtrl = new DatasetGridPropertyControl();//用到的时候再创建
                }

                mainCtrl.UpdataDatasetGridInfo(listDataset[0] as DatasetGrid, bSave);
                this.ParentPropertyControl.RightControl = mainCtrl;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reuse-or-create for the image editor, which is updated from the first dataset cast to
        /// DatasetImage before being shown.
        /// </summary>
        public void SetImagePropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetImagePropertyControl mainCtrl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightContaint, typeof(DatasetImagePropertyControl)) as DatasetImagePropertyControl;
                if (mainCtrl == null)
                {
                    mainCtrl = new DatasetImagePropertyControl();//用到的时候再创建
                }

                mainCtrl.UpdataDatasetImageInfo(listDataset[0] as DatasetImage, bSave);
                this.ParentPropertyControl.RightControl = mainCtrl;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存前一个选择的项的信息
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            // No is the result when there is no previous node or nothing was modified. Callers
            // therefore cancel only when the user picks Cancel in the prompt.
            DialogResult dr = DialogResult.No;
            try
            {
                #region ______________判断前一个节点_____________
                if (this.PreSelectedNode != null)
                {
                    Dataset[] datasets = new Dataset[1];
                    PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                    // A top-level category node carries no dataset name itself, so the name of its
                    // first child is used. InitializeTree removes childless categories, so
                    // Nodes[0] exists for the nodes it built.
                    if (this.PreSelectedNode.Parent == null)
                    {
                        datasets[0] = this.FindDatasetByNodeName(this.PreSelectedNode.Nodes[0].Text);
                    }
                    else
                    {
                        datasets[0] = this.FindDatasetByNodeName(this.PreSelectedNode.Text);
                    }
                    // The save prompt appears only when the right panel holds a
                    // DataPropertyControl whose IsModifyed flag is set.
                    SuperMap.Desktop.UI.DataPropertyControl propertyControl = this.ParentPropertyControl.RightControl as SuperMap.Desktop.UI.DataPropertyControl;
                    //修改标志为true
                    if (propertyControl != null && propertyControl.IsModifyed)
                    {
                        dr = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes)
                        {
                            // Yes re-runs the previous node's setter for the same dataset, this
                            // time with bSave set to true.
                            SetPropertyControlDelegate setPropertyControl = m_setPropertyControlDelegates[nodeType];
                            setPropertyControl(datasets, true);
                        }
                        else if (dr == DialogResult.No)
                        {
                            // No clears the flag, so the next selection change does not prompt
                            // again. Cancel leaves the flag set and is returned so the caller can
                            // cancel its event.
                            propertyControl.IsModifyed = false;
                        }
                    }

                }
                #endregion

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dr;
        }

        /// <summary>
        /// 关闭数据属性窗口事件
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // Acts only when no other handler has cancelled yet, the closing bar is the
                // property panel, and its left control is a DatasetVectorPropertyTreeControl.
                // Choosing Cancel in the prompt keeps the bar open.
                if (!e.Cancel && e.Type == DockControlBarType.PropertyControl && e.LeftControl is DatasetVectorPropertyTreeControl)
                {
                    if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件数据改变事件
        /// </summary>
        private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                // Same check for a pending data change signalled through the toolkit; choosing
                // Cancel in the prompt sets e.Cancel.
                if (!e.Cancel && e.Control is DatasetVectorPropertyTreeControl)
                {
                    if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs before the tree changes selection, while PreSelectedNode still refers to the old
        /// node. Cancel keeps the old node selected and its edits in place.
        /// </summary>
        public override void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void m_treeViewDataset_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Recorded first, so that the next BeforeSelect or toolkit event prompts about
                // this node.
                this.PreSelectedNode = e.Node;
                Dataset[] datasets = new Dataset[1];
                PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                // A top-level category node resolves to its first child's dataset, and a child
                // resolves to its own name. Children carry the same Tag as their category, so one
                // handler serves both.
                if (this.PreSelectedNode.Parent == null)
                {
                    datasets[0] = this.FindDatasetByNodeName(e.Node.Nodes[0].Text);
                }
                else
                {
                    datasets[0] = this.FindDatasetByNodeName(e.Node.Text);
                }
                // Shows the editor with bSave false. A Tag with no dictionary entry throws
                // KeyNotFoundException, which is logged and leaves CurrentNodeType unchanged.
                SetPropertyControlDelegate setPropertyControl = this.m_setPropertyControlDelegates[nodeType];
                setPropertyControl(datasets, false);
                //左边节点所对应的类型，右边生成的控件是根据类型来定的
                this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Linear scan over Datasets comparing names exactly. With duplicate names the earlier
        /// dataset in Datasets is returned, and null is returned when nothing matches.
        /// </summary>
        private Dataset FindDatasetByNodeName(string nodeName)
        {
            Dataset dataset = null;
            foreach (Dataset child in this.Datasets)
            {
                if (child.Name == nodeName)
                {
                    dataset = child;
                    break;
                }
            }
            return dataset;
        }

        /// <summary>
        /// PreSelectedNode is cleared before the rebuild. As a result, the selection made at the
        /// end finds no previous node, and SavePreSelectedControlInfo returns No at once instead of
        /// prompting about a node from the discarded tree.
        /// </summary>
        protected override void InitializeTree()
        {
            try
            {
                //初始化，所有变量置为空
                this.PreSelectedNode = null;

                //清除树控件
                this.TreeViewDataset.Nodes.Clear();
                // Categories are recreated first; each dataset is then attached as a child under
                // every category it fits.
                this.InitializeNodes();
                this.TreeViewDataset.SelectedNode = null;

                // Each dataset is offered to every category. PropertyInfo takes all datasets,
                // ProjectionInfo takes every dataset whose Type is not Tabular, and the other four
                // take only datasets of their matching class. One dataset can therefore appear
                // under several categories.
                foreach (Dataset dataset in this.Datasets)
                {
                    foreach (TreeNode treeNode in this.TreeViewDataset.Nodes)
                    {
                        PropertyTreeNodeType type = (PropertyTreeNodeType)treeNode.Tag;
                        TreeNode node;
                        if (type == PropertyTreeNodeType.PropertyInfo)
                        {
                            node = treeNode.Nodes.Add(dataset.Name);
                            // A child copies its category's Tag and uses the category text plus
                            // "_child" as its image key, matching the image keys set in
                            // InitializeNodes.
                            node.ImageKey = treeNode.Text + "_child";
                            node.SelectedImageKey = treeNode.Text + "_child";
                            node.Tag = treeNode.Tag;
                        }

                        else if (type == PropertyTreeNodeType.VectorDatasetInfo && dataset is DatasetVector)
                        {
                            node = treeNode.Nodes.Add(dataset.Name);
                            node.ImageKey = treeNode.Text + "_child";
                            node.SelectedImageKey = treeNode.Text + "_child";
                            node.Tag = treeNode.Tag;

                        }

                        else if (type == PropertyTreeNodeType.GridInfo && dataset is DatasetGrid)
                        {
                            node = treeNode.Nodes.Add(dataset.Name);
                            node.ImageKey = treeNode.Text + "_child";
                            node.SelectedImageKey = treeNode.Text + "_child";
                            node.Tag = treeNode.Tag;
                        }

                        else if (type == PropertyTreeNodeType.ImageInfo && dataset is DatasetImage)
                        {
                            node = treeNode.Nodes.Add(dataset.Name);
                            node.ImageKey = treeNode.Text + "_child";
                            node.SelectedImageKey = treeNode.Text + "_child";
                            node.Tag = treeNode.Tag;
                        }
                        else if (type == PropertyTreeNodeType.ImageCollectionInfo && dataset is DatasetImageCollection)
                        {
                            node = treeNode.Nodes.Add(dataset.Name);
                            node.ImageKey = treeNode.Text + "_child";
                            node.SelectedImageKey = treeNode.Text + "_child";
                            node.Tag = treeNode.Tag;
                        }
                        else if (type == PropertyTreeNodeType.ProjectionInfo && dataset.Type != DatasetType.Tabular)
                        {
                            node = treeNode.Nodes.Add(dataset.Name);
                            node.ImageKey = treeNode.Text + "_child";
                            node.SelectedImageKey = treeNode.Text + "_child";
                            node.Tag = treeNode.Tag;
                        }
                    }


                }

                // Childless categories are collected first and removed afterwards, because
                // removing inside the index loop would shift later nodes and skip some. Removing
                // them also guarantees that every remaining category has a Nodes[0], both for the
                // selection below and for the Parent == null branches.
                int count = this.TreeViewDataset.Nodes.Count;
                List<TreeNode> emptyNodes = new List<TreeNode>();
                for (int index = 0; index < count; index++)
                {
                    if (this.TreeViewDataset.Nodes[index].Nodes.Count == 0)
                    {
                        emptyNodes.Add(this.TreeViewDataset.Nodes[index]);
                    }
                }
                foreach (TreeNode node in emptyNodes)
                {
                    this.TreeViewDataset.Nodes.Remove(node);
                }

                // Setting SelectedNode raises the select events, which fill the right panel. Index
                // 1 is used when at least two categories are left, otherwise index 0.
                if (this.TreeViewDataset.SelectedNode == null)
                {
                    // If only PropertyInfo and ProjectionInfo keep children, index 1 picks the
                    // first projection child. When Datasets is empty every category has been
                    // removed, so indexing throws ArgumentOutOfRangeException and the catch logs
                    // it with nothing selected.
                    int selectIndex = this.TreeViewDataset.Nodes.Count > 1 ? 1 : 0;
                    this.TreeViewDataset.SelectedNode = this.TreeViewDataset.Nodes[selectIndex].Nodes[0];
                    // CurrentNodeType is taken from the category here, which matches the Tag that
                    // AfterSelect reads from the child.
                    this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.TreeViewDataset.Nodes[selectIndex].Tag;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
