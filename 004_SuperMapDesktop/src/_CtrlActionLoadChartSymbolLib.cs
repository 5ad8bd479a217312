/*
 * Menu command that loads the chart symbol library. It reports the function's run, start and
 * success to the user-info manager around the load and writes any exception to the output under
 * the same function ID. It is always enabled and never shown as checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加载统计图符号库 
    /// </summary>
    internal class _CtrlActionLoadChartSymbolLib : CtrlAction
    {
        public _CtrlActionLoadChartSymbolLib()
            : base()
        {
        }

        public override void Run()
        {
            try 
            {
                // Success is reported only when LoadChartSymbolLib returns without throwing; on an
                // exception only the run and start are recorded.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LoadChartSymbolLib);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LoadChartSymbolLib);
                UI.CommonToolkit.SymbolLibraryWrap.LoadChartSymbolLib(true);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LoadChartSymbolLib);
            }
            catch (Exception exception) 
            {            		
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LoadChartSymbolLib);
            }
        }
        public override bool Enable()
        {
            bool enabled = true;            
            
            return enabled;
        }
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
          
            return checkState;
        }
    }
}
