using System.Windows.Forms;
using SourceGrid.Cells.Controllers;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 右键单击单元格时弹出属性表的右键菜单
	/// </summary>
	internal class SuperGridContextMenuController : ControllerBase
	{
		public override void OnMouseUp(SourceGrid.CellContext sender, MouseEventArgs e)
		{
			base.OnMouseUp(sender, e);
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			SuperGrid grid = sender.Grid as SuperGrid;
			if (grid != null && grid.ContextMenu != null)
			{
				grid.ContextMenu.Show(Control.MousePosition);
			}
		}
	}
}
