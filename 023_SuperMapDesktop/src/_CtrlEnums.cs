using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 控件的可用状态
    /// </summary>
    internal enum PropertyControlState
    {
        /// <summary>
        /// 正常（显示单一元素）
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 多值
        /// </summary>
        MultiValue = 2,
        /// <summary>
        /// 空值
        /// </summary>
        NotEnable = 4,
    }
    /// <summary>
    /// 可编辑的图层的类型
    /// </summary>
    internal enum DesktopLayer3DType
    {
        /// <summary>
        /// The values are not contiguous flags, so OSGB (5) must not be tested with bitwise checks
        /// against Vector (4) and Normal (1).
        /// </summary>
        None = 0,
        Normal = 1,
        ImageAndGrid = 2,
        Vector = 4,
        OSGB = 5,
        CityModel,
        OBRITO,
        Terrain,
        MixedLayers
    }
    /// <summary>
    /// Custom is fixed at 10, away from the built-in models, so that new built-in ones can be added
    /// without moving it.
    /// </summary>
    public enum NodeModelType
    {
        Male,
        Female,
        Car,
        Custom = 10,
        Man
    }
}
