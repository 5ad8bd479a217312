/*
 * Represents one sub layer inside a chart layer. It keeps a reference to its parent LayerChart and
 * answers the selectable, visible and editable queries by reading the native sub layer through
 * UGLayerChartSub, where nonzero means true. Each of these getters throws ObjectDisposedException
 * once the layer is disposed.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// LayerChartSub类，表示专题图图层类中包含的子图层。
	/// </summary>
	public class LayerChartSub : Layer
	{
		private LayerChart m_layerParent;
		
		internal unsafe LayerChartSub(UGC.UGLayer* pUGLayer, Layers layers,  LayerChart layerParent, Dataset dataset)
			: base(pUGLayer, layers, dataset)
		{		
			// If the body throws, the base part is disposed before the exception is rethrown, so a
			// half-built wrapper is not left live.
			try
			{
				m_layerParent = layerParent;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
        /// <summary>
        /// 返回图层关联的数据集对象。
        /// </summary>
        public override Dataset Dataset
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }

                return m_dataset;
            }
        }

		/// <summary>
		/// 返回该图层的父图层。
		/// </summary>
		public LayerChart ParentLayer
		{
			get
			{
				// Unlike the other getters here, ParentLayer can still be read after disposal.
				return m_layerParent;
			}
		}

        /// <summary>
        /// 该图层是否允许被选择。
        /// </summary>
        public override  unsafe bool IsSelectable
        {
             get
             {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }

                // The engine reports an int, and any nonzero value, not only 1, reads as true.
                return UGC.UGLayerChartSub.GetSelectable(m_pUGLayer)==0?false:true;

             }             
        }

         /// <summary>
        /// 该图层是否可见。
        /// </summary>
        public override unsafe bool IsVisible
        {
             get
             {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGLayerChartSub.GetVisible(m_pUGLayer)==0?false:true;
             }            
        }

        /// <summary>
        /// [维护接口] 该图层对应数据集对象是否允许编辑。
        /// </summary>
        public override unsafe bool IsEditable
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGLayerChartSub.GetEditable(m_pUGLayer)==0?false:true;
            }
        }
	}
}
