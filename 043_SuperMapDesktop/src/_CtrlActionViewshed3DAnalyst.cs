/*
 * Opens the 3D spatial analysis dock panel with the viewshed type selected and adds a new viewshed
 * analysis instance to it, running as a menu action.
 */
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _CtrlActionViewshed3DAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        public _CtrlActionViewshed3DAnalyst()
        {
        }

        public _CtrlActionViewshed3DAnalyst(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Fixed to ViewShed, which marks this action as the viewshed analysis.
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.ViewShed;
            }
        }

        public override void Run()
        {
            try
            {
                // The dock bar is looked up by the type of control it hosts; if none is found, the
                // action does nothing.
                IDockBar dockBar = SuperMap.Desktop.Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];

                if (dockBar != null)
                {
                    dockBar.Visible = true;
                    RealspaceSpatialAnalystControlsContainer control = dockBar.Control as RealspaceSpatialAnalystControlsContainer;
                    // The viewshed node is selected before AddAnalystInstance, so the new instance
                    // is added while viewshed is the current type.
                    control.SelectAnalystTypeNode(RealspaceSpatialAnalystType.ViewShed);
                    control.AddAnalystInstance();
                    dockBar.Active();
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the output window, and the exception is not
                // rethrown.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
