/*
 * Provides a command that opens the histogram statistics dialog for a point or grid dataset, and
 * decides whether that command is enabled. Run and Enable pick a candidate in a similar way: the
 * first active dataset when any dataset is active, otherwise a scan of the workspace datasources
 * in which writable ones offer point or grid datasets and read-only ones offer only grids. Run
 * then asks for confirmation before opening the dialog on a large grid. It brackets the modal
 * dialog with function start and success notifications, and routes any exception to the
 * application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionGraphHistogram : CtrlAction
    {
        public _CtrlActionGraphHistogram()
        {
            ;
        }
        /// <summary>
        /// Passes the calling item and owning form straight to the base action.
        /// </summary>
        public _CtrlActionGraphHistogram(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // FunctionRun is reported before any dataset lookup, so it is recorded even when
                // no candidate is found and no dialog opens.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.statisticalAnalyst);
                Dataset dataset = null;
                // An active dataset takes precedence: when any dataset is active the workspace is
                // not scanned at all, so an active line or region dataset leaves dataset null and
                // Run ends without a dialog.
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    Dataset activeDataset = Application.ActiveDatasets[0];
                    if (activeDataset.Type == DatasetType.Point || activeDataset.Type == DatasetType.Grid)
                    {
                        dataset = activeDataset;
                    }
                }
                else if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                    foreach (Datasource datasource in datasources)
                    {
                        // Writable datasources accept their first point or grid dataset; read-only
                        // datasources only accept a grid.
                        if (!datasource.IsReadOnly)
                        {
                            foreach (Dataset findDataset in datasource.Datasets)
                            {
                                if (findDataset.Type == DatasetType.Point || findDataset.Type == DatasetType.Grid)
                                {
                                    dataset = findDataset;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (Dataset findDataset in datasource.Datasets)
                            {
                                if (findDataset.Type == DatasetType.Grid)
                                {
                                    dataset = findDataset;
                                    break;
                                }
                            }
                            // A grid found in a read-only datasource ends the scan of the
                            // remaining datasources.
                            if (dataset != null)
                            {
                                break;
                            }
                        }
                    }
                }

                // Stays true for point datasets and small grids; only a declined size prompt below
                // clears it.
                bool isContinuteStatistics = true;
                DatasetGrid datasetGrid = dataset as DatasetGrid;
                if (datasetGrid != null)
                {
                    // The prompt appears when either side exceeds 3000 cells: a 3001 x 200 grid
                    // asks, a 3000 x 3000 grid does not; any answer other than Yes blocks the grid
                    // dialog.
                    if (datasetGrid.Width > 3000 || datasetGrid.Height > 3000)
                    {
                        if (MessageBox.Show(string.Format(SpatialAnalystResources.String_IsStatisticContinue, datasetGrid.Name), SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            isContinuteStatistics = false;
                        }
                    }
                }

                if (dataset != null)
                {
                    _FormGraphHistogram ff = null;

                    // A point dataset is a vector dataset, so this branch ignores
                    // isContinuteStatistics; grids fall to the else branch and need the
                    // confirmation flag.
                    if (dataset is DatasetVector)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.statisticalAnalyst);
                        ff = new _FormGraphHistogram(dataset as DatasetVector, String.Empty);
                        // ShowDialog blocks until the user closes the form, then Dispose frees it
                        // before success is reported.
                        ff.ShowDialog();
                        ff.Dispose();
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.statisticalAnalyst);
                    }
                    else if (isContinuteStatistics)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.statisticalAnalyst);
                        ff = new _FormGraphHistogram(datasetGrid);
                        ff.ShowDialog();
                        ff.Dispose();
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.statisticalAnalyst);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the dialog ends up here, so FunctionSuccess is
                // not reported for that run.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.statisticalAnalyst);
            }

        }

        /// <summary>
        /// Returns true when the same candidate search as Run finds a point or grid dataset; any
        /// exception leaves the result false, so the command is disabled rather than failing.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    Dataset activeDataset = Application.ActiveDatasets[0];
                    if (activeDataset.Type == DatasetType.Point || activeDataset.Type == DatasetType.Grid)
                    {
                        enable = true;
                    }
                }
                else if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                    foreach (Datasource datasource in datasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            foreach (Dataset dataset in datasource.Datasets)
                            {
                                if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Grid)
                                {
                                    enable = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (Dataset dataset in datasource.Datasets)
                            {
                                if (dataset.Type == DatasetType.Grid)
                                {
                                    enable = true;
                                    break;
                                }
                            }
                        }
                        // Stops scanning once any datasource has supplied a candidate.
                        if (enable)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                ;
            }
            return enable;
        }
    }
}
