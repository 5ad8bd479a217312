/*
 * A drop-down entry for the transparent color that tracks mouse hover, repaints itself on enter
 * and leave, and paints a hover, checked or plain background before drawing its label text.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 颜色下拉列表-透明。
    /// </summary>
	internal class ColorDropDownItemTransparent : SuperMap.UI.ColorDropDownItem
	{
		/// <summary>
		/// Set by OnMouseEnter and OnMouseLeave, and read by OnPaint to choose the hover
		/// background.
		/// </summary>
		private bool _isMouseEnter;

		/// <summary>
		/// 当前颜色是否被选中
		/// </summary>
		public bool IsChecked;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ColorDropDownItemTransparent()
		{
			// AutoSize is turned off so the fixed size assigned on the next lines is kept instead
			// of being recomputed from the text.
			this.AutoSize = false;
			this.Font = ColorParameter.DefaultTextFont;
			this.Size = ColorParameter.ColorDropDownItemDefaultSize;
			this.Text = Properties.ControlsResources.String_TransparentColor;
			this._isMouseEnter = false;
		}

		#region Override

		/// <summary>
		/// 鼠标进入这个 Item。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(System.EventArgs e)
		{
			this._isMouseEnter = true;
			base.OnMouseEnter(e);
			// Invalidate makes OnPaint run again, so the hover highlight appears at once rather
			// than at the next unrelated repaint.
			this.Invalidate();
		}

		/// <summary>
		/// 鼠标离开这个 Item。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			this._isMouseEnter = false;
			base.OnMouseLeave(e);
			this.Invalidate();
		}

		/// <summary>
		/// 绘画 Item。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
            // Hover wins: while the mouse is over the item, the checked highlight is not drawn
            // even if IsChecked is true.
            if (this._isMouseEnter)
            {
                e.Graphics.FillRectangle(ColorParameter.ColorDropDownItemDefaultEnterBackbrush, e.ClipRectangle);
                // The border is inset by one pixel because DrawRectangle covers width+1 by
                // height+1 pixels, so a 100x20 clip gives a rectangle ending at (99,19).
                e.Graphics.DrawRectangle(ColorParameter.ColorDropDownItemDefauleBackPen, new Rectangle(0, 0, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
            }
            else
            {
                e.Graphics.FillRectangle(ColorParameter.ColorDropDownItemDefaultBackbrush, e.ClipRectangle);
                if (this.IsChecked)
                {
                    // The checked look uses the current theme's pressed-button color from the main
                    // form, outlined with a 2-pixel orange pen.
                    UIControlRenderer uiControlRenderer = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.ControlRenderer;
                    e.Graphics.FillRectangle(new SolidBrush(uiControlRenderer.ButtonPressed1), e.ClipRectangle);
                    e.Graphics.DrawRectangle(new Pen(Color.Orange, 2), e.ClipRectangle);
                }
            }
            // The text is drawn last, in black, so it sits on top of whichever background was
            // painted.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, e.ClipRectangle, Color.Black);
		}
		#endregion
	}
}
