// Stand-in for the engine's SuperMap.UI.ColorParameter: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// The look shared by the colour palettes: text font, cell size, and the brushes and pen of a cell.
    /// </summary>
    public static class ColorParameter
    {
        public static readonly Font DefaultTextFont = SystemFonts.DefaultFont;
        public static readonly Size ColorDropDownItemDefaultSize = new Size(150, 22);
        public static readonly Brush ColorDropDownItemDefaultBackbrush = new SolidBrush(SystemColors.Menu);
        public static readonly Brush ColorDropDownItemDefaultEnterBackbrush = new SolidBrush(SystemColors.Highlight);
        public static readonly Pen ColorDropDownItemDefauleBackPen = new Pen(SystemColors.ControlDark);
    }
}
