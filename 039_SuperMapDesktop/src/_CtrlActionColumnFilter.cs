/*
 * Toggles whether the selected columns of the active attribute table appear in the grid's
 * FilteredColumns index list. Check reports Checked when any selected column is already in that
 * list. Run uses that same answer to pick a direction: it removes the selected indices when
 * Checked and adds them otherwise. Enable limits the command to cell selections without whole
 * rows, over fields that exist and are not LongBinary, in grids not tagged "SQLResult". Exceptions
 * in Enable and Check are swallowed and give false or Unchecked.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示或隐藏列
    /// </summary>
    internal class _CtrlActionColumnFilter : _CtrlActionTabularBase
    {
        public _CtrlActionColumnFilter()
        {
            // do nothing
        }

        public _CtrlActionColumnFilter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // do nothing
        }

        /// <summary>
        /// Works on a copy of FilteredColumns and assigns a new array back, so the grid receives
        /// one replacement rather than edits in place. If the active form is not a tabular form or
        /// its grid is not a SuperTabular, the dereference throws and the exception is logged with
        /// the function ID.
        /// </summary>
        public override void Run()
        {
            try
            {
                base.Run();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularColumnFilter);
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                List<int> filter = new List<int>();
                SuperTabular tabular = superTabular.SuperTabular as SuperTabular;
                filter.AddRange(tabular.FilteredColumns);
                // Check is evaluated again against the same selection. Example: FilteredColumns
                // {2, 5} with columns 5 and 7 selected gives Checked, and the result is {2};
                // removing 7, which is absent, just returns false.
                if (Check() == CheckState.Checked)
                {
                    foreach (IColumnInfo columnInfo in superTabular.SuperTabular.SelectedColumns)
                    {
                        filter.Remove(columnInfo.ColumnIndex);
                    }
                    tabular.FilteredColumns = filter.ToArray();
                }
                else
                {
                    foreach (IColumnInfo columnInfo in superTabular.SuperTabular.SelectedColumns)
                    {
                        // Add does not test for duplicates. This branch runs only when Check found
                        // none of the selected indices in the list, so none of them is present
                        // yet.
                        filter.Add(columnInfo.ColumnIndex);
                    }
                    tabular.FilteredColumns = filter.ToArray();
                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularColumnFilter);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                
                // Starts true only for a cell selection with no whole rows; the checks below can
                // only turn it off.
                enable = superTabular.SuperTabular.SelectedFullRows.Count == 0 && superTabular.SuperTabular.SelectedCells.Count != 0;

                for (int i = 0; i < superTabular.SuperTabular.SelectedFieldNames.Length; i++)
                {
                    string fieldName = superTabular.SuperTabular.SelectedFieldNames[i];
                    FieldInfo fieldInfo = superTabular.SuperTabular.Recordset.Dataset.FieldInfos[fieldName];
                    // A selected field name that the dataset does not define, or a LongBinary
                    // field, disables the command.
                    if (fieldInfo == null || fieldInfo.Type == FieldType.LongBinary)
                    {
                        enable = false;
                        break;
                    }
                }

                SuperTabular tabular = superTabular.SuperTabular as SuperTabular;
                if (tabular != null && tabular.Tag != null)
                {
                    string strTag = tabular.Tag.ToString();
                    // Grids tagged "SQLResult" never get this command.
                    if (strTag == "SQLResult")
                    {
                        enable = false;
                    }
                }
            }
            catch
            {
                // ignored
            }
            // Still false if an exception was swallowed, for example when the active form is not a
            // tabular form.
            return enable;
        }

        /// <summary>
        /// Returns Checked as soon as one selected column index appears in FilteredColumns. With no
        /// selected columns, or on any exception, it stays Unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                SuperTabular tabular = superTabular.SuperTabular as SuperTabular;
                if (superTabular.SuperTabular.SelectedColumns.Count >= 1)
                {
                    foreach (int index in tabular.FilteredColumns)
                    {
                        foreach (IColumnInfo columnInfo in superTabular.SuperTabular.SelectedColumns)
                        {
                            if (index == columnInfo.ColumnIndex)
                            {
                                check = CheckState.Checked;
                                break;
                            }
                        }
                        // Leaves the outer loop as well once a match is found.
                        if (check == CheckState.Checked)
                        {
                            break;
                        }
                    }

                }
            }
            catch
            {
                // ignored
            }
            return check;
        }
    } 
}
