using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
	/// <summary>
	/// Invalidate the cell on mouse events
	/// </summary>
	internal class MouseInvalidate : ControllerBase
	{
        public MouseInvalidate()
        { 
        }

		/// <summary>
		/// Holds no state, so a single instance can be shared by every cell that adds it.
		/// </summary>
		public static readonly MouseInvalidate Default = new MouseInvalidate();
		
		/// <summary>
		/// 重写OnMouseDown方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseDown(CellContext sender, MouseEventArgs e)
		{

			base.OnMouseDown (sender, e);

			// Invalidates after the base handler has run, so the repaint sees the state left by
			// the mouse action.
			sender.Grid.InvalidateCell(sender.Position);
		}

		/// <summary>
		/// 重写OnMouseUp方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseUp(CellContext sender,MouseEventArgs e)
		{
			base.OnMouseUp (sender, e);

			sender.Grid.InvalidateCell(sender.Position);
		}

        /// <summary>
        /// 重写OnMouseEnter方法
        /// </summary>
        /// <param name="sender"></param>
		public override void OnMouseEnter(CellContext sender,EventArgs e)
		{
			base.OnMouseEnter(sender, e);
			sender.Grid.InvalidateCell(sender.Position);
		}

        /// <summary>
        /// 重写MouseLeave方法
        /// </summary>
        /// <param name="sender"></param>
		public override void OnMouseLeave(CellContext sender,EventArgs e)
		{
			base.OnMouseLeave(sender, e);
			sender.Grid.InvalidateCell(sender.Position);
		}
	}
}
