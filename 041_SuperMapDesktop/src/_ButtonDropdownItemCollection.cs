/*
 * Adapts one drop-down's Commands list to the IButtonDropdownItemCollection interface. Items added
 * as interfaces are first matched to the concrete command class; if that cast fails, a new
 * concrete command is built with their properties copied over. Items created by type come from an
 * XML element made by the drop-down and turned into a command by _RibbonGroup.BuildCommand. Nearly
 * every member catches exceptions, writes the stack trace to the active application's output, and
 * returns null, -1, false or 0 instead. MoveNext, Current and Reset share the single position
 * m_currentIndex.
 */
using System;
using System.Collections;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Wraps the command list of the owning drop-down; it keeps no list of its own, so every change
	/// lands directly in m_buttonDropdown.Commands. The collection is also its own enumerator, but
	/// GetEnumerator gives each loop its own over a copy of the items.
	/// </summary>
	internal class _ButtonDropdownItemCollection : IButtonDropdownItemCollection, System.Collections.Generic.IEnumerator<IBaseItem>, IDisposable, IEnumerator, IEnumerable
    {
        #region 变量声明
        private _ButtonDropdown m_buttonDropdown;
        /// <summary>
        /// Position used by MoveNext and Current. Reset sets it to -1, the slot before the first
        /// item.
        /// </summary>
        private int m_currentIndex;
        #endregion
        #region 属性和方法

        internal _ButtonDropdown Praent
        {
            get
            {
              // Returns the drop-down given to the constructor.
              return m_buttonDropdown;
            }            
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public _ButtonDropdownItemCollection(_ButtonDropdown parent)
        {
            m_buttonDropdown = parent;
        }
        /// <summary>
        /// 获取项集合中指定索引位置的项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IBaseItem this[int index]
        {
            get
            {
                IBaseItem item = null;
                try
                {
                    // Index -1, which Reset leaves in m_currentIndex, gives null without touching
                    // Commands. Any other bad index throws inside the lookup, is logged, and also
                    // gives null.
                    if (index!=-1)
                    {
                        item = m_buttonDropdown.Commands[index] as IBaseItem;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

                }
               
                return item;
            }            
        }
         IBaseItem IButtonDropdownItemCollection.this[string name]
         {
             get
             {
                 CommandBase item = null;
                 try
                 {
                     for (int i = 0; i < m_buttonDropdown.Commands.Count; i++)
                     {
                         CommandBase comm = m_buttonDropdown.Commands[i];
                         // Compares after ToLower on both sides, so "Save" finds "save". The first
                         // match wins. A null name throws, is logged, and gives null.
                         if (comm.Name.ToLower().Equals(name.ToLower()))
                         {
                             item = comm;
                             break;
                         }
                     }
                 }
                 catch (Exception ex)
                 {
                     Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                 }
                 return item as IBaseItem;
             }
         }
        /// <summary>
        /// 添加一项到项集合中
        /// </summary>
        /// <param name="item"></param>
        internal void Add(IBaseItem item)
        {
            try
            {
                if (item != null)
                {
                    // Reuses the object itself when it already is the concrete command class; only
                    // a foreign implementation of the interface is copied.
                    CommandBase commItem = GetImplementationClassItem(item);
                    if (commItem == null)//等于null，新创建一项
                    {
                        commItem = NewDefaultImplementationClassItem(item);
                    }
                    // commItem is typed CommandBase, so this calls the index-returning overload,
                    // which ignores a null result.
                    this.Add(commItem);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 新建一项添加到项集合中
        /// </summary>
        /// <param name="type"></param>
        public IBaseItem AddNew(ButtonDropDownItemType type)
        {
            CommandBase comm = null;
            XMLCommandType commandType = XMLCommandType.Command;
            try
            {
                // ItemBar and any value not listed fall through to XMLCommandType.Command.
                switch(type)
                {
                    case ButtonDropDownItemType.Button:
                        commandType = XMLCommandType.Button;
                        break;
                    case ButtonDropDownItemType.ItemBar:
                        commandType = XMLCommandType.Command;
                        break;
                    case ButtonDropDownItemType.Separator:
                        commandType = XMLCommandType.Separator;
                        break;

                }
                //创建一个XMLRibbonCommand对象
                XMLRibbonCommand xmlRibbonCommand = m_buttonDropdown.XMLElements.CreateElement(commandType) as XMLRibbonCommand;
                //根据创建的XMLRibbonCommand对象创建一个具体命令            
                comm = _RibbonGroup.BuildCommand(xmlRibbonCommand, m_buttonDropdown);

                // The add overload handles its own exceptions, so a command that was built is
                // returned even if appending it failed.
                this.Add(comm);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return comm as IBaseItem;
            
        }
        /// <summary>
        /// 将指定的项添加到项集合末尾，返回其索引
        /// </summary>
        /// <param name="item"></param>
        internal int Add(CommandBase item)
        {
            int intInt = -1;
            try
            {
                if (item != null)
                {
                    m_buttonDropdown.Commands.Add(item);
                    // With 3 commands already present, the new one lands at index 3 and 3 is
                    // returned. A null item or a failure returns -1.
                    intInt = m_buttonDropdown.Commands.Count-1;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return intInt;
        }
        /// <summary>
        /// 返回指定项在项集合中的索引值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(IBaseItem item)
        {
            int index = -1;
            try
            {
                for (int i = 0; i < m_buttonDropdown.Commands.Count; i++)
                {
                    // Both sides are interface references, so == compares identity; an
                    // equal-looking copy of an item is not found.
                    if (((m_buttonDropdown.Commands[i] as IBaseItem) == item))
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return index;
        }
        /// <summary>
        /// 确定某项是否位于集合中
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(IBaseItem item)
        {
            bool contains = false;
            try
            {
                // Uses the same identity test as IndexOf.
                for (int i = 0; i < m_buttonDropdown.Commands.Count; i++)
                {
                    if (((m_buttonDropdown.Commands[i] as IBaseItem) == item))
                    {
                        contains = true;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return contains;
        }
        /// <summary>
        /// 向项集合的指定索引位置插入指定的项
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        internal void Insert(int index, IBaseItem item)
        {
            try
            {
                // Unlike Add, there is no null check here. Whatever happens to a null item ends in
                // the catch below.
                CommandBase commItem = GetImplementationClassItem(item);
                if (commItem == null)//等于null，新创建一项
                {
                    commItem = NewDefaultImplementationClassItem(item);
                }
                m_buttonDropdown.Commands.Insert(index, commItem);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 在项集合中创建并插入一个指定类型的对象 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        public IBaseItem InsertNew(int index, ButtonDropDownItemType type)
        {
            CommandBase comm = null;
            XMLCommandType commandType = XMLCommandType.Command;
            try
            {
                switch(type)
                {
                    case ButtonDropDownItemType.Button:
                        commandType = XMLCommandType.Button;
                        break;
                    case ButtonDropDownItemType.ItemBar:
                        commandType = XMLCommandType.Command;
                        break;
                    case ButtonDropDownItemType.Separator:
                        commandType = XMLCommandType.Separator;
                        break;

                }
                //创建一个XMLRibbonCommand对象
                XMLRibbonCommand xmlRibbonCommand = m_buttonDropdown.XMLElements.CreateElement(commandType) as XMLRibbonCommand;
                
                // The XML element records the same position the command is inserted at, so the two
                // stay in line.
                xmlRibbonCommand.Index = index;
                //根据创建的XMLRibbonCommand对象创建一个具体命令            
                comm = _RibbonGroup.BuildCommand(xmlRibbonCommand, m_buttonDropdown);
                // If CreateElement gives something other than an XMLRibbonCommand, the cast yields
                // null, setting Index above throws, and null is returned with nothing inserted.
                m_buttonDropdown.Commands.Insert(index, comm);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return comm as IBaseItem;
        }

      
        /// <summary>
        /// 从项集合中移除指定的项
        /// </summary>
        /// <param name="item"></param>
        public void Remove(IBaseItem item)
        {
            try
            {
                // An item that is not present gives -1, which is passed to RemoveAt. Any exception
                // from that is logged inside RemoveAt.
                this.RemoveAt(this.IndexOf(item));
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 移除项集合中指定索引位置的项
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            try
            {
                m_buttonDropdown.Commands.RemoveAt(index);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 清除项集合
        /// </summary>
        public void Clear()
        {
            try
            {
                  m_buttonDropdown.Commands.Clear();   
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获取项集合中所包含的项的个数
        /// </summary>
        public int Count
        {
            get
            {
                int c = 0;
                try
                {
                    // Reads the live Commands list each time; an exception is logged and 0 is
                    // returned.
                    c= m_buttonDropdown.Commands.Count;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return c;
            }            
        }
        /// <summary>
        /// 由接口得到实现接口的类
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private CommandBase GetImplementationClassItem(IBaseItem item)
        {
            CommandBase commItem = null;
            try
            {
                // The drop-down test comes first because the copying code also reads drop-downs
                // through IButton, so an IButton test first could catch them too.
                if (item is IButtonDropDown)
                {//如果是IButtonDropDown接口，返回_ButtonDropdown类-它实现IButtonDropDown接口
                    // The as-cast yields null when the object implements the interface through
                    // another class. Add and Insert then build a copy with
                    // NewDefaultImplementationClassItem.
                    commItem = item as _ButtonDropdown;
                }
                else if (item is IButton)
                {//如果是IButton接口，返回_Button类-它实现IButton接口
                    commItem = item as _Button;
                }
                else if (item is IGallery)
                {
                    commItem = item as _Gallery;
                }
                else if (item is ISeparator)
                {
                    commItem = item as _Separator;
                }
                else
                {//和以上接口都无关
                    commItem = item as _Separator;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return commItem;
        }

        /// <summary>
        /// 根据接口创建默认的实现此借口的类
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private CommandBase NewDefaultImplementationClassItem(IBaseItem item)
        {
            CommandBase commItem = null;
            try
            {
                if (item is IButtonDropDown)
                {//如果是IButtonDropDown接口，创建一个_ButtonDropdown类-它实现IButtonDropDown接口
                    // Copies the button and drop-down settings one by one onto a new
                    // _ButtonDropdown, then copies each child below.
                    commItem = new _ButtonDropdown();
                    IButtonDropDown btnDropDown = item as IButtonDropDown;
                    (commItem as _ButtonDropdown).CheckState = (btnDropDown as IButton).CheckState;
                  
                    (commItem as _ButtonDropdown).DisplayStyle = (btnDropDown as IButton).DisplayStyle;
                   
                    (commItem as _ButtonDropdown).DropDownStyle = btnDropDown.DropDownStyle;
                    (commItem as _ButtonDropdown).ID = (btnDropDown as IBaseItem).ID;
                    (commItem as _ButtonDropdown).Image = (btnDropDown as IButton).Image;
                    (commItem as _ButtonDropdown).Index = (btnDropDown as IBaseItem).Index;
            
                    (commItem as _ButtonDropdown).LargeImage = (btnDropDown as IButton).LargeImage;
                  
                    (commItem as _ButtonDropdown).RibbonContainer = (btnDropDown as IBaseItem).RibbonContainer;
                    (commItem as _ButtonDropdown).SizeStyle = (btnDropDown as IButton).SizeStyle;
                    (commItem as _ButtonDropdown).Tip = (btnDropDown as IBaseItem).Tip;
                    (commItem as _ButtonDropdown).Text = (btnDropDown as IBaseItem).Text;
                    // Each child goes through this collection type's Add on the new drop-down, so
                    // nested foreign items are matched or copied the same way, level by level.
                    for (int i = 0; i < btnDropDown.Items.Count; i++)
                    {
                     ((commItem as _ButtonDropdown).Items as _ButtonDropdownItemCollection).Add(btnDropDown.Items[i]);
                    }
                }
                else if (item is IButton)
                {//如果是IButton接口，创建一个_Button类-它实现IButton接口
                    // Only CheckState, Image, Index, LargeImage and Text are copied for a plain
                    // button; ID and Tip keep their defaults.
                    commItem = new _Button();
                    IButton btn = item as IButton;
                    (commItem as IButton).CheckState = btn.CheckState;
                    (commItem as IButton).Image = btn.Image;
                    (commItem as IButton).Index = btn.Index;
            
                    (commItem as IButton).LargeImage = btn.LargeImage;
                     
                    (commItem as IButton).Text = btn.Text;
                   
                }
                else if (item is IGallery)
                {
                }
                else if (item is ISeparator)
                {
                    // A separator takes ID, Index, RibbonContainer and Text from the source.
                    commItem = new _Separator();
                    ISeparator sep = item as ISeparator;
                 
                    (commItem as _Separator).ID = sep.ID;
                    (commItem as _Separator).Index = sep.Index;
                
                    (commItem as _Separator).RibbonContainer = sep.RibbonContainer;
                   
                    (commItem as _Separator).Text = sep.Text;
                 
                }
                else
                {//和以上接口都无关
                    commItem = new _ButtonDropdown();
                    ISeparator sep = item as ISeparator;
                
                    (commItem as _Separator).ID = sep.ID;
                    (commItem as _Separator).Index = sep.Index;
                
                    (commItem as _Separator).RibbonContainer = sep.RibbonContainer;
                   
                    (commItem as _Separator).Text = sep.Text;
                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return commItem;
        }
        #endregion

        #region IEnumerator 成员

        /// <summary>
        /// 返回集合中的当前项
        /// </summary>
        public IBaseItem Current
        {
            get
            {
                // Uses the indexer, so position -1 or an index past the end gives null rather than
                // throwing.
                return this[m_currentIndex];
            }
        }
        /// <summary>
        /// 将列表索引重置回它的初始位置
        /// </summary>
        public void Reset()
        {
            m_currentIndex = -1;
        }
        /// <summary>
        /// 将枚举数推进到集合的下一个元素
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            bool atEnd = true;
            // Starting from -1 with Count 2, the first two calls move to 0 and 1 and return true.
            // The third moves to 2 and returns false.
            m_currentIndex++;
            if (m_currentIndex >= this.Count)
            {
                atEnd = false;
                // Going past the end moves the position back to -1, so the next loop over the same
                // object starts from the first item.
                Reset();
            }
            return atEnd;
        }
        /// <summary>
        /// 返回一个循环访问集合的枚举数
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Hands back an enumerator over a copy of the items, so nested loops over one
            // collection keep separate positions.
            this.Reset();
            // Count is read once. Items added while the copy is being read are not included.
            IBaseItem[] items = new IBaseItem[this.Count];
            for (int i = 0; i < items.Length; i++)
            {
                // A lookup that fails leaves null in that slot of the copy.
                items[i] = this[i];
            }
            // The array's own enumerator holds the position, so this loop does not move
            // m_currentIndex.
            return items.GetEnumerator();
        }
        #endregion

        #region IEnumerator 成员
        /// <summary>
        /// 返回集合中的当前项
        /// </summary>
        object IEnumerator.Current
        {
            get
            {
                // Same lookup as the typed Current, boxed as object for the non-generic interface.
                return this[m_currentIndex];
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// 释放ItemCollection
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
