/*
 * Switches the current layout's control into pan mode. Run sets LayoutAction to Pan and TrackMode
 * to Edit. Enable allows this only when a layout is open and its ActiveGeoMapID is -1. Check shows
 * Checked while the layout action is Pan.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 拖动视图功能的类
    /// </summary>
    internal class _CtrlActionLayoutPan : CtrlAction
    {
        static _CtrlActionLayoutPan()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayoutPan()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">动作信息</param>
        /// <param name="formClass">窗体类型</param>
        public _CtrlActionLayoutPan(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutPan);
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // Both properties are set on each run; nothing here restores the earlier action or
                // track mode.
                layoutForm.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Pan;
                layoutForm.MapLayoutControl.TrackMode=TrackMode.Edit;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutPan);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The null check comes first, so a missing layout gives false without throwing.
                // Any other ActiveGeoMapID value also disables the action.
                if (formLayout != null&&formLayout.MapLayoutControl.ActiveGeoMapID==-1)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 屏幕的选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // A missing layout throws here, and the empty catch returns Unchecked.
                if (formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.Pan)
                {
                    result = CheckState.Checked;
                }
            }
            catch
            { 
            }
            return result;
        }
    }
}
