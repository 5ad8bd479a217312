/*
 * Refreshes each selected datasource and skips null entries. The command is enabled whenever at
 * least one datasource is selected.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionReConnectDatasource : CtrlAction
    {
        public _CtrlActionReConnectDatasource()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                // An exception from any Refresh ends the loop, so datasources after the failing
                // one are not refreshed. Only the stack trace is written to the output window.
                foreach (Datasource item in Application.ActiveDatasources)
                {
                    if (item != null)
                    {
                        item.Refresh();                        
                    }                        
                }               
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                result = Application.ActiveDatasources.Length > 0;
            }
            catch
            {
            }
            return result;
        }
    }
}
