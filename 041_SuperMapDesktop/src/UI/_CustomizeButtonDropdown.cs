/*
 * Adds a 24 px drop-down zone on the right of the custom button. ButtonBound narrows the text area
 * and records where the split lies, and OnPaint adds a separator and a down arrow. A press right
 * of the split raises DropDown; a click left of it raises the normal Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 绘制有下拉框的button
    /// </summary>
    internal class _CustomizeButtonDropdown : _CustomizeButton
    {
        private Color m_colorArrow = Color.FromArgb(86, 125, 177);

        //弹出下拉框需要用到的变量
        private int m_splitX; //横线的开始点x坐标
        private int m_dropDownWidth;	//下拉框button宽度

        //事件
        public event EventHandler DropDown;

        public bool IsDropDown { get; set; }

        public _CustomizeButtonDropdown()
            : base()
        {

        }

        //画分隔线和下拉箭头
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //画竖线
            Pen pen = new Pen(m_colorArrow);
            int y1 = ClientRectangle.Top + 4;
            int y2 = ClientRectangle.Bottom - 5;

            Rectangle rect = RectangleToScreen(ClientRectangle);
            // The separator pair, a coloured line plus a light line one pixel to its right, only
            // shows while the cursor is over an enabled button.
            if (rect.Contains(Cursor.Position) && Enabled)
            {
                e.Graphics.DrawLine(pen, m_splitX, y1, m_splitX, y2);
                e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), m_splitX + 1, y1, m_splitX + 1, y2);
            }

            //画下拉框小三角
            int iArrWidth = m_dropDownWidth / 3;
            int iArrHeight = 5;
            // The arrow is a third of the zone wide, 5 px tall and centred in the zone. For a 100
            // px wide button the split is at 76 and the arrow is 8 wide, running from x = 84 to 92
            // with its tip at 88, pointing down.
            int arrStartX = m_splitX + (m_dropDownWidth - iArrWidth) / 2;
            int arrStartY = ClientRectangle.Y + (ClientRectangle.Height - iArrHeight) / 2;
            Point[] arrPoints = new Point[3];
            arrPoints[0] = new Point(arrStartX, arrStartY);
            arrPoints[1] = new Point(arrStartX + iArrWidth, arrStartY);
            arrPoints[2] = new Point(arrStartX + iArrWidth / 2, arrStartY + iArrHeight);

            e.Graphics.FillPolygon(new SolidBrush(m_colorArrow), arrPoints);
        }


        /// <summary>
        /// 控件位置改变，刷新
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // m_splitX is set during painting by ButtonBound, so it stays 0 until the first paint.
            if (e.X > m_splitX)
            {
                // This class only ever sets IsDropDown to true and never clears it. While it is
                // true, IsPushed returns true and the button is drawn pressed.
                IsDropDown = true;

                //每次点击都要触发弹出下拉框事件
                if (DropDown != null)
                {
                    DropDown(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 鼠标左键点击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            Point pos = PointToClient(Cursor.Position);
            // A click exactly on the split line matches neither test, so it raises neither Click
            // nor DropDown.
            if (pos.X < m_splitX)
            {
                base.OnClick(e);
            }
        }
        protected override bool IsPushed()
        {
            return base.IsPushed() || IsDropDown;
        }

        protected override Rectangle ButtonBound(Rectangle clipRect)
        {
            Rectangle btnBound = new Rectangle(clipRect.X, clipRect.Y, clipRect.Width - 24, clipRect.Height);

            // The split position is stored as a side effect for the mouse handlers and the arrow
            // drawing.
            m_splitX = clipRect.X + clipRect.Width - 24;
            m_dropDownWidth = 24;

            return btnBound;
        }
    }
}
