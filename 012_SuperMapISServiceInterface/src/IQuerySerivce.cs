using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 查询服务接口，数据引擎或者门户调用
    /// </summary>
    public interface IQuerySerivce : IService
    {
        /// <summary>
        /// 点坐标查询
        /// </summary>
        /// <param name="queryPoint">查询点坐标</param>
        /// <param name="maxDistance">最大搜索距离</param>
        /// <param name="queryParam">查询参数</param>
        /// <param name="mapParam">地图参数</param>
        /// <returns>查询结果集</returns>
        ResultSet FindNearest(MapCoord queryPoint, double maxDistance, QueryParam queryParam,
                       MapParam mapParam);

        /// <summary>
        /// 根据距离查询
        /// </summary>
        /// <param name="queryPoint">查询点坐标</param>
        /// <param name="distance">距离</param>
        /// <param name="queryParam">查询参数</param>
        /// <param name="mapParam">地图参数</param>
        /// <returns>查询结果集</returns>
        ResultSet QueryByDistance(MapCoord queryPoint, double distance, QueryParam queryParam,
                        MapParam mapParam);

        /// <summary>
        /// 根据面对象进行查询(面对象：点、矩形、椭圆、任意多边形(非交叉))
        /// </summary>
        /// <param name="geometry">查询区域</param>
        /// <param name="queryParam">查询参数</param>
        /// <param name="mode">空间查询模式(相交、包含……)</param>
        /// <param name="mapParam">地图参数</param>
        /// <returns>查询结果集</returns>
        ResultSet QueryByGeometry(Geometry geometry, QueryParam queryParam, SpatialQueryMode mode,
                        MapParam mapParam);

        /// <summary>
        /// 根据sql语句查询
        /// </summary>
        /// <param name="queryParam">查询参数</param>
        /// <param name="mapParam">地图参数</param>
        /// <returns>查询结果集</returns>
        ResultSet QuerySql(QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 关键字查询
        /// </summary>
        /// <param name="queryParam">查询参数</param>
        /// <param name="mapParam">地图参数</param>
        /// <returns>查询结果集</returns>
        ResultSet Find(QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 获取实体对象
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="id">对象ID</param>
        /// <returns>实体对象</returns>
        Entity GetEntity(string mapName, string layerName, int id);

        /// <summary>
        /// 获取多个实体对象
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="ids">对象IDs</param>
        /// <returns>实体对象集合</returns>
        Entity[] GetEntities(string mapName, string layerName, int[] ids);

        /// <summary>
        /// 获取多个实体对象
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="condition">SQl查询语句</param>
        /// <returns>实体对象集合</returns>
        Entity[] GetEntities(string mapName, string layerName, string condition);
 
    }
}
