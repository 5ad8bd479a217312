/// <summary>
/// 编辑专题图的使用枚举
/// </summary>
namespace SuperMap.Desktop
{
    /// <summary>
    /// 当前窗体状态，用于编辑状态时判断
    /// </summary>
    internal enum InputMode
    {
        None,
        Draw,
        Select
    }
    /// <summary>
    /// Style kind of the current layer. The icon-clear action is enabled only for PointStyle.
    /// </summary>
    internal enum LayerStyleType
    {
        None,
        PointStyle,
        LineStyle,
        FillStyle,
        TextStyle
    }
}
