/*
 * Declares a WCF service contract whose operations check reachability, look up MapAppLinker
 * entries by map name, and return cluster server information as strings.
 */
using System.ServiceModel;

namespace SuperMap.IS.ServiceInterface
{
    ///<summary>
    /// 集群服务接口
    ///</summary>
    [ServiceContract]
    public interface IClusterService
    {
        [OperationContract]
        bool Ping();

        [OperationContract]
        MapAppLinker GetMapAppLinker(string mapName);

        [OperationContract]
        MapAppLinker[] ListMapAppLinker(string mapName);

        [OperationContract]
        string[] GetClusterServerInfo();

    }
}
