/*
 * Base class for table commands: Run calls Commit(true) on the active tabular form's grid, so
 * subclasses that call base.Run first get this step before their own work.
 */
using System;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionTabularBase : CtrlAction
    {
        public _CtrlActionTabularBase()
            : base()
        {
        }

        public _CtrlActionTabularBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormSuperTabular childFrom = Application.ActiveForm as IFormSuperTabular;
                // Does nothing when the active form is not a tabular form; exceptions are logged
                // rather than rethrown.
                if (childFrom != null)
                {
                    (childFrom.SuperTabular as SuperTabular).Commit(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
