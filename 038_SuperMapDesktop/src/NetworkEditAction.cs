using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 客户端可能用到的，但是不一定存在于服务端的枚举
    /// </summary>
    public enum NetworkEditAction
    {
        /// <summary>
        /// 用于指定一种默认的编辑状态
        /// </summary>
        None = 0,
        /// <summary>
        /// 用于指定向网络图层添加元素（结点或边）
        /// </summary>
        AddPoint = 1,
        /// <summary>
        /// 用于指定移动结点元素还是拆分网络边
        /// </summary>
        MovePoint = 2,
        /// <summary>
        /// 用于指定更新网络结点的权值
        /// </summary>
        UpdateNodeWeight = 3,
        /// <summary>
        /// 用于指定更新网络边的权值
        /// </summary>
        UpdateEdgeWeight = 4
    }
}
