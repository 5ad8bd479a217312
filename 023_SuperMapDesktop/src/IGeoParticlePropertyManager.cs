/*
 * Declares a single parameterless call, ShowGeometryProperty, for showing geometry properties.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 过度粒子对象的属性设置接口
    /// </summary>
    interface IGeoParticlePropertyManager
    {
        void ShowGeometryProperty();
    }
}
