using System;
using System.ComponentModel;

namespace SourceGrid.Cells.Controllers
{
	/// <summary>
	/// Prevents a cell from being selected. The cell cannot receive the Focus.
	/// </summary>
	internal class Unselectable : ControllerBase
	{
		/// <summary>
		/// A pre-created read only Unselectable.
		/// </summary>
        public static readonly Unselectable Default = new Unselectable();

		/// <summary>
		/// Called when the focus is entering on a cell.
        /// Set e.Cancel to false to allow the sender to receive the focus.
		/// </summary>
		/// <param name="sender">The sender object, can be a cell or a controller.</param>
		/// <param name="e">Event args, contains also the new position.</param>
		public override void OnFocusEntering(CellContext sender, CancelEventArgs e)
		{
			// The base decision on e.Cancel is overwritten by the next line.
			base.OnFocusEntering(sender, e);
			// For this controller the focus change is always cancelled.
			e.Cancel = !CanReceiveFocus(sender, e);
		}

		/// <summary>
		/// Returns false.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public override bool CanReceiveFocus(CellContext sender, EventArgs e)
		{
			// Always false, so the cell never takes focus.
			return false;
		}
	}
}
