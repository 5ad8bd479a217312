using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析环境类的属性类型。
    /// </summary>
    internal enum NetEnvironmentPropertyType
    {
        /// <summary>
        /// 网络数据集名称字符串
        /// </summary>
        NetworkDataset,
        /// <summary>
        /// 结点 ID 字段
        /// </summary>
        NodeIDField,
        /// <summary>
        /// 边 ID 字段
        /// </summary>
        EdgeIDField,
        /// <summary>
        /// 起止结点 ID 字段
        /// </summary>
        FNodeIDField,
        /// <summary>
        /// 终止结点 ID 字段
        /// </summary>
        TNodeIDField,
        /// <summary>
        /// FTWeight 名称
        /// </summary>
        FTWeightField,
        /// <summary>
        /// TFWeight 名称
        /// </summary>
        TFWeightField,
        /// <summary>
        /// IsUsingRuleField 属性
        /// </summary>
        IsUsingRuleField,
        /// <summary>
        /// IsUsingTurnDataset 属性
        /// </summary>
        IsUsingTurnDataset,
        /// <summary>
        /// 网络分析容限值。默认值是 0.01 米。
        /// <para>
        /// 网络构造弧段时，起始点、中间点、终止点以及网络图层中的结点都可能不在一个精确的位置，
        /// 而是有一定偏差，这个偏差就是分析容限值，单位是米。也就是说，只要结点之间的距离在容限值之内，
        /// 就认为这些结点是同一个结点。网络分析环境构造网络时，就根据这个参数进行拓扑计算。
        /// 分析容限值越小，分析速度越快，但是容易忽略一些本来应该属于同一个结点的情况；相反，分析容限值越大，
        /// 分析速度就会慢一点，但是容易误把不在一个结点的元素归为同一个结点。总之，分析容限值越小，
        /// 网络拓扑越精确，但是速度越慢；反之，分析速度越快，但拓扑不够精确。
        /// </para>
        /// </summary>
        Tolerance,
        /// <summary>
        /// 边的数据过滤条件。这仅对网络分析时使用原数据构建网络模型生效，对使用NetworkModel构建网络模型无效。
        /// </summary>
        EdgeFilter,
        /// <summary>
        /// 存储中间构网数据的数据源。当构建网络模型的数据源只读时需要使用中间构网数据。
        /// </summary>
        TargetDatasource,
        /// <summary>
        /// 获取或者设置结点标识字段名。结点标识字段由将会被行为约束等功能使用。
        /// </summary>
        NodeNameField,
        /// <summary>
        /// 获取或者设置边标识字段名。边标识字段将会被行为约束等功能使用。
        /// </summary>
        EdgeNameField,
        /// <summary>
        /// 获取或者设置弧段方向字段名
        /// </summary>
        DirectionField
    }
}
