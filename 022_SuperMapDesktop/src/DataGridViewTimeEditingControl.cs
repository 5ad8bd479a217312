/*
 * Lets a DataGridView cell be edited with a date-time picker by putting the grid's editing-control
 * contract on top of DateTimePicker. The grid hands the control its owning grid, row and cell
 * style. Each later change to the picker's value sets the changed flag and marks the current cell
 * dirty, so the grid knows there is something to commit. Text comes in through
 * EditingControlFormattedValue, where unparsable input falls back to the current time, and goes
 * back out as the value's ToString text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 转换工具时间编辑框
    /// </summary>
    internal class DataGridViewTimeEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        /// <summary>
        /// 表格当前位置处
        /// </summary>
        protected int rowIndex;
        /// <summary>
        /// 当前表格控件
        /// </summary>
        protected DataGridView dataGridView;
        /// <summary>
        /// 表格当前行值是否改变
        /// </summary>
        protected bool valuChanaged = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewTimeEditingControl()
        {
        }
        /// <summary>
        /// 获取和设置DataGridView值
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            NotifyDataGridViewOfValueChange();
        }
        /// <summary>
        /// 通知值是否改变并通知表格
        /// </summary>
        private void NotifyDataGridViewOfValueChange()
        {
            // EditingControlValueChanged reports this flag. NotifyCurrentCellDirty needs
            // EditingControlDataGridView to have been set first, because dataGridView is null
            // until then.
            valuChanaged = true;
            dataGridView.NotifyCurrentCellDirty(true);
        }

        #region IDataGridViewEditingControl 成员
        /// <summary>
        /// 对表格阴影效果进行设置
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and the drop-down calendar's colours come from the cell style; every
            // other style setting keeps the picker's own value.
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }
        /// <summary>
        /// 获取或设置含有该表格的DataGridView控件
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }
        /// <summary>
        /// 获取或设置当前行值的格式
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // Value.ToString uses the current culture's date and time format, so the text the
                // grid receives depends on the machine's regional settings.
                return this.Value.ToString();
            }
            set
            {
                // Values that are not strings are ignored and leave the picker unchanged.
                if (value is string)
                {
                    try
                    {
                        // A parse failure and a parsed date outside the picker's MinDate..MaxDate
                        // range both throw inside this try and fall to the catch. For example,
                        // "abc" leaves the picker showing the current time.
                        this.Value = DateTime.Parse((string)value);
                    }
                    catch
                    {
                        this.Value = System.DateTime.Now;
                    }
                }
            }
        }
        /// <summary>
        /// 获取或设置表格当前位置
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        /// <summary>
        /// 获取或设置判定值是否改变
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valuChanaged;
            }
            set
            {
                valuChanaged = value;
            }
        }
        /// <summary>
        /// 返回是否含有某键值的方法
        /// </summary>
        /// <param name="keyData"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with Keys.KeyCode drops the modifier bits, so Shift+Left or Ctrl+Down still
            // count as arrow keys. Arrow keys stay in the picker; every other key goes to the
            // grid, whatever dataGridViewWantsInputKey says.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 鼠标在编辑框上获取的形状
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }
        /// <summary>
        /// 获取表格格式化值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The error context is not used; the result is the same culture-formatted text that
            // the property getter returns.
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // False tells the grid not to move or resize the editing control when its value
                // changes.
                return false;
            }
        }

        #endregion
    }
}
