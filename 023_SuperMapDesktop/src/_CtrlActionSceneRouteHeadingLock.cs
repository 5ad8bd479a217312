/*
 * Toggles whether the current scene route keeps a fixed heading, following the check state of the
 * ribbon check box that invoked it. Run first calls the base Run, then copies the check state into
 * IsHeadingFixed and calls Update on the fly manager. Check mirrors IsHeadingFixed back to the
 * box. Enable allows the toggle only when a route exists, the fly manager is Ready, and the route
 * is not set to fly along its path.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 漫游路线方向不变
    /// </summary>
    internal class _CtrlActionSceneRouteHeadingLock : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRouteHeadingLock(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            base.Run();

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Realspace_SceneRouteHeadingLock);
                ICheckBox iCheckBox = this.Caller as ICheckBox;
                this.CurrentSceneRoute.IsHeadingFixed = iCheckBox.CheckState == CheckState.Checked;
                this.CurrentFlyManager.Update();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Realspace_SceneRouteHeadingLock);
            }
        }

        /// <summary>
        /// 控制是否处于选中状态
        /// </summary>
        /// <returns>是否处于选中状态</returns>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Any exception, such as a missing current route, leaves the box unchecked.
                if (this.CurrentSceneRoute.IsHeadingFixed)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            { }
            return checkState;
        }

        /// <summary>
        /// 控制按钮是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = this.CurrentSceneRoute != null &&
                       this.CurrentFlyManager.Status == SuperMap.Realspace.FlyStatus.Ready &&
                       !this.CurrentSceneRoute.IsFlyAlongTheRoute;
            }
            catch
            {
            }
            return enable;
        }
    }
}
