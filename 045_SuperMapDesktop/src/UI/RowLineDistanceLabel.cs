/*
 * Draws its text as stacked wrapped lines, each on a strip of the back color, with a gap of
 * LineDistance pixels between lines. OnPaint first splits the text by measuring growing substrings
 * against the panel width, then paints the lines from the top down. The Text and LineDistance
 * setters only store values and do not request a repaint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Label带有行距,带有背景颜色
    /// </summary>
    internal class RowLineDistanceLabel : Panel
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public RowLineDistanceLabel() : base()
        {
            this.m_Distance = 0;
            this.m_Text = "";
        }
        #endregion
        #region 属性
        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return this.m_Text; }
            // Null becomes an empty string, so OnPaint can measure and index the text without a
            // null check.
            set { this.m_Text = value == null ? string.Empty : value; }
        }
        /// <summary>
        /// 行距
        /// </summary>
        public int LineDistance
        {
            get
            {
                return this.m_Distance;
            }
            set
            {
                // Negative values are stored as 0, so the gap between lines is never negative.
                this.m_Distance = value > 0 ? value : 0;
            }
        }
        #endregion
        #region 重写父类方法
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // originArrayIndex is the start of the line being built. Each emitted line moves
                // it to the character after that line's last character.
                int originArrayIndex = 0;
                List<string> distanceInformation = new List<string>();
                
                Graphics grap = e.Graphics;
                string information = this.Text;
                Font font = this.Font;
                SolidBrush backgroundBrush = new SolidBrush(this.BackColor);
                SolidBrush foreColorBrush = new SolidBrush(this.ForeColor);

                SizeF size = grap.MeasureString(information, font);
                // If the panel width is 0, this integer division throws and the catch below runs
                // the plain Panel painting instead.
                int widthRatio = (int)size.Width / this.Size.Width;
                for (int i = 0; i < information.Length; i++)
                {
                    string subString = information.Substring(originArrayIndex, i - originArrayIndex + 1);
                    string subStringPlus = i >= information.Length - 1 ? subString : information.Substring(originArrayIndex, i - originArrayIndex + 2);

                    SizeF subSize = grap.MeasureString(subString, this.Font);
                    SizeF subSizePlus = grap.MeasureString(subStringPlus, this.Font);

                    // A line ends at character i when the text from the line start through i fits
                    // the width and one of three things holds: one more character would not fit,
                    // character i is a newline, or i is the last character. Example: with "abcd",
                    // if "abc" fits but "abcd" does not, "abc" is emitted at i = 2 and the next
                    // line starts at "d".
                    if (subSize.Width <= this.Width)
                    {
                        if (subSizePlus.Width > this.Width || information.Substring(i, 1) == "\n" || i == information.Length - 1)
                        {
                            if (subString != string.Empty)
                            {
                                subString.Replace("\n", "");
                                distanceInformation.Add(subString);
                                originArrayIndex = i + 1;
                                continue;
                            }
                        }
                    }
                    if (i == information.Length - 1 && i + 1 == originArrayIndex)
                    {
                        //总共只有一行,或者是最后一行
                        if (subString != string.Empty) distanceInformation.Add(subString);
                    }
                }

                int top = 0;
                foreach (string line in distanceInformation)
                {
                    // Every line uses the height of a single line of the font, not the height of
                    // the whole unwrapped text.
                    float lineHeight = font.GetHeight(grap);
                    grap.FillRectangle(backgroundBrush, 0, top, this.Width, lineHeight);
                    grap.DrawString(line, this.Font, foreColorBrush, 0, top);
                    // Each step is the font height rounded to an int plus the gap. A 15.6 pixel
                    // font with LineDistance 4 gives tops at 0, 20 and 40.
                    top += Convert.ToInt32(lineHeight) + m_Distance;
                }
            }
            catch
            {
                // Any failure while measuring or drawing ends the wrapped painting and runs the
                // plain Panel painting.
                base.OnPaint(e);
            }
        }
        #endregion

        #region 字段
        private int m_Distance;

        private string m_Text;
        #endregion
    }
}
