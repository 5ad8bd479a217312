namespace SuperMap.Desktop
{
    using System.Windows.Forms;

    using SuperMap.Mapping;

    /// <summary>
    /// Tab page that hosts the general layer property control (name, visibility, transparency),
    /// filling the whole page.
    /// </summary>
    public class BasePropertyTabPage : TabPage
    {
        private BasePropertyTabPageControl m_tabPageControl;

        public BasePropertyTabPage()
        {
            this.Text = SuperMap.Desktop.Properties.MapViewResources.String_PageBasePara;
            m_tabPageControl = new BasePropertyTabPageControl();
            m_tabPageControl.Dock = DockStyle.Fill;
            this.Controls.Add(m_tabPageControl);
        }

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
