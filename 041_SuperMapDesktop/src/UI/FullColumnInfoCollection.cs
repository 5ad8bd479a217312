/*
 * Same as the selected-column collection, but reads the grid's fully selected columns. Count is
 * the raw array length, while the inherited indexer logic still skips leading fixed-column
 * entries.
 */
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 所有选中列的信息集合
	/// </summary>
	class FullColumnInfoCollection : ColumnInfoCollection
	{
		public FullColumnInfoCollection(SuperGrid grid)
			: base(grid)
		{

		}

		/// <summary>
		/// 选中的整列个数
		/// </summary>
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
					return this.Grid.SelectedFullColumns.Length;
				}
			}
		}

		public override IColumnInfo this[int index]
		{
			get
			{
                SuperGridUtlities.ValidateGrid(this.Grid, true);
				return GetColumnInfo(this.Grid.SelectedFullColumns, index);
			}
		}

	}

}
