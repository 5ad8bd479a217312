/*
 * Wraps a native grid aggregation layer pointer as a Layer, with or without a dataset; the factory
 * uses the dataset form and clears m_isDisposable on the new wrapper.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// LayerGridAggregation类，表示栅格聚合图层。
    /// </summary>
	public class LayerGridAggregation : Layer
	{
		private Color m_MaxColor;
		private Color m_MinColor;

		/// <summary>
		/// Upcasts the native pointer and passes a null dataset to the base constructor.
		/// </summary>
		internal unsafe LayerGridAggregation(UGC.UGLayerGridAggregation* pUGLayer,Layers layers)
            : base((UGC.UGLayer*)pUGLayer, layers, (Dataset)null)
		{ 
		}

		internal unsafe LayerGridAggregation(UGC.UGLayerGridAggregation* pUGLayer, Layers layers, Dataset dataset)
            : base((UGC.UGLayer*)pUGLayer, layers, dataset)
		{ 
		}

        internal static unsafe LayerGridAggregation CreateUGCManagedIntance(UGC.UGLayerGridAggregation* pUGGridAggregation, Layers layers, Dataset dataset)
        {
            LayerGridAggregation layergridAggregation = new LayerGridAggregation(pUGGridAggregation, layers, dataset);
            layergridAggregation.m_isDisposable = false;

            return layergridAggregation;
        }
    }

}
