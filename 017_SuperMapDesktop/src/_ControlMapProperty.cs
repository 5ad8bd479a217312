using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图属性停靠栏：shows the properties of the active map window's map (name, scales, view,
    /// projection and the display settings) and lets them be edited.
    /// </summary>
    internal class _ControlMapProperty : UIUserControl
    {
        private readonly PropertyGrid m_propertyGrid = new PropertyGrid();
        private IFormMap m_formMap;

        public _ControlMapProperty()
        {
            m_propertyGrid.Dock = DockStyle.Fill;
            m_propertyGrid.ToolbarVisible = false;
            m_propertyGrid.PropertyValueChanged += delegate
            {
                if (m_formMap != null && m_formMap.MapControl != null)
                {
                    m_formMap.MapControl.Map.Refresh();
                }
            };
            Controls.Add(m_propertyGrid);
        }

        /// <summary>
        /// The map window shown; null empties the panel.
        /// </summary>
        public IFormMap FormMap
        {
            get { return m_formMap; }
            set
            {
                m_formMap = value;
                m_propertyGrid.SelectedObject = (value == null || value.MapControl == null) ? null : value.MapControl.Map;
            }
        }

        /// <summary>
        /// Shows the map again after its projection changed.
        /// </summary>
        public void UpdateProjectionTab(Map map)
        {
            m_propertyGrid.SelectedObject = map;
            m_propertyGrid.Refresh();
        }
    }
}
