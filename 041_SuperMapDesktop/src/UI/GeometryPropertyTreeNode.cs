/*
 * Holds a tree node's type tag and an untyped payload as plain read/write properties with no
 * validation, leaving callers to cast NodeData themselves.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用来存储树中的一个节点的信息
    /// </summary>
    internal class GeometryPropertyTreeNode
    {
        //节点是什么类型
        private PropertyTreeNodeType m_nodeType;

        //用来存储某个特定的信息.
        private Object m_nodeData;

        /// <summary>
        /// A node built this way has NodeData null and NodeType at the enum's default value until
        /// both are set.
        /// </summary>
        public GeometryPropertyTreeNode() { }

        /// <summary>
        /// 获得或设置树的节点的信息.
        /// </summary>
        /// <value>存储节点的信息的对象.</value>
        public Object NodeData
        {
            get
            {
                return this.m_nodeData;
            }
            set
            {
                this.m_nodeData = value;
            }
        }

        /// <summary>
        /// 获得或设置节点的类型 <see cref="PropertyTreeNodeType"/>.
        /// </summary>
        /// <value>节点类型 <see cref="PropertyTreeNodeType"/>.</value>
        public PropertyTreeNodeType NodeType
        {
            get
            {
                return this.m_nodeType;
            }
            set
            {
                this.m_nodeType = value;
            }
        }
    }
}
