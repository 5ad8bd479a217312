// Stands in for SourceGrid.Cells.Views.ColumnHeader (grid library not available): draws a column header with its sort arrow.
using System;

namespace SourceGrid.Cells.Views
{
    [Serializable]
    internal class ColumnHeader : Header
    {
        public static new readonly ColumnHeader Default = new ColumnHeader();

        public ColumnHeader()
        {
            Background = new DevAge.Drawing.VisualElements.ColumnHeaderThemed();
        }

        public ColumnHeader(ColumnHeader other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new ColumnHeader(this);
        }

        protected override void PrepareView(CellContext context)
        {
            base.PrepareView(context);
            DevAge.Drawing.VisualElements.ColumnHeaderThemed background = Background as DevAge.Drawing.VisualElements.ColumnHeaderThemed;
            Models.ISortableHeader sortModel = context.Cell == null ? null : context.Cell.Model.FindModel(typeof(Models.ISortableHeader)) as Models.ISortableHeader;
            if (background != null)
                background.SortStyle = sortModel == null ? DevAge.Drawing.HeaderSortStyle.None : sortModel.GetSortStatus(context).Style;
        }
    }
}
