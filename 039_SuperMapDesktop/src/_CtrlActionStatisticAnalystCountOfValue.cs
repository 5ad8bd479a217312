/*
 * Counts the distinct non-null values in the active grid window's selection and shows the count in
 * the status bar, or in a message box when the status bar is hidden. When whole columns are
 * selected, it walks every record of the recordset over the selected fields; otherwise it reads
 * only the selected cells. Values are compared as strings, with byte arrays turned into Base64
 * text first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStatisticAnalystCountOfValue:_CtrlActionTabularBase
    {
        public _CtrlActionStatisticAnalystCountOfValue(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            try
            {
                base.Run();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularStatisticAnalystCountOfValue);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularStatisticAnalystCountOfValue);
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                int count = 0;
                string menuName = string.Empty;
                List<string> items = new List<string>();
                UI.SuperTabular supertabular = form.SuperTabular as UI.SuperTabular;
                // A whole-column selection is read from the recordset itself, record by record,
                // rather than from the grid's selected cells.
                if (supertabular.SelectedFullColumns.Count > 0)
                {
                    // MoveFirst resets the cursor, and the loop leaves it at EOF.
                    supertabular.Recordset.MoveFirst();
                    while (!supertabular.Recordset.IsEOF)
                    {
                        string value;
                        // Values from all selected fields go into one pool. For example, "1" in
                        // field A and "1" in field B count as one value.
                        for (int i = 0; i < supertabular.SelectedFieldNames.Length; i++)
                        {
                            string field = supertabular.SelectedFieldNames[i];
                            object fieldValue = supertabular.Recordset.GetFieldValue(field);
                            if (fieldValue != null)
                            {
                                if (fieldValue is byte[])
                                {
                                    byte[] bytes = fieldValue as byte[];
                                    // Base64 turns a blob into a comparable string, so identical
                                    // blobs count once.
                                    value = System.Convert.ToBase64String(bytes);
                                }
                                else
                                {
                                    // Values are compared through ToString, so the integer 1 and
                                    // the text "1" count as the same value.
                                    value = fieldValue.ToString();
                                }

                                // List.Contains scans the whole list, so each check costs time in
                                // proportion to the number of distinct values already found.
                                if (!items.Contains(value))
                                {
                                    items.Add(value);
                                }
                            }
                        }
                        supertabular.Recordset.MoveNext();
                    }
                }
                else
                {
                    string value;
                    foreach (ICellInfo cell in supertabular.SelectedCells)
                    {
                        if (cell.Value != null)
                        {
                            if (cell.Value is byte[])
                            {
                                byte[] bytes = cell.Value as byte[];
                                value = System.Convert.ToBase64String(bytes);
                            }
                            else
                            {
                                value = cell.Value.ToString();
                            }
                            if (!items.Contains(value))
                            {
                                items.Add(value);
                            }
                        }
                    }
                }
                // For example, cells holding 3, 3, null and 5 give a count of 2, because null is
                // skipped and 3 is counted once.
                count = items.Count;
                menuName = string.Format(Desktop.Properties.TabularViewResources.String_Output_ColumnCountOfValue, count);
                IBaseItem baseItem;
                ITextBox textBox;
                // The count goes to the status bar's count-of-value text box when the status bar
                // is shown; otherwise it appears in a message box.
                if (form.StatusBar != null && form.StatusBar.Visible)
                {
                    baseItem = form.StatusBar[typeof(_CtrlActionStatusBarCountOfValue)];
                    textBox = baseItem as ITextBox;
                    textBox.Text = menuName;
                }
                else
                {
                    MessageBox.Show(menuName, Desktop.Properties.TabularViewResources.String_MessageBoxText_Statistic);
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularStatisticAnalystCountOfValue);
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularStatisticAnalystCountOfValue);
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
                if (Application.ActiveForm is IFormSuperTabular)
                {
                    IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                    // Enabled only when at least one column is still visible and at least one cell
                    // is selected.
                    enable = form.SuperTabular.HiddenColumns.Length != form.SuperTabular.ColumnCount && form.SuperTabular.SelectedCells.Count != 0;
                }
            }
            catch { }
            return enable;
        }
    }
}
