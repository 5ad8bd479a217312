/*
 * Puts a RasterLayerPropertyTabPageControl inside a tab page, fills the page with it and titles
 * the page from the map view resources; the Layer property reads and writes straight through to
 * that inner control.
 */
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    public class RasterLayerPropertyTabPage : TabPage
    {
        private RasterLayerPropertyTabPageControl m_tabPageControl;

        public RasterLayerPropertyTabPage()
        {
            this.Text = Properties.MapViewResources.String_PageRasterLayer;
            m_tabPageControl = new RasterLayerPropertyTabPageControl();
            m_tabPageControl.Dock=DockStyle.Fill;
            this.Controls.Add(m_tabPageControl);
        }

        public Layer Layer
        {
            set
            {
                m_tabPageControl.Layer = value;
            }
            get
            {
                return m_tabPageControl.Layer;
            }
        }

    }
}
