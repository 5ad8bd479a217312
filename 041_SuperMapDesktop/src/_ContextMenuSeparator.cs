/*
 * A context-menu separator that implements IContextMenuSeparator on top of ToolStripSeparator.
 * Index and Menu are derived from the owning ToolStrip, while ID, Tip and CustomProperty are plain
 * stored values. Text and the explicit IBaseItem.Visible forward to the base item. The Index and
 * CtrlAction setters discard their values, and CtrlAction and RibbonContainer always return null.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Design;


    /// <summary>
    /// 上下文菜单分隔条对象
    /// </summary>
    internal class _ContextMenuSeparator : System.Windows.Forms.ToolStripSeparator, IContextMenuSeparator
    {
        #region 字段

        private string m_id;
        private IRibbonTip m_tip;
        private string m_customProperty;

        #endregion

        #region 属性

        /// <summary>
        /// 索引位置
        /// 初始值：-1，此值的范围受到所包含的父项的索引的约束。
        /// </summary>
        public int Index
        {
            get
            {
                // Example: a separator that is the third entry of its owner's Items returns 2; one
                // with no owner, or one not found in Items, returns -1.
                int index = -1;

                if (this.Owner != null)
                {
                    index = this.Owner.Items.IndexOf(this);
                }

                return index;
            }
            // Assigned values are ignored; the position changes only by moving the item within its
            // owner.
            set
            {
            }
        }

        /// <summary>
        /// 用来标识相应按钮或菜单项的唯一ID。
        /// </summary>
        public string ID
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }

        /// <summary>
        /// 控件的标题
        /// </summary>
        public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 上下文菜单
        /// </summary>
        public IContextMenu Menu
        {
            get
            {
                // The owner is returned only if it implements IContextMenu; any other owner, or
                // none, gives null.
                return this.Owner == null ? null : this.Owner as IContextMenu;
            }
        }

        /// <summary>
        /// 如果没有通过继承实现，不建议使用此类，如果使用，每个IBaseItem中不可重复使用！
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取或设置此项的提示显示方式。 
        /// </summary>
        public IRibbonTip Tip
        {
            get
            {
                return this.m_tip;
            }
            set
            {
                this.m_tip = value;
            }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
        public string CustomProperty
        {
            get
            {
                return this.m_customProperty;
            }
            set
            {
                this.m_customProperty = value;
            }
        }

        /// <summary>
        /// 获取位于桌面坐标中项的大小和位置。
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                // Returns the item Bounds as is, which ToolStripItem reports relative to its
                // owner.
                return this.Bounds;
            }
        }

        /// <summary>
        /// 获取父对象
        /// </summary>
        public IBaseItem RibbonContainer
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获取或设置可以在界面上可见
        /// </summary>
        bool IBaseItem.Visible
        {
            get
            {
                // Forwards to ToolStripItem.Visible, which reads false while the owner is not
                // shown, even if the item itself is set visible.
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion

        #region 事件

        public event EventHandler CtrlActionRun;

        /// <summary>
        /// 将会触发CtrlActionRun事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnCtrlActionRun(object sender, EventArgs e)
        {
            // The null check skips invocation when there are no subscribers; sender and arguments
            // are passed through unchanged.
            if (this.CtrlActionRun != null)
            {
                this.CtrlActionRun(sender, e);
            }
        }

        #endregion
    }
}
