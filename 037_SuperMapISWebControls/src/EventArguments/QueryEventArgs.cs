namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    /// <summary>
    /// The event args of  <see cref="MapControl.Querying"/> .
    /// </summary>
    public class QueryingEventArgs : ClientOperationEventArgs
    {
        /// <summary>
        /// Query param for constructing <see cref="QueryParam"/> object.
        /// </summary>
        public QueryParam Params;

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryingEventArgs"/> class.
        /// </summary>
        /// <param name="e">action args</param>
        public QueryingEventArgs(ActionEventArgs e)
            : base(e)
        {}
    }

    /// <summary>
    /// The event args of  <see cref="MapControl.QueryCompleted"/> .
    /// </summary>
    public class QueryCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// 自定义查询时返回的内容.
        /// </summary>
        public readonly string CustomResponse;

        /// <summary>
        /// 查询的结果记录集.
        /// </summary>
        public readonly Recordset[] Recordsets;

        /// <summary>
        /// 查询的结果数.
        /// </summary>
        public readonly int TotalCount;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="result">查询结果</param>
        public QueryCompletedEventArgs(ResultSet result)
        {
            // A null result leaves CustomResponse and Recordsets null and TotalCount 0.
            if (result != null) {
                CustomResponse = result.CustomResponse;
                // The recordset array is shared with the result and not copied.
                Recordsets = result.Recordsets;
                TotalCount = result.TotalCount;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="customResponse">自定义查询时返回的内容</param>
        /// <param name="recordsets">查询的结果记录集</param>
        /// <param name="totalCount">查询的结果数</param>
        public QueryCompletedEventArgs(string customResponse, Recordset[] recordsets, int totalCount)
        {
            CustomResponse = customResponse;
            Recordsets = recordsets;
            TotalCount = totalCount;
        }

        #endregion
    }
}
