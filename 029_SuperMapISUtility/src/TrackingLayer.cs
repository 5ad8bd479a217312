/*
 * Carries the two tracking-layer settings, the highlight flag and the history index. It provides a
 * default constructor, a copy constructor, hand-written serialization under the keys K and H, and
 * value equality over both fields.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>地图跟踪图层对象。地图跟踪图层是一张独立的地图图层，该图层专门用于显示客户端查询或量算返回的结果。
    /// 利用该对象可以设置跟踪图层的参数，这样一来通过跟踪图层我们可以更加方便的展示各种查询和量算结果，
    /// 能够自由控制外框的操作；返回查询的结果，即查询之后高亮显示用户指定的一条或多条记录。</para>
    /// </summary>
    [Serializable]
    public sealed class TrackingLayer : ISerializable
    {
        /// <summary>
        /// 跟踪层的高亮显示属性，当该属性为 true 时，进行高亮显示当前经历过的记录；为
        /// false 时，遍历历史后删除上一条的记录。
        /// </summary>
        public bool KeepHighlight;

        /// <summary>
        /// 跟踪层的历史记录的索引值，可据此判断地图结果的历史记录数。
        /// </summary>
        public int HistoryIndex;

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public TrackingLayer()
        {
            // Defaults are highlighting on and index -1. The deserialization constructor does not
            // run this, so both values then come only from the stored keys.
            KeepHighlight = true;
            HistoryIndex = -1;
        }

        /// <summary>
        /// 跟踪图层拷贝构造函数。
        /// </summary>
        /// <param name="trackingLayer">跟踪图层</param>
        public TrackingLayer(TrackingLayer trackingLayer)
        {
            // A null argument throws a NullReferenceException here.
            KeepHighlight = trackingLayer.KeepHighlight;
            HistoryIndex = trackingLayer.HistoryIndex;
        }
        #endregion

        #region ISerializable 成员

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("K", this.KeepHighlight);
            info.AddValue("H", this.HistoryIndex);

        }

        private TrackingLayer(SerializationInfo info, StreamingContext context)
        {
            this.KeepHighlight = info.GetBoolean("K");
            this.HistoryIndex = info.GetInt32("H");
        }

        #endregion

        #region Override
        /// <summary>
        /// 指定对象是否其特征指向与当前对象相同的特征。
        /// </summary>
        /// <param name="obj">要与当前对象进行比较的对象。</param>
        /// <returns>如果对象相同，则为 true；否则为 false。</returns>
        public override bool Equals(Object obj)
        {
            if (Object.ReferenceEquals(this, obj))
                return true;

            TrackingLayer compareLayer = obj as TrackingLayer;
            if (compareLayer == null) return false;
            if (compareLayer.HistoryIndex != this.HistoryIndex)
                return false;
            if (compareLayer.KeepHighlight != this.KeepHighlight)
                return false;
            return true;
        }
        /// <summary>
        /// 默认的哈希函数。
        /// </summary>
        /// <returns>返回当前实例的哈希代码。</returns>
        public override int GetHashCode()
        {
            // Equal layers get equal codes because both fields take part. With KeepHighlight true
            // the code is the index itself, so index 5 gives 5. With it false the code is
            // Int32.MaxValue minus the index, so index 5 gives 2147483642.
            if(this.KeepHighlight)
                return this.HistoryIndex;
            return Int32.MaxValue - this.HistoryIndex;
        }
        #endregion
    }
}
