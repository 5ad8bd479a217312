using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;

namespace SourceGrid.Cells.Virtual
{
	/// <summary>
	/// Represents a column header with functionality like resizable and sortable
	/// </summary>
	internal class ColumnHeader : CellVirtual
	{
		/// <summary>
		/// Create a ColumnHeader
		/// </summary>
		public ColumnHeader()
		{
			// Header look, sort-aware model, no selection, and a repaint on mouse movement.
			View = Views.ColumnHeader.Default;
			Model.AddModel(new Models.SortableHeader());
			AddController(Controllers.Unselectable.Default);
            AddController(Controllers.MouseInvalidate.Default);
            
            // Each setter returns early when the state already matches, so a controller is never
            // added twice.
            ResizeEnabled = true;
            AutomaticSortEnabled = true;
		}

		/// <summary>
		/// Indicates if the cell is resizable using the mouse. Uses the Resizable controller: FindController(typeof(Controllers.Resizable)) == Controllers.Resizable.ResizeWidth
		/// </summary>
		public bool ResizeEnabled
		{
			// True only when the Resizable controller found is the shared ResizeWidth instance.
			// Any other Resizable instance reads as false.
			get{return FindController(typeof(Controllers.Resizable)) == Controllers.Resizable.ResizeWidth;}
			set
			{
				if (value == ResizeEnabled)
					return;

				if (value)
					AddController(Controllers.Resizable.ResizeWidth);
				else
					RemoveController(Controllers.Resizable.ResizeWidth);
			}
		}


		/// <summary>
		/// Indicates if the cell is sortable. Used the sortable header controller: FindController(typeof(Controllers.SortableHeader)) == Controllers.SortableHeader.Default
		/// </summary>
		public bool AutomaticSortEnabled
		{
			// True only for the shared SortableHeader.Default instance. Another SortableHeader
			// instance reads as false.
			get{return FindController(typeof(Controllers.SortableHeader)) == Controllers.SortableHeader.Default;}
			set
			{
				if (value == AutomaticSortEnabled)
					return;

				if (value)
                    AddController(Controllers.SortableHeader.Default);
				else
                    RemoveController(Controllers.SortableHeader.Default);
			}
		}
	}
}
