/*
 * Carries, for a remove event, the network-analysis element being removed from the tree. The
 * element can be replaced after construction through its setter.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 树上移除网络分析要素的事件参数
    /// </summary>
    class ElementRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// 初始化 ElementRemovedEventArgs 类的新实例。
        /// </summary>
        /// <param name="childElement">要移除树上的子要素类型</param>
        public ElementRemovedEventArgs(NetElement childElement)
        {
            m_childElement = childElement;
        }

        private NetElement m_childElement;
        public NetElement ChildElement
        {
            get { return m_childElement; }
            set { m_childElement = value; }
        }
    }
}
