using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义窗口中显示所选节点属性的控件
    /// </summary>
    internal class _PropertiesControl : UserControl
    {
        private PropertyGrid m_propertyGrid;
        private _CustomizeNodeBase m_customizeNode;

        public event EventHandler<PropertyValueChangedEventArgs> PropertyValueChanged;

        public _PropertiesControl()
        {
            m_propertyGrid = new PropertyGrid();
            m_propertyGrid.Dock = DockStyle.Fill;
            m_propertyGrid.ToolbarVisible = false;
            m_propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(m_propertyGrid_PropertyValueChanged);
            Controls.Add(m_propertyGrid);
        }

        /// <summary>
        /// 所选节点，其属性对象显示在属性表中
        /// </summary>
        internal _CustomizeNodeBase CustomizeNode
        {
            get { return m_customizeNode; }
            set
            {
                m_customizeNode = value;
                m_propertyGrid.SelectedObject = value == null ? null : value.PropertiesObject;
            }
        }

        private void m_propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            PropertyValueChanged?.Invoke(this, e);
        }
    }
}
