/*
 * Holds the Layer3DVectorFile given to the constructor and exposes it read-only through
 * LayerVectorFile.
 */
using SuperMap.Realspace;

namespace SuperMap.Desktop.UI
{
    internal class Layer3DVectorFileSelection
    {
        private Layer3DVectorFile m_layrer;

        internal Layer3DVectorFileSelection(Layer3DVectorFile layer)
            : base()
        {
            this.m_layrer = layer;
        }

        internal Layer3DVectorFile LayerVectorFile
        {
            get
            {
                return this.m_layrer;
            }
        }
    }
}
