/*
 * Opens the aggregate-polygon dialog modally and lets the command run only when the active
 * workspace holds at least one datasource that is not read-only. Failures while showing the dialog
 * are not rethrown; only their stack trace is written to the application output.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlAcitonAggregatePolygon : CtrlAction
    {
        public _CtrlAcitonAggregatePolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormAggregatePolygon form = new _FormAggregatePolygon();
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.Data.Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // The loop does not stop at the first writable datasource, so the result is simply
                // whether any exists; an empty collection leaves it false.
                foreach (SuperMap.Data.Datasource datasource in datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }

            // If reading the workspace throws, the empty catch leaves the default false and the
            // command stays disabled.
            return enable;
        }
    }
}
