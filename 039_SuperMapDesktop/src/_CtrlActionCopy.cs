/*
 * Copy command for the attribute table: Run hands the work to the grid's DoCopy, and Enable
 * decides whether the selection has anything copyable. Whole selected columns qualify when at
 * least one of them is not LongBinary. Whole selected rows always qualify. A plain cell selection
 * is judged by the field of its first cell. Check always returns Unchecked.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性表菜单条复制
    /// </summary>
    internal class _CtrlActionCopy : CtrlAction
    {
        public _CtrlActionCopy()
        {
            // do nothing
        }
        public _CtrlActionCopy(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                ((SuperTabular)superTabular.SuperTabular).DoCopy();
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Requires a recordset. Any exception, including one from an empty cell selection, makes
        /// the result false.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                if (superTabular.SuperTabular.Recordset != null)
                {
                    FieldInfo fieldInfo = null;
                    FieldInfos fieldInfos = superTabular.SuperTabular.Recordset.GetFieldInfos();
                    if (superTabular.SuperTabular.SelectedFullColumns.Count > 0)
                    {
                        //复制列
                        foreach (IColumnInfo columnInfo in superTabular.SuperTabular.SelectedFullColumns)
                        {
                            fieldInfo = fieldInfos[columnInfo.ColumnIndex];
                            if (fieldInfo.Type != FieldType.LongBinary)
                            {
                                enable = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (superTabular.SuperTabular.SelectedFullRows.Count > 0)
                        {
                            enable = true;
                        }
                        else
                        {
                            // The cells are copied into a list so they can be sorted with
                            // _SuperCellsComparer. Only the column of the first cell in that order
                            // is tested, so a selection spanning several fields is judged by that
                            // one field. With no selected cells, cells[0] throws and the catch
                            // returns false.
                            List<ICellInfo> cells = new List<ICellInfo>();
                            cells.AddRange(superTabular.SuperTabular.SelectedCells);
                            cells.Sort(new _SuperCellsComparer());
                            int columnIndex = cells[0].ColumnIndex;//拥有该单元格的列
                            fieldInfo = fieldInfos[columnIndex];
                            if (fieldInfo.Type != FieldType.LongBinary)
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                enable = false;
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    } 
}
