/*
 * Paste command for the attribute table: Run calls the grid's DoPaste, and Enable checks both the
 * clipboard and the target before allowing it. The clipboard must list at least one format and
 * hold System.String data, and the recordset must be writable. The target must include a field
 * that is neither LongBinary nor a system field. Check always returns Unchecked.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表格数据表粘贴
    /// </summary>
    internal class _CtrlActionPaste : CtrlAction
    {
        public _CtrlActionPaste()
        {
            // do nothing
        }

        public _CtrlActionPaste(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // do nothing
        }

        public override void Run()
        {
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                ((SuperTabular)superTabular.SuperTabular).DoPaste();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Any exception along the way makes the result false. Examples are a clipboard without
        /// string data or no tabular form being active.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                System.Windows.Forms.IDataObject iDataObject = System.Windows.Forms.Clipboard.GetDataObject();
                string[] formats = System.Windows.Forms.Clipboard.GetDataObject().GetFormats();
                if (formats.Length > 0)
                {
                    string clipboardText = iDataObject.GetData("System.String").ToString();
                    if (clipboardText != null)
                    {
                        IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                        if (!superTabular.SuperTabular.Recordset.IsReadOnly)
                        {
                            FieldInfos fieldinfos = superTabular.SuperTabular.Recordset.GetFieldInfos();
                            // Whole selected rows are enough on their own. If whole columns are
                            // selected, at least one of them must be a field that can be pasted
                            // into.
                            if (superTabular.SuperTabular.SelectedFullColumns.Count > 0 || superTabular.SuperTabular.SelectedFullRows.Count > 0)
                            {
                                enable = true;

                                ICollectionBase<IColumnInfo> columns = superTabular.SuperTabular.SelectedFullColumns;
                                if (columns.Count > 0)
                                {
                                    // Resets to false so the column test decides. Example: a
                                    // system field plus a LongBinary field stays false, and adding
                                    // an ordinary text column makes it true.
                                    enable = false;
                                    foreach (IColumnInfo column in columns)
                                    {
                                        FieldInfo fieldInfo = fieldinfos[column.ColumnIndex];
                                        if (fieldInfo.Type != FieldType.LongBinary && !fieldInfo.IsSystemField)
                                        {
                                            enable = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Only the first cell in _SuperCellsComparer order is checked. An
                                // empty cell selection throws on cells[0], and the catch returns
                                // false.
                                List<ICellInfo> cells = new List<ICellInfo>();
                                cells.AddRange(superTabular.SuperTabular.SelectedCells);
                                cells.Sort(new _SuperCellsComparer());
                                int columnIndex = cells[0].ColumnIndex;//拥有该单元格的列
                                FieldInfo fieldinfo = fieldinfos[columnIndex];
                                if (!fieldinfo.IsSystemField && fieldinfo.Type != FieldType.LongBinary)
                                {
                                    enable = true;
                                }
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
