/*
 * Holds one Layer3DOSGBFile given at construction and exposes it read-only through LayerOSGBFile;
 * the field is never reassigned.
 */
using System.Windows.Forms; 

using SuperMap.Realspace; 
namespace SuperMap.Desktop.UI 
{ 
    #region Layer3DOSGBFileSelection 

    /// <summary> 
    /// 三维瓦片图层中被选中的选中项。 
    /// </summary> 
    internal class Layer3DOSGBFileSelection 
    {
        private Layer3DOSGBFile m_layrer;
        internal Layer3DOSGBFileSelection(Layer3DOSGBFile layer)
        {
            m_layrer = layer;
        }
        internal Layer3DOSGBFile LayerOSGBFile
        {
            get { return m_layrer; }
        }
    }

    #endregion 
}
