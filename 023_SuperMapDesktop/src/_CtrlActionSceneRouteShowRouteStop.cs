/*
 * Toggles whether the stops of the currently edited fly route are shown, driven by a ribbon check
 * box. Run first calls base.Run, then copies the check box state into the route and updates the
 * fly manager. Check reads the route back so the box reflects it. Both rely on the route and fly
 * manager exposed by the _CtrlActionSceneRouteCurrent base.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary> 
    /// 飞行路线当前编辑对象-显示标识
    ///</summary>
    class _CtrlActionSceneRouteShowRouteStop : _CtrlActionSceneRouteCurrent
    {

        public _CtrlActionSceneRouteShowRouteStop(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// See CtrlAction.Run
        /// </summary>
        public override void Run()
        {
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewShowRouteLabel);
                var checkBox=this.Caller as ICheckBox;
                this.CurrentSceneRoute.IsStopsVisible = (checkBox.CheckState == CheckState.Checked);

                // The fly manager is updated after the route's visibility changes.
                this.CurrentFlyManager.Update();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewShowRouteLabel);
            }
        }

        /// <summary>
        /// See CtrlAction.Check
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // Any failure, such as no current route, ends as Unchecked because the exception is
            // swallowed.
            var result = CheckState.Unchecked;
            try
            {
                if (this.CurrentSceneRoute.IsStopsVisible)
                {
                    result = CheckState.Checked;
                }
            }
            catch
            { }
            return result;
        }
    }
}
