/*
 * Carries the UIButtonBarItem that an event concerns. The item is fixed when the arguments are
 * created and can only be read afterwards.
 */
using System;

namespace SuperMap.Desktop.UI
{
    public class ButtonBarItemEventArgs : EventArgs
    {
        private UIButtonBarItem m_item;
        public ButtonBarItemEventArgs(UIButtonBarItem item)
        {
            this.m_item = item;
        }
        public UIButtonBarItem Item
        {
            get
            {
                return this.m_item;
            }
        }
    }
}
