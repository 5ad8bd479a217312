using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    ///<summary>
    /// 空间分析服务协定。
    ///</summary>
    public interface ISpatialAnalystService : IService
    {
        ///<summary>
        /// 缓冲区分析。
        ///</summary>
        ///<param name="bufferParam">缓冲区分析参数类。</param>
        ///<param name="queryParam">查询参数类。</param>
        ///<param name="mapParam">地图查询参数类。</param>
        ///<returns>返回 ResultSet 对象。</returns>
        ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam, MapParam mapParam);

        ///<summary>
        /// 缓冲区分析。
        ///</summary>
        ///<param name="bufferParam">缓冲区分析参数类。</param>
        ///<param name="queryParam">查询参数类。</param>
        ///<param name="mapParam">地图查询参数类。</param>
        ///<param name="bufferSourceHighlight">进行缓冲区分析的原点对象的高亮设置。</param>
        ///<returns>返回 ResultSet 对象。</returns>
        ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam, MapParam mapParam, Highlight bufferSourceHighlight);

        ///<summary>
        /// 以几何对象的缓冲区进行查询。
        ///</summary>
        BufferQueryResult BufferQuery(Geometry[] geometries, BufferQueryParam bufferQueryParam, MapParam mapParam);

        ///<summary>
        /// 以图层中对象的缓冲区进行查询。
        ///</summary>
        BufferQueryResult BufferQuery(QueryLayer layer, BufferQueryParam bufferQueryParam, MapParam mapParam);

        ///<summary>
        /// 利用空间查询获取几何对象的裁剪、擦除、合并等空间运算后的结果几何对象。
        ///</summary>
        ///<param name="source">待裁剪、待合并、待擦除的原始几何对象，一般必须为面对象。</param>
        ///<param name="param">用于裁剪、擦除、合并的面对象。</param>
        ///<param name="operation">是空间运算类型。</param>
        ///<returns>返回 Geometry 对象。</returns>
        Geometry SpatialOperate(Geometry source, Geometry param, SpatialOperationType operation);

        /// <summary>
        /// 复杂面、复杂面数据空间叠加分析。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="param">复杂面参数类。</param>
        /// <returns>返回 OverlayResult 对象。</returns>
        OverlayResult OverlayAnalyst(string mapName, OverlayParam param);
    }
}
