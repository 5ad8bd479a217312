/*
 * Handles changes raised by a projection panel and applies them to the dataset picked by the tree
 * selection. control_PrjCoordSysParamChanged dispatches on IsTransParamChanged: it either converts
 * the data through DoCoordSysTrans or assigns the new coordinate system through
 * DoPrjCoordSysChanged. Every method here resolves its datasets the same way and then acts only on
 * the first element of that array. Each also stores the current tree selection in PreSelectedNode,
 * which the save prompt in the main class reads. Exceptions are caught and their stack traces
 * written to the application output, so they never reach the panel that raised the event.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

// ReSharper disable CheckNamespace
namespace SuperMap.Desktop
// ReSharper restore CheckNamespace
{
    partial class DatasetPropertyTreeControl
    {
        #region 事件处理

        private void control_PrjCoordSysParamChanged(Object sender, ProjectionInfoControl.CoordSysTransParamArgs e)
        {
            try
            {
                // A change to the transformation parameters means the stored coordinates must be
                // converted. Any other change only replaces the coordinate system assigned to the
                // dataset.
                if (e.IsTransParamChanged)
                {
                    DoCoordSysTrans(sender as ProjectionInfoControl);
                }
                else
                {
                    DoPrjCoordSysChanged(sender as ProjectionInfoControl);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void control_CoordSysTransParamChanged(Object sender, EventArgs e)
        {
            try
            {
                PreSelectedNode = m_treeViewDataset.SelectedNode;
                var nodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                Dataset[] datasets;
                // A root node stands for every dataset in Datasets. A child node stands for one
                // dataset, taken by its position under its parent; for example, the third child
                // gives Datasets[2].
                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new[] { Datasets[PreSelectedNode.Index] };
                }

                var control = sender as ProjectionInfoControl;

                // Only datasets[0] is converted. With a root node over several datasets, the
                // remaining ones keep their coordinates.
                control.DoConvertCoordSys(datasets[0]);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void control_PrjCoordSysChanged(Object sender, EventArgs e)
        {
            try
            {
                PreSelectedNode = m_treeViewDataset.SelectedNode;
                var nodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                Dataset[] datasets;
                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new[] { Datasets[PreSelectedNode.Index] };
                }

                var control = sender as ProjectionInfoControl;
                // Assigns the panel's coordinate system without converting any coordinates.
                datasets[0].PrjCoordSys = control.PrjCoordSys;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DoPrjCoordSysChanged(ProjectionInfoControl control)
        {
            try
            {
                PreSelectedNode = m_treeViewDataset.SelectedNode;
                var nodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                Dataset[] datasets;
                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new[] { Datasets[PreSelectedNode.Index] };
                }

                // Assigns the coordinate system to the first resolved dataset only. The geometry
                // is left as stored.
                datasets[0].PrjCoordSys = control.PrjCoordSys;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DoCoordSysTrans(ProjectionInfoControl control)
        {
            try
            {
                PreSelectedNode = m_treeViewDataset.SelectedNode;
                var nodeType = (PropertyTreeNodeType)PreSelectedNode.Tag;
                Dataset[] datasets;
                if (PreSelectedNode.Parent == null)
                {
                    datasets = Datasets;
                }
                else
                {
                    datasets = new[] { Datasets[PreSelectedNode.Index] };
                }

                // The conversion itself is done by the panel, which is given the first resolved
                // dataset.
                control.DoConvertCoordSys(datasets[0]);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
