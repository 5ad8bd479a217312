/*
 * Shows the properties of image datasets as a tree with three top-level nodes (general info, image
 * properties and projection), each tagged with a node type. Selecting a node looks up a delegate
 * by that tag, and the delegate puts the matching control in the parent property control's right
 * panel. Before a node switch, a dock bar close or a property control change,
 * SavePreSelectedControlInfo offers to save unsaved edits in the right panel, and a Cancel answer
 * vetoes the action. Edits from the projection control either transform the first dataset's
 * coordinates or only reassign its coordinate system. PreSelectedNode carries the current node
 * between these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class DatasetImagePropertyTreeControl : DatasetPropertyTreeControl
    {
        /// <summary>
        /// bSave is false when a node is only being displayed and true when the save prompt asks
        /// the same control to write its edits back.
        /// </summary>
        internal delegate void SetPropertyControlDelegate(Dataset[] datasets, bool bSave);        

        IContainer components;
        /// <summary>
        /// Maps each node tag to the method that fills the right panel; the keys must match the Tag
        /// values set in InitializeNodes, because a tag with no entry makes the indexer throw, and
        /// the callers catch that and only log it.
        /// </summary>
        Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate> m_setPropertyControlDelegates;
        
        public DatasetImagePropertyTreeControl()
        {    
            m_setPropertyControlDelegates = new Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate>();
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.Info, SetPropertyInfoControl);
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.Image, SetImagePropertyInfoControl);
            m_setPropertyControlDelegates.Add(PropertyTreeNodeType.Projection, SetProjectionInfoControl);
            // These handlers are attached to static events, so every instance of this tree
            // receives every close or change request until Dispose removes them.
            UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            UI.CommonToolkit.PropertyControlDataChangingEvent += new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);   
        }

        //初始化树节点		
        public override void InitializeNodes()
        {
            try
            {   
                // All three nodes are added at the root, so their Parent is null and the selection
                // handlers pass the whole Datasets array rather than one dataset picked by node
                // index.
                TreeNode nodeInfo = TreeViewDataset.Nodes.Add(DataViewResources.String_Property_PropertyInfo);
                nodeInfo.ImageKey = DataViewResources.String_Property_PropertyInfo;
                nodeInfo.SelectedImageKey = DataViewResources.String_Property_PropertyInfo;
                // The Tag is the lookup key into m_setPropertyControlDelegates, so it is what
                // decides which panel a click shows.
                nodeInfo.Tag = PropertyTreeNodeType.Info;

                TreeNode nodeImage = TreeViewDataset.Nodes.Add(DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty);
                nodeImage.ImageKey = DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty;
                nodeImage.SelectedImageKey = DataViewResources.String_DatasetGridPropertyControl_GroupBoxImageProperty;
                nodeImage.Tag = PropertyTreeNodeType.Image;               

                TreeNode nodeProjection = TreeViewDataset.Nodes.Add(DataViewResources.String_Property_ProjectionInfo);
                nodeProjection.ImageKey = DataViewResources.String_Property_ProjectionInfo;
                nodeProjection.SelectedImageKey = DataViewResources.String_Property_ProjectionInfo;
                nodeProjection.Tag = PropertyTreeNodeType.Projection;
                
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

       

        /// <summary>
        /// Reuses the control already in the right panel when GetControl finds one of this type,
        /// else creates one; only the first dataset is shown. Any exception, for example from an
        /// empty array, is swallowed with no output, so the right panel stays as it was.
        /// </summary>
        public void SetPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                DatasetPropertyControl propertyGridControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightPanel, typeof(DatasetPropertyControl)) as DatasetPropertyControl;
                if (propertyGridControl == null)
                {
                    propertyGridControl = new DatasetPropertyControl();                    
                }
                propertyGridControl.UpdataDatasetInfo(listDataset[0],bSave);
                ParentPropertyControl.RightControl = propertyGridControl;
            }
            catch
            {
            }
        }

        
       public void SetImagePropertyInfoControl(Dataset[] listDataset, bool bSave)
       {
           try
           {
               DatasetImagePropertyControl pControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightPanel,typeof(DatasetImagePropertyControl)) as DatasetImagePropertyControl;
               if (pControl == null)
               {
                   pControl = new DatasetImagePropertyControl();
               }
               // The as cast passes null when the first dataset is not a DatasetImage.
               pControl.UpdataDatasetImageInfo(listDataset[0] as DatasetImage, bSave);                
               ParentPropertyControl.RightControl = pControl;
           }
           catch
           {
           }
       }

        public void SetProjectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                ProjectionInfoControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightPanel, typeof(ProjectionInfoControl)) as ProjectionInfoControl;
                if (control == null)
                {
                    control = new ProjectionInfoControl();
                }

                // Removing the handler before adding it keeps a reused control from holding two
                // subscriptions, which would run the transform or reassignment twice for one edit.
                control.PrjCoordSysParamChanged -= new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(control_PrjCoordSysParamChanged);
                control.PrjCoordSysParamChanged += new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(control_PrjCoordSysParamChanged);

                // Only the first dataset's coordinate system, the dataset itself and its
                // datasource are handed to the control.
                control.PrjCoordSys          = listDataset[0].PrjCoordSys;
                control.TransDataset         = listDataset[0];
                control.TargetDatasource     = listDataset[0].Datasource;
                ParentPropertyControl.RightControl = control;
            }
            catch
            {
            }
        }
       
        //坐标系改变事件
        void control_PrjCoordSysParamChanged(object sender, ProjectionInfoControl.CoordSysTransParamArgs e)
        {
            try
            {
                // The handler stays attached to the projection control after it is shown, so this
                // check acts only while this tree is the parent's left control.
                if (ParentPropertyControl.LeftControl.Equals(this))
                {
                    // A change to the transformation parameters converts the dataset's data; any
                    // other change only replaces the coordinate system the dataset reports.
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
        /// 设置数据集的投影坐标系
        /// </summary>
        void DoPrjCoordSysChanged(ProjectionInfoControl control)
        {
            try
            {
                // Uses the tree's current selection and stores it back as PreSelectedNode before
                // choosing which datasets to change.
                PreSelectedNode = m_treeViewDataset.SelectedNode;
                PropertyTreeNodeType propertyTreeNodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                Dataset[] datasets;

                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new Dataset[] { Datasets[PreSelectedNode.Index] };
                }

                // Only the first dataset receives the new coordinate system, even when a root node
                // covers several datasets.
                datasets[0].PrjCoordSys = control.PrjCoordSys;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void DoCoordSysTrans(ProjectionInfoControl control)
        {
            try
            {
                PreSelectedNode = m_treeViewDataset.SelectedNode;
                PropertyTreeNodeType propertyTreeNodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                Dataset[] datasets;

                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new Dataset[] { Datasets[PreSelectedNode.Index] };
                }

                // The conversion runs on the first dataset only, using the parameters held by the
                // projection control.
                control.DoConvertCoordSys(datasets[0]);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //在节点切换前的界面信息是否要保存的提示
        private DialogResult SavePreSelectedControlInfo()
        {
            // Starts as No, so when nothing is modified or an exception occurs the caller goes on;
            // only a user's Cancel returns Cancel.
            DialogResult dialogResult = DialogResult.No;
            try
            {
                if (PreSelectedNode != null)
                {
                    Dataset[] datasets;
                    PropertyTreeNodeType propertyTreeNodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                    // A root node stands for all datasets; a child node picks one dataset by its
                    // index among its siblings.
                    if (PreSelectedNode.Parent == null)
                    {
                        datasets = Datasets;
                    }
                    else
                    {
                        datasets = new Dataset[] { Datasets[PreSelectedNode.Index] };
                    }                    

                    // The right panel's control is checked only if it is a DataPropertyControl;
                    // any other control, or an unmodified one, gives no prompt.
                    DataPropertyControl preSelectedControl = this.ParentPropertyControl.RightControl as DataPropertyControl;
                    if (preSelectedControl != null && preSelectedControl.IsModifyed)
                    {
                        dialogResult = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        // Yes reruns the delegate of the node that was selected before the switch,
                        // with bSave true, so the same control saves its own edits.
                        if (dialogResult == DialogResult.Yes)
                        {
                            SetPropertyControlDelegate method;
                            method = m_setPropertyControlDelegates[propertyTreeNodeType];
                            method(datasets, true);                            
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            // No clears the modified flag, so the same edits do not trigger the
                            // prompt again.
                            preSelectedControl.IsModifyed = false;
                        }
                    }                    
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dialogResult;
        }

        /// <summary>
        /// 当dock控件要关闭时引发关闭事件
        /// 在这树下的节点对应的结果信息是一个控件的情况下，
        /// 树控件关闭时应该先判断这个控件是否是已修改的且没保存的。
        /// 如果修改了没保存，那么弹出要求保存的提示。
        /// </summary>
        void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // Matches any DatasetImagePropertyTreeControl as the left control, not only this
                // instance, and because the event is static every live instance runs this check.
                if (!e.Cancel && e.Type==DockControlBarType.PropertyControl && (e.LeftControl as DatasetImagePropertyTreeControl != null))
                {
                    // Setting Cancel on the shared arguments stops the dock bar from closing, and
                    // later handlers skip their prompt because e.Cancel is already true.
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

        //关闭树节点前的操作
        void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                // Same pattern for a change of property control: the prompt runs only if no
                // earlier handler has cancelled.
                if (!e.Cancel && (e.Control as DatasetImagePropertyTreeControl != null))
                {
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

        /// <summary>
        /// 当树节点切换前的事件
        /// </summary>
        public override void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Cancelling here keeps the old node selected, so the modified control and its
                // edits stay in the right panel.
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

        /// <summary>
        /// 树节点改变后,需要同时改变对应的属性控件
        /// </summary>
        public override void m_treeViewDataset_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Updating PreSelectedNode here means the next save prompt refers to the node now
                // shown.
                PreSelectedNode = e.Node;
                Dataset[] datasets;
                PropertyTreeNodeType propertyTreeNodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new Dataset[] { Datasets[e.Node.Index] };
                }

                SetPropertyControlDelegate method = m_setPropertyControlDelegates[propertyTreeNodeType];
                // bSave false only displays the datasets; CurrentNodeType is set afterwards, so it
                // stays at its old value if the delegate lookup throws.
                method(datasets, false);
                ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The static events hold a reference to this instance, so without removing the
            // handlers a disposed tree would stay in memory and keep prompting on every close or
            // change.
            if (disposing)
            {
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
        /// Designer layout: font-based scaling and a default size of 258 by 233 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DatasetImagePropertyTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DatasetImagePropertyTreeControl";
            this.Size = new System.Drawing.Size(258, 233);
            this.ResumeLayout(false);

        }
    }
}
