/*
 * A button that pops up a semi-transparent tip label beside the cursor when the mouse enters it,
 * and hides the tip after a set delay or when the mouse leaves. The constructor builds a
 * ToolStripDropDown that holds a Label through a ToolStripControlHost, then hooks the mouse,
 * dispose and theme events. MouseEnter shows the drop-down and starts a timer whose tick closes
 * it; MouseLeave stops the timer and closes the tip early. The button's font and fore color follow
 * the application theme, and the theme subscription is removed when the button is disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    [ToolboxBitmap(typeof(ButtonWithTip), "Resources.Toolbox.ButtonWithTip.png")]
    public class ButtonWithTip : UIButton
    {
        /// <summary>
        /// The popup that holds the tip. AutoClose is off, so only the timer tick or MouseLeave
        /// closes it.
        /// </summary>
        private ToolStripDropDown m_toolStripDropDown;
        private Label m_labelTip;
        private ToolStripControlHost m_host;
        /// <summary>
        /// Extra pixels added to the popup position beyond the cursor's lower-right corner.
        /// </summary>
        private Point m_offset;
        private bool m_isShowTip;
        /// <summary>
        /// How many milliseconds the tip stays open. It is read into the timer interval on every
        /// MouseEnter and defaults to 2000.
        /// </summary>
        private int m_duration;
        /// <summary>
        /// Created on the first MouseEnter and reused after that.
        /// </summary>
        private Timer m_timer;

        public bool IsShowTip
        {
            get
            {
                return this.m_isShowTip;
            }
            set
            {
                if (this.m_isShowTip != value)
                {
                    this.m_isShowTip = value;
                }
            }
        }

        public string TipText
        {
            get
            {
                return this.m_labelTip.Text;
            }
            set
            {
                // A null value is ignored, so the label keeps its previous text. Any exception
                // raised while assigning the text is swallowed.
                try
                {
                    if (value != null)
                    {
                        this.m_labelTip.Text = value;
                    }
                }
                catch
                { }
            }
        }

        public Point Offset
        {
            get
            {
                return this.m_offset;
            }
            set
            {
                this.m_offset = value;
            }
        }

        public int Duration
        {
            get
            {
                return this.m_duration;
            }
            set
            {
                this.m_duration = value;
            }
        }

        public ButtonWithTip()
            : base()
        {
            m_toolStripDropDown = new ToolStripDropDown();
            m_toolStripDropDown.BackColor = Color.White;
            m_toolStripDropDown.AutoSize = true;
            m_toolStripDropDown.ShowItemToolTips = false;
            m_toolStripDropDown.Opacity = 0.8;
            // With AutoClose off, the drop-down stays open when focus moves elsewhere, so closing
            // depends on the timer and on MouseLeave.
            m_toolStripDropDown.AutoClose = false;

            m_labelTip = new Label();
            m_labelTip.AutoSize = true;
            // The label is capped at 400x300 pixels, so long tip text wraps instead of making the
            // popup grow.
            m_labelTip.MaximumSize = new Size(400, 300);

            m_host = new ToolStripControlHost(m_labelTip);
            m_host.AutoSize = true;

            this.m_toolStripDropDown.Items.Add(m_host);
            this.m_isShowTip = true;
            this.m_duration = 2000;
            this.m_offset = new Point(0, 0);

            // The current theme is applied once before subscribing, so the button is styled from
            // the start.
            ChangedThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            // This is a static event. It holds a reference to the button until the Disposed
            // handler unsubscribes.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
            this.MouseMove += new MouseEventHandler(ButtonWithTip_MouseMove);
            this.MouseEnter += new EventHandler(ButtonWithTip_MouseEnter);
            this.MouseLeave += new EventHandler(ButtonWithTip_MouseLeave);
            this.Disposed += new EventHandler(ButtonWithTip_Disposed);
        }

        private void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            ChangedThemeStyle(args.ThemeStyle);
        }

        private void ButtonWithTip_Disposed(object sender, EventArgs e)
        {
            // Unsubscribing with a new delegate instance works because delegates compare equal by
            // target and method.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
            if (this.m_toolStripDropDown != null)
            {
                this.m_toolStripDropDown.Dispose();
                this.m_toolStripDropDown = null;
            }
        }

        private void ButtonWithTip_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this.IsShowTip)
                {
                    // The cursor hot spot is converted as if it were a client point of this
                    // button, then shifted by the cursor size and Offset. For example, a button at
                    // screen (100,50) with hot spot (0,0), a 32x32 cursor and zero offset puts the
                    // tip at (132,82).
                    Point hotSpot = this.PointToScreen(Cursor.Current.HotSpot);
                    Point location = new Point(hotSpot.X + Cursor.Current.Size.Width + this.Offset.X, hotSpot.Y + Cursor.Current.Size.Height + this.Offset.Y);
                    this.m_toolStripDropDown.Show(location);

                    if (this.m_timer == null)
                    {
                        this.m_timer = new Timer();
                    }
                    // The interval is read again on each entry, so a change to Duration takes
                    // effect on the next hover.
                    m_timer.Interval = this.m_duration;
                    m_timer.Tick += new EventHandler(m_timer_Tick);
                    m_timer.Start();
                }
            }
            catch
            { }
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first so the tick does not fire again while the popup is
                // closed.
                this.m_timer.Stop();
                this.m_toolStripDropDown.Close();
            }
            catch
            { }
        }

        private void ButtonWithTip_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void ButtonWithTip_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The timer is null only if the tip has never been shown, and then there is no
                // popup to close.
                if (this.m_timer != null)
                {
                    this.m_timer.Stop();
                    this.m_toolStripDropDown.Close();
                }
            }
            catch
            {
            }
        }

        private void ChangedThemeStyle(ThemeStyle style)
        {
            // Font and color come from the theme only when its inner-area style is Custom. If any
            // piece is missing, or the style type is different, the control defaults are used.
            if (style != null && style.PanelStyle != null && style.PanelStyle.InnerAreaStyle != null && style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Custom)
            {
                this.Font = style.PanelStyle.InnerAreaStyle.Font;
                this.ForeColor = style.PanelStyle.InnerAreaStyle.ForeColor;
                return;
            }
            this.Font = Control.DefaultFont;
            this.ForeColor = Control.DefaultForeColor;
        }
    }
}
