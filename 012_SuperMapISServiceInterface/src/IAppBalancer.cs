using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 门户接口，中间件调用
    /// </summary>
    public interface IAppBalancer
    {  
        /// <summary>
        /// 判断中间件是否开启
        /// </summary>
        bool Ping(); 

        /// <summary>
        /// 获取服务请求者需要访问的视图发布者IP
        /// </summary>
        /// <param name="mapName">地图名</param>
        MapAppLinker GetMapAppLinker(string mapName);

        /// <summary>
        /// 获取服务请求者可以访问的所有视图发布者IP
        /// </summary>
        MapAppLinker[] ListMapAppLinker(string mapName);
    } 
}
