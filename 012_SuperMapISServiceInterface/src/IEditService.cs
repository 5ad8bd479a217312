using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 编辑服务接口  新增、修改、删除
    /// </summary>
    public interface IEditService : IService
    {
        /// <summary>
        /// 锁定图层 
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="clientID">当前用户IP</param>
        /// <returns>被锁定图层对应的IP</returns>
        string LockLayer(string mapName, string layerName, string clientID);

        /// <summary>
        /// 解锁图层 
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="userID">被锁定图层对应的IP</param>
        bool UnlockLayer(string mapName, string layerName, string userID);

        /// <summary>
        /// 新增实体对象
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="targetEntities">实体对象</param>
        /// <param name="userID">当前用户IP</param>
        /// <returns>编辑结果及编辑的结果实体对象</returns>
        EditResult AddEntity(string mapName, string layerName, Entity[] targetEntities, string userID);

        /// <summary>
        /// 更新实体对象
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="targetEntities">实体对象(根据对象的ID进行更新)</param>
        /// <param name="userID">当前用户IP</param>
        /// <returns>编辑结果及编辑的结果实体对象</returns>
        EditResult UpdateEntity(string mapName, string layerName, Entity[] targetEntities, string userID);

        /// <summary>
        /// 删除实体对象
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="IDs">被删除实体对象的ID</param>
        /// <param name="userID">当前用户IP</param>
        /// <returns>编辑结果及编辑的结果实体对象</returns>
        EditResult DeleteEntity(string mapName, string layerName, int[] IDs, string userID);
    }
}
