// Stand-in for Janus.Windows.UI.StatusBar.UIStatusBarPanel: one panel of a status bar: its text or the control it hosts, its width and its look.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.StatusBar
{

    public class UIStatusBarPanel
    {
        private string m_text = string.Empty;
        private int m_width = 100;

        public UIStatusBarPanel()
        {
            Visible = true;
            DrawBorder = true;
            FormatStyle = new UIFormatStyle();
            HotFormatStyle = new UIFormatStyle();
        }

        public string Key { get; set; }

        public string Text
        {
            get { return m_text; }
            set
            {
                m_text = value ?? string.Empty;
                if (Shown != null && Control == null)
                {
                    Shown.Text = m_text;
                }
            }
        }

        // Where the status bar last showed the panel.
        internal ToolStripItem Shown { get; set; }

        public bool Visible { get; set; }

        public StatusBarPanelType PanelType { get; set; }

        public System.Windows.Forms.StatusBarPanelAutoSize AutoSize { get; set; }

        public HorizontalAlignment Alignment { get; set; }

        public bool DrawBorder { get; set; }

        public Color BorderColor { get; set; }

        public UIFormatStyle FormatStyle { get; private set; }

        public UIFormatStyle HotFormatStyle { get; private set; }

        public int MinWidth { get; set; }

        /// <summary>
        /// The width set, or the width of the text when the panel sizes to its contents; never below MinWidth.
        /// </summary>
        public int Width
        {
            get
            {
                int width = AutoSize == System.Windows.Forms.StatusBarPanelAutoSize.Contents ? TextRenderer.MeasureText(m_text, FormatStyle.Font ?? SystemFonts.StatusFont).Width + 6 : m_width;
                return System.Math.Max(width, MinWidth);
            }
            set { m_width = value; }
        }

        /// <summary>
        /// The control that a Control panel hosts.
        /// </summary>
        public virtual Control Control { get; set; }

        public Rectangle Bounds
        {
            get { return Control != null ? Control.Bounds : new Rectangle(0, 0, Width, 0); }
        }
    }
}
