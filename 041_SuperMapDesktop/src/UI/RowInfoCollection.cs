/*
 * RowInfoCollection 类和 FullRowInfoCollection 类的定义文件
 * 该类主要用于Grid控件中IRowInfo 对象的集合
 */

namespace SuperMap.Desktop.UI
{
    internal class RowInfoCollection : TabularCollectionBase<IRowInfo>
    {
        internal RowInfoCollection(SuperGrid grid)
            : base(grid)
        {
        }

        public override int Count
        {
            get
            {
                // With no grid or no recordset the count is 0 rather than an exception.
                if (Grid == null || Grid.Recordset == null)
                {
                    return 0;
                }

                return GetCount(Grid.SelectedRows);
            }
        }

        public override IRowInfo this[int index]
        {
            get
            {
                SuperGridUtlities.ValidateGrid(Grid, true);
                return GetRowInfo(Grid.SelectedRows, index);
            }
        }

        /// <summary>
        /// 获取实际的个数
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        protected int GetCount(int[] rows)
        {
            // Selected rows are assumed to be sorted in ascending order, so header rows come
            // first; each leading row below FixedRows is left out of the count.
            int count = rows.Length;
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i] >= Grid.FixedRows)
                {
                    break;
                }
                count--;
            }

            return count;
        }

        /// <summary>
        /// 获取行的信息
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected IRowInfo GetRowInfo(int[] rows, int index)
        {
            // Index counts data rows only, so it is moved past the leading header rows: with 1
            // fixed row and selection {0,3,5}, index 0 maps to row 3.
            int offset = index;
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i] >= Grid.FixedRows)
                {
                    break;
                }
                offset++;
            }
            return GetRowInfo(rows[offset]);
        }
        private IRowInfo GetRowInfo(int row)
        {
            if (row < Grid.FixedRows)
            {
                return null;
            }
            // Grid row numbers include the header row, so row minus 1 is the record position; this
            // assumes there is exactly one fixed row.
            return new SuperTabularRowInfo(row - 1, null);
        }
    }

    internal class FullRowInfoCollection : RowInfoCollection
    {
        public FullRowInfoCollection(SuperGrid grid)
            :base(grid)
        {
        }
        public override int Count
        {
            get
            {
                if (Grid == null || Grid.Recordset == null)
                {
                    return 0;
                }

                // Every selected full row is counted, header rows too, while the indexer still
                // skips leading header rows, so the two can differ.
                return Grid.SelectedFullRows.Length;
            }
        }
        public override IRowInfo this[int index]
        {
            get
            {
                SuperGridUtlities.ValidateGrid(Grid, true);
                return GetRowInfo(Grid.SelectedFullRows, index);
            }
        }
    }
}
