/*
 * Check box on the scene route bar that turns looped flying of the current scene route on or off.
 * The constructor clears the box. Run copies the box state onto the route's IsFlyingLoop and calls
 * Update on the current fly manager. Check reads the flag back, so the box follows the route.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景漫游中的漫游循环
    /// </summary>
    internal class _CtrlActionSceneRouteLoop : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRouteLoop(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            ICheckBox checkbox = caller as ICheckBox;
            checkbox.CheckState = System.Windows.Forms.CheckState.Unchecked;
        }
        public override void Run()
        {
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DMenu_SceneRoute_FlyLoop);
                ICheckBox checkbox = this.Caller as ICheckBox;
                // Only Checked turns looping on; Unchecked and Indeterminate both turn it off.
                this.CurrentSceneRoute.IsFlyingLoop = checkbox.CheckState == System.Windows.Forms.CheckState.Checked;
                this.CurrentFlyManager.Update();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DMenu_SceneRoute_FlyLoop);
            }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            // Any exception while reading the route, such as when there is no current route,
            // leaves the box unchecked.
            try
            {
                if (CurrentSceneRoute.IsFlyingLoop)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }        
    }
}
