/*
 * Menu action that records use of the convert-to-grid function and then opens its dialog modally,
 * enabled while the workspace holds any datasource.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal   class _CtrlActionConvertToGrid:CtrlAction
    {
        public _CtrlActionConvertToGrid()
        {
            
        }

        public override void Run()
        {
            try
            {
                // If recording fails, the dialog is skipped and only the stack trace is output.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalyst_ConvertToGridAnalyst);
                _FormConvertToGrid formConvertToGrid = new _FormConvertToGrid();
                formConvertToGrid.ShowDialog();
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
                // Any exception here is swallowed without output, and the action stays disabled.
                result = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {

            }
            return result;

        }
    }
}
