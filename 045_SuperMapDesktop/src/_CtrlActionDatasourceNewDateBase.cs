/*
 * Opens the new-datasource dialog as a modal window placed at the mouse pointer, and writes the
 * stack trace of any exception to the output window.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasourceNewDateBase: SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionDatasourceNewDateBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
 
        }

        public override void Run()
        {
            try
            {
                _FormDatasourceNew formUIDatasourceNewDB = new _FormDatasourceNew();
                // Sets the form's top-left corner to the pointer's screen coordinates before the
                // form is shown.
                formUIDatasourceNewDB.Location = System.Windows.Forms.Cursor.Position;
                formUIDatasourceNewDB.ShowDialog();
            }
            catch (Exception ex)
            {
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
