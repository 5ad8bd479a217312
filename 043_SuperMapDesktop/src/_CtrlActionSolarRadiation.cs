/*
 * Opens the area solar radiation dialog modally, and enables the command only when the workspace
 * has a writable datasource.
 */
namespace SuperMap.Desktop
{
    using System;

    internal class _CtrlActionSolarRadiation : CtrlAction
    {
        public _CtrlActionSolarRadiation()
        {
        }

        public _CtrlActionSolarRadiation(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormAreaSolarRadiation radiation = new FormAreaSolarRadiation();
                radiation.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.Data.Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // There is no break, so every datasource is visited, but one writable datasource
                // is enough: two read-only plus one writable gives true.
                foreach (SuperMap.Data.Datasource datasource in datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Unlike the silent Enable checks in the other commands, exceptions here are
                // logged as InfoType.Exception, and the result keeps whatever value it had.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
