/*
 * Row header view that installs a SelectedRowHeaderBackgroundView and, each time a header cell is
 * prepared, marks the arrow on only when that cell's row is the active row.
 */
using SourceGrid.Cells.Views;

namespace SuperMap.Desktop.UI
{
	internal class SuperGridRowHeaderView : RowHeader
	{
		private SelectedRowHeaderBackgroundView Background
		{
            get
            {
                // The as-cast yields null if Background has been replaced with another view type.
                return base.Background as SelectedRowHeaderBackgroundView;
            }
		}
		public SuperGridRowHeaderView()
		{
			base.Background = new SelectedRowHeaderBackgroundView();
		}

        protected override void PrepareView(SourceGrid.CellContext context)
        {
            // The background instance is shared by every header cell using this view, so its flag
            // is reset on each preparation before the row check.
            base.PrepareView(context);
            //默认不是活动行
            Background.IsRowActive = false;

            // The cell must belong to a SuperGrid; any other grid gives null here.
            SuperGrid grid = context.Grid as SuperGrid;
            int currentRow = grid.Selection.ActivePosition.Row;

            //没有活动单元，可以是整行的模式，查看是不是整行选中
            if (currentRow <= 0 && grid.SelectedFullRows.Length > 0)
            {
                // With no active cell, the first full row in the selection is treated as the
                // active one.
                currentRow = grid.SelectedFullRows[0];
            }

            // Row 0 never matches, so the column-header row never shows the arrow.
            if (currentRow > 0 && currentRow == context.Position.Row)
            {
                Background.IsRowActive = true;
            }
        }
 	}
}
