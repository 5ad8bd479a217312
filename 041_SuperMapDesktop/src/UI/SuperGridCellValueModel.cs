/*
 * Value model that links SuperGrid cells to the recordset. GetValue reads the cached row value and
 * formats doubles and singles: the selected cell gets round-trip text and other cells get rounded
 * values. SetValue checks text length and raises the controller's changing event. It then
 * positions the recordset on the row and edits and updates the field. Next it refreshes the cached
 * row, raises the field-changed event, records the edit history and raises value-changed. On
 * failure it cancels the recordset update and calls CommitEdit(true); exceptions go to the
 * application output.
 */
using System;
using SourceGrid;
using SuperMap.Desktop.UI;
using SourceGrid.Cells.Models;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
	#region ValueModel
	internal class SuperGridCellValueModel : IValueModel
	{
		/// <summary>
		/// returns the value
		/// </summary>
		/// <param name="cellContext"></param>
		/// <returns></returns>
		public object GetValue(CellContext cellContext)
		{
			int i;
			object value;

			SuperGrid superGrid = (SuperGrid)cellContext.Grid;
			FieldInfo fieldInfo = superGrid.Columns[cellContext.Position.Column].FieldInfo;

			// Rows beyond the record count (after the fixed rows) have no data. For example, with
			// 1 fixed row and 10 records, row 11 and later return null.
			if (cellContext.Position.Row - cellContext.Grid.FixedRows >= superGrid.Recordset.RecordCount)
			{
				return null;
			}

			SuperGridRow superGridRow = superGrid.Rows[cellContext.Position.Row];

			// 同属性表控件一致，对于非必须的字段，值为 null 则直接返回
			i = superGrid.FieldInfos.IndexOf(fieldInfo.Name);
			// The value is looked up by the field's index in FieldInfos, not by the column
			// position.
			value = superGridRow[i];
			// A required field continues even when its value is null, so the type handling below
			// still runs.
			if (!fieldInfo.IsRequired && value == null)
			{
				return null;
			}

			// 数据类型特殊处理
            if (fieldInfo.Type == FieldType.Double)
			{
				object Val = superGridRow[i];
				double dValue = 0.0;
				if (Val != null)
				{
					dValue = Convert.ToDouble(Val);
					// The selected cell shows the full round-trip "R" text, so editing starts from
					// the exact value. Unselected cells show the rounded value.
					if (superGrid.Selection.IsSelectedCell(cellContext.Position))
					{
						string roundTripText = string.Format("{0:R}", dValue);
						value = roundTripText;
					}
					else
					{
                        //VCT文件中会出现类似如116.31666666666666的数据，如果出现这种类似的数据
                        //数值格式化时应该支持多美式，但而需要留有足够的长度数据肯定会被压截
                        //所以进行此处理
                        int decimalPlaces = GlobalParameters.DecimalPlaces;
                        // The value is rounded to GlobalParameters.DecimalPlaces. For example,
                        // 116.31666666666666 with 4 places becomes 116.3167.
                        value = System.Math.Round(dValue, decimalPlaces);
					}
				}
				else
					value = Val;
			}
			else if (fieldInfo.Type == FieldType.Single)
			{
				object Val = superGridRow[i];
				Single fValue = Convert.ToSingle(Val);
				if (Val != null)
				{
					if (superGrid.Selection.IsSelectedCell(cellContext.Position))
					{
						string roundTripText = string.Format("{0:R}", fValue);
						value = roundTripText;
					}
					else
					{
						string strOld = string.Format("{0:R}", fValue);
						// The round-trip text is split on the first character of the separator
						// resource. The value is rounded only when the fraction has more digits
						// than DecimalPlaces; otherwise the raw value is kept, so "1.5" with 4
						// places stays as it is.
						string[] strSplitResult = strOld.Split(new char[] { SuperMap.Desktop.Properties.CoreResources.String_Dot.ToCharArray()[0] });
                        //VCT文件中会出现类似如116.31666666666666的数据，如果出现这种类似的数据
                        //数值格式化时应该支持多美式，但而需要留有足够的长度数据肯定会被压截
                        //所以进行此处理
                        int decimalPlaces = GlobalParameters.DecimalPlaces;
                        if (strSplitResult != null && strSplitResult.Length > 1 && strSplitResult[1].Length > decimalPlaces)
                        {
                          value = System.Math.Round(fValue, decimalPlaces);
                        }
					}
				}
				else
				{
					value = Val;
				}
			}
			else if (fieldInfo.Type == FieldType.Boolean)
			{
				// Convert.ToBoolean turns null into false.
				value = Convert.ToBoolean(value);
			}

			return value;
		}

		/// <summary>
		/// set the value
		/// </summary>
		/// <param name="cellContext"></param>
		/// <param name="p_Value"></param>
		public void SetValue(CellContext cellContext, object p_Value)
		{

            //装载当前表格所对应的线/点/面/区域Recordset
            //将Grid主动设置此项，避免不同ControlsGridWin共存时Grid为空
            SuperGrid grid = cellContext.Grid as SuperGrid;
            // This call sits before the try block, so its exceptions are not caught here.
            SuperGridUtlities.ValidateGrid(grid, false);
            //必须有try catch语句，否则出现异常 --> Data Access error ---> Edit UpdateRow failed
            try
            {
                FieldInfo info = grid.Columns[cellContext.Position.Column].FieldInfo;
                if (info.Type == FieldType.Char || info.Type == FieldType.Text || info.Type == FieldType.WText)
                {
                    // Text longer than MaxLength is rejected with a warning and nothing is
                    // written. For example, MaxLength 10 rejects a 12-character string.
                    if (p_Value != null && info.MaxLength < p_Value.ToString().Length)
                    {
						System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_FormTabularUpdataColumn_DataLengthError, SuperMap.Desktop.Properties.CoreResources.String_FormTabularUpdataColumn_DataErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        
                        return;
                    }
                }

                object objValue = cellContext.Value;
                object objNewValue = p_Value;
                // object.Equals treats two nulls as equal, so an unchanged value skips all of the
                // work and events below.
                bool equalsResult = object.Equals(objValue, objNewValue);
                if (!equalsResult)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs(objValue, objNewValue);
                    // This event is raised before the recordset is touched. An exception from a
                    // handler ends up in the catch block, which cancels the update.
                    cellContext.Grid.Controller.OnValueChanging(cellContext, e);

                    int row = cellContext.Position.Row - cellContext.Grid.FixedRows;
                    // The grid row minus the fixed rows must map to an existing record; if it does
                    // not, the exception thrown here is caught below.
                    if (row < 0 || row > grid.Recordset.RecordCount - 1)
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                    // The recordset is moved to this record before Edit, so SetFieldValue and
                    // Update act on it.
                    grid.FindRecord(row);
                    //再次申请编辑
                    bool result = grid.Recordset.Edit();
                    // The field index is the column position minus the fixed columns.
                    bool setResult = grid.Recordset.SetFieldValue(cellContext.Position.Column - grid.FixedColumns, objNewValue);
                    //保存设定
                    if(setResult)
                    {                                
                        result = grid.Recordset.Update();
                        if (!result)
                        {
                            //编辑失败回退编辑状态
                            grid.Recordset.CancelUpdate();
                            //保证数据真实性
                            grid.CommitEdit(true);
                            // If Update fails, the edit is rolled back and the method returns
                            // without raising events or adding history.
                            return;
                        }
                        //转到刷新方法
                        grid.Update();
                        //刷新界面
                        if (grid.GetVisibleRows(true).Contains(cellContext.Position.Row))
                        {
                            SuperGridRow superGridRow = grid.Rows[cellContext.Position.Row];
                            //此处的Column的位子为数据表中的位置，所以需要减去fixColumn
                            int columnIndex = cellContext.Position.Column - grid.FixedColumns;
                            // The cached row is refreshed only when its row is visible. Rows that
                            // are not visible keep their cache untouched.
                            superGridRow[columnIndex] = objNewValue;
                        }
                        int ID = grid.Recordset.GetID();
                        RecordsetFieldValueChangedEventArgs arg = new RecordsetFieldValueChangedEventArgs(ID, info.Name);
                        grid.OnRecordsetFieldValueChanged(grid, arg);
                        // The history entry stores the record ID, field index, row, old value and
                        // new value.
                        grid.EditHistory.AddHistory(ID, cellContext.Position.Column - grid.FixedColumns, row, objValue, objNewValue);
                        // The changed event is raised last, after the recordset and the history
                        // have been updated.
                        cellContext.Grid.Controller.OnValueChanged(cellContext, new EventArgs());
                    }
                    else
                    {
                        //编辑失败回退编辑状态
                        grid.Recordset.CancelUpdate();
                        //保证数据真实性
                        grid.CommitEdit(true);
                    }
                }
            }
            catch (Exception exception)
            {
                grid.Recordset.CancelUpdate();
                grid.CommitEdit(true);
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
            }
		}
	}
	#endregion

}
