/*
 * Ribbon check box that locks or unlocks the tilt of the current scene flight route through its
 * IsTiltFixed flag, with the route and fly manager supplied by the _CtrlActionSceneRouteCurrent
 * base.
 */
using System;
using System.Windows.Forms;

using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionSceneRouteTiltLock : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRouteTiltLock(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            // The base Run goes first; the check box state is then copied into IsTiltFixed, and
            // the fly manager is updated after the change.
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteTiltLock);
                ICheckBox ctrl = this.Caller as ICheckBox;
                base.CurrentSceneRoute.IsTiltFixed = ctrl.CheckState == CheckState.Checked;
                base.CurrentFlyManager.Update();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteTiltLock);
            }
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                // If there is no current route, the exception is swallowed and the box reads
                // Unchecked.
                if (base.CurrentSceneRoute.IsTiltFixed)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            { }
            return state;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The lock can only be changed while a route is selected and the fly manager
                // reports Stop.
                enable = (base.CurrentSceneRoute != null) && (base.CurrentFlyManager.Status == SuperMap.Realspace.FlyStatus.Stop);
            }
            catch
            {
            }

            return enable;
        }
    }
}
