/*
 * Owner-drawn list box that paints each item into an off-screen bitmap, using a two-part vertical
 * gradient background chosen by item state, then copies the bitmap onto the list. Items report
 * twice the font height, which leaves room to centre the text vertically.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// ListBox是Windows窗体工具箱中的一个控件，用于在列表框中显示项的列表。
    /// 列表框是一种允许用户从可滚动的项的列表中选择一项或多项的控件。
    /// </summary>
    internal class ListBoxOptions : ListBox
    {
        public ListBoxOptions()
        {
            // OwnerDrawFixed gives every item the same height and routes all painting through the
            // DrawItem handler below.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(ListBoxOptions_DrawItem);
        }

        private void ListBoxOptions_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The rectangle starts at the origin because the bitmap is item-sized; the bitmap is
            // placed at e.Bounds only when it is copied at the end.
            Rectangle rect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(bmp);

             Color topColor = Color.FromArgb(255, 255, 255);
             Color bottomColor1 = Color.FromArgb(255, 255, 255);
             Color bottomColor2 = Color.FromArgb(255, 255, 255);
            //画背景
             if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled
                 || (e.State & DrawItemState.Grayed) == DrawItemState.Grayed)
             {

                 // A disabled or grayed state takes precedence over selection and gives a flat
                 // system control colour.
                 topColor = SystemColors.Control;
                 bottomColor1 = SystemColors.Control;
                 bottomColor2 = SystemColors.Control;
             }
             else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
             {
                 topColor = Color.FromArgb(255, 251, 214);
                 bottomColor1 = Color.FromArgb(255, 214, 98);
                 bottomColor2 = Color.FromArgb(255, 234, 167);
             }
             else if ((e.State & DrawItemState.HotLight) == DrawItemState.HotLight)
             {

                 // Hot-tracked items get the same gradient as selected ones.
                 topColor = Color.FromArgb(255, 251, 214);
                 bottomColor1 = Color.FromArgb(255, 214, 98);
                 bottomColor2 = Color.FromArgb(255, 234, 167);
             }
           

            // The lower half fades between the two bottom colours; for example, a height of 24
            // gives a band starting at y=12 with a height of 12.
            Rectangle rect1 = new Rectangle(rect.Left, rect.Top + rect.Height / 2, rect.Width, rect.Height / 2);
            LinearGradientBrush brush = new LinearGradientBrush(rect1, bottomColor1,
                   bottomColor2, LinearGradientMode.Vertical);
            g.FillRectangle(brush, rect1);
            brush.Dispose();

            // The upper half is one pixel taller, so it overlaps the first row of the lower band;
            // because it is drawn second, it covers that row.
            Rectangle rect2 = new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height / 2 + 1);
            brush = new LinearGradientBrush(rect2, topColor,
                   bottomColor1, LinearGradientMode.Vertical);
            g.FillRectangle(brush, rect2);
            brush.Dispose();

            string strItem = string.Empty;
            if (e.Index >= 0)
            {
                try
                {
                    // An index the Items collection cannot resolve is caught and leaves the text
                    // empty; an index of -1 draws the background only.
                    strItem = this.Items[e.Index].ToString();
                }
                catch
                { }
            }

            int heightText = this.Font.Height;
            Point pt = new Point();
            // Text is indented by one font height and centred vertically: a font height of 12 in a
            // 24-pixel item gives y = 6.
            pt.X = rect.Left + this.Font.Height;
            pt.Y = rect.Top + (rect.Height - heightText) / 2;
            g.DrawString(strItem, this.Font, Brushes.DarkBlue, pt);

            g.Dispose();

            e.Graphics.DrawImage(bmp, e.Bounds.Left, e.Bounds.Top);
            bmp.Dispose();

        }
        public override int ItemHeight
        {
            get
            {
                // The getter ignores values passed to the setter and always reports twice the
                // current font height.
                return this.Font.Height * 2;
            }
            set
            {
                base.ItemHeight = value;
            }
        }
    }
}
