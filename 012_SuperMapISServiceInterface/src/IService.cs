using System.ServiceModel;
using System.ServiceModel.Dispatcher;
namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 空间服务类协议
    /// </summary>
    [ServiceContract]
    public interface IService
    {
        /// <summary>
        /// 初始化服务
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [OperationContract]
        bool Initialize(object param);
    }
}
