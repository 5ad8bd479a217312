using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用户界面选项卡控件
    /// </summary>
    public class UITabControl : TabControl
    {
        private TabStyleProvider m_displayStyleProvider;

        public UITabControl()
        {
            this.m_displayStyleProvider = new TabStyleProvider();
        }

        /// <summary>
        /// 选项卡的绘制样式
        /// </summary>
        public TabStyleProvider DisplayStyleProvider
        {
            get
            {
                return this.m_displayStyleProvider;
            }
        }
    }
}
