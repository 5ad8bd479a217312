// Stand-in for the engine's SuperMap.UI.ColorDropDownItem: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// One cell of a colour palette: shows its colour and hands it to the palette when clicked.
    /// </summary>
    public class ColorDropDownItem : ToolStripItem
    {
        public ColorDropDownItem()
        {
        }

        public ColorDropDownItem(Color color)
        {
            Color = color;
            this.AutoSize = false;
            this.Size = ColorParameter.ColorDropDownItemDefaultSize;
        }

        public Color Color { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(Color))
            {
                e.Graphics.FillRectangle(brush, 2, 2, Math.Max(0, Width - 4), Math.Max(0, Height - 4));
            }
        }
    }
}
