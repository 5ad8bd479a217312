using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Orders spatio-temporal items by time, in the order that the time column's header shows: descending when it
    /// shows descending, ascending otherwise.
    /// </summary>
    internal class SortTime : IComparer<SpatialTemporalItemInfo>
    {
        private readonly SortOrder m_order;

        public SortTime(SortOrder order)
        {
            m_order = order;
        }

        public int Compare(SpatialTemporalItemInfo x, SpatialTemporalItemInfo y)
        {
            int result = DateTime.Compare(x.Time, y.Time);
            return m_order == SortOrder.Descending ? -result : result;
        }
    }
}
