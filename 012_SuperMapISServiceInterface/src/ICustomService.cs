using System.ServiceModel;
using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    ///<summary>
    ///自定义服务接口。
    ///</summary>
    public interface ICustomService : IService
    {
        /// <summary>
        /// 自定义服务调用
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        MapImage CustomInvoke(MapParam mapParam);


        /// <summary>
        /// This overload takes a CustomParam and returns a CustomResult instead of a map image.
        /// Callers tell the overloads apart only by the parameter type.
        /// </summary>
        CustomResult CustomInvoke(CustomParam customParam);

    }
}
