/*
 * Serves single cells of a paged record set as strings. It caches a fixed number of pages of
 * RowsPerPage rows each, fetched with SupplyPageOfData(firstRow, RowsPerPage). The constructors
 * fill pages 0 to N-1. RetrieveElement scans the cached pages for the row; on a miss it fetches
 * the row's page, overwrites the slot whose HighestIndex lies farthest from the row, and looks
 * again. Each hit records the row, slot and in-page offset in the Current* fields. UpdateElement
 * reads these to write a value into the cached table after pushing it to the proxy.
 */
using System;
using System.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// RecordsetCache类 用于缓存查询出的数据。
    /// 在做分页读取中主要是起到查询响应速度的作用
    /// </summary>
    internal class RecordsetCache
    {
        #region RecordsetCache变量定义
        /// <summary>
        /// Static, so every RecordsetCache instance and every DataPage boundary calculation uses
        /// the value passed to the most recently run constructor.
        /// </summary>
        private static int RowsPerPage;          //数据缓存中每页的行数
        /// <summary>
        /// The length stays equal to CachePagesCount. A cache miss overwrites a slot rather than
        /// growing the array.
        /// </summary>
        private DataPage[] m_cachePages;         //数据缓存中所有的页
        private IRecordsetProxy m_dataSupply;    //加载数据

        /// <summary>
        /// The three Current* fields are set together on each cache hit and describe the last row
        /// found. UpdateElement relies on them right after it calls RetrieveElement.
        /// </summary>
        private int m_currentRowIndex;           //当前要检索的元素所属的行索引
        private int m_currentPageIndex;          //当前要检索的元素所属的页索引
        private int m_currentRowIndexOfAPage;    //当前要检索的元素在其所属页中的行索引

        //首次加载数据所加载的缓存页
        private int m_cachePagesCount;
        #endregion

        #region 属性定义
        /// <summary>
        /// 首次加载数据所加载到缓存中的页的个数
        /// </summary>
        private int CachePagesCount
        {
            get { return m_cachePagesCount; }
            set { m_cachePagesCount = value; }
        }

        /// <summary>
        /// 当前要检索的元素在其所属页中的行索引
        /// </summary>
        private int CurrentRowIndexOfAPage
        {
            get { return m_currentRowIndexOfAPage; }
            set { m_currentRowIndexOfAPage = value; }
        }

        /// <summary>
        /// 当前要检索的元素所属的页索引
        /// </summary>
        private int CurrentPageIndex
        {
            get { return m_currentPageIndex; }
            set { m_currentPageIndex = value; }
        }

        /// <summary>
        /// 当前要检索的元素所属的行索引
        /// </summary>
        private int CurrentRowIndex
        {
            get { return m_currentRowIndex; }
            set { m_currentRowIndex = value; }
        }
        #endregion


        /// <summary>
        /// 数据缓存的页结构的定义。此结构中有两个记录，一个是页中的table信息，一个是此页中最大行索引和最小行索引
        /// </summary>
        public struct DataPage
        {
            public DataTable table;
            private int lowestIndexValue;
            private int highestIndexValue;

            /// <summary>
            /// rowIndex may be any row inside the page. Both bounds are derived from it, so the
            /// page always spans exactly RowsPerPage row numbers, however many rows the table
            /// actually holds.
            /// </summary>
            public DataPage(DataTable table, int rowIndex)
            {
                this.table = table;
                lowestIndexValue = MapToLowerBoundary(rowIndex);
                highestIndexValue = MapToUpperBoundary(rowIndex);
            }

            public int LowestIndex
            {
                get
                {
                    return lowestIndexValue;
                }
            }

            public int HighestIndex
            {
                get
                {
                    return highestIndexValue;
                }
            }

            /// <summary>
            /// 返回所在页的最小索引值
            /// 例如 49/30*30=30
            /// </summary>
            /// <param name="rowIndex">当前要检索的行索引</param>
            /// <returns></returns>
            public static int MapToLowerBoundary(int rowIndex)
            {
                // Integer division drops the remainder, so a non-negative row rounds down to the
                // start of its page. With 30 rows per page, row 75 maps to 60.
                return (rowIndex / RecordsetCache.RowsPerPage) * RecordsetCache.RowsPerPage;
            }

            /// <summary>
            /// 返回所在页的最大索引值
            /// 例如 49/30*30+30-1=59
            /// </summary>
            /// <param name="rowIndex">当前要检索的行索引</param>
            /// <returns></returns>
            private static int MapToUpperBoundary(int rowIndex)
            {
                // With 30 rows per page, row 75 gives 60 + 30 - 1 = 89, the last row number of
                // that page.
                return MapToLowerBoundary(rowIndex) + RecordsetCache.RowsPerPage - 1;
            }
        }


        /// <summary>
        /// 构造函数构造出第一次初始化时要加载的两页
        /// </summary>
        /// <param name="dataSupplier">数据提供工具</param>
        /// <param name="rowsPerPage">每页的行数</param>
        public RecordsetCache(IRecordsetProxy dataSupplier, int rowsPerPage)
        {
            m_currentRowIndex = 0;
            m_currentPageIndex = 0;
            m_currentRowIndexOfAPage = 0;

            m_dataSupply = dataSupplier;
            RecordsetCache.RowsPerPage = rowsPerPage;
            // Fixed at 2 so that ReFill reloads the same two pages that LoadFirstTwoPages loads
            // here.
            m_cachePagesCount = 2;

            this.LoadFirstTwoPages();
        }

        /// <summary>
        /// 构造函数构造出第一次初始化时要加载的页数
        /// </summary>
        /// <param name="dataSupplier">数据提供工具</param>
        /// <param name="rowsPerPage">每页的行数</param>
        /// <param name="cachePagesCount">要加载的缓存页数</param>
        public RecordsetCache(IRecordsetProxy dataSupplier, int rowsPerPage, int cachePagesCount)
        {
            m_dataSupply = dataSupplier;
            RecordsetCache.RowsPerPage = rowsPerPage;
            m_cachePagesCount = cachePagesCount;

            this.LoadFirstNPages(m_cachePagesCount);
        }


        /// <summary>
        /// 加载第一次构造出的N页
        /// </summary>
        /// <param name="cachePagesCount">要加载的缓存页数</param>
        private void LoadFirstNPages(int cachePagesCount)
        {
            this.m_cachePages = new DataPage[cachePagesCount];
            for (int counter = 0; counter < cachePagesCount; counter = counter + 1)
            {
                // index is already a page start, so MapToLowerBoundary returns it unchanged. Slot
                // k holds rows k*RowsPerPage to (k+1)*RowsPerPage-1; for example, slot 2 with 30
                // rows per page covers rows 60 to 89.
                int index = counter * RowsPerPage;
                int lowerBound = DataPage.MapToLowerBoundary(index);
                DataTable table = m_dataSupply.SupplyPageOfData(lowerBound, RowsPerPage);
                this.m_cachePages[counter] = new DataPage(table, index);
            }
        }

        /// <summary>
        /// 如果已经缓存则设置相应的值。
        /// 只有翻页的时候才会retrieveelement从数据源中提取
        /// </summary>
        /// <param name="rowIndex">当前要检索的元素所属的行索引</param>
        /// <param name="columnIndex">当前要检索的元素所属的列索引</param>
        /// <param name="element">当前存储检索出来的元素</param>
        /// <returns></returns>
        private bool IfPageCached_ThenSetElement(int rowIndex, int columnIndex, ref string element)
        {
            bool isCached = false;
            for (int counter = 0; counter < m_cachePages.Length; counter = counter + 1)
            {
                if (IsRowCachedInPage(counter, rowIndex))
                {
                    // Pages begin at multiples of RowsPerPage, so the remainder is the row's
                    // offset inside its page. With 30 rows per page, row 47 is row 17 of the page
                    // covering 30 to 59.
                    int index = rowIndex % RecordsetCache.RowsPerPage;
                    element = m_cachePages[counter].table.Rows[index][columnIndex].ToString();
                    this.CurrentRowIndex = rowIndex;
                    this.CurrentRowIndexOfAPage = index;
                    this.CurrentPageIndex = counter;
                    isCached = true;
                    break;
                }
            }
            return isCached;
        }

        /// <summary>
        /// 当前要检索的元素所属的行索引在哪个页中，如果不在则就更新相应的页
        /// </summary>
        /// <param name="rowIndex">当前要检索的元素所属的行索引</param>
        /// <param name="columnIndex">当前要检索的元素所属的列索引</param>
        /// <returns></returns>
        public string RetrieveElement(int rowIndex, int columnIndex)
        {
            string element = null;
            string e = null;
            if (this.CurrentRowIndex == rowIndex)
            {
                e = m_cachePages[CurrentPageIndex].table.Rows[CurrentRowIndexOfAPage][columnIndex].ToString();
            }
            // A hit fills element and the Current* fields. A miss loads the row's page and comes
            // back here through RetrieveData_CacheIt_ThenReturnElement.
            if (IfPageCached_ThenSetElement(rowIndex, columnIndex, ref element))     //如果已经缓存，设置要检索的元素
            {
                e = element;
            }
            else                                                                     //如果没有缓存，则需要加载，
            {
                e = this.RetrieveData_CacheIt_ThenReturnElement(rowIndex, columnIndex);
            }

            return e;
        }

        /// <summary>
        /// 第一次加载时构造出两个Page，一个是当前行所在的一页，一个是下一页，为了速度
        /// </summary>
        private void LoadFirstTwoPages()
        {
            // Loads rows 0 to RowsPerPage-1 into slot 0 and the following page into slot 1, the
            // same layout that LoadFirstNPages(2) produces.
            DataTable tableOfCurrentPage = m_dataSupply.SupplyPageOfData(DataPage.MapToLowerBoundary(0), RowsPerPage);
            DataPage pageOfCurrentIndex = new DataPage(tableOfCurrentPage, 0);
            DataTable tableOfNextPage = m_dataSupply.SupplyPageOfData(DataPage.MapToLowerBoundary(RowsPerPage), RowsPerPage);
            DataPage pageOfNextPage = new DataPage(tableOfNextPage, RowsPerPage);
            this.m_cachePages = new DataPage[] { pageOfCurrentIndex, pageOfNextPage };
        }

        /// <summary>
        /// 当缓存中没有所检索的数据时，就要从数据源中提取数据，并把此数据缓存到数据集合中，在方法中自动找到老的页，来替代
        /// </summary>
        /// <param name="rowIndex">当前要检索的元素所属的行索引</param>
        /// <param name="columnIndex">当前要检索的元素所属的列索引</param>
        /// <returns></returns>
        private string RetrieveData_CacheIt_ThenReturnElement(int rowIndex, int columnIndex)
        {
            // Fetches the whole page that contains rowIndex, not a window starting at rowIndex, so
            // the table matches the bounds the new DataPage computes.
            DataTable table = m_dataSupply.SupplyPageOfData(DataPage.MapToLowerBoundary(rowIndex), RowsPerPage);
            this.m_cachePages[GetIndexToUnusedPage(rowIndex)] = new DataPage(table, rowIndex); ;
            // The replaced slot now covers rowIndex, so this second lookup is a hit and sets the
            // Current* fields before returning the value.
            return RetrieveElement(rowIndex, columnIndex);
        }

        /// <summary>
        /// 获取要替代的缓存页，采用距离行索引最远的页作为被替代的页
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private int GetIndexToUnusedPage(int rowIndex)
        {
            // Distance is measured from each page's last row. The comparison is strict, so ties
            // keep the earlier slot, and slot 0 is chosen when every distance is 0. Example with
            // 30 rows per page, slots covering 0-29 and 30-59, and row 75: the distances are 46
            // and 16, so slot 0 is replaced.
            int maxDistance = 0;
            int indexToRet = 0;
            for (int counter = 0; counter < this.m_cachePages.Length; counter = counter + 1)
            {
                int distance = Math.Abs((this.m_cachePages[counter].HighestIndex - rowIndex));
                if (distance > maxDistance)
                {
                    maxDistance = distance;
                    indexToRet = counter;
                }
            }
            return indexToRet;
        }

        /// <summary>
        /// 当前要检索的元素所属的行索引是否在缓存页中
        /// </summary>
        /// <param name="pageNumber">缓存页的页码</param>
        /// <param name="rowIndex">当前要检索的元素所属的行所引</param>
        /// <returns></returns>
        private bool IsRowCachedInPage(int pageNumber, int rowIndex)
        {
            // Both bounds are inclusive, so the first and last rows of a page count as cached.
            return (rowIndex <= m_cachePages[pageNumber].HighestIndex && rowIndex >= m_cachePages[pageNumber].LowestIndex);
        }

        /// <summary>
        /// 修改数据及缓存数据，Recordset数据修改不同步
        /// </summary>
        public void UpdateElement(int rowIndex, int columnIndex, object newValue)
        {
            try
            {
                object value;//虚拟机的值,修改记录集用这个值

                // The proxy is updated first. It returns through value the object to store in the
                // cached table, which is kept apart from newValue.
                m_dataSupply.UpdateDataProxy(rowIndex, columnIndex, newValue, out value);

                // DataRow cells hold DBNull.Value for missing data, so a null from the proxy is
                // stored as DBNull.
                if (value == null)
                {
                    value = DBNull.Value;
                }
                // Locates rowIndex in the cache first, loading its page if it is not cached.
                this.RetrieveElement(rowIndex, columnIndex);
                // Writes only into the cached copy. Later RetrieveElement calls for this cell
                // return this value's ToString.
                m_cachePages[this.CurrentPageIndex].table.Rows[this.CurrentRowIndexOfAPage][columnIndex] = value;//缓存
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ReFill(IRecordsetProxy dataSupplier)
        {
            // Replaces the proxy and rebuilds the cache from row 0 with the page count set at
            // construction. The Current* fields keep their old values until the next lookup sets
            // them.
            m_dataSupply = dataSupplier;
            LoadFirstNPages(this.CachePagesCount);

        }
    }
}
