/*
 * Base class for context-menu items: it keeps the owner that subclasses act on and a type tag each
 * subclass sets, and names each item after its caption text.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 继承自ToolStripMenuItem的菜单项基类
    /// </summary>
    internal class ToolStripMenuItemBase : ToolStripMenuItem
    {
        protected _AnalystParameter m_owner;
        protected ToolStripMenuItemType m_type;

        public ToolStripMenuItemBase(_AnalystParameter owner, string caption)
            : base(caption)
        {
            m_owner = owner;
            // The item's Name is taken from its caption, so two items with the same caption get
            // the same name.
            this.Name = this.Text;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public ToolStripMenuItemType Type
        {
            get { return this.m_type; }
        }

        /// <summary>
        /// 设置标签选中状态
        /// </summary>
        public virtual void IsChecked()
        {

        }

        /// <summary>
        /// 设置标签可用状态
        /// </summary>
        public virtual void IsEnabled()
        {
        }
    }
}
