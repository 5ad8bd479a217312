/*
 * Cell controller that runs the base click handling and then selects the whole row of the clicked
 * cell through the grid's selection.
 */
using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    /// <summary>
    /// Cell显示框能力类。
    /// 
    /// 实现：单击该区域选中整行。
    /// </summary>
    internal class RowSelector : ControllerBase
    {
        /// <summary>
        /// The class holds no fields, so one shared instance can serve every cell.
        /// </summary>
        public static readonly RowSelector Default = new RowSelector();

        public RowSelector()
        {
        }

        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);
            
            sender.Grid.Selection.SelectRow(sender.Position.Row, true);
        }
    }
}
