using System;

namespace SourceGrid.Cells.Controllers
{
	/// <summary>
	/// A controller that handle the button behavior
	/// </summary>
	internal class Button : ControllerBase
	{
		private System.Windows.Forms.MouseButtons mLastButton;

		#region  鼠标事件 

		/// <summary>
		/// Save the last clicked mouse button, used for the check
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseDown(CellContext sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			// Remember which button went down, because the EventArgs passed to OnClick carries no
			// mouse button.
			mLastButton = e.Button;
		}

		/// <summary>
		/// Simulate the button click method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnClick(CellContext sender, EventArgs e)
		{
			base.OnClick(sender, e);

			// Only a left click executes the cell; right and middle clicks also reach OnClick but
			// are ignored.
			if (mLastButton == System.Windows.Forms.MouseButtons.Left)
			{
				OnExecuted(sender, e);
			}
		}

		/// <summary>
		/// Enter key
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnKeyDown(CellContext sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(sender, e);

			// A key already handled by the base controller must not also execute the cell.
			if (e.Handled) return;

			if (e.KeyCode == System.Windows.Forms.Keys.Space || e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				OnExecuted(sender, e);
				// Marking the key handled stops any further processing of the same Space or Enter
				// press.
				e.Handled = true;
			}
		}
		#endregion 

		// 定义一个事件
		public event EventHandler Executed;

		// 激发事件的方法
		public virtual void OnExecuted(CellContext sender, EventArgs e)
		{
			// 判断事件对象是否已被关联
			if (Executed != null)
			{
				Executed(sender, e);
			}
		}
	}
}
