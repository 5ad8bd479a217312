/*
 * A DataGridView combo-box cell for choosing a datasource, drawn with an engine-type icon next to
 * the name in both the closed cell and the open list. Unlike the dataset cell, items and Value are
 * used only through their string form. GetTypeImageByName matches that string against the aliases
 * of the active workspace's datasources to pick the icon. InitializeEditingControl switches the
 * editing combo box to owner draw and hooks the measure and draw handlers, DetachEditingControl
 * removes them again, and Paint draws the closed cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// DataGridView的下拉框数据源的Cell
    /// </summary>
    /// <remarks>
    /// 为什么要用使用这个类?
    /// 1、因为DataGridViewComboBoxCell自带为文本格式样式,不支持自定义样式
    /// 2、如果把比较复杂的非文本类型Object显示出来比较麻烦,所以做了简单的处理
    /// </remarks>
    internal class DataGridViewComboBoxDatasourceCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewComboBoxDatasourceCell()
        {
        }

        /// <summary>
        /// 下拉框的下拉类型
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            // The value is fixed, and InitializeEditingControl copies it onto the editing control
            // at every edit start.
            get
            {
                //只能选择列表
                return ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// 初始化编辑时使用的控件
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Any error while setting up the editor is swallowed.
            try
            {
                // The base call runs first so that the grid's editing control is set up before it
                // is restyled.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                DataGridViewComboBoxEditingControl control = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;// 不要用强制转换，因为这里面有可能由于内部的改变而不匹配的问题存在，导致转换错误
                if (control != null)
                {
                    control.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
                }
                if (control != null)
                {
                    control.DropDownStyle = DropDownStyle;
                    // In owner-draw variable mode, MeasureItem fires for each item before
                    // DrawItem. This lets cellObject_MeasureItem widen the drop-down before
                    // cellObject_DrawItem paints the icon and text.
                    control.DrawMode = DrawMode.OwnerDrawVariable;

                    // Handlers added here must be removed in DetachEditingControl. Otherwise
                    // repeated edits on a reused editing control would stack them.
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
            base.DetachEditingControl();
        }

        /// <summary>
        /// 描画时更换样式
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                // Custom drawing runs only for full repaints. A border-only request goes straight
                // to the border.
                if ((paintParts & DataGridViewPaintParts.All) == DataGridViewPaintParts.All)
                {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    Brush backgroundBrush = null;
                    Brush foreBrush = null;
                    // Selected cells take the selection colors, and other cells take the normal
                    // colors.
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

                    // With a null value only the background is filled, with no icon and no text.
                    if (value != null)
                    {
                        // The icon is found by alias. A value whose text matches no open
                        // datasource alias is drawn as text only.
                        Image img = this.GetTypeImageByName(value.ToString());
                        Rectangle rectImage = new Rectangle();
                        // The icon is 16 by 16, placed at (2,3) from the cell corner. The text
                        // starts 2 pixels after it, at cellBounds.X + 20.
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
                        labelRect.Location = new Point(rectImage.Right + 2, cellBounds.Top + 1);
                        labelRect.Height = cellBounds.Height - 2;
                        graphics.DrawString(value.ToString(), cellStyle.Font, foreBrush, labelRect, sf);
                        if (foreBrush != null) foreBrush.Dispose();
                    }

                }
                // The border is painted after the content so the background fill does not hide it.
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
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
            try
            {
                // This grows the cell's DropDownWidth to fit the widest item. Example: text 120
                // wide with ItemHeight 16 gives 120+16+10=146. That exceeds a current width of
                // 140, so the width becomes 120+16+14=150. A narrower item changes nothing.
                SizeF textSize = e.Graphics.MeasureString(Items[e.Index].ToString(), DataGridView.Font);
                if ((textSize.Width + e.ItemHeight + 10) > DropDownWidth)
                {
                    DropDownWidth = (int)(textSize.Width + e.ItemHeight + 14);
                    e.ItemWidth = DropDownWidth;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制下拉列表项的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellObject_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                Brush backgroundBrush = new SolidBrush(e.BackColor);
                Brush foreBrush = new SolidBrush(e.ForeColor);
                bool hasPaint = false;
                // Index -1, or an index beyond the cell's items, draws nothing.
                if (e.Index >= 0 && e.Index < Items.Count)
                {
                    if (!hasPaint)
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                        if (backgroundBrush != null) backgroundBrush.Dispose();
                        // The icon is looked up for every item drawn, and each lookup scans the
                        // workspace datasources.
                        Image img = this.GetTypeImageByName(this.Items[e.Index].ToString());
                        Rectangle rectImage = new Rectangle();
                        // The icon is a square sized to the row height at the row's left edge, and
                        // the text starts 2 pixels after it.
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
                        e.DrawFocusRectangle();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取数据源绑定的控件中对应数据源的样式。
        /// </summary>
        private Image GetTypeImageByName(string name)
        {
            Image image = null;
            try
            {
                // This is a linear scan of the active workspace's datasources. The first one whose
                // Alias equals name, compared case-sensitively with ==, decides the icon.
                for (int i = 0; i < SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    SuperMap.Data.Datasource ds = SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources[i];
                    if (ds.Alias == name)
                    {
                        SuperMap.Data.EngineType engineType = ds.EngineType;
                        // The engine type maps to an image key with tree-node status None, and
                        // that key fetches the image from the control resources. A missing
                        // resource gives null.
                        string imageKey = SuperMap.Desktop.UI.WorkspaceManagerImageList.GetImageKeyDatasource(engineType, SuperMap.UI.WorkspaceTreeNodeStatus.None);
                        image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(imageKey) as Image;
                        break;
                    }
                }
            }
            catch
            {
            }
            // The result is null when no alias matches or any step throws.
            return image;
        }
    }

}
