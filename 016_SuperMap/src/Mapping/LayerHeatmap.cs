/*
 * Wraps a native heatmap layer pointer as a Layer, built with or without a dataset; the factory
 * uses the dataset form and clears m_isDisposable before returning the wrapper.
 */
using SuperMap.Data;
using System.Drawing;

namespace SuperMap.Mapping
{
    /// <summary>
    /// LayerHeatmap类，热力图图层。
    /// </summary>
    public class LayerHeatmap : Layer
    {
        private Color m_MaxColor;
        private Color m_MinColor;
        private int m_KernelRadius;

		/// <summary>
		/// This form upcasts the pointer and passes a null dataset to the base constructor.
		/// </summary>
		internal unsafe LayerHeatmap(UGC.UGLayerHeatmap* pUGLayer, Layers layers)
            : base((UGC.UGLayer*)pUGLayer, layers, (Dataset)null)
		{   
		}
		
		internal unsafe LayerHeatmap(UGC.UGLayerHeatmap* pUGLayer, Layers layers, Dataset dataset)
            : base((UGC.UGLayer*)pUGLayer, layers, dataset)
		{           
		}

        internal static unsafe LayerHeatmap CreateUGCManagedIntance(UGC.UGLayerHeatmap* pUGLayerCache, Layers layers, Dataset dataset)
        {
            LayerHeatmap layerHeatmap = new LayerHeatmap(pUGLayerCache, layers, dataset);
            layerHeatmap.m_isDisposable = false;			
					
            return layerHeatmap;
        }			
    }
}
