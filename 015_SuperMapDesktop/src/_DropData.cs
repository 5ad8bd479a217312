/*
 * Carries the node being dragged between customize controls; it derives from MarshalByRefObject
 * and is marked Serializable, SetData replaces the node and Clear empties it.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 存放节点方便拖放自定义控件使用
    /// </summary>
    [Serializable]
    class _DropData : MarshalByRefObject
    {
        #region 字段
        /// <summary>
        /// 要拖放数据的节点
        /// </summary>
        private _CustomizeNodeBase m_node;
        internal _CustomizeNodeBase Node
        {
            get { return m_node; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Node stays null until SetData is called.
        /// </summary>
        internal _DropData()
        { }

        internal _DropData(_CustomizeNodeBase node)
        {
            m_node = node;
        }
        #endregion

        #region 方法
        public void SetData(_CustomizeNodeBase node)
        {
            m_node = node;
        }

        /// <summary>
        /// 清除拖放数据
        /// </summary>
        public void Clear()
        {
            m_node = null;
        }
        #endregion
    }
}
