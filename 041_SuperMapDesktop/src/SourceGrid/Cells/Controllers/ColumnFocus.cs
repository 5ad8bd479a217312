using System.ComponentModel;

namespace SourceGrid.Cells.Controllers
{
	/// <summary>
	/// Focus the current column when the cell receives the focus.
	/// </summary>
	class ColumnFocus : ControllerBase
	{
		/// <summary>
		/// A static instance of the ColumnFocus class
		/// </summary>
		public static readonly ColumnFocus Default = new ColumnFocus();

		/// <summary>
		/// One shared instance is exposed as Default.
		/// </summary>
		public ColumnFocus():base()
		{
		}

		public override void OnFocusEntering(CellContext sender, CancelEventArgs e)
		{
			base.OnFocusEntering(sender, e);

			// Runs after the base handler and focuses the column of the cell that is gaining
			// focus.
			sender.Grid.Selection.FocusColumn(sender.Position.Column);
		}
	}
}
