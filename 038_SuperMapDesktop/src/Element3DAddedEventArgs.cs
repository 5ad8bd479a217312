/*
 * Defines the event argument types for adding and removing a 3D network element. The added case
 * carries the child element plus a flag saying whether it also goes into the tree; the removed
 * case carries only the child.
 */
using System;

namespace SuperMap.Desktop
{
    internal class Element3DAddedEventArgs : System.EventArgs
    {
        private bool m_addToTree;
        private NetElement3D m_childElement;

        /// <summary>
        /// Element3DAdded事件的参数
        /// </summary>
        public Element3DAddedEventArgs(NetElement3D childElement, bool addToTree)
        {
            m_addToTree = addToTree;
            m_childElement = childElement;
        }

        /// <summary>
        /// 是否将网络元素添加到树
        /// </summary>
        public bool AddToTree
        {
            get { return m_addToTree; }
            // Both properties have setters, so a handler that receives the same instance as other
            // handlers can change what later handlers read.
            set { m_addToTree = value; }
        }

        /// <summary>
        /// 被添加的子网络元素
        /// </summary>
        public NetElement3D ChildElement
        {
            get { return m_childElement; }
            set { m_childElement = value; }
        }
    }

    internal class Element3DRemovedEventArgs : System.EventArgs
    {
        private NetElement3D m_childElement;

        /// <summary>
        /// Element3DRemoved事件的参数
        /// </summary>
        public Element3DRemovedEventArgs(NetElement3D childElement)
        {
            m_childElement = childElement;
        }

        /// <summary>
        /// 被移除的子网络元素
        /// </summary>
        public NetElement3D ChildElement
        {
            get { return m_childElement; }
            set { m_childElement = value; }
        }
    }
}
