/*
 * Event arguments that carry one string, given to the constructor and read back through the
 * read-only Text property.
 */
using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 菜单项的事件定义
    /// </summary>
    internal class ItemClickedEventArgs : System.EventArgs
    {
        private string m_fileName;
        public ItemClickedEventArgs(string text)
        {
            this.m_fileName = text;
        }
        public string Text
        {
            get
            {
                return m_fileName;
            }
        }
    }
}
