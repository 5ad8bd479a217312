/*
 * Ribbon combo box for the fly-route speed unit. The constructor selects the first entry when
 * nothing is selected. Run looks up the _CtrlActionSceneRouteSpeed ribbon action and asks it to
 * refresh its value after the unit changes. Enable allows the box only while a current route
 * exists and the fly manager is not stopped.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    /// <summary> 
    /// Note that each CtrlAction control must inherit CtrlAction
    ///</summary>
    class _CtrlActionSceneRouteSpeedUnit : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRouteSpeedUnit(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IComboBox comboBox = this.Caller as IComboBox;
            // An index of -1 means no item is selected; defaulting to index 0 gives the box a unit
            // from the start.
            if (comboBox.SelectedIndex == -1)
            {
                comboBox.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// See CtrlAction.Run
        /// </summary>
        public override void Run()
        {
            base.Run();

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceViewSettingSpeedUnit);

                // The speed control is found through the ribbon manager by its action type, which
                // links the two controls without either holding a reference to the other.
                var ribbonItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteSpeed)];
                _CtrlActionSceneRouteSpeed ctrlAction = ribbonItem.CtrlAction as _CtrlActionSceneRouteSpeed;
                ctrlAction.UpdateValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceViewSettingSpeedUnit);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // If the route is null, && stops before the fly manager is read; any exception
                // leaves the result false.
                result = this.CurrentSceneRoute != null &&
                    this.CurrentFlyManager.Status != FlyStatus.Stop;
            }
            catch
            { }
            return result;
        }
    }
}
