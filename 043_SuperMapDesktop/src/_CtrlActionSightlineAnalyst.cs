/*
 * Menu action for sightline analysis: it shows the realspace spatial analyst dock bar, selects the
 * sightline node there and adds a new analyst instance.
 */
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionSightlineAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        public _CtrlActionSightlineAnalyst()
        {
            
        }

        public _CtrlActionSightlineAnalyst(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        /// <summary>
        /// Reports this action to the base class as the sightline analyst type.
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.SightLine;
            }
        }
        
        public override void Run()
        {
            try
            {
                // The dock bar is found by its control type; if none is registered, Run does
                // nothing.
                IDockBar dockbarMain = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
                if (dockbarMain != null)
                {
                    dockbarMain.Visible = true;
                    RealspaceSpatialAnalystControlsContainer container = dockbarMain.Control as RealspaceSpatialAnalystControlsContainer;
                    // The sightline node is selected before AddAnalystInstance is called, and
                    // Active is called on the bar last.
                    container.SelectAnalystTypeNode(RealspaceSpatialAnalystType.SightLine);
                    container.AddAnalystInstance();
                    dockbarMain.Active();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
