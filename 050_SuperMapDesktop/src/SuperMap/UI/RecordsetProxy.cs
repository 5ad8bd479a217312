/*
 * Defines a paged row source and, on top of it, a proxy that can also write one edited cell back.
 */
using System.Data;
using System.Data.Common;
using SuperMap.Data;
using System.Security.Permissions;

namespace SuperMap.UI
{
    /// <summary>
    /// 记录集的代理
    /// </summary>
    internal interface IRecordsetProxy : IDataPageRetriever
    {
        /// <summary>
        /// Returns a success flag and hands back, through resultValue, the value the implementer
        /// reports for that cell.
        /// </summary>
        bool UpdateDataProxy(
            int rowIndex, int columnIndex, object newValue, out object resultValue);
    }

    /// <summary>
    /// 用于返回数据的接口,一般由如同书的分页数据提供方类型实现
    /// </summary>
    internal interface IDataPageRetriever
    {
        /// <summary>
        /// 得到一页的数据
        /// </summary>
        /// <param name="lowerPageBoundary">下一页的起始index,0代表第一行</param>
        /// <param name="rowsPerPage">一页需要显示的行数</param>
        /// <returns></returns>
        DataTable SupplyPageOfData(
            int lowerPageBoundary, int rowsPerPage);
    }
}
