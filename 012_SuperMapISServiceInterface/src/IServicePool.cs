using System;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 服务池协议。
    /// </summary>
    public interface IServicePool
    {
        /// <summary>
        /// 获取一个服务对象。
        /// </summary>
        /// <returns>返回 IService。</returns>
        IService GetServiceObject();

        /// <summary>
        /// 获取指定名称的服务对象。
        /// </summary>
        /// <param name="serviceObjectName">服务对象名称（例如：mapService、dataService 等） /参数。</param>
        /// <returns>返回 IService。</returns>
        IService GetServiceObject(System.String serviceObjectName);

        /// <summary>
        /// 使用服务池验证服务的可用性。
        /// </summary>
        /// <returns>返回 String[]。</returns>
        string[] ValidateService();

        /// <summary>
        /// 请求的并且未释放的服务个数。
        /// </summary>
        Int64 ActiveServiceObjectCount { get; }
    }
}
