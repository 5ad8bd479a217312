/*
 * Opens the realspace spatial analysis dock bar on the profile analysis type and adds a new
 * analysis instance there; AnalystType reports Profile for this command.
 */
namespace SuperMap.Desktop
{
    using System;

    internal class _CtrlActionProfileAnalyst : _CtrlActionRealspaceSpatialAnalyst
    {
        public _CtrlActionProfileAnalyst()
        {
        }

        public _CtrlActionProfileAnalyst(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.Profile;
            }
        }

        public override void Run()
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
                // If no such dock bar is registered, the command does nothing; otherwise the bar
                // is shown, the Profile node is selected, an instance is added, and only then is
                // the bar activated.
                if (bar != null)
                {
                    bar.Visible = true;
                    RealspaceSpatialAnalystControlsContainer control = bar.Control as RealspaceSpatialAnalystControlsContainer;
                    control.SelectAnalystTypeNode(RealspaceSpatialAnalystType.Profile);
                    control.AddAnalystInstance();
                    bar.Active();
                }
            }
            catch (Exception exception)
            {
                // Errors go to output as a stack trace.
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
    }
}
