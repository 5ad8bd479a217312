/*
 * Shows a TextStylePicker inside a drop-down by wrapping it in a ToolStripControlHost, which
 * becomes the drop-down's only item. The drop-down re-raises the picker's TextStyleChanged events
 * with the original sender. Its TextStyle property reads and writes straight through to the
 * picker. Opening the drop-down gives it focus, and losing focus asks it to close. That close is
 * cancelled while the cursor is inside its bounds. When it does close, the picker is told to
 * unregister its map-drawn event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    internal class TextStylePickerDropDown : _CustomizeToolStripDropDown
    {
        private ToolStripControlHost m_host;
        private TextStylePicker m_textStylePicker;

        public TextStylePicker TextStylePicker
        {
            get
            {
                return m_textStylePicker;
            }
        }

        public TextStylePickerDropDown()
            : base()
        {
            Initialize();
        }

        private void Initialize()
        {
            this.Closed += new ToolStripDropDownClosedEventHandler(TextStylePickerDropDown_Closed);
            this.m_textStylePicker = new TextStylePicker();
            this.m_textStylePicker.Dock = DockStyle.Fill;
            this.m_textStylePicker.IsInHost = true;
            this.m_textStylePicker.TextStyleChanged += new TextStyleChangedEventHandler(m_textStylePicker_TextStyleChanged);
            this.m_host = new ToolStripControlHost(this.m_textStylePicker);
            this.m_host.Dock = DockStyle.Fill;
            this.m_host.Font = ThemeStyleWrap.GetRibbonFont();
            // Clearing Items first leaves the host as the single item, filling the whole
            // drop-down.
            this.Items.Clear();
            this.Items.Add(this.m_host);
        }

        private void TextStylePickerDropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            m_textStylePicker.UnRegisterMapDrawnEvent();
        }

        private void m_textStylePicker_SizeChanged(object sender, EventArgs e)
        {
            m_host.Size = new Size(300, 500);
        }

        // 触发文本风格改变事件
        private void m_textStylePicker_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            if (this.TextStyleChanged != null)
            {
                this.TextStyleChanged(sender, e);
            }
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            // Only closes requested as CloseCalled, such as the one from OnLostFocus, depend on
            // the cursor position; closes for any other reason go ahead.
            if (e.CloseReason == ToolStripDropDownCloseReason.CloseCalled)
            {
                if (this.Bounds.Contains(Cursor.Position))
                {
                    e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Focus loss closes through CloseCalled, so OnClosing can still keep the drop-down
            // open when the pointer is over it.
            this.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // Taking focus on open is what lets a later focus loss reach OnLostFocus and close the
            // drop-down.
            this.Focus();
        }

        public SuperMap.Data.TextStyle TextStyle
        {
            get
            {
                return m_textStylePicker.TextStyle;
            }
            set
            {
                m_textStylePicker.TextStyle = value;
            }
        }

        public event TextStyleChangedEventHandler TextStyleChanged;
    }
}
