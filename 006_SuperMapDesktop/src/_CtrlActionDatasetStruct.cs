/*
 * Shows the property dock bar and fills its left pane with a vector-dataset property tree built
 * from the active datasets, dropping any that are not DatasetVector. Run collects the vector
 * datasets and passes them to SetPropertyControl. SetPropertyControl reuses the tree control
 * already in the pane or installs a new one, then selects a fixed node. Enable allows the command
 * only when at least one active dataset is vector. Exceptions are written to the output window as
 * stack traces.
 */
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetStruct : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionDatasetStruct()
        {
        }

        #region CtrlAction 成员

        public override void Run()
        {
            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // The dock bar is built and made visible before its Control is read and cast to
                // PropertyControl.
                dockBar.Build();
                dockBar.Visible = true;
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                List<Dataset> datasetList = new List<Dataset>();
                // Only DatasetVector instances are kept. Other dataset types in the active
                // selection are skipped.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset is DatasetVector)
                    {
                        datasetList.Add(dataset);
                    }
                }
                SetPropertyControl(propertyControl, datasetList.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public void SetPropertyControl(PropertyControl propertyControl, Dataset[] listDataset)
        {
            try
            {
                DatasetVectorPropertyTreeControl datasetVectorPropertyTreeControl = null;
                // An existing tree control in the left pane is reused, and only its Datasets are
                // replaced. Otherwise a new control is created, linked back to the property
                // control and placed in the pane.
                if (propertyControl.LeftControl != null && propertyControl.LeftControl is DatasetVectorPropertyTreeControl)
                {
                    datasetVectorPropertyTreeControl = propertyControl.LeftControl as DatasetVectorPropertyTreeControl;
                    datasetVectorPropertyTreeControl.Datasets = listDataset;
                }
                else
                {
                    datasetVectorPropertyTreeControl = new DatasetVectorPropertyTreeControl();
                    datasetVectorPropertyTreeControl.ParentPropertyControl = propertyControl;
                    datasetVectorPropertyTreeControl.Datasets = listDataset;
                    propertyControl.LeftControl = datasetVectorPropertyTreeControl;
                }
                // The node at index 3 of the tree's root nodes is selected after every call. If
                // the tree has fewer than four root nodes, the indexer throws and the catch below
                // logs it.
                datasetVectorPropertyTreeControl.TreeViewDataset.SelectedNode = datasetVectorPropertyTreeControl.TreeViewDataset.Nodes[3];
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Stops at the first vector dataset. With no active datasets, or if reading them
                // throws, the result stays false.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset is DatasetVector)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
        #endregion
    }
}
