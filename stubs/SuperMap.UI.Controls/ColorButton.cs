// Stand-in for the engine's SuperMap.UI.ColorButton: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// A button showing a colour; clicking it drops down the colour palette, and a pick sets Color.
    /// </summary>
    public class ColorButton : Button
    {
        private ColorDropDown m_colorDropDownMain;

        public event EventHandler ColorChangeContinuing;
        public event EventHandler ColorChanged;
        public event EventHandler ColorDropDownClosed;

        public ColorButton()
        {
            m_colorDropDownMain = new ColorDropDown(this);
            m_colorDropDownMain.ColorChanging += delegate(object sender, EventArgs e)
            {
                if (ColorChangeContinuing != null)
                {
                    ColorChangeContinuing(this, e);
                }
            };
            m_colorDropDownMain.ColorChanged += delegate(object sender, EventArgs e)
            {
                this.Invalidate();
                if (ColorChanged != null)
                {
                    ColorChanged(this, e);
                }
            };
            m_colorDropDownMain.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e)
            {
                if (ColorDropDownClosed != null)
                {
                    ColorDropDownClosed(this, EventArgs.Empty);
                }
            };
        }

        public static ColorLibrary ColorLibrary
        {
            get { return ColorDropDown.ColorLibrary; }
        }

        public static string XmlFilePath
        {
            get { return ColorDropDown.XmlFilePath; }
            set { ColorDropDown.XmlFilePath = value; }
        }

        public Color Color
        {
            get { return m_colorDropDownMain.Color; }
            set { m_colorDropDownMain.Color = value; }
        }

        public bool ShowOtherColor
        {
            get { return ColorDropDown.ShowOtherColor; }
            set
            {
                ColorDropDown.ShowOtherColor = value;
                m_colorDropDownMain.RefreshPallate();
            }
        }

        /// <summary>
        /// Whether the colour may be picked with transparency.
        /// </summary>
        public bool AlphaEnabled { get; set; } = true;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_colorDropDownMain.Show(this, new Point(0, this.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(this.Color))
            {
                e.Graphics.FillRectangle(brush, 4, 4, Math.Max(0, Width - 8), Math.Max(0, Height - 8));
            }
        }
    }
}
