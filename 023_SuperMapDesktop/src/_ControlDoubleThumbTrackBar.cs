/*
 * A horizontal range selector with two triangular thumbs: the upper thumb holds the start value
 * and the lower thumb holds the end value, both between MinValue and MaxValue. The mouse handlers
 * hit-test thumb rectangles that are computed from the current values. MouseDown on a thumb marks
 * it Flat, sets m_thumbing and captures the mouse. While that flag is set, MouseMove turns the
 * pointer X into a value and writes it through ValueStart or ValueEnd, which raise ValueChanged
 * only during a drag. The two ButtonState fields serve both as the hover highlight and as the
 * record of which thumb is held. All geometry derives from GetAxisBounds, and painting is composed
 * in an off-screen bitmap before it is copied to the screen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 双滑块拖动条控件，用于选择一个取值范围。
    /// </summary>
    /// <exclude />
    internal partial class _ControlDoubleThumbTrackBar : SuperMap.Desktop.UI.UIUserControl
    {


        #region  定义变量
        // 整型变量，表示每个滑块的宽度
        private int m_thumbWidth;

        // 整型变量，表示每个滑块的高度
        private int m_thumbHeight;

        // 整型变量，表示拖动条的最大值
        private int m_maxValue;

        // 浮点型变量，表示拖动条的最小值
        private double m_minValue;

        // 浮点型变量，表示起始滑块的当前值
        private double m_valueStart;

        // 浮点型变量，表示终止滑块的当前值
        private double m_valueEnd;

        // 整型变量，表示拖动条移动一格的增量
        private int m_increment;

        // 布尔型变量，判断是否发生过滑去移动
        private bool m_thumbing;

        // 按钮状态，表示起始滑块的状态
        private ButtonState m_thumbStateStart;
        // 按钮状态，表示终止滑块的状态
        private ButtonState m_thumbStateEnd;
        // 边框颜色
        private Color m_signColor = Color.FromArgb(75, 93, 116);


        #endregion

        /// <summary>
        /// DoubleTrackerControl 控件的构造函数
        /// </summary>
        internal _ControlDoubleThumbTrackBar()
        {
            // 调用设计器自动生成的控件初始化方法
            InitializeComponent();

            // 注册“鼠标移动”事件处理程序
            this.MouseMove += new MouseEventHandler(_TrackBar_MouseMove);

            // 注册“鼠标抬起”事件处理程序
            this.MouseUp += new MouseEventHandler(_TrackBar_MouseUp);

            // 注册“鼠标按键被按下”事件处理程序
            this.MouseDown += new MouseEventHandler(_TrackBar_MouseDown);

            // 注册“鼠标进入控件”事件处理程序
            this.MouseEnter += new System.EventHandler(_TrackBar_MouseEnter);

            // 注册“鼠标离开控件”事件处理程序
            this.MouseLeave += new System.EventHandler(_TrackBar_MouseLeave);
            // Axis and thumb positions are recomputed from ClientRectangle on every paint, so
            // moving or resizing only needs a repaint.
            this.LocationChanged += new System.EventHandler(this._TimeTrackBar_LocationChanged);
            this.SizeChanged += new System.EventHandler(this._TimeTrackBar_SizeChanged);
            // Switching Enabled changes the thumb states and therefore the colours the renderer
            // picks for them.
            this.EnabledChanged += new System.EventHandler(this._ControlDoubleThumbTrackBar_EnabledChanged);
            // 初始化控件属性
            m_maxValue = 100;
            // The default range is 0 to 100, with both thumbs starting at 0.
            m_minValue = 0;
            m_valueStart = 0;
            m_valueEnd = 0;
            m_increment = 1;
            m_thumbing = false;

            // Each thumb is drawn at half of m_thumbHeight, so the start thumb (10 px) sits above
            // the axis line and the end thumb (10 px) sits below it.
            m_thumbWidth = 10;
            m_thumbHeight = 20;

            // A height of 36 puts the axis line at y 18, so the start thumb spans y 8 to 17 and
            // the end thumb spans y 18 to 27; the two rectangles never overlap.
            this.Height = 36;
        }

        private void _ControlDoubleThumbTrackBar_EnabledChanged(object sender, EventArgs e)
        {
            // Inactive makes UIRibbonRenderer return its disabled colours; Normal restores the
            // regular gradient.
            if (this.Enabled)
            {
                this.m_thumbStateStart = ButtonState.Normal;
                this.m_thumbStateEnd = ButtonState.Normal;
            }
            else
            {
                this.m_thumbStateStart = ButtonState.Inactive;
                this.m_thumbStateEnd = ButtonState.Inactive;
            }
            this.Invalidate();
        }

        private void _TimeTrackBar_LocationChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void _TimeTrackBar_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        #region 控件属性

        /// <summary>
        /// 获取或设置滑动条的最大值
        /// </summary>
        internal int MaxValue
        {
            get
            {
                return this.m_maxValue;
            }
            set
            {
                // The setter stores the value without checks and without repainting; current thumb
                // values are not re-clamped to a new range.
                this.m_maxValue = value;
            }
        }

        /// <summary>
        /// 获取或设置滑动条的最小值
        /// </summary>
        internal double MinValue
        {
            get
            {
                return this.m_minValue;
            }
            set
            {
                this.m_minValue = value;
            }
        }

        /// <summary>
        /// 获取或设置左边滑块的当前值
        /// </summary>
        internal double ValueStart
        {
            get
            {
                return this.m_valueStart;
            }
            set
            {
                // Equal or out-of-range values are ignored, but the control repaints in every
                // case. The start thumb is not limited to the end value here; MouseMove and the
                // thumb-bounds helpers handle ordering.
                if (this.m_valueStart != value && value >= this.m_minValue && value <= this.m_maxValue)
                {
                    this.m_valueStart = value;
                    // ValueChanged fires only while a thumb is dragged, so assignments from code
                    // stay silent.
                    if (m_thumbing)
                    {
                        this.OnValueChanged();
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置右边滑块的当前值
        /// </summary>
        internal double ValueEnd
        {
            get
            {
                return this.m_valueEnd;
            }
            set
            {
                // This uses the same range test as ValueStart. During a drag, MouseMove may set
                // both values in one move, so ValueChanged can fire twice for a single mouse
                // event.
                if (this.m_valueEnd != value && value >= this.m_minValue && value <= this.m_maxValue)
                {
                    this.m_valueEnd = value;
                    if (m_thumbing)
                    {
                        this.OnValueChanged();
                    }
                }
                this.Invalidate();
            }
        }
        #endregion


        private void OnValueChanged()
        {
            // The handler field is read directly, so an event with no subscribers is skipped.
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 值改变 事件
        /// </summary>
        internal event EventHandler ValueChanged;

        ///<summary>
        ///当鼠标离开控件时发生，用于使滑块恢复原样 
        ///</summary>
        private void _TrackBar_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the control clears any hover highlight. During a drag the state is kept, so
            // the next captured MouseMove still moves the grabbed thumb.
            if (this.Enabled && !m_thumbing)
            {
                // Both thumbs go back to Normal, which removes the Flat hover look set in
                // MouseMove.
                this.m_thumbStateStart = ButtonState.Normal;
                this.m_thumbStateEnd = ButtonState.Normal;
                this.Invalidate();
            }
        }

        ///<summary>
        ///当鼠标进入控件时发生，用于使滑块恢复原样 
        ///</summary>
        private void _TrackBar_MouseEnter(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                // Entering resets any stale highlight from a previous visit before the next
                // MouseMove hit-tests again.
                this.m_thumbStateStart = ButtonState.Normal;
                this.m_thumbStateEnd = ButtonState.Normal;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当鼠标按键被按下时发生
        /// </summary>
        private void _TrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // The rectangles come from the current values, so the hit test matches what was
                // last painted.
                Rectangle thumbStartBounds = this.GetThumbStartBounds();
                Rectangle thumbEndBounds = this.GetThumbEndBounds();
                // Setting the start thumb to Flat and the end thumb to Normal is what MouseMove
                // later reads to decide which value to drag.
                if (thumbStartBounds.Contains(e.Location))
                {
                    this.m_thumbStateEnd = ButtonState.Normal;
                    this.m_thumbStateStart = ButtonState.Flat;
                    m_thumbing = true;
                    // Capture keeps MouseMove and MouseUp coming while the pointer is dragged
                    // outside the control.
                    this.Capture = true;
                }
                else if (thumbEndBounds.Contains(e.Location))
                {
                    this.m_thumbStateEnd = ButtonState.Flat;
                    this.m_thumbStateStart = ButtonState.Normal;
                    m_thumbing = true;
                    this.Capture = true;
                }
                // A click that misses both thumbs changes no value but still repaints.
                this.Invalidate();
            }
        }

        private void _TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                this.m_thumbStateStart = ButtonState.Normal;
                this.m_thumbStateEnd = ButtonState.Normal;
                this.Invalidate();
            }
            // Capture and the drag flag are cleared even when the control is disabled, so a drag
            // cut short by disabling still ends here.
            this.Capture = false;
            m_thumbing = false;

        }


        //内部属性
        /// <summary>
        /// 滑动条增量
        /// </summary>
        internal int Increment
        {
            get { return m_increment; }
            set
            {
                // Zero or negative values are ignored, and the previous increment is kept.
                if (value > 0)
                {
                    m_increment = value;
                }
            }
        }

        /// <summary>
        /// 当鼠标在控件上移动时发生
        /// </summary>
        private void _TrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                Rectangle thumbStartBounds = this.GetThumbStartBounds();
                Rectangle thumbEndBounds = this.GetThumbEndBounds();
                // The drag branch is tested first, so hover hit-testing does not switch the active
                // thumb mid-drag.
                if (m_thumbing)
                {
                    Rectangle valueAreaBounds = this.GetValueAreaBounds();
                    Point p = new Point(e.X, e.Y);
                    // Clamping to the value area keeps the computed value within MinValue and
                    // MaxValue, so the setters' range test always passes.
                    if (p.X > valueAreaBounds.Right)
                        p.X = valueAreaBounds.Right;
                    else if (p.X < valueAreaBounds.Left)
                        p.X = valueAreaBounds.Left;
                    // This maps X to a value linearly across the value area. For example, with a
                    // control width of 200, the axis runs 25 to 165 and the value area runs 30 to
                    // 160 (width 130). X 95 gives (95 − 30) / 130 = 0.5, which is 50 on a 0 to 100
                    // range.
                    double value = (p.X - valueAreaBounds.Left) * 1.0 / valueAreaBounds.Width * (m_maxValue - m_minValue) + m_minValue;
                    // Dragging the start thumb past the end thumb pushes the end value along with
                    // it, so start never exceeds end.
                    if (m_thumbStateStart == ButtonState.Flat)
                    {
                        ValueStart = value;
                        if (ValueEnd < value)
                        {
                            ValueEnd = value;
                        }
                    }
                    else if (m_thumbStateEnd == ButtonState.Flat)
                    {
                        // Pulling the end thumb below the start thumb drags the start value down
                        // with it.
                        ValueEnd = value;
                        if (ValueStart > value)
                        {
                            ValueStart = value;
                        }
                    }
                }
                else if (thumbStartBounds.Contains(e.Location))
                {
                    // Hovering marks the thumb under the pointer as Flat, the same state MouseDown
                    // uses. A press then only has to set the drag flag and capture.
                    this.m_thumbStateEnd = ButtonState.Normal;
                    this.m_thumbStateStart = ButtonState.Flat;
                }
                else if (thumbEndBounds.Contains(e.Location))
                {
                    this.m_thumbStateEnd = ButtonState.Flat;
                    this.m_thumbStateStart = ButtonState.Normal;
                }
                else
                {
                    this.m_thumbStateEnd = ButtonState.Normal;
                    this.m_thumbStateStart = ButtonState.Normal;
                }
                // The whole control repaints on every move, including moves that change no state.
                this.Invalidate();

            }
        }


        #region 重载方法 OnPaint(e)，OnPaintBackground(e)

        /// <summary>
        /// 获取传递布局逻辑的首选大小信息
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // GetPreferredSize returns this, so layout always asks for 150 by 20 whatever size
                // is proposed, while the constructor sets the height to 36.
                return new Size(150, 20);
            }
        }

        /// <summary>
        /// 获取控件的首选大小
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return this.DefaultSize;
        }

        /// <summary>
        /// 重写控件OnPaintBackground，起到不绘制背景的效果
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }


        /// <summary>
        /// 绘制背景的通用方法
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="startColor"></param>
        /// <param name="endColor"></param>
        private void DrawBackground(Graphics graphics, Color startColor, Color endColor)
        {
            // The rectangle is one pixel short of the client size. The gradient angle of 90
            // degrees runs from startColor at the top to endColor at the bottom.
            Rectangle rect = new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            LinearGradientBrush brush = new LinearGradientBrush(rect, startColor, endColor, 90.0f);
            graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }

        /// <summary>
        /// 获取滑块所属区域的大小和位置。
        /// </summary>
        /// <returns></returns>
        private Rectangle GetValueAreaBounds()
        {
            Rectangle axisBounds = this.GetAxisBounds();
            // The value area is the axis inset by half a thumb width on each side. With an axis of
            // 25 to 165 and a thumb width of 10, it runs 30 to 160.
            Rectangle valueAreaBounds = new Rectangle(axisBounds.Left + (m_thumbWidth / 2), axisBounds.Top, axisBounds.Width - m_thumbWidth, axisBounds.Height);

            return valueAreaBounds;
        }

        /// <summary>
        /// 获取滑块起点的大小和位置。
        /// </summary>
        /// <returns></returns>
        private Rectangle GetThumbStartBounds()
        {
            Rectangle axisBounds = this.GetAxisBounds();
            // Computing bounds also raises m_valueEnd to m_valueStart when it is lower, so every
            // hit test or paint enforces start ≤ end on the fields.
            if (m_valueEnd < m_valueStart)
            {
                m_valueEnd = m_valueStart;
            }
            // Thumb placement uses the full axis width. For example, a value of 50 on 0 to 100
            // gives factor 0.5, so xLeft = 25 + 140 × 0.5 = 95 and the rectangle starts at 90, 10
            // wide.
            double valueFactor = (m_valueStart - m_minValue) * 1.0f / (m_maxValue - m_minValue);
            int xLeft = (int)(axisBounds.Left + axisBounds.Width * valueFactor);

            // The top is half a thumb height above the axis line and the height is half a thumb
            // height, so the rectangle ends right at the line.
            Rectangle thumbBounds = new Rectangle(xLeft - (m_thumbWidth / 2), axisBounds.Top + axisBounds.Height / 2 - m_thumbHeight / 2, m_thumbWidth, m_thumbHeight / 2);

            return thumbBounds;
        }

        /// <summary>
        /// 获取滑块终点的大小和位置。
        /// </summary>
        /// <returns></returns>
        private Rectangle GetThumbEndBounds()
        {
            Rectangle axisBounds = GetAxisBounds();
            if (m_valueEnd < m_valueStart)
            {
                m_valueEnd = m_valueStart;
            }
            double valueFactor = (m_valueEnd - m_minValue) * 1.0f / (m_maxValue - m_minValue);
            int xLeft = (int)(axisBounds.Left + axisBounds.Width * valueFactor);
            // The top is exactly on the axis line, so the end thumb hangs below it, mirroring the
            // start thumb.
            Rectangle thumbBounds = new Rectangle(xLeft - (m_thumbWidth / 2), axisBounds.Top + axisBounds.Height / 2, m_thumbWidth, m_thumbHeight / 2);

            return thumbBounds;
        }

        /// <summary>
        /// 绘制起点滑块的外观。
        /// </summary>
        private void DrawThumbStart(Graphics graphics)
        {
            Rectangle thumbBounds = this.GetThumbStartBounds();

            Color startColor = SuperMap.Desktop.UI.UIRibbonRenderer.GetBackColorStart(this.m_thumbStateStart);
            Color endColor = SuperMap.Desktop.UI.UIRibbonRenderer.GetBackColorEnd(this.m_thumbStateStart);
            // In the Normal state the renderer colours are replaced by sky blue over white. Hover
            // and drag states keep the renderer gradient.
            if (m_thumbStateStart == ButtonState.Normal)
            {
                startColor = Color.SkyBlue;
                endColor = Color.White;
            }
            Point[] points = new Point[5];
            // The pentagon has a flat top, sides that drop half its height, and a tip at the
            // bottom centre. That tip touches the axis line at the thumb's value.
            points[0] = new Point(thumbBounds.Left, thumbBounds.Top);
            points[1] = new Point(thumbBounds.Right, thumbBounds.Top);
            points[2] = new Point(thumbBounds.Right, thumbBounds.Top + thumbBounds.Height / 2);
            points[3] = new Point(thumbBounds.Left + thumbBounds.Width / 2, thumbBounds.Bottom);
            points[4] = new Point(thumbBounds.Left, thumbBounds.Top + thumbBounds.Height / 2);
            LinearGradientBrush brush = new LinearGradientBrush(thumbBounds, startColor, endColor, 90.0f);
            graphics.FillPolygon(brush, points);

            Color borderColor = SuperMap.Desktop.UI.UIRibbonRenderer.GetBorderColor(this.m_thumbStateStart);
            Pen pen = new Pen(borderColor);
            graphics.DrawPolygon(pen, points);

            pen.Dispose();
        }

        /// <summary>
        /// 绘制终点滑块的外观。
        /// </summary>
        private void DrawThumbEnd(Graphics graphics)
        {
            Rectangle thumbBounds = this.GetThumbEndBounds();

            Color startColor = SuperMap.Desktop.UI.UIRibbonRenderer.GetBackColorStart(this.m_thumbStateEnd);
            Color endColor = SuperMap.Desktop.UI.UIRibbonRenderer.GetBackColorEnd(this.m_thumbStateEnd);
            // The Normal gradient is white over sky blue, the reverse of the start thumb, so the
            // two thumbs look mirrored.
            if (m_thumbStateEnd == ButtonState.Normal)
            {
                startColor = Color.White;
                endColor = Color.SkyBlue;
            }
            Point[] points = new Point[5];
            // This mirrors the start thumb: the flat edge is at the bottom and the tip points up
            // to the axis line.
            points[0] = new Point(thumbBounds.Left, thumbBounds.Bottom);
            points[1] = new Point(thumbBounds.Right, thumbBounds.Bottom);
            points[2] = new Point(thumbBounds.Right, thumbBounds.Bottom - thumbBounds.Height / 2);
            points[3] = new Point(thumbBounds.Left + thumbBounds.Width / 2, thumbBounds.Top);
            points[4] = new Point(thumbBounds.Left, thumbBounds.Bottom - thumbBounds.Height / 2);
            LinearGradientBrush brush = new LinearGradientBrush(thumbBounds, startColor, endColor, 90.0f);
            graphics.FillPolygon(brush, points);

            Color borderColor = SuperMap.Desktop.UI.UIRibbonRenderer.GetBorderColor(this.m_thumbStateEnd);
            Pen pen = new Pen(borderColor);
            graphics.DrawPolygon(pen, points);

            pen.Dispose();
        }


        /// <summary>
        /// 获取控件坐标轴的大小和位置。
        /// </summary>
        /// <returns></returns>
        private Rectangle GetAxisBounds()
        {
            // A 25 px left margin and a 35 px right margin leave room for the "0" and "100 (%)"
            // labels. The axis spans the full height, and its middle is where the line is drawn.
            int width = this.ClientRectangle.Width - 60;
            Rectangle axisBounds = new Rectangle(this.ClientRectangle.Left + 25, this.ClientRectangle.Top, width, this.ClientRectangle.Height);

            return axisBounds;
        }

        /// <summary>
        /// 绘制拖动条的外观。
        /// </summary>
        private void DrawAxis(Graphics graphics)
        {
            Rectangle axisBounds = this.GetAxisBounds();

            Rectangle thumbStartBounds = this.GetThumbStartBounds();
            Rectangle thumbEndBounds = this.GetThumbEndBounds();


            // A white line is drawn first, then the blue line over the same pixels.
            Color axisColor = Color.FromArgb(255,255,255);
            int axisY = axisBounds.Top + axisBounds.Height / 2;
            Pen axisPen = new Pen(axisColor);
            graphics.DrawLine(axisPen, new Point(axisBounds.Left, axisY), new Point(axisBounds.Right, axisY));

            axisPen.Dispose();

            axisPen = new Pen(Color.FromArgb(116, 150, 194));
            graphics.DrawLine(axisPen, new Point(axisBounds.Left, axisY), new Point(axisBounds.Right, axisY));


            SolidBrush brush = new SolidBrush(Color.FromArgb(80, 80, 100));

            // The end ticks run from 3 px above to 2 px below the line. The inner ticks only go
            // above, and all labels sit 3 px below.
            graphics.DrawLine(axisPen, new Point(axisBounds.Left, axisY - 3), new Point(axisBounds.Left, axisY + 2));
            Font font = new Font(SuperMap.Desktop.Properties.RealspaceViewResources.String_SongFont, 8f);
            // The labels are fixed text from 0 to 100 and are not derived from MinValue or
            // MaxValue.
            graphics.DrawString("0", font, brush, axisBounds.Left - 4, axisY + 3);

            graphics.DrawLine(axisPen, new Point(axisBounds.Right, axisY - 3), new Point(axisBounds.Right, axisY + 2));
            graphics.DrawString("100 (%)", font, brush, axisBounds.Right - 15, axisY + 3);

            for (int i = 10; i <= 90; i += 10)
            {
                // Ticks fall at tenths of the axis width. For example, with a width of 140, i = 30
                // gives x = 25 + 4200 / 100 = 67, and its label is shifted 8 px left to sit
                // roughly centred.
                int x = axisBounds.Left + axisBounds.Width * i / 100;
                graphics.DrawLine(axisPen, new Point(x, axisY - 3), new Point(x, axisY));
                graphics.DrawString(i.ToString(), font, brush, x - 8, axisY + 3);
            }
            axisPen.Dispose();
            font.Dispose();

            //绘制选中的部分
            axisPen = new Pen(Color.Orange);
            // The orange segment joins the centres of the two thumbs and marks the selected range.
            // OnPaint draws the thumbs afterwards, so their tips cover its ends.
            graphics.DrawLine(axisPen, new Point(thumbStartBounds.Left + thumbStartBounds.Width / 2, axisY), new Point(thumbEndBounds.Left + thumbEndBounds.Width / 2, axisY));

            axisPen.Dispose();
        }

        /// <summary>
        /// 重写控件OnPaint方法
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = this.ClientRectangle;
            // Drawing everything into a bitmap and copying it in one DrawImage call avoids
            // flicker. This works together with the empty OnPaintBackground.
            Bitmap memory = new Bitmap(bounds.Width, this.ClientRectangle.Height, e.Graphics);

            Graphics graphics = Graphics.FromImage(memory);

            Color panelBorderColor = Color.FromArgb(171, 193, 222);
            Color panelBackColor = this.BackColor;

            Pen panelPen = new Pen(panelBorderColor);
            // The frame and fill follow e.ClipRectangle, which equals the client area when the
            // whole control was invalidated, as every Invalidate call here does.
            graphics.DrawRectangle(panelPen, new Rectangle(e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
            panelPen.Dispose();

            bounds = new Rectangle(e.ClipRectangle.Left + 1, e.ClipRectangle.Top + 1, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2);
            // This skips the fill when the clip area is two pixels or less in either dimension.
            if (bounds.Height > 0 && bounds.Width > 0)
            {
                SolidBrush panelBrush = new SolidBrush(panelBackColor);
                graphics.FillRectangle(panelBrush, bounds);
                panelBrush.Dispose();
            }

            // The drawing order matters: the background comes first, then the axis and selection,
            // then the start and end thumbs on top.
            this.DrawAxis(graphics);

            this.DrawThumbStart(graphics);
            this.DrawThumbEnd(graphics);

            graphics.Dispose();
            // The graphics object is disposed before the bitmap is copied, so all drawing into the
            // bitmap is finished.
            e.Graphics.DrawImage(memory, 0, 0);
            memory.Dispose();

        }
        #endregion
    }
}
