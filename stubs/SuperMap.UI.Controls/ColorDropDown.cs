// Stand-in for the engine's SuperMap.UI.ColorDropDown: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// A colour palette that drops down: one cell per colour of the library and an other-colour item
    /// that opens the colour dialog. Picking sets Color and raises ColorChanging and ColorChanged.
    /// </summary>
    public class ColorDropDown : ToolStripDropDown
    {
        private static ColorLibrary s_colorLibrary = new ColorLibrary();
        private Color m_color;
        private Control m_parent;

        public event EventHandler ColorChanging;
        public event EventHandler ColorChanged;

        public ColorDropDown()
        {
            this.RefreshPallate();
        }

        public ColorDropDown(Control parent)
            : this()
        {
            m_parent = parent;
        }

        public static ColorLibrary ColorLibrary
        {
            get { return s_colorLibrary; }
        }

        public static bool ShowOtherColor { get; set; } = true;

        public static string XmlFilePath { get; set; }

        public Color Color
        {
            get { return m_color; }
            set
            {
                if (m_color != value)
                {
                    if (ColorChanging != null)
                    {
                        ColorChanging(this, EventArgs.Empty);
                    }
                    m_color = value;
                    if (ColorChanged != null)
                    {
                        ColorChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the palette's items again from the colour library.
        /// </summary>
        public void RefreshPallate()
        {
            this.Items.Clear();
            foreach (Color color in s_colorLibrary.Colors)
            {
                this.Items.Add(new ColorDropDownItem(color));
            }
            if (ShowOtherColor)
            {
                this.Items.Add(new ToolStripMenuItem(global::SuperMap.UI.Controls.Properties.Resources.String_OtherColors, null, OtherColor_Click));
            }
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            ColorDropDownItem item = e.ClickedItem as ColorDropDownItem;
            if (item != null)
            {
                this.Color = item.Color;
                this.Close();
            }
        }

        private void OtherColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = m_color;
                if (dialog.ShowDialog(m_parent) == DialogResult.OK)
                {
                    this.Color = dialog.Color;
                }
            }
        }
        public ColorDropDown(bool p0) : this() { }
        public ColorDropDown(bool showTransparent, Control parent) : this(parent) { }
        public ColorDropDown(ColorButton colorButton, Control parent) : this(parent) { }
    }
}
