/*
 * Defines a grid cell that holds an optional value, draws it with the shared link view, and
 * attaches the hand-cursor controller when it is constructed.
 */
using System;
using System.Windows.Forms;

using SourceGrid.Cells.Views;
using SourceGrid.Cells.Models;


namespace SourceGrid.Cells
{
    /// <summary>
    /// Link cell
    /// </summary>
    class Link : Cell
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Link() : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Link(Object p_Value) : base(p_Value)
        {
            View = SourceGrid.Cells.Views.Link.Default;
            // The controller is added once per cell instance, so every Link cell carries its own
            // reference to the shared hand-cursor controller.
            this.AddController(SourceGrid.Cells.Controllers.MouseCursor.Hand);
        }
    }
}
