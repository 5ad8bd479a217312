using SourceGrid.Cells.Virtual;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 行首单元格：显示行号，单击选中整行，右键弹出菜单
	/// </summary>
	internal class SuperGridRowHeader : CellVirtual
	{
		public SuperGridRowHeader()
		{
			this.Model.AddModel(new SuperGridRowHeaderValueModel());
			this.View = new SuperGridRowHeaderView();
			this.AddController(SourceGrid.Cells.Controllers.RowSelector.Default);
			this.AddController(new SuperGridContextMenuController());
		}
	}
}
