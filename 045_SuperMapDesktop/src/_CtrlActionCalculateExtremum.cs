/*
 * Records the grid extremum command as run, then recomputes the extreme values of every active
 * dataset that is a grid. For each grid it writes a success or failure message to the output
 * window and logs the start and the outcome to the usage tracker. An exception stops the loop and
 * is reported once. The command is enabled when at least one dataset is active and the first of
 * them is not read-only.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionCalculateExtremum:CtrlAction
    {
        public _CtrlActionCalculateExtremum()
        {

        }

        public override void Run()
        {
            try
            {
                //日志
                Application.ActiveApplication.UserInfoManage.FunctionRun( FunctionID.DatasetGridCalculateExtremum);

                // Both branches below overwrite this, so each printed message belongs to the
                // current grid.
                string strMessage = string.Empty;
                // Active datasets that are not grids are skipped.
                foreach (SuperMap.Data.Dataset ds in Application.ActiveDatasets)
                {
                    SuperMap.Data.DatasetGrid dsGrid = ds as SuperMap.Data.DatasetGrid;
                    if (dsGrid == null)
                    {
                        continue;
                    }

                    //日志
                    Application.ActiveApplication.UserInfoManage.FunctionStart( FunctionID.DatasetGridCalculateExtremum);

                    // The usage log gets one start entry per grid, followed by exactly one success
                    // or failed entry.
                    if (dsGrid != null && dsGrid.CalculateExtremum())
                    {
                        strMessage = string.Format(DataEditorResources.String_CalculateExtremum_Success, dsGrid.Name);

                        //日志
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess( FunctionID.DatasetGridCalculateExtremum);
                    }
                    else
                    {
                        // Reached only when the computation returns false; dsGrid cannot be null
                        // here because non-grid datasets were skipped above.
                        strMessage = string.Format(DataEditorResources.String_CalculateExtremum_Failed, dsGrid.Name);

                        //日志
                        Application.ActiveApplication.UserInfoManage.FunctionFailed( FunctionID.DatasetGridCalculateExtremum);
                    }
                    Application.ActiveApplication.Output.Output(strMessage, InfoType.Success);
                }
            }
            catch (Exception ex)
            {
                //日志
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetGridCalculateExtremum);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Only the first active dataset is checked; the others, and whether any of them is
                // a grid, are not looked at. Any exception leaves the command disabled.
                enable = Application.ActiveDatasets.Length > 0 && !Application.ActiveDatasets[0].IsReadOnly;
            }
            catch
            {
            }
            return enable;
        }
    }
}
