/*
 * Event data for a workspace rename, carrying the caption after the rename and the caption before
 * it. Both are set by the constructor and can be changed through the property setters.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _WorkspaceRenamedCtrlActionEventArgs : EventArgs
    {
        private string m_newCaption;
        public string NewCaption
        {
            get
            {
                return this.m_newCaption;
            }
            set
            {
                try
                {
                    this.m_newCaption = value;
                }
                catch
                { }
            }
        }

        private string m_oldCaption;
        public string OldCaption
        {
            get
            {
                return this.m_oldCaption;
            }
            set
            {
                try
                {
                    this.m_oldCaption = value;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 工作空间重命名的自定义事件参数
        /// </summary>
        /// <param name="newCaption">重命名后的标题</param>
        /// <param name="oldCaption">命名前的标题</param>
        public _WorkspaceRenamedCtrlActionEventArgs(string newCaption, string oldCaption)
        {
            // The new caption comes first in the parameter list, so callers must pass new then
            // old.
            try
            {
                this.m_newCaption = newCaption;
                this.m_oldCaption = oldCaption;
            }
            catch
            { }
        }
    }
}
