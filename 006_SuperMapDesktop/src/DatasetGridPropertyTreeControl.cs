/*
 * Shows a property tree of three fixed nodes for a grid dataset and puts the matching editor panel
 * in the parent property control's right side. Each node's Tag holds a PropertyTreeNodeType, which
 * keys a dictionary of setter methods. Selecting a node calls that setter with bSave false to fill
 * the panel. Before the selection changes, or before the property bar closes or switches data, the
 * user is asked about unsaved edits; answering Yes calls the same setter with bSave true.
 * Projection edits come back through an event on the projection panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  该类为数据集的属性窗口树
    /// </summary>
    internal class DatasetGridPropertyTreeControl : DatasetPropertyTreeControl
    {

        /// <summary>
        /// Maps each node type stored in a tree node's Tag to the method that shows, or with bSave
        /// true saves, its right-hand panel; a Tag with no entry here makes the lookup throw.
        /// </summary>
        private Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate> m_setPropertyControlDelegates;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Setters take the whole dataset array, but every setter in this class reads only element
        /// 0.
        /// </summary>
        internal delegate void SetPropertyControlDelegate(Dataset[] datasets, bool bSave);

        public DatasetGridPropertyTreeControl()
        {
            // The keys must match the three Tags assigned in InitializeNodes.
            m_setPropertyControlDelegates = new Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate>();
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.DatasetPropertyType, SetPropertyInfoControl);
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.DatasetGridPropertyType, SetGridPropertyInfoControl);
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.PrjCoordSysPropertyType, SetProjectionInfoControl);

            // These are static events, so each instance reacts to them until Dispose removes its
            // handlers.
            UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            UI.CommonToolkit.PropertyControlDataChangingEvent += new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
        }

        /// <summary>
        /// 初始化数据集属性树节点，主要为树节点设置显示图标 
        /// </summary>
        public override void InitializeNodes()
        {
            // Any failure is written as a stack trace to the application output rather than
            // rethrown, so a partly built tree can remain.
            try
            {
                // Each image key is the same resource string as the node text, so the tree's image
                // list is looked up by that text.
                TreeNode nodeInfo = base.TreeViewDataset.Nodes.Add(DataViewResources.String_Property_PropertyInfo);
                nodeInfo.ImageKey = DataViewResources.String_Property_PropertyInfo;
                nodeInfo.SelectedImageKey = DataViewResources.String_Property_PropertyInfo;
                // The Tag is what AfterSelect and SavePreSelectedControlInfo cast back to pick the
                // setter.
                nodeInfo.Tag = PropertyTreeNodeType.DatasetPropertyType;

                TreeNode nodeGridInfo = base.TreeViewDataset.Nodes.Add(DataViewResources.String_Grid_Property_PropertyInfo);
                nodeGridInfo.ImageKey = DataViewResources.String_Grid_Property_PropertyInfo;
                nodeGridInfo.SelectedImageKey = DataViewResources.String_Grid_Property_PropertyInfo;
                nodeGridInfo.Tag = PropertyTreeNodeType.DatasetGridPropertyType;

                TreeNode nodePrjCoordSys = base.TreeViewDataset.Nodes.Add(DataViewResources.String_Property_ProjectionInfo);
                nodePrjCoordSys.ImageKey = DataViewResources.String_Property_ProjectionInfo;
                nodePrjCoordSys.SelectedImageKey = DataViewResources.String_Property_ProjectionInfo;
                nodePrjCoordSys.Tag = PropertyTreeNodeType.PrjCoordSysPropertyType;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置数据集的属性窗口
        /// </summary>
        /// <param name="listDataset"></param>
        /// <param name="bSave"></param>
        public void SetPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                // The existing panel of this type is reused when the parent already shows one, so
                // it is not rebuilt on every selection.
                DatasetPropertyControl datasetInfoControl = base.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(DatasetPropertyControl)) as DatasetPropertyControl;

                if (datasetInfoControl == null)
                {
                    datasetInfoControl = new DatasetPropertyControl();
                }
                // bSave is passed through unchanged, so this one method serves both display and
                // save.
                datasetInfoControl.UpdataDatasetInfo(listDataset[0], bSave);
                base.ParentPropertyControl.RightControl = datasetInfoControl;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Works like SetPropertyInfoControl, but for the grid panel; any exception is silently
        /// dropped.
        /// </summary>
        public void SetGridPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetGridPropertyControl datasetInfoControl = base.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(DatasetGridPropertyControl)) as DatasetGridPropertyControl;

                if (datasetInfoControl == null)
                {
                    datasetInfoControl = new DatasetGridPropertyControl();
                }
                // The "as" cast yields null when the first dataset is not a DatasetGrid, and null
                // is then passed on.
                datasetInfoControl.UpdataDatasetGridInfo(listDataset[0] as DatasetGrid, bSave);
                base.ParentPropertyControl.RightControl = datasetInfoControl; 
            }
            catch
            {
            }
        }

        public void SetProjectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                ProjectionInfoControl prjInfoControl = base.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(ProjectionInfoControl)) as ProjectionInfoControl;

                if (prjInfoControl == null)
                {
                    prjInfoControl = new ProjectionInfoControl();
                }
                // The remove-then-add pairing keeps exactly one subscription from this tree when
                // the panel is reused across selections, so one change is not handled twice.
                prjInfoControl.PrjCoordSysParamChanged -= control_PrjCoordSysParamChanged;
                prjInfoControl.PrjCoordSysParamChanged += control_PrjCoordSysParamChanged;
                // All three values come from the first dataset, so the dataset's own datasource is
                // used as the target.
                prjInfoControl.PrjCoordSys = listDataset[0].PrjCoordSys;
                prjInfoControl.TransDataset = listDataset[0];
                prjInfoControl.TargetDatasource = listDataset[0].Datasource;
                base.ParentPropertyControl.RightControl = prjInfoControl;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void control_PrjCoordSysParamChanged(object sender, ProjectionInfoControl.CoordSysTransParamArgs e)
        {
            try
            {
                // Only acts while this tree is the parent's left control; otherwise the event is
                // ignored.
                if (base.ParentPropertyControl.LeftControl.Equals(this))
                {
                    // A change of transformation parameters converts the data, while any other
                    // change only reassigns the coordinate system.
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
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }


        }

        private void DoPrjCoordSysChanged(ProjectionInfoControl control)
        {
            try
            {
                // The current selection is also stored as PreSelectedNode, so later save prompts
                // refer to it.
                this.PreSelectedNode = m_treeViewDataset.SelectedNode;
                PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;

                Dataset[] datasets;
                // A top-level node stands for all datasets, and a child node stands for the
                // dataset at its index; every node added by InitializeNodes is top-level.
                if (this.PreSelectedNode.Parent == null)
                {
                    datasets = this.Datasets;
                }
                else
                {
                    datasets = new Dataset[1];
                    datasets[0] = this.Datasets[this.PreSelectedNode.Index];
                }
                // Only the first dataset of the chosen array receives the new coordinate system.
                datasets[0].PrjCoordSys = control.PrjCoordSys;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Works like DoPrjCoordSysChanged, but asks the panel to convert the first dataset's
        /// coordinates instead of just relabelling them.
        /// </summary>
        private void DoCoordSysTrans(ProjectionInfoControl control)
        {


            try
            {
                this.PreSelectedNode = m_treeViewDataset.SelectedNode;
                PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;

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
                control.DoConvertCoordSys(datasets[0]);
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);

            }
        }


        /// <summary>
        /// Returns No when there is no previous node or nothing was modified; it returns Yes, No or
        /// Cancel as answered when the right panel reports edits. Callers cancel their action only
        /// on Cancel.
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            // If an exception occurs, the answer obtained so far is still returned.
            DialogResult result = DialogResult.No;
            try
            {
                if (this.PreSelectedNode != null)
                {
                    PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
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

                    // Only panels derived from DataPropertyControl can be checked for edits, so
                    // other panels never cause a prompt.
                    DataPropertyControl savePropertyControl = base.ParentPropertyControl.RightControl as DataPropertyControl;
                    if (savePropertyControl != null && savePropertyControl.IsModifyed)
                    {
                        result = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Yes)
                        {
                            // A Yes re-runs the setter for the previous node with bSave true, so
                            // the panel writes its values back.
                            SetPropertyControlDelegate delegateset = m_setPropertyControlDelegates[nodeType];
                            delegateset(datasets, true);
                        }
                        else if (result == DialogResult.No)
                        {
                            // A No discards the edits by clearing the flag, so the same panel does
                            // not ask again.
                            savePropertyControl.IsModifyed = false;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Static event handler: it fires for every live instance, and the check tests only the
        /// left control's type, not whether it is this instance.
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // A closing that is already cancelled, or that belongs to a bar other than the
                // property control, is left alone.
                if (!e.Cancel && e.Type == DockControlBarType.PropertyControl)
                {
                    if (e.LeftControl is DatasetGridPropertyTreeControl)
                    {
                        if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                        {
                            // Choosing Cancel in the prompt keeps the property bar open.
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Works like the closing handler, but runs when the property control is about to show
        /// other data.
        /// </summary>
        private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                if (!e.Cancel)
                {
                    if (e.Control is DatasetGridPropertyTreeControl)
                    {
                        if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Runs before the tree changes selection, while PreSelectedNode still refers to
                // the old node; Cancel keeps the old node selected.
                if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Record the new node first, because later save prompts and projection handlers read
        /// PreSelectedNode.
        /// </summary>
        public override void m_treeViewDataset_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.PreSelectedNode = e.Node;
                PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
                Dataset[] datasets;
                if (this.PreSelectedNode.Parent == null)
                {
                    datasets = this.Datasets;
                }
                else
                {
                    datasets = new Dataset[1];
                    datasets[0] = this.Datasets[e.Node.Index];
                }

                SetPropertyControlDelegate delegateset = m_setPropertyControlDelegates[nodeType];
                // bSave false only fills the panel for display.
                delegateset(datasets, false);
                // The parent keeps the current node type so it knows which panel kind is shown.
                base.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method. Without these lines, the static events would keep this disposed
                // instance reachable and still answering prompts.
                UI.CommonToolkit.DockControlBarClosingEvent -= new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                UI.CommonToolkit.PropertyControlDataChangingEvent -= new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
            }
            if (disposing && (components != null))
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

        #endregion
    }
}
