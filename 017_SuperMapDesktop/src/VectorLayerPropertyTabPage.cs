/*
 * Wraps a vector layer property control in a tab page: the constructor takes the tab caption from
 * resources and docks the control to fill the page, and Layer passes straight through to that
 * control.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;

    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.UI;

    public class VectorLayerPropertyTabPage : TabPage
    {
        private VectorLayerPropertyTabPageControl m_tabPageControl;

        public VectorLayerPropertyTabPage()
        {
            this.Text = SuperMap.Desktop.Properties.MapViewResources.String_PageVectorLayer;
            m_tabPageControl = new VectorLayerPropertyTabPageControl();
            m_tabPageControl.Dock = DockStyle.Fill;
            this.Controls.Add(m_tabPageControl);
        }

        /// <summary>
        /// No layer is stored here; reads and writes go to the inner control.
        /// </summary>
        public Layer Layer
        {
            get
            {
                return m_tabPageControl.Layer;
            }
            set
            {
                m_tabPageControl.Layer = value;
            }
        }    
    }
}
