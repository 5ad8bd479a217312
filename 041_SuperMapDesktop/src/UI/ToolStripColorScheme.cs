/*
 * Hosts a ComboBoxColorScheme inside a tool strip so a color scheme picker can sit among other
 * tool strip items. The constructor creates the combo box and forwards its SelectedIndexChanged
 * event with this host as the sender. Initialize must run before use: it loads the schemes and
 * then selects the one named "DefaultGrid", or index 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 专门处理在ToolStrip容器控件中添加的配色方案控件
    /// </summary>
    internal class ToolStripColorScheme : ToolStripControlHost
    {
        /// <summary>
        /// Same object as the hosted Control, cast once in the constructor so the other members can
        /// use it without casting again.
        /// </summary>
        private ComboBoxColorScheme m_innerComboBox;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ToolStripColorScheme()
            : base(new ComboBoxColorScheme())
        {
            m_innerComboBox = this.Control as ComboBoxColorScheme;
            // Subscribed once for the host's lifetime, so every selection change in the combo box
            // reaches the host's own event.
            m_innerComboBox.SelectedIndexChanged += new EventHandler(m_innerComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Re-raises the inner event with this host as the sender, so subscribers see the tool
        /// strip item rather than the inner combo box.
        /// </summary>
        private void m_innerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        /// <summary>
        /// 当前选择的配色方案
        /// </summary>
        public ColorScheme SelectedColorScheme
        {
            get
            {
                return m_innerComboBox.SelectedColorScheme;
            }
            set
            {
                m_innerComboBox.SelectedColorScheme = value;
            }
        }

        /// <summary>
        /// 当选择的配色方案改变时发生
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// ComboBoxColorScheme 将加载配色方案
        /// </summary>
        public void Initialize()
        {
            m_innerComboBox.InitializeColorScheme();

            // Schemes must be loaded before an index is set; any negative lookup result is clamped
            // to 0, which selects the first scheme.
            m_innerComboBox.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
        }

        /// <summary>
        /// 将配色方案设置为默认方案
        /// </summary>
        public void SelectDefaultColorScheme()
        {
            int oldIndex = m_innerComboBox.SelectedIndex;
            m_innerComboBox.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
            // When the default was already selected, the event is raised here by hand, so
            // listeners are notified on every call.
            if (oldIndex == m_innerComboBox.SelectedIndex && SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new EventArgs());
            }
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            Size size = base.GetPreferredSize(constrainingSize);
            // Keeps the item at least 75 pixels wide, e.g. a base width of 60 becomes 75, while
            // 120 stays 120.
            size.Width = Math.Max(size.Width,75);
            return size;
        }

        protected override Size DefaultSize
        {
            get
            {
                // Initial size is 100 by 22 pixels, before layout asks for GetPreferredSize.
                return new Size(100, 22);
            }
        }

        /// <summary>
        /// 获取当前的配色方案控件
        /// </summary>
        public ComboBoxColorScheme ColorSchemes
        {
            get
            {
                return this.Control as ComboBoxColorScheme;
            }
        }
    }
}
