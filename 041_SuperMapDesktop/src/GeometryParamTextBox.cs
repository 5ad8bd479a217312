/*
 * Shows a borderless numeric input box as a drop-down that floats next to the mouse cursor over a
 * container control. The drop-down hosts a single _PrecisionEditorControl, and most properties
 * pass straight through to that editor. A caller sets OffsetX and OffsetY and then calls
 * StartToShow, which places the box beside the cursor and opens it only while the cursor is over
 * the container. Because AutoClose is off, the box stays open until it is hidden explicitly.
 * Keystrokes go first to CommandKeyPressed subscribers, and then Escape either unlocks the editor
 * or hands focus back to the container.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The container is kept in m_control, which gives Escape and positioning their reference
    /// control.
    /// </summary>
    internal class GeometryParamTextBox : ToolStripDropDown
    {
        /// <summary>
        /// Extra horizontal and vertical shift used when the box flips to the other side of the
        /// cursor, so it clears the pointer image.
        /// </summary>
        private const int MOUSE_ICON_WIDTH = 18;
        /// <summary>
        /// Vertical space reserved below the cursor, and the amount the box moves up when that
        /// space runs past the container's bottom edge.
        /// </summary>
        private const int TOTAL_HEIGHT = 65;

        private _PrecisionEditorControl m_textBox = null;
        private ToolStripControlHost m_host;
        private Control m_control;
        private ParamType m_paramType;
        internal event EventHandler<KeyEventArgs> CommandKeyPressed;

        internal GeometryParamTextBox(Control containControl, ParamType paramType)
        {
            // Initialize must run first, because it creates m_textBox, which the ParamType
            // assignment below writes to.
            Initialize(containControl, paramType);
            m_control = containControl;
            m_paramType = paramType;
            m_textBox.ParamType = paramType;
        }

        /// <summary>
        /// The editor's own AutoSize is turned off so the fixed 128-pixel width holds, while the
        /// drop-down sizes itself around it. AutoClose is false, so clicks elsewhere do not dismiss
        /// the box. The host's AutoSize is also off so the host does not override the editor's
        /// width.
        /// </summary>
        private void Initialize(Control mapControl, ParamType paramType)
        {
            m_textBox = new _PrecisionEditorControl();
            m_textBox.AutoSize = false;
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.Width = 128;
            this.AutoSize = true;
            this.ShowItemToolTips = false;
            this.DropShadowEnabled = false;
            this.AutoClose = false;
            m_host = new ToolStripControlHost(m_textBox);
            m_host.AutoSize = false;
            this.Items.Add(m_host);
        }

        protected override Padding DefaultPadding
        {
            get
            {
                return new Padding(1, 0, 1, 0);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            Pen pen = new Pen(Brushes.LightGray);
            // Draws a light-gray frame 21 pixels tall across the drop-down's preferred width.
            graphics.DrawRectangle(pen, 0, 0, this.PreferredSize.Width - 1, 20);
            pen.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus is passed on to the editor so that keystrokes reach the input field rather
            // than the drop-down shell.
            m_textBox.Focus();
        }

        /// <summary>
        /// Hides the inherited Width and reports the editor's width instead. MoveToCursor relies on
        /// this width when it checks whether the box would cross the right edge.
        /// </summary>
        internal int Width
        {
            get
            {
                return m_textBox.Width;
            }
            set
            {
                m_textBox.Width = value;
            }
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (this.CommandKeyPressed != null)
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                this.CommandKeyPressed(this, e);
                // A subscriber that sets Handled consumes the key, so neither the Escape handling
                // nor the base processing runs.
                if (e.Handled)
                {
                    return true;
                }
            }
            // The first Escape on a locked editor only unlocks it. An Escape on an unlocked editor
            // returns focus to the container. Either way, returning true stops the key here.
            if (keyData == Keys.Escape)
            {
                if (m_textBox.Locked)
                {
                    m_textBox.Locked = false;
                }
                else
                {
                    if (m_control != null)
                    {
                        m_control.Focus();
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        internal _PrecisionEditorTextBox TextBox
        {
            get
            {
                return m_textBox.TextBox;
            }
        }

        /// <summary>
        /// 输入框中的数值
        /// </summary>
        internal string Param
        {
            get
            {
                return m_textBox.Param;
            }
            set
            {
                m_textBox.Param = value;
            }
        }

        internal Control ContainControl
        {
            get
            {
                return m_control;
            }
        }

        internal bool Locked
        {
            get
            {
                return m_textBox.Locked;
            }
            set
            {
                m_textBox.Locked = value;
            }
        }

        internal bool IsShowing
        {
            get
            {
                // ToolStripItem.Visible reads false while its owning drop-down is hidden, so this
                // reflects whether the box is actually on screen.
                return m_host.Visible;
            }
        }

        private int m_offsetx;
        internal int OffsetX
        {
            get
            {
                return m_offsetx;
            }
            set
            {
                m_offsetx = value;
            }
        }

        private int m_offsety;
        internal int OffsetY
        {
            get
            {
                return m_offsety;
            }
            set
            {
                m_offsety = value;
            }
        }

        /// <summary>
        /// 将窗体移动到当前位置
        /// </summary>
        private void MoveToCursor()
        {
            try
            {
                // Worked example with cursor (1000,700), offsets 10 and 10, Width 128, and
                // container bottom-right at (1100,750). Then x is 1010, and 1010+128 exceeds 1100,
                // so x becomes 1010-10-128-18=854. Also 700+65 exceeds 750, so y becomes
                // 710-65-18=627.
                Point pt = Cursor.Position;
                Point rightBottomPoint = m_control.PointToScreen(new Point(m_control.Width, m_control.Height));
                int x = pt.X + OffsetX;
                int y = pt.Y + OffsetY;
                if (x + Width > rightBottomPoint.X)
                {
                    x = x - OffsetX - Width - MOUSE_ICON_WIDTH;
                }
                // The vertical test uses the raw cursor Y without OffsetY, unlike the horizontal
                // test.
                if (pt.Y + TOTAL_HEIGHT > rightBottomPoint.Y)
                {
                    y = y - TOTAL_HEIGHT - MOUSE_ICON_WIDTH;
                }
                this.Location = new Point(x, y);
            }
            catch (System.Exception ex)
            {
                // Positioning errors are logged and leave the box at its previous location.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal void StartToShow()
        {
            MoveToCursor();
            Point point = m_control.PointToClient(Cursor.Position);
            if (m_control != null)
            {
                // The box opens only while the cursor is inside the container's client area.
                // Otherwise it stays hidden, even though its Location was updated.
                if (m_control.ClientRectangle.Contains(point))
                {
                    base.Show(this.Location);
                }
            }
        }

        public override string Text
        {
            get
            {
                return m_textBox.Text;
            }
            set
            {
                try
                {
                    // IsInput is cleared before each assignment. Null values are skipped entirely,
                    // and any exception from the editor is swallowed.
                    if (value != null)
                    {
                        m_textBox.IsInput = false;
                        m_textBox.Text = value;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
