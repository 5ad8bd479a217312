/*
 * Turns the grid's selected column indices into column info objects, skipping the fixed header
 * columns. Count and the indexer use the same rule: only the leading run of entries below
 * FixedColumns is dropped. GetCount subtracts that run, and GetColumnInfo shifts the requested
 * index past it. Each remaining grid column maps to the data column one lower.
 */
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 列信息集合--可获取选中的列信息
	/// </summary>
	class ColumnInfoCollection : TabularCollectionBase<IColumnInfo>
	{
		internal ColumnInfoCollection(SuperGrid grid)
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
				else
				{
					return GetCount(this.Grid.SelectedColumns);
				}
			}
		}

		public override IColumnInfo this[int index]
		{
			get
			{
                SuperGridUtlities.ValidateGrid(this.Grid, true);
				return GetColumnInfo(this.Grid.SelectedColumns, index);
			}
		}

		/// <summary>
		/// 得到总数
		/// </summary>
		/// <param name="columns"></param>
		/// <returns></returns>
		protected int GetCount(int[] columns)
		{
			// Example: with FixedColumns 1 and columns {0,2,3}, the loop stops at 2, so the count
			// is 2.
			int count = columns.Length;
			for (int i = 0; i < columns.Length; i++)
			{
				if (columns[i] >= this.Grid.FixedColumns)
				{
					break;
				}
				count--;
			}

			return count;
		}

		protected IColumnInfo GetColumnInfo(int[] columns, int index)
		{
			// Example: with columns {0,2,3}, index 0 becomes 1, which reads grid column 2.
			int actuallyIndex = index;
			for (int i = 0; i < columns.Length; i++)
			{
				if (columns[i] >= this.Grid.FixedColumns)
				{
					break;
				}
				actuallyIndex++;
			}        
			return GetColumnInfo(columns[actuallyIndex]);
		}
  

		private IColumnInfo GetColumnInfo(int column)
		{
			if (column < this.Grid.FixedColumns)
			{
				return null;
			}
			IColumnInfo result = new SuperTabularColumnInfo(column - 1);//-1原因是行头位置占用了0
			return result;
		}
	}

}
