/*
 * Opens the route stop manager: after the base route command runs and the use is recorded, a scene
 * with no current route runs the new-route command instead. Otherwise the route manager panel is
 * bound to the active scene form, shown and activated. The command is enabled whenever the active
 * form is a scene.
 */
namespace SuperMap.Desktop
{
    using System;

    internal class _CtrlActionSceneRouteStopManager : _CtrlActionSceneRouteCurrent
    {
        public override void Run()
        {
            // The base Run comes first, so CurrentSceneRoute is read after the base command has
            // run.
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteStopManager);
                if (base.CurrentSceneRoute == null)
                {
                    IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteNew)];
                    item.CtrlAction.Run();
                }
                else
                {
                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                    _SceneRouteManagerContainer control = bar.Control as _SceneRouteManagerContainer;
                    // The panel is rebound on each run so it works on the scene that is active
                    // now.
                    control.FormScene = Application.ActiveForm as IFormScene;
                    bar.Visible = true;
                    bar.Active();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.SceneRouteStopManager);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if ((Application.ActiveForm as IFormScene) != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }

        public _CtrlActionSceneRouteStopManager(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass) : base(caller, formClass)
        {
        }
    }
}
