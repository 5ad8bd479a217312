using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{

    /// <summary>
    /// AnalystElementType 枚举
    /// * AnalystElementType.Node 网络结点元素
    /// * AnalystElementType.Edge 网络弧段元素
    /// </summary>
    internal enum AnalystElementType { Node, Edge }

    /// <summary>
    /// BarrierSetting 枚举
    /// * CurrentAnalyst 当前网络分析设置
    /// * Environment 网络分析环境
    /// * All 全部
    /// </summary>
    internal enum BarrierSetting { CurrentAnalyst, Environment, All }



}
