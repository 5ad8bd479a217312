/*
 * Paints a read-only DataGridView cell as a rounded progress bar coloured by its percentage, with
 * the cell's Text on the left and the percentage in the middle. GetFormattedValue turns a null
 * value into 0. Paint hands the base painter no value, so the base lays down only background and
 * borders, and then draws the fill, the outline and both strings on top. When the grid has an
 * editing control open, the bar is painted again from formattedValue instead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary> 
    /// 在Datagridview中显示进度条的DataGridViewProgressCell
    /// </summary> 
    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Every new cell is marked read-only, so the grid does not let the user type over the
        /// painted bar.
        /// </summary>
        public DataGridViewProgressCell()
            : base()
        {
            this.ReadOnly = true;
        }

        /// <summary>
        /// The status written on the bar.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Replaces a null cell value with 0, so formatting and the later Int32 parse both see a
        /// number; any other value passes through unchanged.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return value == null ? 0 : value;
        }

        /// <summary>
        /// The value must render as an integer string, because Int32.Parse throws on text such as
        /// "42.5". The bar's width grows linearly over the inner width: a 102-pixel cell at 40
        /// fills (102-2)*40/100 = 40 pixels, and at 100 it fills all 100.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Below 12 pixels of clip width, GetPath is asked for square corners and the centred
            // percentage is skipped further down.
            bool isSharpRect = clipBounds.Width < 12;//绘制的对象小时，不要绘制圆角矩形
            int barValue = System.Int32.Parse((value == null ? "0" : value).ToString());

            // The style passed in is overwritten on every paint, so background, text colour and
            // font set elsewhere for these cells have no effect on what is drawn below.
            cellStyle.BackColor = cellStyle.SelectionBackColor = Color.White;
            cellStyle.SelectionForeColor = Color.FromArgb(55, 55, 140);
            cellStyle.Font = new Font("Wingdins", 15.0f);
            cellStyle.ForeColor = Color.Gainsboro;

            // Passing null for value and formattedValue makes the base paint background and grid
            // borders without writing the number as plain text.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, null, null, errorText, cellStyle, advancedBorderStyle, paintParts);
            SuperMap.Desktop.Drawing.GdiplusRoundRectPath progRoundRect = new SuperMap.Desktop.Drawing.GdiplusRoundRectPath();

            //绘制进度条
            Rectangle progRect = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, (cellBounds.Width - 2) * barValue / 100, cellBounds.Height - 2);
            DataGridViewColumn column = this.DataGridView.Columns[this.ColumnIndex];
            // The outline colour comes from the column's default style: SelectionForeColor while
            // the cell is selected, ForeColor otherwise.
            Color color = (cellState & DataGridViewElementStates.Selected) != 0 ? column.DefaultCellStyle.SelectionForeColor : column.DefaultCellStyle.ForeColor;
            Pen borderPen = new Pen(color);

            // Anti-aliasing is switched on before any path is filled, so the rounded edges are
            // smoothed.
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Unselected cells get a Gainsboro fill over the whole cell, painted before the
            // coloured bar when no editing control is open.
            if (this.DataGridView.EditingControl == null && (cellState & DataGridViewElementStates.Selected) == 0) { graphics.FillPath(new SolidBrush(Color.Gainsboro), progRoundRect.GetPath(cellBounds, isSharpRect)); }
            // Fill thresholds are below 50 red, 50 to 74 yellow, 75 to 94 light green, and 95 and
            // up green; for example, 80 fails the first two tests and fills light green.
            if (barValue < 50) { graphics.FillPath(new SolidBrush(Color.Red), progRoundRect.GetPath(progRect, isSharpRect)); }
            else if (barValue < 75) { graphics.FillPath(new SolidBrush(Color.Yellow), progRoundRect.GetPath(progRect, isSharpRect)); }
            else if (barValue < 95) { graphics.FillPath(new SolidBrush(Color.LightGreen), progRoundRect.GetPath(progRect, isSharpRect)); }
            else { graphics.FillPath(new SolidBrush(Color.Green), progRoundRect.GetPath(progRect, isSharpRect)); }
            graphics.DrawPath(borderPen, progRoundRect.GetPath(progRect, isSharpRect));

            //在进度条上绘制字符串
            SizeF progStringSize = graphics.MeasureString(this.Text, cellStyle.Font);
            // Centres the text on the bar's height (cell height minus 2) inside the cell, then
            // moves it down one pixel.
            float stringY = cellBounds.Y + progRect.Height / 2 - (float)progStringSize.Height / 2 + 1;
            // The text is drawn twice: first a gray copy shifted right and down, then a copy in
            // SelectionForeColor on top, which gives a drop shadow.
            graphics.DrawString(this.Text, cellStyle.Font, Brushes.Gray, new PointF(progRect.X + 1, stringY + 0.2f));
            graphics.DrawString(this.Text, cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor), new PointF(progRect.X, stringY - 0.2f));

            //绘制编辑状态下的编辑框
            if (this.DataGridView.EditingControl != null)
            {
                // In edit mode the whole cell is blanked first, which erases everything painted
                // above. Selected and unselected cells both get White here, because both colours
                // were set to White earlier.
                if ((cellState & DataGridViewElementStates.Selected) != 0) graphics.FillRectangle(new SolidBrush(cellStyle.SelectionBackColor), cellBounds);
                else graphics.FillRectangle(new SolidBrush(cellStyle.BackColor), cellBounds);
                // formattedValue comes from GetFormattedValue, so a null value has already become
                // 0 by this point.
                int backBarValue = System.Int32.Parse((formattedValue == null ? "0" : formattedValue).ToString());
                Rectangle backRect = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, (cellBounds.Width - 2) * backBarValue / 100, cellBounds.Height - 2);
                // The edit-mode bar gets no threshold colours and no text: unselected cells get a
                // gray fill plus outline, and selected cells get the outline only.
                if ((cellState & DataGridViewElementStates.Selected) == 0) { graphics.FillPath(new SolidBrush(Color.Gainsboro), progRoundRect.GetPath(backRect, isSharpRect)); }
                graphics.DrawPath(borderPen, progRoundRect.GetPath(backRect, isSharpRect));
            }
            else
            {
                // Outside edit mode, the outline is drawn around the whole cell rather than only
                // the filled part.
                graphics.DrawPath(borderPen, progRoundRect.GetPath(cellBounds, isSharpRect));
            }

            if (!isSharpRect)  //圆角矩形才绘制
            {
                //在进度条中间绘制数字
                SizeF valueStringSize = graphics.MeasureString(barValue + " %", cellStyle.Font);
                // Unselected cells place the percentage 2 pixels further right and draw the top
                // copy in blue, while selected cells use SelectionForeColor. In both cases the
                // shadow copy is white at 50 and above and gray below.
                if ((cellState & DataGridViewElementStates.Selected) == 0)
                {
                    if (barValue >= 50) { graphics.DrawString(barValue + " %", cellStyle.Font, Brushes.White, new PointF(cellBounds.X + cellBounds.Width / 2 - (float)valueStringSize.Width / 2 + 2 + 0.5f, stringY + 0.2f)); }
                    else { graphics.DrawString(barValue + " %", cellStyle.Font, Brushes.Gray, new PointF(cellBounds.X + cellBounds.Width / 2 - (float)valueStringSize.Width / 2 + 2 + 0.5f, stringY + 0.2f)); }
                    graphics.DrawString(barValue + " %", cellStyle.Font, Brushes.Blue, new PointF(cellBounds.X + cellBounds.Width / 2 - (float)valueStringSize.Width / 2 + 2, stringY - 0.2f));
                }
                else
                {
                    if (barValue >= 50) { graphics.DrawString(barValue + " %", cellStyle.Font, Brushes.White, new PointF(cellBounds.X + cellBounds.Width / 2 - (float)valueStringSize.Width / 2 + 0.5f, stringY + 0.2f)); }
                    else { graphics.DrawString(barValue + " %", cellStyle.Font, Brushes.Gray, new PointF(cellBounds.X + cellBounds.Width / 2 - (float)valueStringSize.Width / 2 + 0.5f, stringY + 0.2f)); }
                    graphics.DrawString(barValue + " %", cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor), new PointF(cellBounds.X + cellBounds.Width / 2 - (float)valueStringSize.Width / 2, stringY - 0.2f));
                }
            }
        }
    }
}
