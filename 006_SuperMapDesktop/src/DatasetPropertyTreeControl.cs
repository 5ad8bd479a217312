/*
 * Shows a dataset property tree with two root nodes, one for general properties and one for
 * projection, and fills the parent property control's right panel to match the selected node. The
 * dictionary built in the constructor maps each node's PropertyTreeNodeType tag to a method with
 * the SetPropertyControlDelegate signature. AfterSelect calls that method with bSave false so it
 * only displays. Before the selection changes, the property dock closes, or property data changes,
 * SavePreSelectedControlInfo prompts about unsaved edits in the right panel. It saves by calling
 * the same method with bSave true. A Cancel result vetoes the pending event, and PreSelectedNode
 * carries the last selection between these steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

// ReSharper disable CheckNamespace
namespace SuperMap.Desktop
// ReSharper restore CheckNamespace
{
    internal partial class DatasetPropertyTreeControl : SuperMap.Desktop.UI.DatasetPropertyTreeControl
    {
        public DatasetPropertyTreeControl()
        {
            // Only the two node types created in InitializeNodes get an entry. Lookups with any
            // other tag throw, and the callers catch that exception and log it.
            this.m_setPropertyControlDelegates = new Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate>();
            this.m_setPropertyControlDelegates.Add(PropertyTreeNodeType.PropertyInformation, this.SetPropertyInfoControl);
            this.m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ProjectionInformation, this.SetProjectionInfoControl);

            // These are static toolkit events, so this instance receives every close and data-change
            // notification until Dispose removes its handlers.
            UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            UI.CommonToolkit.PropertyControlDataChangingEvent += new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
        }

        /// <summary>
        /// 初始化数据集插件的子节点
        /// </summary>
        public override void InitializeNodes()
        {
            try
            {
                // Both nodes are added at the root, so their Parent is null and the selection
                // handlers pass the whole Datasets array. The Tag is what later code casts to
                // PropertyTreeNodeType to pick the panel method. Each node uses its display string
                // as its image key.
                TreeNode propertyNode = TreeViewDataset.Nodes.Add(DataViewResources.String_Property_PropertyInfo);
                propertyNode.ImageKey = DataViewResources.String_Property_PropertyInfo;
                propertyNode.SelectedImageKey = DataViewResources.String_Property_PropertyInfo;
                propertyNode.Tag = PropertyTreeNodeType.PropertyInformation;

                TreeNode projectionNode = TreeViewDataset.Nodes.Add(DataViewResources.String_Property_ProjectionInfo);
                projectionNode.ImageKey = DataViewResources.String_Property_ProjectionInfo;
                projectionNode.SelectedImageKey = DataViewResources.String_Property_ProjectionInfo;
                projectionNode.Tag = PropertyTreeNodeType.ProjectionInformation;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public void SetPropertyInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                // Reuses the DatasetPropertyControl already in the right-top panel if there is
                // one, and creates a new control otherwise.
                var propertyInfoControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightTop, typeof(DatasetPropertyControl)) as DatasetPropertyControl;
                if (propertyInfoControl == null)
                {
                    propertyInfoControl = new DatasetPropertyControl();
                }

                // Only the first dataset is shown. When bSave is true, the same call also saves
                // the panel's edits to that dataset.
                propertyInfoControl.UpdataDatasetInfo(listDataset[0], bSave);
                this.ParentPropertyControl.RightControl = propertyInfoControl;
            }
            catch
            {
                // A failure is rethrown only while saving, so SavePreSelectedControlInfo can turn
                // it into Cancel. While only displaying, errors are ignored so that the selection
                // still goes through.
                if (bSave)
                {
                    throw;
                }
            }
        }

        public void SetProjectionInfoControl(Dataset[] listDataset, bool bSave)
        {
            try
            {
                var projectionControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.RightTop, typeof(ProjectionInfoControl)) as ProjectionInfoControl;

                if (projectionControl == null)
                {
                    // Only a newly created panel gets the handler. Removing it before adding it
                    // keeps the handler to a single subscription.
                    projectionControl = new ProjectionInfoControl();

                    projectionControl.PrjCoordSysParamChanged -= control_PrjCoordSysParamChanged;
                    projectionControl.PrjCoordSysParamChanged += control_PrjCoordSysParamChanged;
                }
                var prj = listDataset[0].PrjCoordSys;
                // The panel shows the first dataset's coordinate system. When bSave is true,
                // nothing is written back here.
                projectionControl.PrjCoordSys = listDataset[0].PrjCoordSys;
                this.ParentPropertyControl.RightControl = projectionControl;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks whether to keep unsaved edits in the right panel before the selection or panel
        /// changes. Returns No when nothing was modified or nothing was selected, and Cancel when
        /// the user wants to stay or saving failed.
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            // No is the default and lets the pending change go ahead, for example when nothing has
            // been selected yet or nothing was edited.
            DialogResult result = DialogResult.No;
            try
            {
                if (PreSelectedNode != null)
                {
                    // Resolves the same datasets that were displayed when this node was selected,
                    // so a save reaches the dataset being edited.
                    var infoType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                    Dataset[] datasets;
                    if (PreSelectedNode.Parent == null)
                    {
                        datasets = Datasets;
                    }
                    else
                    {
                        datasets = new[] {Datasets[PreSelectedNode.Index]};
                    }

                    DataPropertyControl propertyControl = this.ParentPropertyControl.RightControl as DataPropertyControl;
                    // Only panels derived from DataPropertyControl can report unsaved edits. Any
                    // other panel lets the change proceed without a prompt.
                    if (propertyControl != null && propertyControl.IsModifyed)
                    {
                        result = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Yes)
                        {
                            SetPropertyControlDelegate saveInfo = this.m_setPropertyControlDelegates[infoType];
                            try
                            {
                                // If saving throws, the result becomes Cancel and the exception
                                // reaches the outer catch. That catch logs it and still returns
                                // Cancel, which blocks the change so the edits are not lost.
                                saveInfo(datasets, true);
                            }
                            catch
                            {
                                result = DialogResult.Cancel;
                                throw;
                            }
                        }
                        else if (result == DialogResult.No)
                        {
                            // Clearing the flag discards the edits and stops later events from
                            // asking again about the same changes.
                            propertyControl.IsModifyed = false;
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

        private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // Skips the prompt if another handler has already cancelled, and reacts only when
                // the property dock is closing.
                if (!e.Cancel && e.Type == DockControlBarType.PropertyControl)
                {
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                // Fires for any property control data change, because the toolkit event is shared
                // by every instance.
                if (!e.Cancel)
                {
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Cancelling keeps the previous node selected, so its panel and unsaved edits stay
                // in place.
                if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void m_treeViewDataset_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Stored here so the next prompt knows which node's datasets and panel the edits
                // belong to.
                PreSelectedNode = e.Node;
                Dataset[] datasets;

                var controlInfoType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    // A child node's position under its parent picks a single dataset.
                    datasets = new[] { Datasets[e.Node.Index] };
                }

                SetPropertyControlDelegate setControlInfo = this.m_setPropertyControlDelegates[controlInfoType];
                // The false flag means the panel only shows the data and does not save.
                setControlInfo(datasets, false);

                // Tells the parent property control which kind of panel is now showing.
                this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
    }
}
