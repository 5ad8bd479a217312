/*
 * Draws a column header with a check box followed by its text, and toggles that box when a click
 * lands inside it. Paint works out where the box goes from the header's alignment and the measured
 * text width, draws both, and stores the box rectangle and the cell origin in grid coordinates.
 * OnMouseClick converts the click back into that space with the saved origin, flips Checked, and
 * copies the new state into every row's DataGridViewCheckBoxImageAndTextCell in the column.
 * Because the hit test uses values saved in Paint, a click only works after the header has painted
 * once. Checked and Text raise a change event only when the value really changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    internal class DataGridViewCheckBoxColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        #region 字段
        /// <summary>
        /// 是否被选中
        /// </summary>
        private bool m_checked = false;
        /// <summary>
        /// 表头文字
        /// </summary>
        private string m_text;

        /// <summary>
        /// Top-left of the check box as drawn, in grid coordinates.
        /// </summary>
        private Point m_pLocation;
        /// <summary>
        /// Top-left of this header cell from the last paint, used to turn cell-relative mouse
        /// points into grid points.
        /// </summary>
        private Point m_cellLocation;
        /// <summary>
        /// 超出表头宽度的文字用什么代替
        /// </summary>
        private string m_replaceEnd;
        /// <summary>
        /// 复选框大小
        /// </summary>
        private Size m_checkBoxSize;
        #endregion

        #region 事件
        public event EventHandler<DataGridViewCheckBoxColumnHeaderCellChangedArgs> DataGridViewCheckBoxColumnHeaderCellChanged;

        #endregion
        /// <summary>
        /// Rectangle of the drawn check box, in the same grid coordinates as m_cellLocation.
        /// </summary>
        private Rectangle m_checkBoxBound;

        #region 属性
        public Rectangle CheckBoxBound
        {
            get { return m_checkBoxBound; }
        }

        /// <summary>
        /// 该列是否被选中
        /// </summary>
        public bool Checked
        {
            get { return m_checked; }
            set 
            {
                bool preValue = m_checked;
                m_checked = value;

                // Setting the same value again raises nothing; the event carries both the current
                // check state and the current text.
                if (DataGridViewCheckBoxColumnHeaderCellChanged != null && m_checked != preValue)
                {
                    DataGridViewCheckBoxColumnHeaderCellChangedArgs e = new DataGridViewCheckBoxColumnHeaderCellChangedArgs(m_checked, m_text);
                    DataGridViewCheckBoxColumnHeaderCellChanged(this, e);
                }

            }
        }

        /// <summary>
        /// 列头的文本
        /// </summary>
        public string Text
        {
            get { return m_text; }
            set
            {
                string preValue = m_text;
                m_text = value;

                if (DataGridViewCheckBoxColumnHeaderCellChanged != null && preValue != m_text)
                {
                    DataGridViewCheckBoxColumnHeaderCellChangedArgs e = new DataGridViewCheckBoxColumnHeaderCellChangedArgs(m_checked, m_text);
                    DataGridViewCheckBoxColumnHeaderCellChanged(this, e);
                }

            }
        }

        public string ReplaceEnd
        {
            get { return m_replaceEnd; }
            // Null is replaced by the ellipsis, so the property never returns null.
            set { m_replaceEnd = value == null ? "…" : value; }
        }

        #endregion
        /// <summary>
        /// 初始化 DataGridViewCheckBoxColumnHeaderCell 类的新实例
        /// </summary>
        public DataGridViewCheckBoxColumnHeaderCell()
            : base()
        {
            m_checked = false;
            // m_checked is already false, so this assignment finds no change and raises no event.
            this.Checked = false;
            this.Text = string.Empty;
            this.ReplaceEnd = "…";
            m_cellLocation = new Point();
            m_checkBoxBound = new Rectangle();
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
            int rowIndex, DataGridViewElementStates dataGridViewElementState, object value,
            object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {

            // Empty value and formatted value are passed so the base draws the background and
            // style without its own header text; this method draws the text itself beside the
            // check box.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState,
                "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
            try
            {
                m_cellLocation = cellBounds.Location;
                // The glyph size is measured once per paint and reused for placing the box,
                // placing the text and sizing the hit rectangle.
                m_checkBoxSize = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                m_pLocation = new Point();
                Size textSize = Size.Empty;
                int space = 0;
                if (m_text != null && !m_text.Equals(String.Empty))
                {
                    //获取列头文字的大小
                    textSize = TextRenderer.MeasureText(m_text, cellStyle.Font);
                }

                if (this.Style.Alignment == DataGridViewContentAlignment.BottomCenter || this.Style.Alignment == DataGridViewContentAlignment.MiddleCenter
                     || this.Style.Alignment == DataGridViewContentAlignment.TopCenter)//文字水平居中的情况
                {
                    if (m_text != null && !m_text.Equals(String.Empty))
                    {

                        // The box and the text are centred as one block; for width 100, box 13 and
                        // text 60, space is 100 - 74 = 26, so X = left + 13 + 2.
                        space = cellBounds.Width - (m_checkBoxSize.Width + textSize.Width + 1);//1是边距
                        if (space >= 0)
                        {
                            //先计算文字占据宽度，然后确认复选框的Location，Location.X为 cellBounds.Location.X + (cellBounds.Width - (m_checkBoxSize.Width + textSize.Width + 1)) / 2 
                            m_pLocation.X = cellBounds.Location.X + space / 2 + 2;//2 是边距
                        }
                        else
                        {
                            // When the block is wider than the cell it is pinned to the left edge
                            // instead of being pushed past it.
                            space = 0;
                            m_pLocation.X = cellBounds.Location.X + 2;//2 是边距
                        }
                    }
                    else//没有文字只显示一个复选框的情况下
                    {
                        // With no text only the box is centred: width 100 and box 13 give left +
                        // 43.
                        m_pLocation.X = cellBounds.Location.X + (cellBounds.Width - m_checkBoxSize.Width) / 2;
                    }
                }
                else//左对齐
                {
                    // Every alignment other than the three centred ones draws the box 2 pixels in
                    // from the left edge.
                    m_pLocation.X = cellBounds.Location.X + 2;
                }
                //垂直居中
                m_pLocation.Y = cellBounds.Location.Y + cellBounds.Height / 2 - m_checkBoxSize.Height / 2;
                if (Checked)//画复选框为选中状态
                {
                    CheckBoxRenderer.DrawCheckBox(graphics, m_pLocation, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                }
                else//画复选框为不选中状态
                {
                    CheckBoxRenderer.DrawCheckBox(graphics, m_pLocation, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                }

                //更新CheckBox大小
                m_checkBoxBound.Location = m_pLocation;
                m_checkBoxBound.Size = m_checkBoxSize;

                //绘制列头文字
                if (m_text != null && !m_text.Equals(String.Empty))
                {
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.LineAlignment = StringAlignment.Center;//文字垂直居中
                    stringFormat.Alignment = StringAlignment.Near;//文字偏左；
                    Brush backBrush;
                    // Selected headers use the selection fore colour so the text follows the
                    // grid's selection styling.
                    if ((dataGridViewElementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                    {
                        backBrush = new SolidBrush(cellStyle.SelectionForeColor);
                    }
                    else
                    {
                        backBrush = new SolidBrush(cellStyle.ForeColor);
                    }
                    // The text starts one pixel after the box and is laid out in a rectangle the
                    // cell's height, centred vertically by the string format.
                    graphics.DrawString(m_text, cellStyle.Font, backBrush, new Rectangle(new Point(m_pLocation.X + m_checkBoxSize.Width + 1, 2), new Size(cellBounds.Width - 4, cellBounds.Height)), stringFormat);
                    if (backBrush != null)
                    {
                        backBrush.Dispose();
                    }
                }
                // The border is painted last so that it stays on top of the box and the text.
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
            }
            catch (Exception e)
            {
                // A failure during painting is shown in a message box rather than passed on to the
                // grid.
                MessageBox.Show(e.Message);
            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The header only acts on clicks in its own column.
                if (e.ColumnIndex == this.ColumnIndex)
                {
                    // Mouse coordinates in the event are relative to the cell, so the saved cell
                    // origin is added to compare them with the grid-space box rectangle.
                    Point p = new Point(e.X + m_cellLocation.X, e.Y + m_cellLocation.Y);
                    if (m_checkBoxBound.Contains(p))
                    {
                        this.Checked = !this.Checked;
                        // The first row decides whether the column holds image-and-text check
                        // cells; if it does not, only the header toggles and the grid repaints.
                        if (this.DataGridView.Rows.Count > 0)
                        {
                            DataGridViewCheckBoxImageAndTextCell imageAndTextCell = this.DataGridView.Rows[0].Cells[this.ColumnIndex] as DataGridViewCheckBoxImageAndTextCell;
                            if (imageAndTextCell != null)
                            {
                                DataGridViewCheckBoxImageAndTextColumn column = this.OwningColumn as DataGridViewCheckBoxImageAndTextColumn;
                                // HeaderCellAutoRefresh stays off while every row cell is set to
                                // the header's state and is turned back on afterwards.
                                column.HeaderCellAutoRefresh = false;
                                foreach (DataGridViewRow row in this.DataGridView.Rows)
                                {
                                    ( row.Cells[this.ColumnIndex] as DataGridViewCheckBoxImageAndTextCell).Checked = this.Checked;
                                }
                                column.HeaderCellAutoRefresh = true;
                            }
                            this.DataGridView.Refresh();
                        }
                    }
                }
                // Exceptions from the toggle or from the base handler are swallowed so a click
                // never raises an error to the grid.
                base.OnMouseClick(e);
            }
            catch (Exception)
            {

            }
        }

    }
}
