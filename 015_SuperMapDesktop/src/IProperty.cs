using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性描述
    /// </summary>
    internal interface IProperty
    {
        /// <summary>
        /// 属性支持的节点
        /// </summary>
        [Browsable(false)]
        _CustomizeNodeBase Node
        {
            get;
        }
    }
}
