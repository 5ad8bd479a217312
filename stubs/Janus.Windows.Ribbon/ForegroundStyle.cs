// Stand-in for Janus.Windows.Ribbon.ForegroundStyle: the font flags and colour that a tab or command draws its text with.
using System.Drawing;

namespace Janus.Windows.Ribbon
{

    public class ForegroundStyle
    {
        public bool FontBold { get; set; }

        public bool FontItalic { get; set; }

        public bool FontStrikeout { get; set; }

        public bool FontUnderline { get; set; }

        public Color ForeColor { get; set; }

        internal Font Apply(Font font)
        {
            FontStyle style = (FontBold ? FontStyle.Bold : 0) | (FontItalic ? FontStyle.Italic : 0) | (FontStrikeout ? FontStyle.Strikeout : 0) | (FontUnderline ? FontStyle.Underline : 0);
            return style == font.Style ? font : new Font(font, style);
        }
    }
}
