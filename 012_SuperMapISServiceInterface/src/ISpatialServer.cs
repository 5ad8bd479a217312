using System;
using System.ServiceModel;
using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 空间服务接口。
    /// </summary>
    [System.ServiceModel.ServiceContract]
    public interface ISpatialServer : IService
    {
        /// <summary>
        /// 服务的 ID（在同一站点上具有唯一性）。
        /// </summary>
        int ID
        {
            // The ID is unique only within one site, so it cannot identify a server across sites.
            get;
            set;
        }

        /// <summary>
        /// 服务的名字（空间服务名在相同服务集群内是唯一的）。
        /// </summary>
        string Name
        {
            // The name is unique within one service cluster, which lets
            // IServerManager.GetServer(string) look up a server by it.
            get;
            set;
        }

        /// <summary>
        /// 使用配置文件中要加载地图的名称集合。
        /// </summary>
        string[] Maps 
        { 
            // There is no setter, so the map list cannot be assigned through this interface. It
            // comes from the profile the server loads.
            get; 
        }

        /// <summary>
        /// 服务的运行类型。
        /// </summary>
        string AppCategory
        {
            get;
            set;
        }

        /// <summary>
        /// 应用服务器的监听端口号。
        /// </summary>
        int ListenerPort
        {
            get;
            set;
        }

        /// <summary>
        /// 当前服务的状态。
        /// </summary>
        ServerStatus Status
        {
            // These properties carry no OperationContract, so they are reached through the
            // interface and are not exposed as contract operations.
            get;
            set;
        }

        /// <summary>
        /// 加载某个其他地方存储的服务配置文件。
        /// </summary>
        /// <param name="path">配置文件地址。
        /// 1、以 file: 或者没有任何协议前缀开头，如果不指定默认为本地文件路径；
        /// 2、以 http: 开头，指定远程可访问的地址。</param>
        /// <returns>返回 bool。</returns>
        [OperationContract]
        bool LoadProfile(string path);

        /// <summary>
        /// 启动当前的空间服务。
        /// </summary>
        /// <returns>返回 bool。</returns>
        [STAThread]
        bool Start();

        /// <summary>
        /// 还原服务状态。
        /// </summary>
        /// <returns>返回 bool。</returns>
        bool Restore();

        /// <summary>
        /// 停止当前的空间服务。
        /// </summary>
        /// <returns>返回 bool。</returns>
        bool Stop();
    }
}
