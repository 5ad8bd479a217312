using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图属性停靠栏：the dock panel that holds the theme property container of the active
    /// map window.
    /// </summary>
    internal class _ControlThemePropertyDockBar : UIUserControl
    {
        /// <summary>
        /// The control shown, filling the panel; setting another replaces it.
        /// </summary>
        internal new Control UserControl
        {
            get { return Controls.Count > 0 ? Controls[0] : null; }
            set
            {
                Controls.Clear();
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                }
            }
        }
    }
}
