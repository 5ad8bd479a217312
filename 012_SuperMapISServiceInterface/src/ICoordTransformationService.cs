using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 坐标转换服务（终结点协定）, 提供点对象在不同坐标系之间的转换功能。 
    /// </summary>
    public interface ICoordTransformationService : IService
    {
        ///<summary>
        /// 通过编码设定的坐标转换参数求得的转换因子将一组点对象从一种坐标系（坐标单位）转换为另一种坐标系（坐标单位）的统一坐标系下的投影坐标。
        ///</summary>
        ///<param name="coords">被转换的点对象的数组。</param>
        ///<param name="sourceCoordSys">源空间参考坐标系。
        ///</param>
        ///<param name="targetCoordSys">目标空间参考坐标系。
        ///</param>
        ///<returns>返回 SuperMap.IS.Utility.MapCoord[]。</returns>
        MapCoord[] Transformate(MapCoord[] coords, PJCoordSys sourceCoordSys, PJCoordSys targetCoordSys);
    }
}
