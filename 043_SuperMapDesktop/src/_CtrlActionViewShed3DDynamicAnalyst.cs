/*
 * Menu action for dynamic 3D viewshed analysis. Run shows the realspace analysis dock bar, selects
 * the dynamic viewshed node in its container, adds an analysis instance and activates the bar.
 * AnalystType reports the same analysis type.
 */
namespace SuperMap.Desktop
{

    /// <summary>
    /// 动态可视域
    /// </summary>
    class _CtrlActionViewShed3DDynamicAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        public _CtrlActionViewShed3DDynamicAnalyst()
            : base()
        {
        }

        public _CtrlActionViewShed3DDynamicAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.ViewShedDynamic;
            }
        }

        public override void Run()
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
                // When no dock bar is registered for the container type, Run does nothing.
                if (dockbar != null)
                {
                    dockbar.Visible = true;

                    //选择三维空间分析菜单项
                    RealspaceSpatialAnalystControlsContainer realspaceSpatialAnalystControlsContainer = dockbar.Control as RealspaceSpatialAnalystControlsContainer;
                    realspaceSpatialAnalystControlsContainer.SelectAnalystTypeNode(RealspaceSpatialAnalystType.ViewShedDynamic);
                    realspaceSpatialAnalystControlsContainer.AddAnalystInstance();

                    dockbar.Active();
                }
            }
            catch (System.Exception ex)
            {
                // Errors, including a dock bar whose control is of another type, are only logged
                // as a stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
