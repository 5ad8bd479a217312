/*
 * Semi-transparent, tooltip-like drop-down that hosts a label and follows the cursor over one
 * connected control. Its state rests on two flags: the host's visibility means the tip is showing,
 * and MouseLeaveClose means it is armed to reappear on the next mouse enter or move. StartToShow
 * either shows the tip or, when the cursor is outside the control, only arms it. Mouse events then
 * show, move or close the tip, closing it whenever it would not fit inside the control's screen
 * rectangle. Font and colour track the application theme through a static event that is released
 * on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用于显示用户提示的控件
    /// </summary>
    [Description("用于显示用户提示的控件")]
    internal class UserTipsControl : ToolStripDropDown
    {
        private Label m_labelTip;
        private ToolStripControlHost m_host;
        private Control m_connectedControl;
        /// <summary>
        /// True means the tip is hidden but should appear on the next mouse enter or move over the
        /// connected control.
        /// </summary>
        private bool m_mouseLeaveClose;
        private Point m_offset;
        /// <summary>
        /// When true, MoveToCursor closes the tip once it no longer lies inside the connected
        /// control.
        /// </summary>
        private bool m_isHideWhenTipsOut = true;

        #region 对外公开的属性

        /// <summary>
        /// 返回或设置一个值。该值表示当前是否可见。
        /// </summary>
        public bool IsVisible
        {
            get
            { return this.Visible; }
            set
            {
                // Hiding also disarms the flag, so mouse movement will not bring the tip back.
                if (value == false)
                {
                    this.Visible = false;
                    m_host.Visible = false;
                    this.MouseLeaveClose = false;
                }
                else
                {
                    // Showing is deferred: the tip is only armed if it is not already visible, and
                    // it appears on the next mouse event.
                    if (m_host.Visible == false)
                    {
                        this.MouseLeaveClose = true;
                    }
                }
            }
        }

        internal bool MouseLeaveClose
        {
            get { return m_mouseLeaveClose; }
            set { m_mouseLeaveClose = value; }
        }

        /// <summary>
        /// 返回或设置一个值。该值表示当前是否正在提示。
        /// </summary>
        public bool IsShowing
        {
            // Reads the visibility of the hosted label's item, which ShowToCursor and MoveToCursor
            // set before calling Show.
            get { return m_host.Visible; }
        }

        /// <summary>
        /// 返回或设置提示控件出现的位置相对于鼠标的偏移值。
        /// </summary>
        public Point Offset
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        /// <summary>
        /// 鼠标脱离连接控件时是否隐藏
        /// </summary>
        public bool IsHideWhenTipsOut
        {
            get { return m_isHideWhenTipsOut; }
            set { m_isHideWhenTipsOut = value; }
        }

        /// <summary>
        /// 获取或设置提示信息
        /// </summary>
        public override string Text
        {
            get { return m_labelTip.Text; }
            set
            {
                try
                {
                    // Null is ignored and keeps the previous text.
                    if (value != null)
                    {
                        m_labelTip.Text = value;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserTipsControl()
        {
            Initialize();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connectedControl">提示控件关联的控件</param>
        public UserTipsControl(Control connectedControl)
        {
            Initialize();
            // The control must be non-null; mouse events on it drive showing, moving and closing
            // the tip.
            m_connectedControl = connectedControl;
            m_connectedControl.MouseEnter += new EventHandler(control_MouseEnter);
            m_connectedControl.MouseLeave += new EventHandler(control_MouseLeave);
            m_connectedControl.MouseMove += new MouseEventHandler(control_MouseMove);
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 释放事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">为<see cref="System.EventHandler"/>提供数据的事件参数。</param>
        private void UserTipsControl_Disposed(object sender, EventArgs e)
        {
            // Unsubscribing from the static theme event stops it from keeping this control
            // reachable after disposal.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= CommonToolkit_ThemeStyleChangedEvent;
        }

        /// <summary>
        /// 皮肤变化控制
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="args"><see cref="ThemeStyleChangedEventArgs"/>属性包括主题样式，比如主色系。<see cref="EventArgs"/>的派生类</param>
        private void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            ChangedThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">为<see cref="System.Windows.Forms.MouseEventArgs"/>提供数据的事件参数。</param>
        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The tip is moved while showing, and also while armed, so MoveToCursor can show
                // it once it fits.
                if (this.m_host.Visible || this.MouseLeaveClose)
                {
                    this.MoveToCursor();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">为<see cref="System.EventArgs"/>提供数据的事件参数。</param>
        private void control_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Only a showing tip is closed; it is re-armed so that re-entering the control
                // shows it again.
                if (this.m_host.Visible)
                {
                    this.MouseLeaveClose = true;
                    this.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">为<see cref="System.EventArgs"/>提供数据的事件参数。</param>
        private void control_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Only an armed tip reappears, so a tip hidden through IsVisible = false stays
                // hidden.
                if (this.MouseLeaveClose)
                {
                    this.MouseLeaveClose = false;
                    this.ShowToCursor();
                }
            }
            catch
            { }
        }

        #endregion

        #region 重写基类方法

        /// <summary>
        /// 重写基类资源释放时触发的方法
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed from the connected control before base disposal, because that
            // control can outlive the tip.
            if (m_connectedControl != null)
            {
                m_connectedControl.MouseEnter -= control_MouseEnter;
                m_connectedControl.MouseLeave -= control_MouseLeave;
                m_connectedControl.MouseMove -= control_MouseMove;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化一些变量的值
        /// </summary>
        private void Initialize()
        {
            this.BackColor = Color.White;
            this.AutoSize = true;
            this.ShowItemToolTips = false;
            this.Opacity = 0.8;
            // With AutoClose off, the drop-down does not close by itself on outside clicks or
            // focus loss; only the Close calls in this class hide it.
            AutoClose = false;
            // The default offset puts the tip 16 pixels right of and 18 pixels below the cursor
            // hotspot.
            m_offset = new Point(16, 18);

            m_labelTip = new Label();
            m_labelTip.AutoSize = true;
            // Long text is limited to 400 by 300 pixels rather than growing the tip without bound.
            m_labelTip.MaximumSize = new Size(400, 300);
            m_host = new ToolStripControlHost(m_labelTip);
            m_host.AutoSize = true;
            base.Items.Add(m_host);
            this.MouseLeaveClose = false;

            //皮肤变化
            ChangedThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += CommonToolkit_ThemeStyleChangedEvent;

            this.Disposed += UserTipsControl_Disposed;
        }

        private void ChangedThemeStyle(ThemeStyle style)
        {
            // Only a ribbon-type inner area style supplies the font and colour; any missing part
            // or other type falls back to the control defaults.
            if (style != null && style.PanelStyle != null && style.PanelStyle.InnerAreaStyle != null &&
                style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Ribbon)
            {
                this.Font = style.PanelStyle.InnerAreaStyle.Font;
                this.ForeColor = style.PanelStyle.InnerAreaStyle.ForeColor;
            }
            else
            {
                this.Font = DefaultFont;
                this.ForeColor = DefaultForeColor;
            }
        }

        #endregion

        #region 嵌入Form方法
        /// <summary>
        /// 开始提示
        /// </summary>
        public void StartToShow()
        {
            if (m_connectedControl != null)
            {
                // With a connected control and the cursor outside it, the tip is only armed and
                // shows on the next mouse enter or move.
                Point pt = m_connectedControl.PointToClient(Cursor.Position);
                if (m_connectedControl.Bounds.Contains(pt) == false)
                {
                    this.MouseLeaveClose = true;
                    return;
                }
            }

            this.ShowToCursor();
        }

        /// <summary>
        /// 移动到鼠标所在的地方
        /// </summary>
        public void MoveToCursor()
        {
            try
            {
                Point pt = Cursor.Position;
                // The target location is the cursor position plus Offset, in screen coordinates.
                pt.Offset(Offset);
                //是否在控件范围之内
                Point ptControl = m_connectedControl.PointToScreen(new Point(0, 0));
                Rectangle currentRect = new Rectangle(ptControl, m_connectedControl.Size);
                // Tests the tip's current bounds, before it moves to the new point, against the
                // control's screen rectangle.
                if (m_isHideWhenTipsOut && !currentRect.Contains(this.Bounds))
                {
                    this.MouseLeaveClose = true;
                    this.Close();
                }
                else
                {

                    // An armed tip is shown here once it fits, which is how StartToShow's deferred
                    // case appears.
                    if (MouseLeaveClose == true)
                    {
                        MouseLeaveClose = false;
                        m_host.Visible = true;
                        this.Show(pt);
                    }
                }

                // Location is updated in both branches, including after Close.
                this.Location = pt;
            }
            catch
            { }
        }

        /// <summary>
        /// 显示到鼠标所在的地方
        /// </summary>
        public void ShowToCursor()
        {
            try
            {
                Point pt = Cursor.Position;
                pt.Offset(Offset);
                //是否在控件范围之内
                Point ptControl = m_connectedControl.PointToScreen(new Point(0, 0));
                Rectangle currentRect = new Rectangle(ptControl, m_connectedControl.Size);
                // The whole tip must fit at its new position. For example, a control at screen
                // (100,100) sized 200x100, a cursor at (150,130), offset (16,18) and a 80x20 tip
                // give (166,148,80,20), which is inside, so the tip shows. A cursor at (250,130)
                // puts the tip's right edge at 346, past 300, so it closes and arms.
                if (!currentRect.Contains(new Rectangle(pt, this.Size)))
                {
                    this.MouseLeaveClose = true;
                    this.Close();
                }
                else
                {

                    MouseLeaveClose = false;
                    m_host.Visible = true;
                    this.Show(pt);
                }
            }
            catch
            { }
        }
        #endregion
    }
}
