/*
 * Two table-view actions. A status bar label shows how many rows are selected out of the total and
 * is refreshed on form activation and on each grid selection change. An ascending sort command
 * first commits the grid through _CtrlActionTabularBase and is enabled only when cells, but no
 * whole rows, are selected.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStatusBarRowStatistic : CtrlAction
    {

        public _CtrlActionStatusBarRowStatistic(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Activation and selection change lead to the same refresh, so the label is current when
        /// the form gains focus and after every selection change.
        /// </summary>
        public override void Activated(object sender, EventArgs e)
        {
            TabularControl_RowsCount();
        }

        public override void SuperTabular_SelectionChanged(object sender, EventArgs e)
        {
            TabularControl_RowsCount();
        }

        void TabularControl_RowsCount()
        {
            try
            {
                ILabel label = this.Caller as ILabel;
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                SuperTabular superTabularCtrl = superTabular.SuperTabular as SuperTabular;
                if (superTabular != null && superTabularCtrl != null)
                {
                    int selectRows = superTabularCtrl.SelectedRows.Count;
                    // Example: 3 selected rows out of 120 fill the resource format with 3 and 120.
                    string strRowCount = string.Format(SuperMap.Desktop.Properties.TabularViewResources.String_TabularControl_RowsCount, selectRows, superTabularCtrl.RowCount);
                    label.Text = strRowCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Intentionally empty: the label is updated only by the event handlers.
        /// </summary>
        public override void Run()
        {
        }

        /// <summary>
        /// Enabled whenever the active form is a tabular form.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                if (superTabular != null)
                {
                    enable = true;
                }
            }
            catch
            {
                // ignored
            }

            return enable;
        }
    }

    internal class _CtrlActionSortOrderAscending : _CtrlActionTabularBase
    {
        public _CtrlActionSortOrderAscending()
            : base()
        {
        }

        public _CtrlActionSortOrderAscending(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            try
            {
                base.Run();

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularSortOrderAscending);

                IFormSuperTabular childFrom = Application.ActiveForm as IFormSuperTabular;
                SuperTabular superTabular = childFrom.SuperTabular as SuperTabular;
                // System.Data.SqlClient.SortOrder is used only as the enum value passed to
                // SortFields.
                superTabular.SortFields(System.Data.SqlClient.SortOrder.Ascending);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularSortOrderAscending);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormSuperTabular childFrom = Application.ActiveForm as IFormSuperTabular;
                // Requires selected cells and no fully selected rows; a non-tabular active form
                // throws here and leaves the command disabled.
                enable = childFrom.SuperTabular.SelectedFullRows.Count == 0 && childFrom.SuperTabular.SelectedCells.Count != 0;
            }
            catch
            {
                // ignored
            }

            return enable;
        }
    }
}
