using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 分部定义法
    /// </summary>
    internal abstract class AnalyzeMethod
    {
        /// <summary>
        /// 分析一部地物
        /// </summary>
        /// <param name="partialLine">部分复杂线记录</param>
        /// <returns>被用户选中的点</returns>
        public abstract List<Point2D> Execute(GeoLine partialLine);

        protected AnalyzeMethod()
        {

        }
    }
}
