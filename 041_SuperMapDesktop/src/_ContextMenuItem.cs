/*
 * Builds a context-menu item from an XMLCommand description and keeps it tied to that command's
 * action. The constructor picks a builder based on the command's runtime type. A drop-down command
 * creates one child _ContextMenuItem per item in each visible, non-empty group, with separators
 * between groups, and these children build their own children recursively. At run time, each paint
 * refreshes Enabled and CheckState from the CtrlAction, and each click runs the action and then
 * raises CtrlActionRun. CtrlAction and CustomProperty are stored on the XMLCommand, so they are
 * shared with anything else that holds the same command.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// ContextMenuItem
    /// </summary>
    internal class _ContextMenuItem : ToolStripMenuItem, IContextMenuItem
    {
        #region 定义变量

        private XMLCommand m_xmlCommand = null;
        private IContextMenuItemCollection m_items = null;
        private IRibbonTip m_tip = null;

        private string m_id;

        #endregion

        #region 内部属性

        public XMLCommand XMLCommand
        {
            get
            {
                return m_xmlCommand;
            }
            set
            {
                m_xmlCommand = value;
            }
        }

        public IContextMenuItemCollection Items
        {
            get
            {
                return m_items;
            }
        }

        public IRibbonTip Tip
        {
            get
            {
                return m_tip;
            }
            set
            {
                m_tip = value;
            }
        }


        #endregion

        #region 构造函数

        public _ContextMenuItem(XMLCommand xmlCommand)
        {
            m_xmlCommand = xmlCommand;
            // The collection is given this item as its owner.
            m_items = new _ContextMenuItemCollection(this);

            // The drop-down type is tested first, so a command that matches both types is built as
            // a drop-down.
            if (xmlCommand is XMLContextMenuButtonDropdown)
            {
                BuildButtonDropdown(this, xmlCommand as XMLContextMenuButtonDropdown);
            }
            else if (xmlCommand is XMLContextMenuButton)
            {
                BuildButton(this, xmlCommand as XMLContextMenuButton);
            }

            // This runs after the builder, so it sees the item with its display properties, text
            // and CtrlAction already copied from the command. Because it dereferences
            // m_xmlCommand, a null command throws here.
            m_xmlCommand.BuildCtrlAction(this, null);
        }

        #endregion

        #region 重写菜单操作方法

        /// <summary>
        /// 菜单被点击时激发的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Base click runs first, so ordinary Click subscribers fire before the action.
            // Exceptions from Run or from CtrlActionRun handlers are caught and logged here. CtrlActionRun
            // is raised only when an action exists and Run returned without throwing.
            base.OnClick(e);
            try
            {
                if (this.CtrlAction != null)
                {
                    this.CtrlAction.Run();
                    if (this.CtrlActionRun != null)
                    {
                        CtrlActionRun(this, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制菜单控件
        /// 每次绘制都会重新改写菜单的可用状态和选择状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if (this.CtrlAction != null)
                {
                    // The action's Enable and Check results are reapplied on every paint, so the
                    // item reflects the current state whenever it is drawn. An exception from
                    // either call is ignored and the item keeps its previous state.
                    this.Enabled = this.CtrlAction.Enable();
                    this.CheckState = this.CtrlAction.Check();
                }
            }
            catch
            {
            }
            // The base paint runs after the update, so the new Enabled and Checked state is what
            // gets drawn.
            base.OnPaint(e);
        }

        #endregion

        #region 内部方法

        private _ContextMenuItem BuildButton(_ContextMenuItem contextMenuItem, XMLContextMenuButton xmlContextMenuButton)
        {
            try
            {
                contextMenuItem.XMLCommand = xmlContextMenuButton;

                // Only ImageOnly and ImageAndText map to image styles. Any other style shows text
                // only.
                if (xmlContextMenuButton.Style == Janus.Windows.Ribbon.CommandStyle.ImageOnly)
                {
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                else if (xmlContextMenuButton.Style == Janus.Windows.Ribbon.CommandStyle.ImageAndText)
                {
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }

                contextMenuItem.CheckState = xmlContextMenuButton.CheckState;
                contextMenuItem.Visible = xmlContextMenuButton.Visible;
                contextMenuItem.CtrlAction = xmlContextMenuButton.CtrlAction;
                contextMenuItem.Text = xmlContextMenuButton.Label;

                // The image is loaded on first use only when a file is named. The loaded image
                // stays on the XML command, so later items built from it reuse it.
                if (!string.IsNullOrEmpty(xmlContextMenuButton.ImageFile) && xmlContextMenuButton.Image == null)
                {
                    xmlContextMenuButton.LoadImage();
                }
                contextMenuItem.Image = xmlContextMenuButton.Image;
            }
            catch (System.Exception ex)
            {
                // On failure the error is logged, and the item keeps whatever properties were set
                // before the exception.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return contextMenuItem;
        }

        private _ContextMenuItem BuildButtonDropdown(_ContextMenuItem contextMenuItem, XMLContextMenuButtonDropdown xmlContextMenuButtonDropdown)
        {
             _ContextMenuItem ctrlAction=null;
            try
            {
                contextMenuItem.XMLCommand = xmlContextMenuButtonDropdown;

                if (xmlContextMenuButtonDropdown.Style == Janus.Windows.Ribbon.CommandStyle.ImageOnly)
                {
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                else if (xmlContextMenuButtonDropdown.Style == Janus.Windows.Ribbon.CommandStyle.ImageAndText)
                {
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }

                // Unlike BuildButton, this builder does not copy CheckState from the command.
                contextMenuItem.Visible = xmlContextMenuButtonDropdown.Visible;
                contextMenuItem.CtrlAction = xmlContextMenuButtonDropdown.CtrlAction;
                contextMenuItem.Text = xmlContextMenuButtonDropdown.Label;

                if (!string.IsNullOrEmpty(xmlContextMenuButtonDropdown.ImageFile) && xmlContextMenuButtonDropdown.Image == null)
                {
                    xmlContextMenuButtonDropdown.LoadImage();
                }
                contextMenuItem.Image = xmlContextMenuButtonDropdown.Image;

                foreach (XMLContextMenuGroup xmlContextMenuGroup in xmlContextMenuButtonDropdown.Groups)
                {
                    // Hidden groups and empty groups add neither items nor a separator. This keeps
                    // separators from doubling up.
                    if (xmlContextMenuGroup.Visible && xmlContextMenuGroup.Items.Count > 0)
                    {
                        foreach (XMLCommand xmlCommand in xmlContextMenuGroup.Items)
                        {
                            _ContextMenuItem item = new _ContextMenuItem(xmlCommand);
                            contextMenuItem.DropDownItems.Add(item);
                        }
                        // A separator follows every contributing group. For example, two groups
                        // with 2 and 1 items produce item, item, separator, item, separator, and
                        // the trailing separator is removed below, leaving 4 entries.
                        contextMenuItem.DropDownItems.Add(new _ContextMenuSeparator());
                    }
                }

                //去掉多余的一个分割线
                if (contextMenuItem.DropDownItems.Count > 0)
                {
                    contextMenuItem.DropDownItems.RemoveAt(contextMenuItem.DropDownItems.Count - 1);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return ctrlAction;
        }

        #endregion

        #region IBaseItem 成员

        /// <summary>
        /// 命令的位置
        /// </summary>
        public int Index
        {
            get
            {
                int index = -1;
                if (this.Owner != null)
                {
                    // Returns the position within the owning strip's items, or -1 when the item
                    // has no owner.
                    index = this.Owner.Items.IndexOf(this);
                }
                return index;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// 用于标识命令文本支持的ID
        /// </summary>
        public string ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public new string Text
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
        /// 如果ContextMenuItem 有子菜单，而子菜单时间触发时，取得的所属菜单将不存在，这是必须尝试获取Parent
        /// </summary>
        public IContextMenu Menu
        {
            get
            {
                // A top-level item's Owner is the context menu itself. For a submenu entry, Owner
                // is the parent's drop-down, so the cast fails and the OwnerItem chain is followed
                // instead.
                IContextMenu menu = this.Owner as IContextMenu;
                if (menu == null && this.OwnerItem != null)
                {
                    ToolStripItem parent = this.OwnerItem;

                    // Climbs to the outermost menu item. For example, if C sits under B and B sits
                    // under A, with A.OwnerItem null, the loop stops at A and A.Owner is used. The
                    // result is null if that owner is not an IContextMenu.
                    while (parent.OwnerItem != null)
                    {
                        parent = parent.OwnerItem;
                    }

                    menu = parent.Owner as IContextMenu;
                }
                return menu;
            }
        }

        public ICtrlAction CtrlAction
        {
            get
            {
                // Reads and writes go through the XML command rather than a field on this item, so
                // every item built from the same command sees the same action.
                return m_xmlCommand.CtrlAction;
            }
            set
            {
                m_xmlCommand.CtrlAction = value;
            }
        }

        public string CustomProperty
        {
            get
            {
                return m_xmlCommand.CustomProperty;
            }
            set
            {
                m_xmlCommand.CustomProperty = value;
            }
        }

        public Rectangle DesktopBounds
        {
            // ToolStripItem.Bounds is measured relative to the owning strip, not to the screen.
            get { return this.Bounds; }
        }

        bool IBaseItem.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        /// <summary>
        /// 该控件的容器，当控件没有被添加到容器中时返回为null。
        /// </summary>
        public IBaseItem RibbonContainer
        {
            // Always null, even when the item has been added to a menu.
            get { return null; }
        }

        #endregion

        public event EventHandler CtrlActionRun;

        protected virtual void OnCtrlActionRun(object sender, EventArgs e)
        {
            // Raises CtrlActionRun with the sender the caller passes in, rather than always using
            // this item.
            if (this.CtrlActionRun != null)
            {
                this.CtrlActionRun(sender, e);
            }
        }
    }
}
