/*
 * Builds and drives the left-hand tree of a dataset property panel for image collection datasets.
 * InitializeNodes adds three root nodes, each tagged with a PropertyTreeNodeType, and
 * m_setPropertyControlDelegates maps each tag to the method that puts the matching panel into
 * ParentPropertyControl.RightControl. On selection, AfterSelect calls that method with bSave false
 * so it only shows data. Before the selection moves, the property bar closes or the property
 * control changes, SavePreSelectedControlInfo offers to save a modified panel by calling the same
 * method with bSave true; a Cancel answer vetoes the change. Changes raised by the projection
 * panel either convert the selected node's first dataset or assign it the chosen coordinate
 * system.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    #region 参数设置窗体
    internal class DatasetImageCollectionPropertyTreeControl : DatasetPropertyTreeControl
    {
        /// <summary>
        /// Signature shared by every panel-filling method; bSave false only loads the panel, while
        /// true commits the panel's edits to the datasets.
        /// </summary>
        internal delegate void SetPropertyControlDelegate(Dataset[] datasets, bool bSave);

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Keyed by the Tag of each tree node. AfterSelect and SavePreSelectedControlInfo index it
        /// directly, so every tag set in InitializeNodes needs an entry here; a missing key throws
        /// and is only logged by the callers' catch blocks.
        /// </summary>
        private Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate> m_setPropertyControlDelegates;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The CommonToolkit events are static and keep this instance reachable, so these
                // removals must mirror the subscriptions made in the constructor.
                UI.CommonToolkit.DockControlBarClosingEvent -= new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                UI.CommonToolkit.PropertyControlDataChangingEvent -= new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: font-based autoscaling and a default size of 287 by 304.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DatasetGridPropertyTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DatasetGridPropertyTreeControl";
            this.Size = new System.Drawing.Size(287, 304);
            this.ResumeLayout(false);
        }

        #region 方法重载及事件定义

        public DatasetImageCollectionPropertyTreeControl()
        {
            this.m_setPropertyControlDelegates = new Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate>();
            // The three keys match the three Tag values assigned in InitializeNodes.
            this.m_setPropertyControlDelegates.Add(PropertyTreeNodeType.PropertyInfo, SetPropertyInfoControl);
            this.m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ProjectionInfo, SetProjectionInfoControl);
            this.m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ImageCollectionInfo, SetImageCollectionInfoControl);
            // Static event subscriptions; they stay in place until Dispose runs with disposing set
            // to true.
            UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            UI.CommonToolkit.PropertyControlDataChangingEvent += new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
        }

        /// <summary>
        /// 初始化树结点
        /// </summary>
        public override void InitializeNodes()
        {
            // The nodes are added in this order, so the tree shows property, image collection and
            // projection information from top to bottom. Each node's ImageKey and SelectedImageKey
            // reuse its caption text, so its icon is looked up under that same text.
            try
            {
                // "属性信息"节点
                TreeNode nodePropertyInfo = TreeViewDataset.Nodes.Add(DataViewResources.String_Property_PropertyInfo);
                nodePropertyInfo.ImageKey = DataViewResources.String_Property_PropertyInfo;
                nodePropertyInfo.SelectedImageKey = DataViewResources.String_Property_PropertyInfo;
                // AfterSelect casts this Tag to PropertyTreeNodeType to choose the panel.
                nodePropertyInfo.Tag = PropertyTreeNodeType.PropertyInfo;

                // "影像集合信息"节点
                TreeNode nodeFieldInfo = TreeViewDataset.Nodes.Add(DataViewResources.String_ImageCollection_Property_PropertyInfo);
                nodeFieldInfo.ImageKey = DataViewResources.String_ImageCollection_Property_PropertyInfo;
                nodeFieldInfo.SelectedImageKey = DataViewResources.String_ImageCollection_Property_PropertyInfo;
                nodeFieldInfo.Tag = PropertyTreeNodeType.ImageCollectionInfo;

                // “投影信息”结点
                TreeNode nodeProjection = TreeViewDataset.Nodes.Add(DataViewResources.String_Property_ProjectionInfo);
                nodeProjection.ImageKey = DataViewResources.String_Property_ProjectionInfo;
                nodeProjection.SelectedImageKey = DataViewResources.String_Property_ProjectionInfo;
                nodeProjection.Tag = PropertyTreeNodeType.ProjectionInfo;
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置属性信息面板
        /// </summary>
        /// <param name="datasets">数据集</param>
        /// <param name="bSave">是否保存</param>
        public void SetPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                // Reuses a panel of this type already held in the parent's data area, and creates
                // a new one only when none exists.
                DatasetPropertyControl propertyControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.DataArea, typeof(DatasetPropertyControl)) as DatasetPropertyControl;
                if (propertyControl == null)
                {
                    propertyControl = new DatasetPropertyControl();
                }

                // Shows only the first dataset; an empty array throws and the exception is
                // logged, and passed on when saving.
                propertyControl.UpdataDatasetInfo(listDataset[0], bSave);
                // Assigning RightControl is what makes the panel visible beside the tree.
                this.ParentPropertyControl.RightControl = propertyControl;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // When saving, the exception is rethrown so the catch in
                // SavePreSelectedControlInfo turns a Yes answer into Cancel and the node switch is
                // blocked.
                if (bSave)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Shows the image collection panel for the first dataset. The `as` cast passes null when
        /// that dataset is not a DatasetImageCollection. When saving, an exception is only logged
        /// and not rethrown, so the caller's Yes result still stands.
        /// </summary>
        public void SetImageCollectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetImageCollectionPropertyControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.DataArea, typeof(DatasetImageCollectionPropertyControl)) as DatasetImageCollectionPropertyControl;

                if (control == null)
                {
                    control = new DatasetImageCollectionPropertyControl();
                }

                control.UpdataDatasetImageCollectionInfo(listDataset[0] as DatasetImageCollection, bSave);

                this.ParentPropertyControl.RightControl = control;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置投影信息面板
        /// </summary>
        /// <param name="datasets">数据集</param>
        ///   <param name="bSave">是否保存</param>
        public void SetProjectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                // The result is held as a Control and cast back to ProjectionInfoControl on each
                // use.
                Control projectionInfoControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.DataArea, typeof(ProjectionInfoControl)) as ProjectionInfoControl;
                if (projectionInfoControl == null)
                {
                    projectionInfoControl = new ProjectionInfoControl();
                }

                ((ProjectionInfoControl)projectionInfoControl).PrjCoordSysParamChanged -= new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(control_PrjCoordSysParamChanged);
                ((ProjectionInfoControl)projectionInfoControl).PrjCoordSysParamChanged += new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(control_PrjCoordSysParamChanged);

                // The handler was removed before it was added, so a reused panel keeps a single
                // subscription rather than one more for each selection. The panel is fed only from
                // the first dataset: its coordinate system, the dataset to convert and that
                // dataset's datasource as the target.
                PrjCoordSys prjCoordSys = listDataset[0].PrjCoordSys;
                ((ProjectionInfoControl)projectionInfoControl).PrjCoordSys = listDataset[0].PrjCoordSys;
                ((ProjectionInfoControl)projectionInfoControl).TransDataset = listDataset[0];
                ((ProjectionInfoControl)projectionInfoControl).TargetDatasource = listDataset[0].Datasource;

                this.ParentPropertyControl.RightControl = projectionInfoControl;
            }
            catch
            { }
        }

        /// <summary>
        /// Routes edits from the projection panel. IsTransParamChanged true runs a conversion;
        /// false only assigns the panel's coordinate system to the dataset.
        /// </summary>
        private void control_PrjCoordSysParamChanged(object sender, ProjectionInfoControl.CoordSysTransParamArgs e)
        {
            try
            {
                // Events are ignored unless this tree is the parent's current left control.
                if (this.ParentPropertyControl.LeftControl.Equals(this))
                {
                    //  如果坐标系转换参数发生变化，先进行坐标系的转换，否则就修改将要转换成的坐标系
                    if (e.IsTransParamChanged)
                    {
                        DoCoordSysTrans(sender as ProjectionInfoControl);
                    }
                    else
                    {
                        DoPrjCoordSysChanged(sender as ProjectionInfoControl);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改将要转换成的坐标系
        /// </summary>
        /// <param name="control"></param>
        private void DoPrjCoordSysChanged(ProjectionInfoControl control)
        {
            // Re-reads the selected node as PreSelectedNode before acting on it.
            try
            {
                // 获取对应的数据集
                this.PreSelectedNode = this.TreeViewDataset.SelectedNode;
                PropertyTreeNodeType type = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                Dataset[] datasets;
                // A root node stands for all datasets, while a child node stands for the dataset
                // at its own index (a child at index 2 gives Datasets[2]). In both cases only the
                // first element of the array is changed.
                if (this.PreSelectedNode.Parent == null)
                {
                    datasets = this.Datasets;
                }
                else
                {
                    datasets = new Dataset[1];
                    datasets[0] = this.Datasets[this.PreSelectedNode.Index];
                }

                // 设置坐标系
                datasets[0].PrjCoordSys = control.PrjCoordSys;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 坐标系转换
        /// </summary>
        private void DoCoordSysTrans(ProjectionInfoControl control)
        {
            try
            {
                // 获取对应的数据集
                this.PreSelectedNode = this.TreeViewDataset.SelectedNode;
                PropertyTreeNodeType type = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                Dataset[] datasets;
                if (this.PreSelectedNode.Parent == null)
                {
                    datasets = this.Datasets;
                }
                else
                {
                    datasets = new Dataset[1];
                    datasets[0] = this.Datasets[this.PreSelectedNode.Index];
                }
                // The panel performs the conversion itself on the selected node's first dataset.
                control.DoConvertCoordSys(datasets[0]);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存上次选中树结点对应的面板中的信息
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            DialogResult result = DialogResult.No;
            try
            {
                // PreSelectedNode is null until the first selection, so nothing is prompted before
                // that.
                if (this.PreSelectedNode != null)
                {
                    // 获取对应的数据集
                    PropertyTreeNodeType type = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                    Dataset[] datasets;
                    if (this.PreSelectedNode.Parent == null)
                    {
                        datasets = this.Datasets;
                    }
                    else
                    {
                        datasets = new Dataset[1];
                        datasets[0] = this.Datasets[this.PreSelectedNode.Index];
                    }

                    // 属性发生更改，在切换结点之前显示提示保存信息对话框
                    DataPropertyControl dataPropertyControl = ParentPropertyControl.RightControl as DataPropertyControl;
                    // Only panels that are DataPropertyControl instances carry a modified flag.
                    // Any other right-hand panel is never prompted.
                    if (dataPropertyControl != null && dataPropertyControl.IsModifyed)
                    {
                        // On Yes, the node's own fill method runs again with bSave true to commit
                        // the edits. On No, the modified flag is cleared so the same edits do not
                        // prompt again. On Cancel, the result goes back to the caller unchanged.
                        result = MessageBox.Show(UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Yes)
                        {
                            SetPropertyControlDelegate setPropertyControlDelegate = this.m_setPropertyControlDelegates[type];
                            setPropertyControlDelegate(datasets, true);
                        }
                        else if (result == DialogResult.No)
                        {
                            dataPropertyControl.IsModifyed = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // A failed save after Yes becomes Cancel, so the caller stays on the current node
                // instead of dropping the edits.
                if (result == DialogResult.Yes)
                {
                    result = DialogResult.Cancel;
                }
            }
            return result;
        }

        private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // Reacts only to a close of the property panel bar whose left control is a tree of
                // this type, and only if no other handler has already cancelled the close.
                if (!e.Cancel && e.Type == DockControlBarType.PropertyControl && e.LeftControl is DatasetImageCollectionPropertyTreeControl)
                {
                    //主窗口属性面板已经关闭，但在关闭的时候需要判断是否保存
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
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

        private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                // The same save check is made before the property control switches its content,
                // but only when the control involved is a tree of this type.
                if (!e.Cancel && e.Control is DatasetImageCollectionPropertyTreeControl)
                {
                    //属性改变要判断当前树结点对应的面板信息是否保存
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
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

        public override void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Cancelling here keeps the old node selected, so AfterSelect does not run and the
                // modified panel stays open.
                if (SavePreSelectedControlInfo() == DialogResult.Cancel)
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
                // 找出在TreeView控件中被选中的结点
                this.PreSelectedNode = e.Node;

                // 获取对应的数据集
                PropertyTreeNodeType type = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                Dataset[] datasets;
                // Builds the dataset array with the same root-or-child rule used by the save and
                // coordinate system methods.
                if (this.PreSelectedNode.Parent == null)
                {
                    datasets = this.Datasets;
                }
                else
                {
                    datasets = new Dataset[1];
                    datasets[0] = this.Datasets[e.Node.Index];
                }

                SetPropertyControlDelegate setPropertyControlDelegate = this.m_setPropertyControlDelegates[type];
                // bSave false: the panel is only filled, nothing is written back.
                setPropertyControlDelegate(datasets, false);

                // Records the selected node's type on the parent panel.
                this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
    #endregion
}
