/*
 * Abstract base for virtual link cells: its constructor assigns the shared link view and adds the
 * hand-cursor controller, so every subclass inherits both.
 */
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Models;

namespace SourceGrid.Cells.Virtual
{
    /// <summary>
    /// Link cell
    /// </summary>
    abstract class Link : CellVirtual
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Link()
        {
            View = SourceGrid.Cells.Views.Link.Default;

            this.AddController(SourceGrid.Cells.Controllers.MouseCursor.Hand);
        }
    }
}
