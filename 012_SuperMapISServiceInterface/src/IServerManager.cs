namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 空间服务管理类协定
    /// </summary>
    public interface IServerManager
    {
        /// <summary>
        /// 主集群地址。
        /// </summary>
        string PrimeClusterMachine{get;set;}

        /// <summary>
        /// 主集群端口。
        /// </summary>
        int PrimeClusterPort{get;set;}

        /// <summary>
        /// 备集群地址。
        /// </summary>
        string SecondClusterMachine{get;set;}

        /// <summary>
        /// 备集群端口。
        /// </summary>
        int SecondClusterPort{get;set;}

        /// <summary>
        /// 连接集群服务。
        /// </summary>
        /// <returns>返回 bool。</returns>
        bool LogonCluster();

        /// <summary>
        /// 取消登陆集群。
        /// </summary>
        /// <returns>返回 bool。</returns>
        bool LogoutCluster();
        
        /// <summary>
        /// 列出所有服务。
        /// </summary>
        /// <returns>返回 ISpatialServer[]。</returns>
        ISpatialServer[] ListServers();

        /// <summary>
        /// 根据服务名获取服务。
        /// </summary>
        /// <param name="serverName">服务名称。</param>
        /// <returns>返回 ISpatialServer。</returns>
        ISpatialServer GetServer(string serverName);

        /// <summary>
        /// 根据服务 ID 获取服务。
        /// </summary>
        /// <param name="ID">服务ID。</param>
        /// <returns></returns>
        ISpatialServer GetServer(int ID);
    }
}
