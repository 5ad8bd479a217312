/*
 * Menu action that records use of the grid cut-fill function and opens its dialog modally; it is
 * enabled when a datasource that is not read-only exists.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCutFillWithDatasetGrid : CtrlAction
    {
        public _CtrlActionCutFillWithDatasetGrid()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalyst_CutFillWithGridAnalyst);
                _FormCutFillDatasetGrid formCutFill = new _FormCutFillDatasetGrid();
                formCutFill.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }
        public override bool Enable()
        {
            bool result = false;
            try
            {   

                // Stops at the first writable datasource; no datasources, only read-only ones, or
                // an exception while reading the workspace leaves the action disabled.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        result = true;
                        break;
                    }
                }

            }
            catch
            {

            }
            return result;

        }
    }
}
