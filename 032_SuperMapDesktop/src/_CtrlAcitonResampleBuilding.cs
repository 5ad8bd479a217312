/*
 * Menu action that opens the building resample dialog modally. It is enabled only while the
 * workspace holds at least one writable datasource.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlAcitonResampleBuilding : CtrlAction
    {
        public _CtrlAcitonResampleBuilding(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormResampleBuilding formResampleBuilding = new _FormResampleBuilding();
                formResampleBuilding.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from building or showing the dialog are written to the output as a stack
                // trace instead of propagating.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                Datasources ds = Application.ActiveApplication.Workspace.Datasources;
                foreach (Datasource item in ds)
                {
                    if (!item.IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {
            }

            // Stays false when the workspace has no datasources, when all of them are read-only,
            // or when reading them throws.
            return enable;
        }
    }
}
