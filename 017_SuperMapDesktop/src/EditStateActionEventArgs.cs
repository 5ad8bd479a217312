/*
 * Carries the edit state from before a change and the edit state being switched to, as an event
 * payload. Both values are fixed when the object is constructed and can only be read afterward, so
 * every handler sees the same pair.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑状态变化时是消息传递类
    /// </summary>
    internal class EditStateActionEventArgs : EventArgs
    {
        private EditStateAction m_oldEditAction;
        private EditStateAction m_editAction;

        internal EditStateActionEventArgs(EditStateAction oldEditAction, EditStateAction editAction)
        {
            m_oldEditAction = oldEditAction;
            m_editAction = editAction;
        }

        /// <summary>
        /// 修改之前的编辑状态
        /// </summary>
        public EditStateAction OldEditAction
        {
            get{return m_oldEditAction;}
        }

        /// <summary>
        /// 将要修改的编辑状态
        /// </summary>
        public EditStateAction EditAction
        {
            get { return m_editAction; }
        }
    }
}
