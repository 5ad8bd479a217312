using System;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 选中单元格的信息集合（不含表头行列）
	/// </summary>
	internal class SelectedCellInfoCollection : TabularCollectionBase<ICellInfo>
	{
		internal SelectedCellInfoCollection(SuperGrid grid)
			: base(grid)
		{
		}

		public override int Count
		{
			get
			{
				if (this.Grid == null || this.Grid.Recordset == null)
				{
					return 0;
				}
				int count = 0;
				foreach (SourceGrid.Position position in this.Grid.SelectedCells)
				{
					if (IsDataCell(position))
					{
						count++;
					}
				}
				return count;
			}
		}

		public override ICellInfo this[int index]
		{
			get
			{
				SuperGridUtlities.ValidateGrid(this.Grid, true);
				int i = 0;
				foreach (SourceGrid.Position position in this.Grid.SelectedCells)
				{
					if (!IsDataCell(position))
					{
						continue;
					}
					if (i++ == index)
					{
						// Grid row and column 0 hold the headers, so the info is one less than the grid position.
						this.Grid.Recordset.MoveTo(position.Row - 1);
						object value = this.Grid.Recordset.GetFieldValue(this.Grid.Columns[position.Column].FieldInfo.Name);
						return new SuperTabularCellInfo(position.Row - 1, position.Column - 1, value);
					}
				}
				throw new ArgumentOutOfRangeException("index");
			}
		}

		private bool IsDataCell(SourceGrid.Position position)
		{
			return position.Row >= this.Grid.FixedRows && position.Column >= this.Grid.FixedColumns;
		}
	}
}
