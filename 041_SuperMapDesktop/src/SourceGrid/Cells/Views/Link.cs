/*
 * A cell view that draws text underlined, in the default control font, and in blue. A shared
 * Default instance is built once. Clone returns a new Link made through the base copy constructor.
 */
using System;
using DevAge.Drawing.VisualElements;
using DevAge.Drawing;
using System.Drawing;

namespace SourceGrid.Cells.Views
{
    [Serializable]
    internal class Link : Cell
    {
        public static readonly Link Default;
        static Link()
        {
            Default = new Link();
        }
        public Link() : base()
        {
            Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Underline);
            ForeColor = Color.Blue;
        }
        public Link(Link p_Source): base(p_Source)
        {
        }
        public override object Clone()
        {
            return new Link(this);
        }
    }
}
