/*
 * Creates a new fly route in the current fly manager. The route gets a speed from CalculateSpeed,
 * a unique numbered name and the default route style, and becomes the current route. The route
 * manager dock bar is then shown. Enable allows this whenever no route is current, or when the fly
 * manager is Ready.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 漫游路线新建
    /// </summary>
    internal class _CtrlActionSceneRouteNew : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRouteNew(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Realspace_SceneRouteManagerNew);
                IFormScene formScene = Application.ActiveForm as IFormScene;
                SuperMap.Realspace.Route route = new SuperMap.Realspace.Route();

                //设置漫游速度
                route.Speed = this.CalculateSpeed();

                // Numbering starts at 1 and climbs until the resource prefix plus the number is
                // unused: with prefix1 and prefix2 taken, the new route is named prefix3.
                int j = 1;
                string name = SuperMap.Desktop.Properties.RealspaceViewResources.String_Scene_NewRootName + j.ToString();
                while (this.CurrentFlyManager.Routes.Contains(name))
                {
                    j++;
                    name = SuperMap.Desktop.Properties.RealspaceViewResources.String_Scene_NewRootName + j.ToString();
                }

                route.Name = name;
                route.DefaultStyle = _RealspaceToolkit.GetDefaultRouteStyle();

                this.CurrentFlyManager.Routes.Add(route);
                this.CurrentFlyManager.Update();

                // The route was appended to the collection, so Count - 1 is its index and this
                // selects it as current.
                this.CurrentFlyManager.Routes.CurrentRouteIndex = this.CurrentFlyManager.Routes.Count - 1;

                // 激活Scene路线管理窗口
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
                dockbar.Visible = true;
                dockbar.Active();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Realspace_SceneRouteManagerNew);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (this.CurrentSceneRoute != null)
                {
                    enable = this.CurrentFlyManager.Status == SuperMap.Realspace.FlyStatus.Ready;
                }
                else
                {
                    enable = true;
                }

            }
            catch
            {
            }
            return enable;
        }
    }
}
