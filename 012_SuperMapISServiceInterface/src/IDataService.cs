using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 数据服务（终结点协定）, 提供数据查询、浏览，增加、删除、修改记录以及其他数据基本操作功能。
    /// </summary>
    public interface IDataService : IService
    {
        ///<summary>
        /// 连接数据源。
        ///</summary>  
        ///<returns>返回 bool。</returns>
        bool ConnectDatasources();

        ///<summary>
        /// 获取工作空间信息。
        ///</summary>
        ///<param name="referMap">地图名称。</param>
        ///<returns>返回 Workspace。</returns>        
        Workspace GetWorkspaceInfo(string referMap);

        ///<summary>
        /// 获取数据集信息。
        ///</summary>
        ///<param name="datasource">数据源。</param>
        ///<param name="dataset">数据集。</param>
        ///<param name="referMap">地图名称。</param>
        ///<returns>返回 Dataset。</returns>
        Dataset GetDatasetInfo(Datasource datasource, Dataset dataset, string referMap);

        ///<summary>
        /// 查询字段信息
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="dataset">待查询的数据集名。</param>
        ///<param name="fieldName">待查询的字段名。如为空，则表示查询数据集中的所有字段</param>
        ///<returns>返回 GetFieldResult对象。</returns>
        GetFieldResult GetFieldInfo(string mapName, string dataset, string fieldName);

        /// <summary>
        /// 查找离输入点最近的点对象。
        /// </summary>
        /// <param name="queryPoint">输入点。</param>
        /// <param name="maxDistance">输入点的搜索距离。</param>
        /// <param name="queryParam">查询参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        ResultSet FindNearest(MapCoord queryPoint, double maxDistance, QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 查找离输入点最近的对象，只在地图参数的可视范围内查找。
        /// </summary>
        ResultSet FindNearestWithBounds(MapCoord queryPoint, double maxDistance, QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 使用指定的距离值查询对象。
        /// </summary>
        /// <param name="queryPoint">查询中心点位置。</param>
        /// <param name="distance">查询距离。</param>
        /// <param name="queryParam">查询参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        ResultSet QueryByDistance(MapCoord queryPoint, double distance, QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 使用给定的几何对象查询，返回给定查询模式得到的结果记录集。 
        /// </summary>
        /// <param name="geometry">几何对象。</param>
        /// <param name="queryParam">查询参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <param name="mode">空间查询模式。</param>
        /// <returns></returns>
        ResultSet QueryByGeometry(Geometry geometry, QueryParam queryParam, SpatialQueryMode mode, MapParam mapParam);
        /// <summary>
        /// 查询当前地图窗口内或制定SQL 查询语句的结果集合。
        /// </summary>
        /// <param name="queryParam">查询参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns>返回 ResultSet。</returns>
        ResultSet QuerySql(QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 在当前的地图窗口内查找所有的对象。
        /// </summary>
        /// <param name="queryParam">查询参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        ///<returns>返回 ResultSet。</returns>
        ResultSet Find(QueryParam queryParam, MapParam mapParam);

        /// <summary>
        /// 获取一个几何对象的信息。
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        Entity GetEntity(string mapName, string layerName, int id);

        /// <summary>
        /// 获取指定的几何对象的信息集合。（一次最多获取200条记录）
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        Entity[] GetEntities(string mapName, string layerName, int[] ids);

        /// <summary>
        /// 按条件获取的几何对象的信息集合。（一次最多获取200条记录）
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        Entity[] GetEntities(string mapName, string layerName, string condition);

        /// <summary>
        /// 锁定图层 。
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="clientID"></param>
        /// <returns></returns>
        string LockLayer(string mapName, string layerName, string clientID);

        /// <summary>
        /// 解锁图层。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">工作图层名称。</param>
        /// <param name="userID">解锁客户端标识。</param>
        /// <returns></returns>        
        bool UnlockLayer(string mapName, string layerName, string userID);

        /// <summary>
        /// 增加几何对象。
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="targetEntities"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        EditResult AddEntity(string mapName, string layerName, Entity[] targetEntities, string userID);

        /// <summary>
        /// 修改几何对象。
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="targetEntities"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        EditResult UpdateEntity(string mapName, string layerName, Entity[] targetEntities, string userID);

        /// <summary>
        /// 删除几何对象。
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="IDs"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        EditResult DeleteEntity(string mapName, string layerName, int[] IDs, string userID);

        /// <summary>
        /// 复制已有数据集从地图窗口所属的工作空间的一个数据源中复制到另一个数据源， 目标数据集采用默认的名称。
        /// </summary>
        /// <param name="copyDatasetParam">复制数据集参数类。</param>
        /// <returns>返回 DatasetOperateResult 对象。</returns>
        DatasetOperateResult CopyDataset(string mapName, CopyDatasetParam copyDatasetParam, string userID);

        ///<summary>
        /// 复制已有数据集从地图窗口所属的工作空间的一个数据源中复制到另一个数据源。
        ///</summary>
        ///<param name="copyDatasetParam">复制数据集参数类。</param>
        ///<param name="resultDatasetCopyParam">复制数据集为地图资源的参数类。</param>
        ///<returns>返回 DatasetOperateResult 对象。</returns>
        DatasetOperateResult CopyDataset(string mapName, CopyDatasetParam copyDatasetParam, ResultDatasetCopyParam resultDatasetCopyParam, string userID);

        ///<summary>
        /// 创建数据集。
        ///</summary>
        ///<param name="createDatasetParam">创建数据集参数类。</param>
        ///<returns>返回 DatasetOperateResult 对象。</returns>
        DatasetOperateResult CreateDataset(string mapName, CreateDatasetParam createDatasetParam, string userID);


        ///<summary>
        /// 删除数据集。
        ///</summary>
        ///<param name="dataset">待删除的数据集名称。</param>
        ///<returns>返回 DatasetOperateResult 对象。</returns>
        DatasetOperateResult DeleteDataset(string mapName, string dataset, string userID);

        ///<summary>
        ///复制字段
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="dataset">数据集名称。</param>
        ///<param name="sourceFieldName">待复制的原字段名。</param>
        ///<param name="targetFieldName">副本字段名。</param>
        ///<param name="userID">客户端 ID。</param>
        ///<returns>返回 FieldOperateResult对象。</returns>
        FieldOperateResult CopyField(string mapName, string dataset, string sourceFieldName, string targetFieldName, string userID);

        ///<summary>
        ///创建字段
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="dataset">数据集名称。</param>
        ///<param name="field">待创建的字段。</param>
        ///<param name="userID">客户端 ID。</param>
        ///<returns>返回 FieldOperateResult对象。</returns>
        FieldOperateResult CreateField(string mapName, string dataset, Field field, bool overwriteIfExists, string userID);

        ///<summary>
        ///删除字段
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="dataset">数据集名称。</param>
        ///<param name="fieldName">待删除的字段。</param>
        ///<param name="userID">客户端 ID。</param>
        ///<returns>返回 FieldOperateResult对象。</returns>
        FieldOperateResult DeleteField(string mapName, string dataset, string fieldName, string userID);

        ///<summary>
        ///设置字段
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="dataset">数据集名称。</param>
        ///<param name="fieldName">待设置的原字段名。</param>
        ///<param name="field">修改后的字段。</param>
        ///<param name="userID">客户端 ID。</param>
        ///<returns>返回 FieldOperateResult对象。</returns>
        FieldOperateResult SetField(string mapName, string dataset, string fieldName, Field field, string userID);

        ///<summary>
        ///更新字段值
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="dataset">数据集名称。</param>
        ///<param name="fieldName">待更新的字段名。</param>
        ///<param name="expression">SQL 表达式。</param>
        ///<param name="filter">过滤表达式。</param>
        ///<param name="userID">客户端 ID。</param>
        ///<returns>返回 FieldOperateResult对象。</returns>
        FieldOperateResult UpdateFieldValues(string mapName, string dataset, string fieldName, string expression, string filter, string userID);

        ///<summary>
        /// 打开一个数据源或更新一个打开的数据源的连接属性。
        ///</summary>
        ///<param name="datasourceParam">数据源参数类。</param>
        ///<returns>返回 bool。</returns>
        bool OpenDatasource(DatasourceParam datasourceParam);

        ///<summary>
        /// 关闭数据源。
        ///</summary>
        ///<param name="alias">数据源别名。</param>
        ///<returns>返回 bool。</returns>
        bool CloseDatasource(string alias);

        ///<summary>
        /// 刷新数据源。
        ///</summary>
        ///<returns>返回 bool。</returns>
        bool RefreshDatasource();

        /// <summary>
        /// 获取某个外部表的字段名列表。
        /// </summary>
        /// <param name="strTableName">指定的外部表名。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <returns>返回 GetFieldsResult。</returns>
        GetFieldsResult GetExternalTableFieldInfos(string strTableName, string datasourceName);

        /// <summary>
        /// 获取指定数据源下所有外部表的名称列表。
        /// </summary>
        /// <param name="datasourceName">数据源名。</param>
        /// <returns>返回 GetExternalTableNamesResult。</returns>        
        GetExternalTableNamesResult GetExternalTableNames(string datasourceName);

        /// <summary>
        /// 添加外部表。
        /// </summary>
        /// <param name="strTableName">外部表名称。</param>
        /// <param name="strDTName">将外部表添加到数据源的数据集名称，添加到别的数据源下的数据集名称可以相同。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <returns>返回 ExternalTableOperatorResult。</returns>
        ExternalTableOperatorResult AddExternalTable(string strTableName, string strDTName, string datasourceName, string userID);

        /// <summary>
        /// 将数据集从打开的数据源中移除（数据集和外部表间的映射关系）。
        /// </summary>
        /// <param name="strDTName">将外部表添加到数据源的数据集名称。</param>
        ///<param name="datasourceName">数据源名。</param>
        /// <returns>返回 ExternalTableOperatorResult。</returns>
        ExternalTableOperatorResult RemoveExternalTable(string strDTName, string datasourceName, string userID);

        /// <summary>
        /// 登记外部数据表。
        /// </summary>
        ///<param name="strDTName">将外部表添加到数据源的数据集名称。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <param name="bCreateSmID">指定在创建对空间对象的直接支持时是否由 SuperMap 产生 SmID 支持。</param>
        /// <returns>返回 ExternalTableOperatorResult。</returns>
        ExternalTableOperatorResult RegisterExternalTable(string strDTName, string datasourceName, bool bCreateSmID, string userID);

        /// <summary>
        /// 取消登记数据集。
        /// </summary>
        /// <param name="strDTName">将外部表添加到数据源的数据集名称。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <returns>返回 ExternalTableOperatorResult。</returns>
        ExternalTableOperatorResult UnRegisterExternalTable(string strDTName, string datasourceName, string userID);

        /// <summary>
        /// 将EPSG编码值转换为SuperMap编码值。
        /// </summary>
        /// <param name="nEPSGCode"></param>
        /// <returns></returns>
        int EPSGToSuperMap(int nEPSGCode);

        /// <summary>
        /// 将SuperMap编码值转换为EPSG编码值。
        /// </summary>
        /// <param name="nSuperMapCode"></param>
        /// <returns></returns>
        int SuperMapToEPSG(int nSuperMapCode);

    }
}
