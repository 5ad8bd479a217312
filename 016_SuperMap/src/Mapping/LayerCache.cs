/*
 * Wraps a native cache layer pointer as a Layer with no dataset; the factory builds the wrapper
 * and clears m_isDisposable before handing it out.
 */
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// LayerCache类，表示缓冲图层。
	/// </summary>
	public class LayerCache : Layer
    {
        internal unsafe LayerCache(UGC.UGLayerCache* pUGLayer, Layers layers)
            : base((UGC.UGLayer*)pUGLayer, layers, (Dataset)null)
		{         
		}

        internal static unsafe LayerCache CreateUGCManagedIntance(UGC.UGLayerCache* pUGLayerCache, Layers layers)
		{
			LayerCache layercache = new LayerCache(pUGLayerCache,layers);
            layercache.m_isDisposable = false;
			return layercache;
		}
	}
}
