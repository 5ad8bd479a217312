/*
 * Sorts the active grid window in descending order through SuperTabular.SortFields, showing a wait
 * cursor on the main form while it runs and restoring it in the finally block. Enable allows the
 * command only when cells are selected and no full row is selected.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SuperMap.Desktop
{
	internal class _CtrlActionSortOrderDescending : _CtrlActionTabularBase
	{
        public _CtrlActionSortOrderDescending()
        { }

        public _CtrlActionSortOrderDescending(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

		public override void Run()
		{
            (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor actually appear before the sort blocks the UI thread.
            System.Windows.Forms.Application.DoEvents();
            try
            {
                base.Run();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularSortOrderDescending);
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                UI.SuperTabular supertabular = form.SuperTabular as UI.SuperTabular;
                // The SortOrder enum from System.Data.SqlClient is used here only to give the sort
                // direction.
                supertabular.SortFields(System.Data.SqlClient.SortOrder.Descending);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularSortOrderDescending);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = Cursors.Default;
            }
		}

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                // For example, selecting part of a column enables the command, while selecting a
                // whole row disables it. A non-grid active form gives null, the access throws, and
                // the command stays disabled.
                enable = form.SuperTabular.SelectedFullRows.Count == 0 && form.SuperTabular.SelectedCells.Count != 0;
            }
            catch { }
            return enable;
        }
	}
}
