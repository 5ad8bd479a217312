/*
 * Switches the current map form's control to the ZoomFree2 action. It is enabled whenever
 * _PluginMapView has a current map form, and checked while that form's MapControl action is
 * already ZoomFree2. Run records the function before setting the action and logs its exceptions;
 * Check swallows its own and returns Unchecked.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionZoomFree2 : CtrlAction
    {
        public _CtrlActionZoomFree2()
            : base()
        { }
        public _CtrlActionZoomFree2(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                 // 1. 事件记录日志
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapViewZoomFree2);
                 // 2. 执行命令
                 //2.1 转换参数，便于复杂功能的处理
                FormMap formMap = _PluginMapView.CurrentFormMap;
                 //2.2 执行具体的操作
                formMap.MapControl.Action = Action.ZoomFree2;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.MapViewZoomFree2);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            // Run and Check read the same CurrentFormMap, so all three agree on which form is
            // targeted.
            if (null != _PluginMapView.CurrentFormMap)
            {
                enabled= true;
            }
            return enabled;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;

            // 1. 判断 ...
            try
            {
                // 1.2 转换参数，便于复杂功能的处理
                FormMap formMap = _PluginMapView.CurrentFormMap;

                // 1.3 执行具体的操作
                if (formMap.MapControl.Action == Action.ZoomFree2)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch { }

            // 2. 返回当前的状态
            return checkState;
        }
    }
}
