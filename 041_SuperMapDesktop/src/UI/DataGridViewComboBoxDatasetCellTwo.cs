/*
 * A DataGridView combo box cell that shows each choice with a dataset-type icon before its text,
 * both in the closed cell and in the drop-down list. Icons come from MyDatasetType, a list read by
 * position in step with Items, so entry i of that list picks the icon for Items[i]. While the cell
 * is edited, InitializeEditingControl switches the grid's editing combo box to owner drawing and
 * hooks the measure and draw handlers, and DetachEditingControl undoes both. Painting, measuring
 * and drawing swallow exceptions, so a bad index or a missing image yields no icon instead of an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using Environment = System.Environment;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据集类型下拉框控件格式类，与UIDataGridComboBoxDatasetTwoColumn结合使用
    /// </summary>
    internal class DataGridViewComboBoxDatasetCellTwo : DataGridViewComboBoxCell
    {
        // 数据集类型列表
        private List<DatasetType> m_datasetType = new List<DatasetType>();

        /// <summary>
        /// 构造方法
        /// </summary>
        public DataGridViewComboBoxDatasetCellTwo()
            : base()
        {
        }

        /// <summary>
        /// Always DropDownList, so the editing control set up in InitializeEditingControl only
        /// allows picking from Items, never typing free text.
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// 在编辑控件初始化时编辑控制事件
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Any exception is swallowed, so editing still begins even if the custom drawing setup
            // fails part way through.
            try
            {
                // The base call runs first so the editing control already holds this cell's items
                // and value before its drawing is customised.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

                DataGridViewComboBoxEditingControl comboBox = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;

                if (comboBox != null)
                {
                    // 根据数据集类型改变属性
                    comboBox.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
                    comboBox.DropDownStyle = DropDownStyle;
                    // 需绘制自定义的下拉框类型
                    comboBox.DrawMode = DrawMode.OwnerDrawVariable;

                    // 添加绘制事件
                    comboBox.MeasureItem += new MeasureItemEventHandler(cellObject_MeasureItem);
                    // The handlers stay attached until DetachEditingControl removes them; a
                    // handler added twice to the same control would run twice for each item.
                    comboBox.DrawItem += new DrawItemEventHandler(cellObject_DrawItem);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移除编辑控件时去掉编辑控制事件
        /// </summary>
        public override void DetachEditingControl()
        {
            DataGridViewComboBoxEditingControl comboBox = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;

            // Removing with a fresh delegate works because delegates for the same method on the
            // same cell compare equal. DrawMode goes back to Normal so the control draws plain
            // text again once it is no longer edited through this cell.
            if (comboBox != null)
            {
                // 改回默认绘制类型
                comboBox.DrawMode = DrawMode.Normal;

                // 去掉绘制事件
                comboBox.MeasureItem -= new MeasureItemEventHandler(cellObject_MeasureItem);
                comboBox.DrawItem -= new DrawItemEventHandler(cellObject_DrawItem);
            }

            base.DetachEditingControl();
        }

        /// <summary>
        /// 重绘选择框的单元格，以便显示合适的数据集类型信息
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="clipBounds"></param>
        /// <param name="cellBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="elementState"></param>
        /// <param name="value"></param>
        /// <param name="formattedValue"></param>
        /// <param name="errorText"></param>
        /// <param name="cellStyle"></param>
        /// <param name="advancedBorderStyle"></param>
        /// <param name="paintParts"></param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                // Background, icon and text are drawn only when the grid asks for every paint
                // part; the base Paint is never called, so the stock combo box arrow is not drawn,
                // and a partial repaint draws at most the border below.
                if ((paintParts & DataGridViewPaintParts.All) == DataGridViewPaintParts.All)
                {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    // 绘制背景
                    Brush brush = null;
                    Brush foreBrush = null;

                    // Selected cells use the selection colours of the cell style, all others use
                    // its normal back and fore colours.
                    if ((elementState & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
                    {
                        brush = new SolidBrush(cellStyle.BackColor);
                        foreBrush = new SolidBrush(cellStyle.ForeColor);
                    }
                    else
                    {
                        brush = new SolidBrush(cellStyle.SelectionBackColor);
                        foreBrush = new SolidBrush(cellStyle.SelectionForeColor);
                    }

                    graphics.FillRectangle(brush, cellBounds);

                    if (brush != null)
                    {
                        // The background brush is released right after the fill, while the text
                        // brush is kept until the text has been drawn.
                        brush.Dispose();
                    }

                    // 绘制选中名称前的小图标
                    Image imageSource = GetTypeImageByName(Items.IndexOf(Value));
                    // The icon is a fixed 16 by 16 square, inset 2 pixels from the left and 3 from
                    // the top; for example, a cell at (100, 50) gets its icon at (102, 53), ending
                    // at x = 118.
                    Rectangle imageBounds = new Rectangle();
                    imageBounds.Location = new Point(cellBounds.Location.X + 2, cellBounds.Location.Y + 3);
                    imageBounds.Width = 16;
                    imageBounds.Height = 16;

                    // The icon index is the position of the current Value in Items; a value not in
                    // Items gives -1, which fails inside GetTypeImageByName and yields null, so
                    // only the text is drawn.
                    if (imageSource != null)
                    {
                        graphics.DrawImage(imageSource, imageBounds);
                    }

                    // 绘制显示的文本信息
                    StringFormat formatText = new StringFormat();
                    formatText.LineAlignment = StringAlignment.Center;

                    RectangleF recText = new RectangleF();
                    // Text starts 2 pixels right of the icon, at x = 120 in the example above, and
                    // is centred vertically in the cell height less one pixel at the top and
                    // bottom.
                    recText.Location = new PointF(imageBounds.Right + 2, cellBounds.Top + 1);
                    recText.Height = cellBounds.Height - 2;

                    // The text drawn is the cell's current Value, not the formattedValue argument.
                    graphics.DrawString(Value.ToString(), cellStyle.Font, foreBrush, recText, formatText);

                    if (foreBrush != null)
                    {
                        foreBrush.Dispose();
                    }
                }

                // The border is handled on its own, so a border-only paint request still draws it.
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
        /// 测量下拉项的高度和宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellObject_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                // The text is measured with the grid's font, not the item font carried by the
                // event.
                SizeF size = e.Graphics.MeasureString(this.Items[e.Index].ToString(), this.DataGridView.Font);

                // Each item needs room for its text, a square icon as wide as the item is tall,
                // and padding, and the drop-down is only ever widened. For example, text 80 wide
                // with item height 16 and a current width of 100 gives 80 + 16 + 10 = 106, which
                // exceeds 100, so the width becomes 80 + 16 + 14 = 110.
                if (size.Width + e.ItemHeight + 10 > this.DropDownWidth)
                {
                    this.DropDownWidth = (int)(size.Width + e.ItemHeight + 14);
                    // ItemWidth is only set when the width grows; otherwise the width measured by
                    // the control stands.
                    e.ItemWidth = this.DropDownWidth;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制下拉项图标和文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellObject_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // 表示函数已经截取，不需要执行函数剩余的代码
                bool myFlag = false;

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // The sender is the editing combo box; its DropDownStyle and size decide how the
                // edit area behind the selected item is drawn.
                ComboBox comboBox = sender as ComboBox;

                // 先绘制控件背景
                e.DrawBackground();

                // 设置要绘制的文本的颜色
                Brush brush = new SolidBrush(e.ForeColor);

                // 先绘制背景颜色
                if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                {
                    // For the edit portion of a DropDownList control, when visual styles match the
                    // application and the OS reports major version 6, the edit area is drawn as a
                    // hot push button with black text; otherwise it is drawn as a themed text box.
                    if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList && ButtonRenderer.RenderMatchingApplicationState && Environment.OSVersion.Version.Major == 6)
                    {
                        ButtonRenderer.DrawButton(e.Graphics, new Rectangle(0, 0, comboBox.Width, comboBox.Height), System.Windows.Forms.VisualStyles.PushButtonState.Hot);

                        (brush as SolidBrush).Color = Color.Black;
                    }
                    else
                    {
                        System.Windows.Forms.VisualStyles.ComboBoxState comboboxState = System.Windows.Forms.VisualStyles.ComboBoxState.Normal;
                        // Focus takes precedence over Grayed; with neither flag set, the box stays
                        // Normal.
                        if ((e.State & DrawItemState.Focus) != 0)
                        {
                            comboboxState = System.Windows.Forms.VisualStyles.ComboBoxState.Hot;
                        }
                        else if ((e.State & DrawItemState.Grayed) != 0)
                        {
                            comboboxState = System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
                        }
                        ComboBoxRenderer.DrawTextBox(e.Graphics, new Rectangle(0, 0, comboBox.Width, comboBox.Height), comboboxState);
                    }
                }

                // 绘制带图标的文本
                if (e.Index >= 0 && e.Index < this.Items.Count && myFlag == false)
                {
                    // Index -1 occurs when no item is being drawn, so the range check above still
                    // lets the background be drawn while it skips the icon and text.
                    Image imageSource = GetTypeImageByName(e.Index);
                    // Unlike in Paint, the icon here is a square as tall as the item bounds, for
                    // example 16 by 16 for a 16-pixel item, placed flush at the item's top left.
                    Rectangle imageBounds = new Rectangle();
                    imageBounds.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    imageBounds.Width = e.Bounds.Height;
                    imageBounds.Height = e.Bounds.Height;

                    if (imageSource != null)
                    {
                        e.Graphics.DrawImage(imageSource, imageBounds);
                    }

                    StringFormat formatText = new StringFormat();
                    formatText.LineAlignment = StringAlignment.Center;

                    RectangleF recText = new RectangleF();
                    recText.Location = new PointF(imageBounds.Right + 2, e.Bounds.Top + 1);
                    recText.Height = e.Bounds.Height - 2;

                    // Item text uses the event's font rather than the cell style font.
                    e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, brush, recText, formatText);

                    if (brush != null)
                    {
                        brush.Dispose();
                    }

                    // The focus rectangle is drawn last, so it sits on top of the icon and text.
                    e.DrawFocusRectangle();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通过信息获取数据集类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private SuperMap.Data.DatasetType GetTypeByName(string name)
        {
            // Compares the name with the localised dataset type strings from the resources and
            // returns the matching type; an unmatched name, or a null name whose Equals call
            // throws and is caught, gives Tabular.
            DatasetType datasetType = DatasetType.Tabular;

            try
            {
                // string.Equals is ordinal and case-sensitive, so the name must match the resource
                // text exactly.
                if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Point))
                {
                    datasetType = DatasetType.Point;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Line))
                {
                    datasetType = DatasetType.Line;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Region))
                {
                    datasetType = DatasetType.Region;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Text))
                {
                    datasetType = DatasetType.Text;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_CAD))
                {
                    datasetType = DatasetType.CAD;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Tabular))
                {
                    datasetType = DatasetType.Tabular;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Point3D))
                {
                    datasetType = DatasetType.Point3D;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Line3D))
                {
                    datasetType = DatasetType.Line3D;
                }
                else if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Region3D))
                {
                    datasetType = DatasetType.Region3D;
                }
            }
            catch
            {
            }

            return datasetType;
        }

        /// <summary>
        /// 获取数据集图标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private Image GetTypeImageByName(int index)
        {
            // The image is found by position: the dataset type at that index in m_datasetType
            // gives an image key, and the image with that key is read from the controls resource
            // set.
            Image title = null;

            // An index outside m_datasetType, including -1, throws and is caught, so the result is
            // null; a key with no image resource also gives null through the as cast.
            try
            {
                string resourcename = WorkspaceManagerImageList.GetImageKeyDataset(m_datasetType[index]);
                title = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(resourcename) as Image;
            }
            catch
            {
            }

            return title;
        }

        /// <summary>
        /// The setter stores the given list reference itself. The cell reads the list by position,
        /// so it must keep the same order and length as Items for the icons to match their text.
        /// </summary>
        public List<DatasetType> MyDatasetType
        {
            get
            {
                return this.m_datasetType;
            }
            set
            {
                this.m_datasetType = value;
            }
        }
    }
}
