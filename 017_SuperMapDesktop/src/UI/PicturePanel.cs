/*
 * A user control that, after its own base painting, raises OnPainted with the same paint arguments
 * so outside code can draw on it.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class PicturePanel : UIUserControl
    {
        internal event System.EventHandler<PaintEventArgs> OnPainted;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (null != OnPainted)
            {
                OnPainted(this, e);
            }
        }
    }
}
