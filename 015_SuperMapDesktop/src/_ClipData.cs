/*
 * Holds the node placed on the customize clipboard together with its ClipType. The default
 * constructor and Clear both reset it to no node with ClipType.Copy, and SetData replaces both
 * values in one call.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The Serializable mark covers this type only, so serializing it works only if the referenced
    /// node type can be serialized as well.
    /// </summary>
    [Serializable]
    class _ClipData
    {
        #region 字段与属性
        /// <summary>
        /// 剪贴板保存的节点
        /// </summary>
        private _CustomizeNodeBase m_node;
        internal _CustomizeNodeBase Node
        {
            get { return m_node; }
        }
        /// <summary>
        /// 剪贴的方式
        /// </summary>
        private ClipType m_clipType;
        internal ClipType ClipType
        {
            get { return m_clipType; }
        }
        #endregion

        #region 构造函数
        public _ClipData()
        {
            m_node = null;
            m_clipType = ClipType.Copy;
        }

        public _ClipData(_CustomizeNodeBase node, ClipType clipType)
        {
            m_node = node;
            m_clipType = clipType;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置要剪贴的数据
        /// </summary>
        /// <param name="node"></param>
        public void SetData(_CustomizeNodeBase node, ClipType clipType)
        {
            // Both fields are replaced together, so a new node is never paired with an old clip
            // type.
            m_node = node;
            m_clipType = clipType;
        }

        /// <summary>
        /// 清除要剪贴的数据
        /// </summary>
        public void Clear()
        {
            // Returns to the same state the default constructor sets: no node and Copy.
            m_node = null;
            m_clipType = ClipType.Copy;
        }
        #endregion
    }
}
