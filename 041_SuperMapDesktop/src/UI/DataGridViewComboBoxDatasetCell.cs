/*
 * A DataGridView combo-box cell whose entries are datasets, drawn with a type icon beside the text
 * both in the closed cell and in the open list. AddDataset wraps each dataset in a ComboBoxItem
 * that holds the dataset, its name and an icon chosen by dataset type. The cell's Value is such an
 * item, and SelectedDataset reads or sets it through the item's Data. When editing starts,
 * InitializeEditingControl switches the editing combo box to owner draw and hooks the measure and
 * draw handlers, and DetachEditingControl undoes both before the base detach. Paint draws the
 * unopened cell itself instead of using the base text rendering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// DataGridView的下拉框数据集的Cell
    /// </summary>
    /// <remarks>
    /// 为什么要用使用这个类?
    /// 1、因为DataGridViewComboBoxCell自带为文本格式样式,不支持自定义样式
    /// 2、如果把比较复杂的非文本类型Object显示出来比较麻烦,所以做了简单的处理
    /// </remarks>
    internal class DataGridViewComboBoxDatasetCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewComboBoxDatasetCell()
        {
        }

        /// <summary>
        /// 下拉框的下拉类型
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            // The value is fixed, and InitializeEditingControl copies it onto the editing control
            // each time editing starts.
            get
            {
                //只能选择列表
                return ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// 选中的数据集对象
        /// </summary>
        public Dataset SelectedDataset
        {
            get
            {
                Dataset dataset = null;
                // Value is expected to hold a ComboBoxItem made by AddDataset. A null Value, any
                // other object, or an item whose Data is not a Dataset all give null.
                ComboBoxItem item = Value as ComboBoxItem;
                if (item != null)
                {
                    dataset = item.Data as Dataset;
                }
                return dataset;
            }
            set
            {
                // 找到对应数值的项
                for (int i = 0; i < this.Items.Count; i++)
                {
                    // Items are matched on their wrapped Data with Equals, not on the item itself.
                    // The first match wins, and if nothing matches, Value is left as it was.
                    ComboBoxItem item = this.Items[i] as ComboBoxItem;
                    if (item != null && item.Data.Equals(value))
                    {
                        // Value must be the ComboBoxItem itself, not the dataset, so that the
                        // getter and Paint can unwrap it.
                        this.Value = item;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 添加一个数据集对象
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public int AddDataset(Dataset dataset)
        {
            // If building or adding the item throws, -1 is returned. For example, a null dataset
            // makes dataset.Name throw, and the stack trace goes to the application output.
            int index = -1;
            try
            {
                // The item's text is the dataset name. Its icon comes from GetImageByType, which
                // yields null instead of throwing when no image is found.
                ComboBoxItem item = new ComboBoxItem(dataset, dataset.Name, this.GetImageByType(dataset.Type));
                index = this.Items.Add(item);
            }
            catch (Exception ex)
            {

                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return index;

        }


        /// <summary>
        /// 初始化编辑时使用的控件
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Any failure while preparing the editor is swallowed, and the editor keeps whatever
            // setup was done so far.
            try
            {
                // The base call runs first so that the grid's editing control is set up before the
                // following lines restyle it.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

                DataGridViewComboBoxEditingControl control = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;// 不要用强制转换，因为这里面有可能由于内部的改变而不匹配的问题存在，导致转换错误

                // If the editing control is not a DataGridViewComboBoxEditingControl, control is
                // null and no owner drawing is set up.
                if (control != null)
                {
                    control.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
                }
                if (control != null)
                {
                    control.DropDownStyle = DropDownStyle;
                    // With OwnerDrawVariable the combo box raises MeasureItem for each item before
                    // DrawItem. This lets cellObject_MeasureItem widen the drop-down and
                    // cellObject_DrawItem draw the icon and text.
                    control.DrawMode = DrawMode.OwnerDrawVariable;

                    // These handlers are added on every edit start. The grid can reuse this
                    // editing control for later edits, so DetachEditingControl must remove them,
                    // or they would stack up and run once per past edit.
                    control.MeasureItem += new MeasureItemEventHandler(cellObject_MeasureItem);
                    control.DrawItem += new DrawItemEventHandler(cellObject_DrawItem);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        public override void DetachEditingControl()
        {
            // 绑定了事件，释放的时候也要解绑
            DataGridViewComboBoxEditingControl control = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;
            if (control != null)
            {
                // DrawMode goes back to Normal so that a later user of the same editing control
                // does not inherit owner drawing.
                control.DrawMode = DrawMode.Normal;
                control.MeasureItem -= new MeasureItemEventHandler(cellObject_MeasureItem);
                control.DrawItem -= new DrawItemEventHandler(cellObject_DrawItem);
            }
            // The control is read and cleaned up before the base detach runs.
            base.DetachEditingControl();
        }

        /// <summary>
        /// 描画时更换样式
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {

            // Any painting error is swallowed, so a bad value leaves the cell partly drawn instead
            // of breaking the grid's paint.
            try
            {
                // The custom body runs only when every paint part is requested. A partial repaint
                // skips it and at most draws the border.
                if ((paintParts & DataGridViewPaintParts.All) == DataGridViewPaintParts.All)
                {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    Brush backgroundBrush = null;
                    Brush foreBrush = null;
                    // Selected cells use the style's selection colors, and all other cells use the
                    // normal back and fore colors.
                    if ((elementState & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
                    {
                        backgroundBrush = new SolidBrush(cellStyle.BackColor);
                        foreBrush = new SolidBrush(cellStyle.ForeColor);
                    }
                    else
                    {
                        backgroundBrush = new SolidBrush(cellStyle.SelectionBackColor);
                        foreBrush = new SolidBrush(cellStyle.SelectionForeColor);
                    }
                    graphics.FillRectangle(backgroundBrush, cellBounds);
                    if (backgroundBrush != null) backgroundBrush.Dispose();

                    Image img = null;
                    ComboBoxItem item = value as ComboBoxItem;
                    if (item != null)
                    {
                        img = item.Image;
                    }
                    Rectangle rectImage = new Rectangle();
                    // The icon is a fixed 16 by 16 square, placed 2 pixels in from the left and 3
                    // down from the top. For a cell at x=100 it spans x 102 to 118.
                    rectImage.Location = new Point(cellBounds.Location.X + 2, cellBounds.Location.Y + 3);
                    rectImage.Width = 16;
                    rectImage.Height = 16;
                    if (img != null)
                    {
                        graphics.DrawImage(img, rectImage);
                    }
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    RectangleF labelRect = new RectangleF();
                    // The text starts 2 pixels right of the icon, at cellBounds.X + 20 (120 in the
                    // example). It is vertically centered in the cell height less 1 pixel top and
                    // bottom.
                    labelRect.Location = new Point(rectImage.Right + 2, cellBounds.Top + 1);
                    labelRect.Height = cellBounds.Height - 2;
                    if (value != null)
                    {
                        // The text is value.ToString(), so what appears depends on the
                        // ComboBoxItem's own ToString.
                        graphics.DrawString(value.ToString(), cellStyle.Font, foreBrush, labelRect, sf);
                    }
                    if (foreBrush != null) foreBrush.Dispose();
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    // The border is drawn after the content so the background fill does not cover
                    // it, and it still draws on a border-only repaint.
                    this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 测量每个下拉列表的宽度。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellObject_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // A bad index or a missing grid makes MeasureString or Items throw. That item is then
            // simply not measured.
            try
            {
                // Items and DropDownWidth belong to the cell. The drop-down only grows, to the
                // text width plus the item height (room for the square icon) plus padding.
                // Example: text 80 wide, ItemHeight 16, DropDownWidth 100 gives 80+16+10=106,
                // which exceeds 100, so the width becomes (int)(80+16+14)=110.
                SizeF textSize = e.Graphics.MeasureString(Items[e.Index].ToString(), DataGridView.Font);
                if ((textSize.Width + e.ItemHeight + 10) > DropDownWidth)
                {
                    DropDownWidth = (int)(textSize.Width + e.ItemHeight + 14);
                    // ItemWidth is set only when the drop-down grows, so narrower items keep their
                    // default width.
                    e.ItemWidth = DropDownWidth;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 描画下拉列表项的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellObject_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                Brush foreBrush = new SolidBrush(e.ForeColor);
                Brush backgroundBrush = new SolidBrush(e.BackColor);
                bool hasPaint = false;
                // DrawItem can come with Index -1 (no item). That index is skipped here, so
                // nothing is drawn for it.
                if (e.Index >= 0 && e.Index < Items.Count)
                {
                    if (!hasPaint)
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                        if (backgroundBrush != null) backgroundBrush.Dispose();

                        Image img = null;
                        ComboBoxItem item = this.Items[e.Index] as ComboBoxItem;
                        if (item != null)
                        {
                            img = item.Image;
                        }
                        Rectangle rectImage = new Rectangle();
                        // In the list, the icon is a square as tall as the item row, flush with
                        // its left edge. A 16-pixel row gives a 16 by 16 icon and text starting at
                        // X + 18.
                        rectImage.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                        rectImage.Width = e.Bounds.Height;
                        rectImage.Height = e.Bounds.Height;
                        if (img != null)
                        {
                            e.Graphics.DrawImage(img, rectImage);
                        }
                        StringFormat sf = new StringFormat();
                        sf.LineAlignment = StringAlignment.Center;
                        RectangleF labelRect = new RectangleF();
                        labelRect.Location = new Point(rectImage.Right + 2, e.Bounds.Top + 1);
                        labelRect.Height = e.Bounds.Height - 2;
                        e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, foreBrush, labelRect, sf);
                        if (foreBrush != null) foreBrush.Dispose();

                        // This draws the focus rectangle only when the item's state calls for one.
                        e.DrawFocusRectangle();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取数据集类型对应的样式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Image GetImageByType(DatasetType type)
        {
            Image image = null;
            try
            {
                // Any failure, such as an index outside the image list, leaves image null. Callers
                // then draw the text without an icon.
                int index = CommonToolkit.ImageWrap.GetDatasetImageIndexByType(type);
                image = CommonToolkit.ImageWrap.DatasetTypeImageList.Images[index];
            }
            catch
            {
            }
            return image;
        }
    }
}
