/*
 * Event data that carries a button bar item together with a cancel flag, so a handler can see
 * which item is involved and veto the action by setting Cancel.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.Drawing.Design;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 按钮栏事件参数类
    /// </summary>
    public class ButtonBarItemCancelEventArgs : CancelEventArgs
    {
        private UIButtonBarItem m_item;

        /// <summary>
        /// The cancel argument becomes the initial value of Cancel.
        /// </summary>
        public ButtonBarItemCancelEventArgs(UIButtonBarItem item, bool cancel)
            : base(cancel)
        {
            this.m_item = item;
        }

        /// <summary>
        /// 事件参数所附带的按钮栏
        /// </summary>
        public UIButtonBarItem Item
        {
            get
            {
                return this.m_item;
            }
        }

    }
}
