/*
 * Carries, for an add event, the network-analysis element being added to the tree and a flag
 * saying whether the tree node should be updated. Both values can be changed after construction
 * through their setters.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 树上添加网络分析要素的事件参数
    /// </summary>
    class ElementAddedEventArgs : EventArgs
    {
        /// <summary>
        /// 初始化 ElementAddedEventArgs 类的新实例。
        /// </summary>
        /// <param name="childElement">要添加到树上的子要素</param>
        /// <param name="addToTree">树节点是否更新</param>
        public ElementAddedEventArgs(NetElement childElement, bool addToTree)
        {
            m_addToTree = addToTree;
            m_childElement = childElement;
        }

        private bool m_addToTree;
        public bool AddToTree
        {
            get { return m_addToTree; }
            set { m_addToTree = value; }
        }

        private NetElement m_childElement;
        public NetElement ChildElement
        {
            get { return m_childElement; }
            set { m_childElement = value; }
        }
    }
}
