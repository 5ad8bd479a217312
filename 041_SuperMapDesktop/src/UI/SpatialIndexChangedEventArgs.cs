/*
 * Carries the spatial index type chosen when the indexing method changes. The value is set in the
 * constructor and stays writable through the property, so a handler can read it or replace it.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 为空间索引方式改变的事件提供数据。
    /// </summary>
    internal class SpatialIndexChangedEventArgs : EventArgs
    {
        #region Properties
        private SpatialIndexType m_newSpatialIndexType ;

        /// <summary>
        /// 获取/设置发生改变的空间索引方式
        /// </summary>
        public SpatialIndexType NewSpatialIndexType
        {
            get
            {
                return m_newSpatialIndexType;
            }
            set
            {
                m_newSpatialIndexType = value;
            }
        }
        #endregion

        /// <summary>
        /// 初始化 SpatialIndexChangedEventArgs 类的新实例。
        /// </summary>
        public SpatialIndexChangedEventArgs(SpatialIndexType newSpatialIndexType)
        {
            m_newSpatialIndexType = newSpatialIndexType;
        }
    }
}
