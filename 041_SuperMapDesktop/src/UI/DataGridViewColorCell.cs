/*
 * Displays a color in a grid cell by painting the cell's background with it. Clicking the cell
 * opens the column's shared ColorDropDown just below the cell. When a color is picked there, the
 * cell in the current row takes it, and in virtual mode the color is also written to Value.
 * ColorChanged is raised whenever Color is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    class DataGridViewColorCell : DataGridViewTextBoxCell
    {
        public event EventHandler ColorChanged;

        /// <summary>
        /// Starts out transparent, so a new cell shows the grid's own background until a color is
        /// set.
        /// </summary>
        private Color m_buttonColor = Color.Transparent;

        public DataGridViewColorCell()
        {
        }

        public Color Color
        {
            get
            {
                return m_buttonColor;
            }
            set
            {
                m_buttonColor = value;
                this.Style.BackColor = value;
                // The selection color is set to the same value so that a selected cell still shows
                // its color instead of the highlight. ColorChanged fires on every assignment, even
                // when the value is unchanged.
                this.Style.SelectionBackColor = value;
            
                if (ColorChanged != null)
                {
                    ColorChanged(this, new EventArgs());
                }
            }
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        public void Paint(Graphics graphics,Rectangle clipBounds,Rectangle cellBounds,int rowIndex,DataGridViewElementStates elementState,object value,object formattedValue,string errorText,DataGridViewCellStyle cellStyle,DataGridViewAdvancedBorderStyle advancedBorderStyle,DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }

        public void DropDownClose()
        {
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);

            // The drop-down belongs to the column and is shared by all of its cells.
            ColorDropDown dropDown = (this.OwningColumn as DataGridViewColorColumn).ColorDropdown;
            // Removing the handler before adding it keeps repeated clicks on this cell from
            // subscribing twice. Handlers added by other cells stay attached, which is why the
            // handler below filters by row.
            dropDown.ColorChanged -= new EventHandler(ColorDropdown_ColorChanged);
            dropDown.ColorChanged += new EventHandler(ColorDropdown_ColorChanged);
            dropDown.Closed -= new ToolStripDropDownClosedEventHandler(ColorDropdown_Closed);
            dropDown.Closed += new ToolStripDropDownClosedEventHandler(ColorDropdown_Closed);
            dropDown.Color = Color;
            dropDown.AutoClose = true;

            Rectangle rect = this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, true);
            // Anchors the drop-down at the cell's bottom-left corner, in grid coordinates, because
            // Show is given the grid as its reference control.
            Point pt = new Point(rect.X, rect.Y + rect.Height);
            dropDown.Show(DataGridView, pt);
        }

        void ColorDropdown_ColorChanged(object sender, EventArgs e)
        {
            // Every cell that was ever clicked receives this event, so only the cell in the grid's
            // current row applies the color.
            if (this.OwningColumn.DataGridView.CurrentCell.RowIndex == this.RowIndex)//如果不是当前行，忽略
            {
                Color = (sender as ColorDropDown).Color;
                if (this.DataGridView.VirtualMode)
                {
                    // In virtual mode the grid does not keep cell values itself, so the color is
                    // also stored through Value.
                    this.Value = Color;
                }
            }
        }

        void ColorDropdown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
        }
    }
}
