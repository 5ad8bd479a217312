using System.ComponentModel;
using SourceGrid.Cells.Controllers;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 数据单元格的值控制器：系统字段和只读记录集的单元格不能编辑
	/// </summary>
	internal class SuperGridCellValueController : ControllerBase
	{
		public override void OnEditStarting(SourceGrid.CellContext sender, CancelEventArgs e)
		{
			base.OnEditStarting(sender, e);
			SuperGrid grid = sender.Grid as SuperGrid;
			if (grid == null || grid.Recordset == null || grid.Recordset.IsReadOnly)
			{
				e.Cancel = true;
				return;
			}
			SuperMap.Data.FieldInfo fieldInfo = grid.Columns[sender.Position.Column].FieldInfo;
			if (fieldInfo == null || fieldInfo.IsSystemField)
			{
				e.Cancel = true;
			}
		}
	}
}
