/*
 * Paints a DataGridView check-box cell that shows a check box, an optional icon and a text label
 * side by side, and keeps its own checked flag, text and icon rather than relying on the base
 * cell's drawing. The Text, Checked and ImageIcom setters raise
 * DataGridViewCheckBoxImageAndTextCellValueChanged with a snapshot of all three values. Checked
 * also copies the flag into the grid's Value and, when the owning column asks for it, refreshes
 * that column's header. Paint works out the check box position again on every call from the owning
 * column's alignment and stores it, so CheckBoxBound reports where the box was last drawn. The
 * layout runs left to right: check box, then icon, then the text clipped with ReplaceEnd.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SuperMap.Desktop.UI
{
    internal class DataGridViewCheckBoxImageAndTextCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Never null: the constructor starts it empty and the Text setter turns null into an empty
        /// string.
        /// </summary>
        private string m_text;
        /// <summary>
        /// Icon drawn after the check box; null means no icon is drawn and no image width is
        /// reserved in the layout.
        /// </summary>
        private Image m_imageIcom;
        /// <summary>
        /// Checked state used for drawing and events; it is separate from the base cell's Value,
        /// which only the Checked setter keeps in step.
        /// </summary>
        private bool m_checked;
        /// <summary>
        /// Suffix passed to the clipping helper for text that is too wide; the setter never lets it
        /// become null.
        /// </summary>
        private string m_replaceEnd;

        /// <summary>
        /// These layout fields are written by Paint on each redraw, so they describe the most
        /// recently painted layout rather than one worked out in advance.
        /// </summary>
        private Point m_rowCheckBoxLocation = new Point();
        private CheckBoxState m_rowCheckBoxState = CheckBoxState.UncheckedNormal;
        private Size m_rowCheckBoxSize;
        /// <summary>
        /// Empty until the first Paint; afterwards it holds the check box rectangle from the latest
        /// paint, in the same coordinates as the cellBounds passed to Paint.
        /// </summary>
        private Rectangle m_checkBoxBound;
        private Point m_cellLocation = new Point();

        /// <summary>
        /// 构造一个CheckBox类型的单元格
        /// </summary>
        public DataGridViewCheckBoxImageAndTextCell()
        {
            this.m_text = string.Empty;
            this.m_checked = false;
            this.m_imageIcom = null;
            // Same default suffix that the ReplaceEnd setter falls back to for null.
            this.m_replaceEnd = "…";
        }

        // 指定事件函数
        /// <summary>
        /// 当一个CheckBox单元格的状态变化之后，CellValueChanged事件就会被触发
        /// </summary>
        public event EventHandler<DataGridViewCheckBoxImageAndTextCellValueChangedArgs> DataGridViewCheckBoxImageAndTextCellValueChanged;

        /// <summary>
        /// 获取 Text 属性的值
        /// </summary>
        /// <returns>单元格的文本</returns>
        public string Text
        {
            get
            {
                return this.m_text;
            }
            set
            {
                // Only a real change raises the event; assigning null to a cell whose text is
                // already empty counts as no change.
                string oldstr = this.m_text;
                this.m_text = value == null ? string.Empty : value;
                // 检查当前属性值和之前的是否不同
                if (this.m_text != oldstr)
                {
                    if (DataGridViewCheckBoxImageAndTextCellValueChanged != null)
                    {
                        DataGridViewCheckBoxImageAndTextCellValueChangedArgs e = new DataGridViewCheckBoxImageAndTextCellValueChangedArgs(this.m_text, this.m_imageIcom, this.m_checked);
                        DataGridViewCheckBoxImageAndTextCellValueChanged(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置单元格为选中状态或未选中状态
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.m_checked;
            }
            set
            {
                // Unlike Text, this raises the event on every assignment, even an unchanged one,
                // and it does so before Value and the column header are updated, so handlers still
                // see the old base Value.
                this.m_checked = value;

                if (DataGridViewCheckBoxImageAndTextCellValueChanged != null)
                {
                    DataGridViewCheckBoxImageAndTextCellValueChangedArgs e = new DataGridViewCheckBoxImageAndTextCellValueChangedArgs(this.m_text, this.m_imageIcom, this.m_checked);
                    DataGridViewCheckBoxImageAndTextCellValueChanged(this, e);
                }

                // Keeps the base cell's Value matching m_checked, so the grid's own value handling
                // sees the same state.
                this.Value = this.m_checked;

                // 根据所在列的设置刷新列标题的状态
                DataGridViewCheckBoxImageAndTextColumn column = (this.OwningColumn as DataGridViewCheckBoxImageAndTextColumn);
                // Cells outside a DataGridViewCheckBoxImageAndTextColumn skip the header refresh;
                // inside one, HeaderCellAutoRefresh decides whether SetHeaderCellStatus runs after
                // every change.
                if (column != null)
                {
                    if (column.HeaderCellAutoRefresh)
                    {
                        column.SetHeaderCellStatus();
                    }
                }
            }
        }

        /// <summary>
        /// 获取CheckBox的Bound
        /// </summary>
        public Rectangle CheckBoxBound
        {
            get { return this.m_checkBoxBound; }
        }
        
        /// <summary>
        /// 获取或设置单元格的图片
        /// </summary>
        public Image ImageIcom
        {
            get 
            {
                return this.m_imageIcom;
            }
            set
            {
                // Raises the event on every assignment, including re-setting the same image;
                // nothing here invalidates the cell, so the new icon appears on the next repaint.
                this.m_imageIcom = value;
                if (DataGridViewCheckBoxImageAndTextCellValueChanged != null)
                {
                    DataGridViewCheckBoxImageAndTextCellValueChangedArgs e = new DataGridViewCheckBoxImageAndTextCellValueChangedArgs(this.m_text, this.m_imageIcom, this.m_checked);
                    DataGridViewCheckBoxImageAndTextCellValueChanged(this, e);
                }
            }
        }

        /// <summary>
        /// 设置或获取单元格中文本过长超过单元格长度时，替代省略的字符，默认为“…”
        /// </summary>
        public string ReplaceEnd
        {
            get
            {
                return this.m_replaceEnd;
            }
            set
            {
                // Null restores the default ellipsis, so Paint always has a suffix to measure.
                this.m_replaceEnd = value == null ? "…" : value;
            }
        }

        /// <summary>
        /// 判断当前列中的单元格是否全部未选中。
        /// </summary>
        /// <returns>当前列中的单元格是否全部未选中</returns>
        private bool IsAllUnselected()
        {
            // Starts as true, so a grid with no rows counts as all unselected; the loop stops at
            // the first checked cell in this column.
            bool isAllUnselected = true;
            try
            {
                for (int i = 0; i < this.DataGridView.Rows.Count; i++)
                {
                    // A cell of another type in this column casts to null and reading Checked
                    // throws; the catch logs the stack trace and returns the result reached so
                    // far.
                    DataGridViewCheckBoxImageAndTextCell cell = this.DataGridView.Rows[i].Cells[this.ColumnIndex] as DataGridViewCheckBoxImageAndTextCell;
                    if (cell.Checked == true)
                    {
                        isAllUnselected = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(e.StackTrace);
            }
            return isAllUnselected;
        }

        /// <summary>
        /// 对当前单元格进行重绘制。
        /// </summary>
        /// <param name="graphics">GDI+绘图基础。</param>
        /// <param name="clipBounds">需要重绘的矩形区域。</param>
        /// <param name="cellBounds">当前要绘制的单元格的矩形区域。</param>
        /// <param name="rowIndex">单元格所在行的索引。</param>
        /// <param name="elementState">单元格所处的状态。</param>
        /// <param name="value">单元格要绘制的值。</param>
        /// <param name="formattedValue">当前单元格要绘制的文本值。</param>
        /// <param name="errorText">当前单元格要绘制的错误值。</param>
        /// <param name="cellStyle">当前单元格要绘制的风格。</param>
        /// <param name="advancedBorderStyle">当前单元格的高级边框风格。</param>
        /// <param name="paintParts">要绘制的单元格属性。</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base check-box painting runs first and is then covered by the background fill
            // below, so only this method's drawing stays visible.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            try
            {
                #region 填充当前单元格背景

                Brush backgroundBrush;
                // The brush colour follows the selection state, and the brush is disposed right
                // after the fill.
                if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    backgroundBrush = new SolidBrush(cellStyle.SelectionBackColor);
                }
                else
                {
                    backgroundBrush = new SolidBrush(cellStyle.BackColor);
                }
                graphics.FillRectangle(backgroundBrush, cellBounds);
                if (backgroundBrush != null)
                {
                    backgroundBrush.Dispose();
                }

                #endregion

                #region 计算绘图所需要的信息

                //当前Cell中文本框的尺寸，如果没有文本则为Size.Empty
                Size textCellSize = Size.Empty;
                // Because the Text setter keeps the text non-null, this test passes for every
                // cell, empty text included; the measured height later centres the label
                // vertically.
                if (!Text.Equals(string.Empty) || Text != null)
                {
                    textCellSize = TextRenderer.MeasureText(this.m_text, cellStyle.Font);
                }
                //当前Cell中图片的尺寸，如果没有图片则为Size.Empty
                Size imageSize = Size.Empty;
                if (this.ImageIcom != null)
                {
                    imageSize = this.ImageIcom.Size;
                }
                //当前Cell的位置
                this.m_cellLocation = cellBounds.Location;
                //当前CheckBox要绘制的位置
                Point checkBoxCanvasLocation = new Point();
                //当前CheckBox要绘制的尺寸
                Size checkBoxCanvasSize = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedDisabled);

                #endregion

                #region 计算绘制CheckBox需要的位置信息

                // If the owning column is not a DataGridViewCheckBoxImageAndTextColumn, column is
                // null, the next line throws, and the catch at the end falls back to base
                // painting.
                DataGridViewCheckBoxImageAndTextColumn column = (this.OwningColumn as DataGridViewCheckBoxImageAndTextColumn);
                // Alignment is honoured only when the column has its own default style and the
                // cell has no icon; every other cell puts the box 2 px from the left and centres
                // it vertically.
                if (column.HasDefaultCellStyle && this.ImageIcom == null)
                {
                    #region 有自定义外观时计算需要绘制CheckBox的位置信息

                    // With no text, the box is aligned on its own. For MiddleCenter in a 100×22
                    // cell with a 13×13 glyph, X = left + 50 − 6 = left + 44 and Y = top + 11 − 6
                    // = top + 5, using integer division. Alignments that are not horizontally
                    // centred fall back to the left with 2 px padding.
                    if (this.Text.Equals(string.Empty) || this.Text == null)
                    {
                        if (column.DefaultCellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
                        {
                            checkBoxCanvasLocation.X = cellBounds.Location.X + cellBounds.Width / 2 - checkBoxCanvasSize.Width / 2;
                            checkBoxCanvasLocation.Y = cellBounds.Location.Y + 1;
                        }
                        else if (column.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            checkBoxCanvasLocation.X = cellBounds.Location.X + cellBounds.Width / 2 - checkBoxCanvasSize.Width / 2;
                            checkBoxCanvasLocation.Y = cellBounds.Location.Y + cellBounds.Height / 2 - checkBoxCanvasSize.Height / 2;
                        }
                        else if (column.DefaultCellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
                        {
                            checkBoxCanvasLocation.X = cellBounds.Location.X + cellBounds.Width / 2 - checkBoxCanvasSize.Width / 2;
                            checkBoxCanvasLocation.Y = cellBounds.Location.Y + cellBounds.Height - checkBoxCanvasSize.Height - 1;
                        }
                        else
                        {
                            checkBoxCanvasLocation.X = cellBounds.Location.X + 2;
                            checkBoxCanvasLocation.Y = cellBounds.Location.Y + cellBounds.Height / 2 - checkBoxCanvasSize.Height / 2;
                        }
                    }
                    else
                    {
                        // With text, the glyph, text and image widths plus 2 px are centred as one
                        // block. Example: cell width 100, glyph 13, text 40, no image gives a real
                        // width of 55 and blank space of 45, so X = left + 22 + 2 = left + 24.
                        // When the block is wider than the cell, the blank space is negative and
                        // the box stays at left + 2.
                        int realCanvasWidth = checkBoxCanvasSize.Width + textCellSize.Width + imageSize.Width + 2;
                        int blankSpaceWidth = cellBounds.Width - realCanvasWidth;
                        if (column.DefaultCellStyle.Alignment == DataGridViewContentAlignment.TopCenter || column.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter || column.DefaultCellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
                        {
                            if (blankSpaceWidth >= 0)
                            {
                                checkBoxCanvasLocation.X = cellBounds.Location.X + blankSpaceWidth / 2 + 2;
                            }
                            else
                            {
                                checkBoxCanvasLocation.X = cellBounds.Location.X + 2;
                            }
                        }
                        else
                        {
                            checkBoxCanvasLocation.X = cellBounds.Location.X + 2;
                        }
                        // In this branch the box is always centred vertically, whatever row the
                        // alignment names.
                        checkBoxCanvasLocation.Y = cellBounds.Location.Y + cellBounds.Height / 2 - checkBoxCanvasSize.Height / 2;
                    }

                    #endregion
                }
                else
                {
                    #region 没有自定义外观时计算需要绘制CheckBox的位置信息

                    checkBoxCanvasLocation.X = cellBounds.Location.X + 2;
                    checkBoxCanvasLocation.Y = cellBounds.Location.Y + cellBounds.Height / 2 - checkBoxCanvasSize.Height / 2;

                    #endregion
                }
                // Recorded so CheckBoxBound reflects the box painted this time; a later paint at
                // another width or alignment replaces these values.
                this.m_rowCheckBoxLocation = checkBoxCanvasLocation;
                this.m_rowCheckBoxSize = checkBoxCanvasSize;
                this.m_checkBoxBound.Location = checkBoxCanvasLocation;
                this.m_checkBoxBound.Size = checkBoxCanvasSize;

                #endregion

                #region 绘制单元格中的CheckBox

                // Draws from m_checked rather than from the value argument, so the glyph follows
                // the Checked property.
                if (this.m_checked)
                {
                    this.m_rowCheckBoxState = CheckBoxState.CheckedNormal;
                }
                else
                {
                    this.m_rowCheckBoxState = CheckBoxState.UncheckedNormal;
                }
                CheckBoxRenderer.DrawCheckBox(graphics, this.m_rowCheckBoxLocation, this.m_rowCheckBoxState);

                #endregion

                #region 绘制单元格中的图片

                if (this.m_imageIcom != null)
                {
                    string replaceEnd = this.m_replaceEnd;
                    SizeF textSize = graphics.MeasureString(this.m_text, cellStyle.Font);
                    SizeF replaceEndSize = graphics.MeasureString(replaceEnd, cellStyle.Font);

                    // The icon is scaled into a square sized from the text line height, not from
                    // its own pixels. Example: a 100×22 cell, text 40 wide and 15 high, and an
                    // ellipsis 10 wide give a width of 15, because 100 is not below 15 + 10 + 40.
                    // The height is min(22, 15) = 15, so the icon is drawn 15×15.
                    RectangleF imageDrawingCanvas = new RectangleF();
                    // X is the glyph width plus 4 px from the cell's left edge; if the cell is
                    // shorter than a text line, the icon starts at the cell top instead of being
                    // centred on the text height.
                    if (cellBounds.Height > textSize.Height)
                    {
                        imageDrawingCanvas.X = cellBounds.X + this.m_rowCheckBoxSize.Width + 4;
                        imageDrawingCanvas.Y = (cellBounds.Height - textSize.Height) / 2 + cellBounds.Y;
                    }
                    else
                    {
                        imageDrawingCanvas.X = cellBounds.X + this.m_rowCheckBoxSize.Width + 4;
                        imageDrawingCanvas.Y = cellBounds.Y;
                    }
                    imageDrawingCanvas.Width = cellBounds.Width < textSize.Height + replaceEndSize.Width + textSize.Width ? cellBounds.Width : textSize.Height;
                    imageDrawingCanvas.Height = cellBounds.Height < textSize.Height ? cellBounds.Height : textSize.Height;

                    // Keeps the smaller side, so the image is drawn square and fits within both
                    // limits.
                    if (imageDrawingCanvas.Height < imageDrawingCanvas.Width)
                    {
                        imageDrawingCanvas.Width = imageDrawingCanvas.Height;
                    }
                    else
                    {
                        imageDrawingCanvas.Height = imageDrawingCanvas.Width;
                    }
                    graphics.DrawImage(this.m_imageIcom, imageDrawingCanvas);
                }

                #endregion

                #region 绘制单元格中的文字

                // The label is skipped entirely for empty text.
                if (m_text != null && !this.m_text.Equals(string.Empty))
                {
                    Brush textBrush;
                    if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                    {
                        textBrush = new SolidBrush(cellStyle.SelectionForeColor);
                    }
                    else
                    {
                        textBrush = new SolidBrush(cellStyle.ForeColor);
                    }

                    // The clipping helper is told that the glyph width plus the image height plus
                    // 2 px sits in front of the text, and it is given m_replaceEnd as the suffix
                    // for cut-off text.
                    string clippedString = _Toolkit.GetClippedString(this.m_text, cellBounds, this.m_rowCheckBoxSize.Width + imageSize.Height + 2,
                        this.m_replaceEnd, cellStyle.Font);

                    // The label starts at the check box's computed X plus the glyph width, the
                    // image's natural width and 2 px, so it follows the alignment chosen above;
                    // vertically it is centred on the measured text height.
                    graphics.DrawString(clippedString, cellStyle.Font, textBrush, checkBoxCanvasLocation.X + this.m_rowCheckBoxSize.Width + imageSize.Width + 2, cellBounds.Y + (cellBounds.Height - textCellSize.Height + 2) / 2f);
                    if (textBrush != null)
                    {
                        textBrush.Dispose();
                    }
                }

                #endregion

                #region 绘制单元格边框

                // The border is drawn last so it sits above the background fill, and only when the
                // caller asked for borders.
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }

                #endregion
            }
            catch (Exception)
            {
                // Any failure during the custom drawing leads to a second base paint over whatever
                // was already drawn.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }
}
