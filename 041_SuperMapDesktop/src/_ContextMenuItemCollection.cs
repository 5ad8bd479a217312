/*
 * Keeps a list of context menu items in step with a WinForms ToolStripItemCollection. That
 * collection is either a ContextMenuStrip's Items or a parent menu item's DropDownItems, and
 * MenuItems picks between the two. Mutating methods change the toolstrip collection and the
 * m_items list at the same index, so position i refers to the same entry in both. The indexer,
 * Count, Contains and IndexOf read only m_items. Exceptions are caught and their stack trace
 * written to the application output. A separate cursor (Reset, MoveNext, Current) is kept apart
 * from the array enumerator returned by GetEnumerator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单项目集合接口
    /// </summary>
    internal class _ContextMenuItemCollection : IContextMenuItemCollection
    {
        /// <summary>
        /// Top-level form: items go into the strip's own Items, and m_parentMenuItem stays null.
        /// </summary>
        public _ContextMenuItemCollection(ContextMenuStrip contextMenu)
        {
            m_contextMenu = contextMenu;
            m_items = new List<IContextMenuItem>();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="contextMenuItem"></param>
        public _ContextMenuItemCollection(IContextMenuItem  contextMenuItem)
        {
            // Submenu form: items go into the parent's DropDownItems and m_contextMenu stays null.
            // Insert, Remove, RemoveAt and Clear act on whichever menu holds the items.
            m_parentMenuItem = contextMenuItem;
            m_items = new List<IContextMenuItem>();
        }

        #region 成员变量

        /// <summary>
        /// Only one of these two is set, by whichever constructor ran; MenuItems checks
        /// m_contextMenu first.
        /// </summary>
        private ContextMenuStrip m_contextMenu = null;
        private IContextMenuItem m_parentMenuItem = null;      
        /// <summary>
        /// Cursor used by Current and MoveNext. It starts at 0, so Current read before any Reset
        /// returns the first item.
        /// </summary>
        private int m_currentIndex = 0;
        /// <summary>
        /// Tracked items, kept index-aligned with the toolstrip collection.
        /// </summary>
        private List<IContextMenuItem> m_items;
        #endregion

        #region 属性

        /// <summary>
        /// 返回指定位置的右键菜单项目
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IContextMenuItem this[int index]
        {
            get
            {
                return this.m_items[index];
            }
        }

        /// <summary>
        /// 右键菜单项目个数
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_items.Count;
            }
        }

        #endregion

        #region 方法

        // 摘要:
        //     在右键菜单中加入一项
        //
        // 参数:
        //   item:
        //     右键菜单项
        //
        // 返回结果:
        //     添加成功则返回菜单项的位置索引，没有添加成功则为-1.
        public int Add(IContextMenuItem item)
        {
            int result = -1;
            try
            {
                if (item != null)
                {
                    if (this.m_contextMenu != null)
                    {
                        // The toolstrip collection's Add returns the new item's position, and that
                        // position is handed back to the caller.
                        result = this.m_contextMenu.Items.Add(item as ToolStripItem);
                    }
                    else if(this.m_parentMenuItem != null)
                    {
                        result = (this.m_parentMenuItem as ToolStripMenuItem).DropDownItems.Add(item as ToolStripItem);
                    }

                    // The item is recorded only after the menu accepted it. When neither menu is
                    // set, result stays -1 and nothing is tracked.
                    if (result >= 0 )
                    {
                        this.m_items.Add(item);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        //
        // 摘要:
        //     在右键菜单中加入一组菜单项
        //
        // 参数:
        //   items:
        //     右键菜单项数组
        public void AddRange(IContextMenuItem[] items)
        {
            try
            {
                if (items != null)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        // Each element goes through Add, so null elements are skipped, and a
                        // failing element is logged by Add while the loop goes on.
                        this.Add(items[i]);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        //
        // 摘要:
        //     判断菜单中是否包含某一菜单项
        //
        // 参数:
        //   item:
        //
        // 返回结果:
        //   返回是否包含菜单项
        public bool Contains(IContextMenuItem item)
        {
            bool result = false;

            try
            {
                // Only items added through this collection are found; entries placed in the menu
                // by other code are not seen.
                result = this.m_items.Contains(item);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        //
        // 摘要:
        //     获取一个特定项的索引位置
        //
        // 参数:
        //   item:
        //
        // 返回结果:
        //     返回指定菜单项的索引
        public int IndexOf(IContextMenuItem item)
        {
            int result = -1;
            try
            {
                result = this.m_items.IndexOf(item);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        //
        // 摘要:
        //     在右键菜单集合中添加一个菜单项目
        //
        // 参数:
        //   index:
        //    要添加菜单项目的序号位置
        //
        //   item:
        //     要添加的右键菜单项
        public void Insert(int index, IContextMenuItem item)
        {
            try
            {
                // A null item or negative index does nothing; an index past the end throws and is
                // logged.
                if (item != null && index >= 0)
                {
                    // If the item is already tracked at position i, the toolstrip entry at i is
                    // used for the menu insert. m_items then receives the item at index in both
                    // cases.
                    int i = this.m_items.IndexOf(item);
                    if (i >= 0)
                    {
                        this.MenuItems().Insert(index, this.MenuItems()[i]);
                    }
                    else
                    {
                        this.MenuItems().Insert(index, item as ToolStripItem);
                    }
                    this.m_items.Insert(index, item);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        //
        // 摘要:
        //     移除一个右键菜单项目
        //
        // 参数:
        //   item:
        //     要移除的右键菜单项
        public void Remove(IContextMenuItem item)
        {
            try
            {
                if(item != null)
                {
                    int i = this.m_items.IndexOf(item);
                    if (i >= 0)
                    {
                        // RemoveAt takes the tracked item out of both collections at the same
                        // position.
                        this.RemoveAt(i);
                    }
                }
                // Runs even when the item was not tracked, so an entry that is only in the
                // toolstrip collection is still removed from it.
                this.MenuItems().Remove(item as ToolStripItem);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        //
        // 摘要:
        //     移除指定位置的菜单项
        //
        // 参数:
        //   index:
        public void RemoveAt(int index)
        {
            try
            {
                if (index > -1)
                {
                    // The menu is changed first; if that throws, m_items is left untouched and the
                    // two stay aligned.
                    this.MenuItems().RemoveAt(index);
                    this.m_items.RemoveAt(index);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        //
        // 摘要:
        //     清除全部右键菜单项
        public void Clear()
        {
            try
            {
                // Clears every menu entry, including ones not added through this class.
                this.MenuItems().Clear();
                this.m_items.Clear();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Picks the strip's Items when a strip was given, otherwise the parent's DropDownItems. In
        /// that case the parent must be a ToolStripMenuItem.
        /// </summary>
        private ToolStripItemCollection MenuItems()
        {
            if (this.m_contextMenu != null)
            {
                return this.m_contextMenu.Items;
            }
            return (this.m_parentMenuItem as ToolStripMenuItem).DropDownItems;
        }

        #endregion

        #region 枚举接口
        public IContextMenuItem Current
        {
            get
            {
                // After Reset the cursor is -1, so Current throws until MoveNext has run.
                return this[this.m_currentIndex];
            }
        }

        public void Reset()
        {
            this.m_currentIndex = -1;
        }

        /// <summary>
        /// With 2 items, MoveNext from -1 returns true at 0 and at 1. At 2 it returns false and
        /// resets to -1, so the next call starts over.
        /// </summary>
        public bool MoveNext()
        {
            bool result = true;
            this.m_currentIndex += 1;
            if (this.m_currentIndex >= this.Count)
            {
                result = false;
                this.Reset();
            }
            return result;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Hands back an enumerator over a copy of the items, so nested loops over the same
            // collection keep separate positions.
            this.Reset();
            // The Reset above moves only the Current/MoveNext cursor; the array enumerator
            // returned here keeps its own position.
            return this.m_items.ToArray().GetEnumerator();
        }

        #endregion

        #region IEnumerator 成员

        object System.Collections.IEnumerator.Current
        {
            get 
            {
                return this[this.m_currentIndex]; 
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Nothing is released here; the menu and its items are not disposed.
        /// </summary>
        public void Dispose()
        {
            
        }
        #endregion
    }
}
