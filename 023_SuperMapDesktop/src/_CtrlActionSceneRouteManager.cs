/*
 * Shows the scene route manager dock bar for the active window. The dock bar's container is given
 * the active form as its scene before the bar is made visible and activated. Errors are logged as
 * stack traces.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// Scene路线管理
    /// </summary>
    internal class _CtrlActionSceneRouteManager : CtrlAction
    {
        public _CtrlActionSceneRouteManager()
            : base()
        { }

        public _CtrlActionSceneRouteManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                _SceneRouteManagerContainer container = dockbar.Control as _SceneRouteManagerContainer;
                // The active form is assigned even when it is not a scene window, in which case
                // FormScene becomes null.
                container.FormScene = Application.ActiveForm as IFormScene;
                dockbar.Visible = true;
                dockbar.Active();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
