/*
 * Presents the layers tied to a mosaic dataset as a fixed layer group. The constructor fills the
 * layer list, and Add, Insert, Remove and UnGroup are overridden to do nothing, so these calls
 * leave membership unchanged. MosaicLayer, FootprintLayer and BoundaryLayer expose the three
 * protected layer fields directly. One native pointer is stored under three typed fields, and
 * ClearHandle nulls the mosaic-group field after the base cleanup. Explicit disposal checks
 * m_isDisposable first.
 */
using System;
using System.Text;
using System.Reflection;
using SuperMap.Data;


namespace SuperMap.Mapping
{
    /// <summary>
    /// Mosaic图层群组类，表示Mosaic数据集关联的所有图层集合。
    /// </summary>
    /// <remarks>
    /// 由于Mosaic数据集隐藏了瓦片和金字塔，管理必须创建一个图层群组，该类型即表示
    /// Mosaic图层集合，管理方式和用法与图层的管理一样，只是值包含Mosaic关联的
    /// 相关数据集的图层，可以对他进行控制操作（如可视、可编辑等操作）。
    /// 该图层群组不能添加新的对象，更多的内容使用在创建专题图类型时使用。
    /// </remarks>
    [DefaultMemberAttribute("Item")]
    public partial class LayerMosaicGroup : LayerGroup
    {
        #region 为了有访问性达到 protected 所以改为 protected 而不是 private
        /// <summary>
        /// 栅格瓦片数据集对应图层，类型为Mosaic表示可操作。
        /// </summary>
        protected Layer m_layerMosaic = null;

        /// <summary>
        /// 足迹图层。类型为车Footprint数据，表示可操作。
        /// </summary>
        protected Layer m_layerFootprint = null;

        /// <summary>
        /// 边界图层。类型取决与组成类型，通常为Line类型表示可操作。
        /// </summary>
        protected Layer m_layerBoundary = null;

        /// <summary>
        /// Holds the same address as m_pLayerGroup and m_pUGLayer, typed as the mosaic group, so
        /// ugcHandle can return it without a cast.
        /// </summary>
        protected unsafe UGC.UGLayerMosaicGroup* m_pLayerMosaicGroup = null;

        /// <summary>
        /// The mosaic dataset passed to the constructor, kept alongside the group's layers.
        /// </summary>
        protected DatasetMosaic m_datasetMosaic = null;
        #endregion



        /// <summary>
        /// 图层群组，不支持。
        /// </summary>
        /// <param name="layer">不支持。</param>
        public override void Add(Layer layer)
        {
            //do nothing 
        }

        /// <summary>
        /// 图层群组，不支持。
        /// </summary>
        /// <param name="index">不支持。</param>
        /// <param name="layer">不支持。</param>
        public override void Insert(int index, Layer layer)
        {
            //do nothing 
        }

        /// <summary>
        /// 图层群组，不支持。
        /// </summary>
        /// <param name="index">不支持。</param>
        public override void Remove(int index)
        {
            //do nothing 
        }

        /// <summary>
        /// 图层群组，不支持。
        /// </summary>
        /// <param name="layer">不支持。</param>
        public override void Remove(Layer layer)
        {
            //do nothing 
        }

        /// <summary>
        /// UnGroup，不支持。
        /// </summary>
        public override void UnGroup()
        {
            //do nothing 
        }

        /// <summary>
        /// 栅格数瓦片据集对应图层，类型为Mosaic表示可操作。
        /// </summary>
        public LayerMosaic MosaicLayer
        {
            get
            {
                // The as cast returns null, rather than throwing, when m_layerMosaic is null or is
                // not a LayerMosaic.
                return m_layerMosaic as LayerMosaic;
            }
        }

        /// <summary>
        /// 足迹图层。类型为车Footprint数据，表示可操作。
        /// </summary>
        public Layer FootprintLayer
        {
            get
            {
                return m_layerFootprint;
            }
        }

        /// <summary>
        /// 边界图层。类型取决与组成类型，通常为Line类型表示可操作。
        /// </summary>
        public Layer BoundaryLayer
        {
            get
            {
                return m_layerBoundary;
            }
        }

        #region 提供内部对该对象的C++层创建方式
        internal static unsafe LayerMosaicGroup CreateUGCManagedIntance(UGC.UGLayerMosaicGroup* pUGLayerMosaicGroup, DatasetMosaic datasetMosaic, Layers layers)
        {
            return new LayerMosaicGroup(pUGLayerMosaicGroup, datasetMosaic, layers);
        }

        internal unsafe LayerMosaicGroup(UGC.UGLayerMosaicGroup* pUGLayerMosaicGroup, DatasetMosaic datasetMosaic, Layers layers)
            : base((UGC.UGLayerGroup*)pUGLayerMosaicGroup, layers)
        {            
            try
            {
                // The base constructor already received this pointer; here it is assigned again to
                // the group, mosaic-group and layer fields, all holding the same address, before
                // the list is rebuilt.
                m_pLayerGroup = (UGC.UGLayerGroup*)pUGLayerMosaicGroup;
                m_pLayerMosaicGroup = pUGLayerMosaicGroup;
                m_pUGLayer = (UGC.UGLayer*)pUGLayerMosaicGroup;
                this.m_datasetMosaic = datasetMosaic;

                //形成图层管理的图层对应关系
                m_layerList.Clear();
                // m_layerList is cleared just before this call, so afterwards the list holds only
                // what FillUGOItemList adds.
                FillUGOItemList();
            }
            catch
            {
                // A failure while filling the list disposes the base part before rethrowing, so no
                // half-filled group remains in use.
                base.Dispose(true);
                throw;
            }
        }

        internal unsafe UGC.UGLayerMosaicGroup* ugcHandle
        {
            get
            {
                return m_pLayerMosaicGroup;
            }
        }

        internal override unsafe void ClearHandle()
        {
            base.ClearHandle();

            // Nulled after base.ClearHandle, so ugcHandle returns null once the handle is cleared.
            m_pLayerMosaicGroup = null;
        }
        #endregion

        /// <summary>
        /// 释放对象
        /// </summary>
        /// <param name="disposing">是否释放对象。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Explicit disposal of a group with m_isDisposable false throws
            // InvalidOperationException, yet the finally block runs base.Dispose(true) first; the
            // finalizer path releases without the check.
            if (disposing)
            {
                try
                {
                    if (!m_isDisposable)
                    {
                        throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
                    }

                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
