// Stand-in for the engine's SuperMap.UI.ColorLibraryDialog: plain, only the members that callers use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// Edits the colours of a library: lists them, adds one picked in the colour dialog, removes the selected one.
    /// The edits reach the library on OK; Cancel leaves it as it was.
    /// </summary>
    public class ColorLibraryDialog : Form
    {
        private ColorLibrary m_library;
        private List<Color> m_colors = new List<Color>();
        private ListBox m_listColors = new ListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed };

        public ColorLibraryDialog()
        {
            this.Text = "Color Library";
            this.ClientSize = new Size(260, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            Button add = new Button { Text = "Add...", Dock = DockStyle.Left };
            Button remove = new Button { Text = "Remove", Dock = DockStyle.Left };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Right, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { remove, add, ok, cancel });
            this.Controls.Add(m_listColors);
            this.Controls.Add(buttons);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            m_listColors.DrawItem += ListColors_DrawItem;
            add.Click += delegate
            {
                using (ColorDialog dialog = new ColorDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        m_colors.Add(dialog.Color);
                        m_listColors.Items.Add(dialog.Color);
                    }
                }
            };
            remove.Click += delegate
            {
                int index = m_listColors.SelectedIndex;
                if (index >= 0)
                {
                    m_colors.RemoveAt(index);
                    m_listColors.Items.RemoveAt(index);
                }
            };
            ok.Click += delegate
            {
                if (m_library != null)
                {
                    m_library.Colors.Clear();
                    m_library.Colors.AddRange(m_colors);
                }
            };
        }

        public ColorLibrary Library
        {
            get { return m_library; }
            set
            {
                m_library = value;
                m_colors = value == null ? new List<Color>() : new List<Color>(value.Colors);
                m_listColors.Items.Clear();
                foreach (Color color in m_colors)
                {
                    m_listColors.Items.Add(color);
                }
            }
        }

        private void ListColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Color color = m_colors[e.Index];
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 2, 24, Math.Max(0, e.Bounds.Height - 4));
                }
                TextRenderer.DrawText(e.Graphics, color.IsNamedColor ? color.Name : "#" + color.ToArgb().ToString("X8"), e.Font, new Point(e.Bounds.X + 30, e.Bounds.Y), e.ForeColor);
            }
        }
    }
}
