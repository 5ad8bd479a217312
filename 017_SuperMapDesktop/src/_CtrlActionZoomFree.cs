/*
 * Puts the current map control into the ZoomFree interaction mode and reflects that mode in the
 * button state. Run first records the function use, then sets the action. Enable requires a
 * current map form. Check is Checked only while the map control's action is still ZoomFree, so it
 * clears once another tool takes over.
 */
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 该按钮提供录入矩形框的功能，视图将以矩形框对角线的第一个点为中心，显示矩形框。
    ///    
    /// 操作说明:
    ///    该按钮提供同时录入矩形框的两个角的功能。该工具的操作与鼠标拉框操作极为相似。
    /// 
    /// 操作步骤:
    ///    按下左键第一次定下矩形框的一个角点，移动鼠标,矩形框跟随移动，第二次定下矩形框另一角角点，视图更新以第一次定下的点为中心，显示该矩形框。
    /// </summary>
    internal class _CtrlActionZoomFree : CtrlAction
    {
        public _CtrlActionZoomFree()
        {

        }
        public _CtrlActionZoomFree(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ZoomFree);
               FormMap formMap = _PluginMapView.CurrentFormMap;
               // Without a current map form this throws, and the exception is written to output
               // under the ZoomFree function ID.
               formMap.MapControl.Action = SuperMap.UI.Action.ZoomFree;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.ZoomFree);
            }            
        }
        public override bool Enable()
        {
            bool enable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                enable = true;
            }
            return enable;
        }
        public override CheckState Check()
        {
            CheckState checkState=CheckState.Unchecked;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Errors here, such as there being no current map form, fall back to Unchecked.
                if (formMap.MapControl.Action == SuperMap.UI.Action.ZoomFree)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }
    }
}
