using System;
using System.Collections.Generic;

namespace SourceGrid.Selection
{
    /// <summary>
    /// 比较两个行范围的排序
    /// 所谓排序是一个排序顺序的概念，与排序结果是等价关系
    /// 无论是升序还是降序，结果均可以适用
    /// （由于行范围是连续的，所以只比较两个 Start 的 Row 属性）
    /// </summary>
    internal class RangeComparerByRows : IComparer<Range>
    {
        #region IComparer<Range> 成员
        /// <summary>
        /// 比较两个行范围的相对顺序（两个行范围的 Start.Row 的相对关系）
        /// </summary>
        /// <param name="x">要比较的第一个 Range</param>
        /// <param name="y">要比较的第二个 Range</param>
        /// <returns></returns>
        public int Compare(Range x, Range y)
        {
            // Only Start.Row is compared, so two ranges that start on the same row are equal
            // whatever their end row or columns.
            if (x.Start.Row == y.Start.Row)
            {
                return 0;
            }

            if (x.Start.Row > y.Start.Row)
            {
                return 1;
            }

            return -1;
        }
        #endregion
    }
}
