/*
 * Panel control that raises OnPainted after its base painting completes, passing the same
 * PaintEventArgs so subscribers can draw on top.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 绘制完成后触发事件的面板控件。
    /// </summary>
    internal class _PicturePanel : UIUserControl
    {
        internal event EventHandler<PaintEventArgs> OnPainted;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (OnPainted != null)
            {
                OnPainted(this, e);
            }
        }
    } // Class _PicturePanel:UIUserControl
}
