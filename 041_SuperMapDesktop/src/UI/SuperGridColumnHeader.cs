/*
 * A column header cell for the attribute grid. It is a virtual SourceGrid cell whose caption is
 * drawn centred by a SuperGridColumnHeaderView. Its controllers keep it unselectable, redraw it on
 * mouse activity, allow its width to be resized, and add header handling, a context menu and
 * tooltips.
 */
using System;
using System.Windows.Forms;
using SourceGrid;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 属性表的列头单元格
    /// </summary>
    internal class SuperGridColumnHeader : SourceGrid.Cells.Virtual.CellVirtual
    {
        public new SuperGridColumnHeaderView View
        {
            get
            {
                // Because the cast uses as, this returns null whenever the assigned view is not a
                // SuperGridColumnHeaderView.
                return base.View as SuperGridColumnHeaderView;
            }
            set
            {
                base.View = value;
            }
        }

        /// <summary>
        /// The default caption is the literal "Unknown". Apart from the caption, both constructors
        /// build the header in the same way.
        /// </summary>
        public SuperGridColumnHeader()
        {
            this.Model.AddModel(new SourceGrid.Cells.Models.ValueModel("Unknown"));
            this.View = new SuperGridColumnHeaderView();
            this.AddController(SourceGrid.Cells.Controllers.Unselectable.Default);
            this.AddController(SourceGrid.Cells.Controllers.MouseInvalidate.Default);
            this.AddController(SourceGrid.Cells.Controllers.Resizable.ResizeWidth);
            this.AddController(new SuperGridColumnHeaderController());
            this.AddController(new SuperGridContextMenuController());
            this.AddController(new SuperGridColumnHeaderTipController());
            // This must come after the View assignment, because it sets the alignment on the view
            // object that the getter returns.
            this.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
        }

        public SuperGridColumnHeader(String caption)
        {
            this.Model.AddModel(new SourceGrid.Cells.Models.ValueModel(caption));
            this.View = new SuperGridColumnHeaderView();
            this.AddController(SourceGrid.Cells.Controllers.Unselectable.Default);
            this.AddController(SourceGrid.Cells.Controllers.MouseInvalidate.Default);
            this.AddController(SourceGrid.Cells.Controllers.Resizable.ResizeWidth);
            this.AddController(new SuperGridColumnHeaderController());
            this.AddController(new SuperGridContextMenuController());
            this.AddController(new SuperGridColumnHeaderTipController());
            this.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
        }
    }
}
