/*
 * Carries one spatial record linked to a chart feature: its ID, its orientation, usage and masking
 * codes, its geometry, and its spatial attribute records. All of these are exposed read-only and
 * are written by assembly code through internal fields. The object owns its geometry: Dispose
 * disposes it and drops the reference, whichever way Dispose(bool) is called.
 */
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Chart
{
    /// <summary>
    /// <para type="description">海图要素空间特征指针类。</para>
    /// <para type="description">要素空间特征指针类 S57FeatureToSpatialPointer 用于在 SuperMap.Chart.S57EditDatasetGroup.GetSpatialFeaturesByFeature", "通过海图要素对象获取海图空间特征对象时使用。该类将各类空间特征对象与相应的空间属性信息按比例尺分开存储，要素空间特征指针类用于存储获取的海图空间特征记录的信息，包括空间特征对象的标识号、空间特征对象的方向、空间特征对象的使用方式、空间特征对象的遮蔽方式、空间特征对象、空间特征对象的空间属性相关信息。</para>
    /// </summary>
    public class S57FeatureToSpatialPointer : IDisposable
    {
        internal String m_spatialObjectID;
        internal Int32 m_orientation;
        internal Int32 m_usageIndicator;
        /// <summary>
        /// Stored as a raw int and converted to S57MaskingIndicator only when read.
        /// </summary>
        internal Int32 m_maskingIndicator;
        internal Geometry m_geometry;
        internal ChartAttributeInfo[] m_spatialAttribute;

        #region 构造和析构

        /// <summary>
        /// The three int codes are not set here, so they read 0 until assigned; the references
        /// start null.
        /// </summary>
        internal S57FeatureToSpatialPointer()
        {
            m_spatialObjectID = null;
            m_geometry = null;
            m_spatialAttribute = null;
        }

        /// <summary>
        /// The null check makes a second Dispose harmless. Afterwards Geometry returns null, while
        /// references taken earlier point to a disposed geometry.
        /// </summary>
        private void S57FeatureToSpatialPointerDtor()
        {
            if (this.m_geometry != null)
            {
                this.m_geometry.Dispose();
            }
            this.m_geometry = null;
        }

        private void S57FeatureToSpatialPointerDtorInternal()
        {
            S57FeatureToSpatialPointerDtor();
        }

        #endregion

        #region 属性

        /// <summary>
        /// <para type="description">返回空间特征对象记录的唯一标识号。</para>
        /// </summary>
        public String SpatialObjectID
        {
            get
            {
                return m_spatialObjectID;
            }
        }

        /// <summary>
        /// <para type="description">返回空间特征对象在其空间上的方向。</para>
        /// </summary>
        public Int32 Orientation
        {
            get
            {
                return m_orientation;
            }
        }

        /// <summary>
        /// <para type="description">返回空间特征对象对非空间特征对象进行描述采用的方式。</para>
        /// </summary>
        public Int32 UsageIndicator
        {
            get
            {
                return m_usageIndicator;
            }
        }

        /// <summary>
        /// <para type="description">返回空间特征对象在图上的遮蔽方式。</para>
        /// </summary>
        public S57MaskingIndicator MaskingIndicator
        {
            get
            {
                // A plain cast, so an int with no matching enum member comes back as that number
                // rather than throwing.
                return (S57MaskingIndicator)m_maskingIndicator;
            }
        }

        /// <summary>
        /// <para type="description">返回空间特征对象所引用的空间矢量记录对应的图形对象。包括点、节点。</para>
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                // Returns the owned instance itself, so a caller that disposes it also disposes
                // this object's geometry.
                return m_geometry;
            }
        }

        /// <summary>
        /// <para type="description">返回空间特征对象记录的非空间信息对象。</para>
        /// </summary>
        public ChartAttributeInfo[] SpatialAttributes
        {
            get
            {
                // Dispose does not release this array or its records; only the geometry is
                // released.
                return m_spatialAttribute;
            }
        }

        #endregion


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        /// <summary>
        ///<para type="description">函数功能：释放资源。</para>
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                S57FeatureToSpatialPointerDtor();
            }
            else
            {
                S57FeatureToSpatialPointerDtorInternal();
            }
        }

        /// <summary>
        /// <para type="description">函数功能：释放资源。</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
