/*
 * Keeps its own list of _ComboBoxItem objects in step with the item list of the Janus combo box
 * owned by a _ComboBox. Every add, insert, remove and clear writes both lists at the same index,
 * so positions match. Each member catches exceptions and writes the stack trace to the application
 * output, so a failure shows up as a default result (null, -1, 0 or false). The collection also
 * acts as its own enumerator through a shared cursor.
 */
#pragma warning disable 1591

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义 ComboBox 控件的 Items 属性
    /// </summary>
    internal class _ComboBoxItemCollection : IComboBoxItemCollection, System.Collections.Generic.IEnumerator<IComboBoxItem>, System.Collections.IEnumerable
    {

        /// <summary>
        /// The owner. Its ComboBox property is the Janus control whose Items mirror
        /// m_comboBoxItems.
        /// </summary>
        private _ComboBox m_comboBox;
        private System.Collections.Generic.List<_ComboBoxItem> m_comboBoxItems;


        #region 内部方法

        /// <summary>
        /// Returns the owning _ComboBox.
        /// </summary>
        internal _ComboBox Praent
        {
            get
            {
                return this.m_comboBox;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="comboBox"></param>
        public _ComboBoxItemCollection(_ComboBox comboBox)
        {
            this.m_comboBox = comboBox;
            this.m_comboBoxItems = new System.Collections.Generic.List<_ComboBoxItem>();
        }

        /// <summary>
        /// An index of -1 returns null without logging. Any other out-of-range index, such as 5
        /// when Count is 3, is logged and also returns null.
        /// </summary>
        public IComboBoxItem this[int index]
        {
            get
            {
                IComboBoxItem item = null;
                try
                {
                    if (index != -1)
                    {
                        item = this.m_comboBoxItems[index];
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return item;
            }
        }

        /// <summary>
        /// Compares names case-insensitively and returns the first match; items with a null Name are
        /// skipped, and a null name throws inside the try and yields null.
        /// </summary>
        IComboBoxItem IComboBoxItemCollection.this[string name]
        {
            get
            {
                IComboBoxItem item = null;
                try
                {
                    foreach (_ComboBoxItem comboBoxItem in this.m_comboBoxItems)
                    {
                        if (comboBoxItem.Name != null && comboBoxItem.Name.ToLower().Equals(name.ToLower()))
                        {
                            item = comboBoxItem;
                            break;
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return item;
            }
        }

        /// <summary>
        /// Returns every item whose Text matches case-insensitively, in list order. A null Text or
        /// null text throws, is logged, and the matches found so far are returned.
        /// </summary>
        private IComboBoxItem[] FindItemByText(string text)
        {
            System.Collections.Generic.List<IComboBoxItem> items = new System.Collections.Generic.List<IComboBoxItem>();
            try
            {
                foreach (_ComboBoxItem comboBoxItem in this.m_comboBoxItems)
                {
                    if (comboBoxItem.Text.ToLower().Equals(text.ToLower()))
                    {
                        items.Add(comboBoxItem);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return items.ToArray();
        }


        #region 添加项
        /// <summary>
        /// Each item must really be a _ComboBoxItem. That exact object is stored through the
        /// private Add, unlike Add(IComboBoxItem), which stores a copy. A cast failure is logged
        /// and stops the loop, leaving earlier items added.
        /// </summary>
        public void AddRange(IComboBoxItem[] items)
        {
            try
            {
                foreach (IComboBoxItem item in items)
                {
                    _ComboBoxItem realItem = (_ComboBoxItem)item;
                    this.Add(realItem);
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取指定的项在当前集合中的索引，如果没找到返回-1
        /// </summary>
        /// <param name="item">要查找的项</param>
        /// <returns>索引</returns>
        public int IndexOf(IComboBoxItem item)
        {
            // Returns -1 when the item is not found. Add(IComboBoxItem) and Insert(int,
            // IComboBoxItem) store copies, so looking up the object originally passed to them also
            // gives -1.
            int index = -1;
            try
            {
                for (int i = 0; i < this.m_comboBoxItems.Count; i++)
                {
                    //直接判断地址，如果Item重写了==， comboBox.Items.Contain(item)就会失效，出现冗余项的
                    if ((object)this.m_comboBoxItems[i] == (object)item)
                    {
                        index = i;
                        break;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return index;
        }
        /// <summary>
        /// The new item has only Text set. If the private Add fails, index stays -1 and the indexer
        /// returns null.
        /// </summary>
        public IComboBoxItem Add(string text)
        {
            int index = -1;
            try
            {
                _ComboBoxItem item = new _ComboBoxItem(this);
                item.Text = text;
                index = this.Add(item);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return this[index];
        }
        public void Add(IComboBoxItem item)
        {
            try
            {
                // A new item owned by this collection receives the source's Image, Name, Text and
                // Data, so later changes to the source object are not reflected here.
                _ComboBoxItem newItem = new _ComboBoxItem(this);
                newItem.Image = item.Image;
                newItem.Name = item.Name;
                newItem.Text = item.Text;
                newItem.Data = item.Data;
                this.Add(newItem);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="item">ComboBox Item</param>
        /// <returns>指定项所处的索引值。如果还没有 System.Windows.Forms.ComboBox.ObjectCollection.Add(System.Object) 项，则为-1。</returns>
        private int Add(_ComboBoxItem item)
        {
            // Appends to the internal list first, then adds a Janus item mapped as Text→Text,
            // Image→Image, Data→DataRow and Name→Value. Returns the new position, for example 2
            // when two items were already present.
            int index = -1;
            try
            {
                m_comboBoxItems.Add(item);
                Janus.Windows.EditControls.UIComboBoxItem comboBoxItem = new Janus.Windows.EditControls.UIComboBoxItem();
                comboBoxItem.Text = item.Text;
                comboBoxItem.Image = item.Image;
                comboBoxItem.DataRow = item.Data;
                comboBoxItem.Value = item.Name;
                this.m_comboBox.ComboBox.Items.Add(comboBoxItem);
                index = m_comboBoxItems.Count - 1;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return index;
        }
        public void Insert(int index, string text)
        {
            try
            {
                _ComboBoxItem item = new _ComboBoxItem(this);
                item.Text = text;
                // The same index is used in both lists. It must be between 0 and Count; otherwise
                // the exception is logged.
                this.m_comboBoxItems.Insert(index, item);
                Janus.Windows.EditControls.UIComboBoxItem comboBoxItem = new Janus.Windows.EditControls.UIComboBoxItem();
                comboBoxItem.Text = text;
                this.m_comboBox.ComboBox.Items.Insert(index, comboBoxItem);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public void Insert(int index, IComboBoxItem item)
        {
            try
            {
                // Stores a copy like Add(IComboBoxItem) does, with the Janus item mapped the same
                // way as in the private Add.
                _ComboBoxItem newItem = new _ComboBoxItem(this);
                newItem.Image = item.Image;
                newItem.Name = item.Name;
                newItem.Text = item.Text;
                newItem.Data = item.Data;
                this.m_comboBoxItems.Insert(index, newItem);
                Janus.Windows.EditControls.UIComboBoxItem comboBoxItem = new Janus.Windows.EditControls.UIComboBoxItem();
                comboBoxItem.Text = item.Text;
                comboBoxItem.Image = item.Image;
                comboBoxItem.DataRow = item.Data;
                comboBoxItem.Value = item.Name;
                this.m_comboBox.ComboBox.Items.Insert(index, comboBoxItem);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        public void Remove(IComboBoxItem item)
        {
            try
            {
                // After the owner's Items.Remove, the entry is removed from both lists at the
                // reference-equal index. If the item is not found, RemoveAt receives -1, which
                // throws and is logged.
                this.m_comboBox.Items.Remove(item);
                this.RemoveAt(this.IndexOf(item));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Compares Text case-insensitively. A null text is logged and gives false.
        /// </summary>
        public bool Contains(string text)
        {
            bool found = false;
            try
            {
                foreach (_ComboBoxItem item in this.m_comboBoxItems)
                {
                    if (text.ToLower().Equals(item.Text.ToLower()))
                    {
                        found = true;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return found;
        }
        public void RemoveAt(int index)
        {
            try
            {
                // Removes from both lists by position, keeping their indices aligned.
                this.m_comboBoxItems.RemoveAt(index);
                this.m_comboBox.ComboBox.Items.RemoveAt(index);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public void Clear()
        {
            try
            {
                this.m_comboBoxItems.Clear();
                this.m_comboBox.ComboBox.Items.Clear();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public int Count
        {
            get
            {
                int count = 0;
                try
                {
                    count = this.m_comboBoxItems.Count;
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return count;
            }
        }

        #endregion


        #region 继承自IEnumerator<IComboBoxItem>

        /// <summary>
        /// Cursor used when the collection itself is driven as an enumerator; callers doing so at
        /// once share it and interfere.
        /// </summary>
        private int m_currentIndex;

        /// <summary>
        /// Reads through the indexer, so after Reset (cursor at -1) it returns null.
        /// </summary>
        public IComboBoxItem Current
        {
            get { return this[m_currentIndex]; }
        }

        public void Reset()
        {
            this.m_currentIndex = -1;
        }

        /// <summary>
        /// Advances the cursor. On passing the end it resets it to -1, so a new loop can start
        /// without calling Reset. For example, with Count 2 and a cursor at -1, the calls give true
        /// (0), true (1), then false and the cursor returns to -1.
        /// </summary>
        public bool MoveNext()
        {
            bool result = true;
            this.m_currentIndex++;
            if (m_currentIndex >= this.Count)
            {
                result = false;
                Reset();
            }
            return result;
        }

        /// <summary>
        /// Returns an independent enumerator over a snapshot of the items, so nested loops do not interfere.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Rewinds the shared cursor, although the enumerator returned here does not use it.
            this.Reset();
            return this.m_comboBoxItems.ToArray().GetEnumerator();
        }

        object System.Collections.IEnumerator.Current
        {
            get { return this[m_currentIndex]; }
        }

        /// <summary>
        /// Empty: the collection holds nothing that needs releasing.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion
    }
}

#pragma warning restore 1591
