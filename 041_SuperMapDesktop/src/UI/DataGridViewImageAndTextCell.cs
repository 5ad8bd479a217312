/*
 * Defines the arguments for a value-change event and a grid cell that paints an image followed by
 * one line of clipped text. The text and image live in their own fields; ImageValue also writes
 * the base Value. Both setters raise the change event with old and new pairs. Paint does all the
 * drawing itself and falls back to the base image painting if any step throws. The column in
 * DataGridViewImageAndTextColumn uses this cell as its template.
 */
using SuperMap.Desktop;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 改变值的事件
    /// </summary>
    internal class DataGridViewImageAndTextCellValueChangedEvent:EventArgs
    {
        /// <summary>
        /// For an image change, both string properties carry the current text; for a text change,
        /// both image properties carry the current image.
        /// </summary>
        public string OldString
        {
            get;
            set;
        }

        public string NewString
        {
            get;
            set;
        }

        public Image OldImage
        {
            get;
            set;
        }

        public Image NewImage
        {
            get;
            set;
        }
    }

    /// <summary>
    /// dataGridvew单元格可显示图破和字符串
    /// </summary>
    internal class DataGridViewImageAndTextCell : DataGridViewImageCell
    {
        #region 构造函数

        /// <summary>
        /// 新建一个TextImage实例
        /// </summary>
        public DataGridViewImageAndTextCell()
        {
            this.m_stringValue = string.Empty;
            this.m_imageValue = null;
            this.Value = null;
            // This is the default suffix used when the text is clipped. The ReplaceEnd setter also
            // restores it when given null.
            this.m_ReplaceEnd = "...";
            // The overriding setter ignores the value and forces the base flag to false.
            this.ValueIsIcon = false;         
        }

        #endregion
      
        #region 逻辑方法

        /// <summary>
        /// 重绘单元格
        /// </summary>
        /// <param name="graphics">需要绘制的图形</param>
        /// <param name="clipBounds">需要绘制的区域</param>
        /// <param name="cellBounds">单元格的边界矩形</param>
        /// <param name="rowIndex">需要绘制的单元格所在行的序号</param>
        /// <param name="elementState">单元格的状态</param>
        /// <param name="value">单元格要绘制的值</param>
        /// <param name="formattedValue">单元格的值得格式化</param>
        /// <param name="errorText">什么都不用写</param>
        /// <param name="cellStyle">单元格风格</param>
        /// <param name="advancedBorderStyle">什么都不用写</param>
        /// <param name="paintParts">需要绘制的项</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {                
                //绘制背景图片
                //图片存在  
                Image image = m_imageValue;

                // 获取文字的宽和高
                SizeF sizeString = graphics.MeasureString(m_stringValue, cellStyle.Font);
                // The suffix width only takes part in the width test for the square slot below.
                SizeF sizeReplaceEnd = graphics.MeasureString(m_ReplaceEnd, cellStyle.Font);

                Brush backColorBrush;
                // 判断是否被选中改变颜色
                if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    backColorBrush = new SolidBrush(cellStyle.SelectionBackColor);
                }
                else
                {
                    backColorBrush = new SolidBrush(cellStyle.BackColor);
                }

                // 重绘矩形区域
                graphics.FillRectangle(backColorBrush, cellBounds);

                if (backColorBrush != null)
                {
                    backColorBrush.Dispose();
                }

                // 绘制图片的位置
                RectangleF imageBounds = new RectangleF();
                RectangleF clipImage = new RectangleF();

                // This centres the slot on the text height. For example, a cell height of 22 and a
                // text height of 14 give Y = cell Y + 4; in shorter cells the slot sits at the
                // top.
                if (cellBounds.Height > sizeString.Height)
                {
                    imageBounds.X = cellBounds.X + 2;
                    imageBounds.Y = (cellBounds.Height - sizeString.Height) / 2 + cellBounds.Y;
                }
                else
                {
                    imageBounds.X = cellBounds.X + 2;
                    imageBounds.Y = cellBounds.Y;
                }

                // The slot is as wide as the text height unless the cell is narrower than height +
                // suffix + text. For example, 14 + 12 + 60 = 86, so a 100-pixel cell gives a width
                // of 14, while an 80-pixel cell gives 80.
                imageBounds.Width = cellBounds.Width < sizeString.Height + sizeReplaceEnd.Width + sizeString.Width ? cellBounds.Width : sizeString.Height;
                imageBounds.Height = cellBounds.Height < sizeString.Height ? cellBounds.Height : sizeString.Height;

                // This squares the slot using the smaller of the two sides. The slot only sets the
                // clipping offset; the image itself is not scaled to it.
                if (imageBounds.Height < imageBounds.Width)
                {
                    imageBounds.Width = imageBounds.Height;
                }
                else
                {
                    imageBounds.Height = imageBounds.Width;
                }
                
                if (image != null)
                {

                    // The image is drawn at its own pixel size, 1 pixel right of and 2 pixels
                    // below the cell corner.
                    clipImage.Location = new PointF(cellBounds.X + 1, cellBounds.Y + 2);
                    clipImage.Width = image.Width;
                    clipImage.Height = image.Height;

                    graphics.DrawImage(image, clipImage);
                }


                //绘制文字
                Brush brush;
                // 判断是否被选中改变颜色
                if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    brush = new SolidBrush(cellStyle.SelectionForeColor);
                }
                else
                {
                    brush = new SolidBrush(cellStyle.ForeColor);
                }

                if (m_stringValue != null)
                {
                    //绘制文字
                    string contentSting = SuperMap.Desktop._Toolkit.GetClippedString(m_stringValue, cellBounds, imageBounds.Height + 2, m_ReplaceEnd, cellStyle.Font);
                    // The text starts at cell X + text height + 4, leaving a square gap for the
                    // icon. It uses the same vertical centring as the slot, so a cell shorter than
                    // the text gives a negative offset.
                    graphics.DrawString(contentSting, cellStyle.Font, brush, cellBounds.X + sizeString.Height + 4, ((cellBounds.Height - sizeString.Height) / 2) + cellBounds.Y);
                }           

                if (brush != null)
                {
                    brush.Dispose();
                }                

                // 如果需要绘制边框
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    // 绘制边框
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
            }
            catch (Exception)
            {
                // 画的过程中如果出错使用系统自带的画图方法
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
        #endregion

        #region 属性设置

        /// <summary>
        /// 保存列的文字值替换端显示 三点"..."
        /// </summary>
        private string m_ReplaceEnd;

        /// <summary>
        /// 保存列的文字值
        /// </summary>
        private string m_stringValue;

        /// <summary>
        /// 保存列的图标对象
        /// </summary>
        private Image m_imageValue;

        /// <summary>
        /// 定义一个事件
        /// </summary>
        public event EventHandler<DataGridViewImageAndTextCellValueChangedEvent> DataGridViewImageAndTextCellValueChanged;

        /// <summary>
        /// 获取或者设置文字值
        /// </summary>
        public String StringValue
        {
            get
            {
                return m_stringValue;
            }
            set
            {             
                // Null is stored as empty. The second comparison, made after that, means that
                // setting null on an empty value raises nothing: "" != null passes, but the stored
                // "" equals the old "".
                if (m_stringValue != value)
                {
                    string oldString = m_stringValue;
                    m_stringValue = value == null ? String.Empty : value;
                 
                    if (m_stringValue != oldString)
                    {
                        DataGridViewImageAndTextCellValueChangedEvent e = new DataGridViewImageAndTextCellValueChangedEvent();
                        e.OldString = oldString;
                        e.OldImage = this.m_imageValue;
                        e.NewString = this.m_stringValue;
                        e.NewImage = this.m_imageValue;
                        if (this.DataGridViewImageAndTextCellValueChanged != null)
                        {
                            this.DataGridViewImageAndTextCellValueChanged(this, e);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 获取或者设置列的图片对象
        /// </summary>
        public Image ImageValue
        {
            get
            {
                return m_imageValue;
            }
            set
            {
                // Unlike StringValue, this setter raises the event on every assignment, even when
                // the same image is set again.
                DataGridViewImageAndTextCellValueChangedEvent e = new DataGridViewImageAndTextCellValueChangedEvent();
                e.OldImage = this.m_imageValue;

                this.m_imageValue = value;
                // Writing the base Value as well keeps the grid's own value in step with the
                // image.
                this.Value = value;
                e.OldString = this.m_stringValue;
                e.NewString = this.m_stringValue;
                e.NewImage = this.m_imageValue;
                if (this.DataGridViewImageAndTextCellValueChanged != null)
                {
                    this.DataGridViewImageAndTextCellValueChanged(this, e);
                }
            }
        }
        /// <summary>
        /// 获取或者设置文字值结尾字符串
        /// </summary>
        public string ReplaceEnd
        {
            set 
            {
                // Null resets the suffix to "..." so that clipping always has a string.
                m_ReplaceEnd = value == null ? "..." : value;
            }
            get
            {
                return m_ReplaceEnd;
            }
        }

        /// <summary>
        /// 不需要处理
        /// </summary>
        public new bool ValueIsIcon
        {
            set
            {
                // Value is therefore always treated as an Image rather than an Icon, whatever
                // value is assigned.
                base.ValueIsIcon = false;
            }
        }
        #endregion
    }
}
