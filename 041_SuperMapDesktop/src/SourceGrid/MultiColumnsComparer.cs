/*
 * Orders grid cells for sorting by ranking the two cells' values first. Only on a tie does it
 * compare the cells of the same two rows in each listed secondary column, in turn. The first
 * column whose cells differ decides the result, and if all of them match the pair counts as equal.
 * Both arguments are expected to be ICell objects on one grid.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SourceGrid.Cells;

namespace SourceGrid
{
    /// <summary>
    /// 表示一个比较器，用于 List.Sort() 或 Array.Sort() 等方法以便指主定排序顺序
    /// 多列单元格比较器只比较两个单元格的值。参考：ValueCellComparer
    /// 在实现上，首先是比较两个单元格的值，如果相同则按指定的列顺序进行比较
    /// </summary>
    internal class MultiColumnsComparer : IComparer
    {
        /// <summary>
        /// 存储排序的次排序列索引信息
        /// </summary>
        private int[] m_SecondarySortColumns;

        /// <summary>
        /// 实际排序比较对象
        /// </summary>
        private IComparer m_defaultComparer = new ValueCellComparer();

        /// <summary>
        /// 使用指定的列排序顺序初始化 MultiColumnsComparer 的新实例
        /// 假设这些排序列都是按默认的升序排序
        /// </summary>
        /// <param name="secondarySortColumns">次排序列</param>
        public MultiColumnsComparer(params int[] secondarySortColumns)
        {
            // The array is kept as given, so the caller's order of column indexes is the tie-break
            // order; called with no arguments, params gives an empty array and ties simply return
            // 0.
            m_SecondarySortColumns = secondarySortColumns;
        }

        #region IComparer 成员
        /// <summary>
        /// 首先是比较两个单元格的值，如果相同则按指定的列顺序进行比较
        /// </summary>
        /// <param name="x">要比较的第一个该对象</param>
        /// <param name="y">要比较的第二个该对象</param>
        /// <returns></returns>
        public virtual int Compare(object x, object y)
        {
            int res = m_defaultComparer.Compare(x, y);
            
            if (res == 0)
            {
                // Only x's grid is read, so both rows are looked up through it; y is expected to
                // be a cell of the same grid.
                Grid grid = ((ICell)x).Grid;

                //获取所在的行信息
                int row1 = ((ICell)x).Range.Start.Row;
                int row2 = ((ICell)y).Range.Start.Row;

                //比较次排序列不同的列的值
                for (int i = 0; i < m_SecondarySortColumns.Length; i++)
                {
                    // Example: with secondary columns {2, 0}, two tied rows are compared in column
                    // 2 first, and in column 0 only if column 2 also ties.
                    ICellVirtual cell1 = grid.GetCell(row1, m_SecondarySortColumns[i]);
                    ICellVirtual cell2 = grid.GetCell(row2, m_SecondarySortColumns[i]);

                    int columnRes = m_defaultComparer.Compare(cell1, cell2);
                    if (columnRes != 0)
                    {
                        return columnRes;
                    }
                }

                //各列相同则认为完全相同（用于实现稳定的排序效果）
                return 0;
            }
            return res;
        }
        #endregion
    }
}
