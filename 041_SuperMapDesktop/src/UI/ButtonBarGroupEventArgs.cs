/*
 * Event argument types that carry the UIButtonBarGroup an event is about. The second type also
 * carries a Cancel flag, which starts at the value passed in and which handlers can set to stop
 * the action.
 */
using System;

namespace SuperMap.Desktop.UI
{
    public class ButtonBarGroupEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed without a setter, so the group stays fixed for
        /// the life of the arguments.
        /// </summary>
        private UIButtonBarGroup m_group;

        public ButtonBarGroupEventArgs(UIButtonBarGroup group)
        {
            m_group = group;
        }

        /// <summary>
        /// 获取事件源按钮
        /// </summary>
        public UIButtonBarGroup Group
        {
            get
            {
                return m_group;
            }
        }
    }

    /// <summary>
    /// 控制事件取消的事件参数
    /// </summary>
    public class ButtonBarGroupCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        private UIButtonBarGroup m_group;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="group"></param>
        /// <param name="cancel"></param>
        public ButtonBarGroupCancelEventArgs(UIButtonBarGroup group, bool cancel)
            : base(cancel)
        {
            m_group = group;
        }

        /// <summary>
        /// 获取事件源按钮
        /// </summary>
        public UIButtonBarGroup Group
        {
            get
            {
                return m_group;
            }
        }

    }
}
