/*
 * Keeps its own list of combo box items beside the item list of the wrapped status bar combo box,
 * and mirrors each add, insert, remove and clear into both so that position i means the same item
 * in each. Lookups by index, name or text read only the backing list, and string matches ignore
 * case by lowering both sides. Most members catch any exception, write its stack trace to the
 * application output and return a default such as null, -1, false, 0 or an empty array. A separate
 * cursor supports Reset, MoveNext and Current, apart from GetEnumerator.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SuperMap.Desktop
{
    internal class _ComboBoxItemCollectionStatusBar : IComboBoxItemCollection
    {
        /// <summary>
        /// The wrapped combo box whose ComboBox.Items is kept in step with m_comboBoxItems.
        /// </summary>
        private _ComboBoxStatusBar m_comboBox;
        private List<IComboBoxItem> m_comboBoxItems;
        /// <summary>
        /// Cursor used by MoveNext and Current; it starts at 0 as the field default, and Reset sets
        /// it to -1 so the next MoveNext lands on 0.
        /// </summary>
        private int m_currentIndex;

        public _ComboBoxItemCollectionStatusBar(_ComboBoxStatusBar comboBox)
        {
            this.m_comboBox = comboBox;
            this.m_comboBoxItems = new List<IComboBoxItem>();
        }

        #region IComboBoxItemCollection 成员

        public IComboBoxItem this[int index]
        {
            get
            {
                IComboBoxItem item = null;
                try
                {
                    // An index outside 0..Count-1 makes the List throw, and the catch turns that
                    // into a null result.
                    item = this.m_comboBoxItems[index];
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

                }
                return item;
            }
        }

        public IComboBoxItem this[string name]
        {
            get
            {
                _ComboBoxItem item = null;
                try
                {
                    foreach (_ComboBoxItem tempItem in this.m_comboBoxItems)
                    {
                        // The first item whose Name matches in any case wins, so "Scale" finds
                        // "scale"; items with a null Name are skipped, and a null name argument
                        // throws inside the try and yields null.
                        if (tempItem.Name != null && tempItem.Name.ToLower().Equals(name.ToLower()))
                        {
                            item = tempItem;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

                }
                return item;
            }
        }

        public IComboBoxItem[] FindItemByText(string text)
        {
            // Collects every item whose Text matches, ignoring case; no match gives an empty
            // array, and an exception part way returns the matches gathered so far.
            List<_ComboBoxItem> comboBoxItems = new List<_ComboBoxItem>();
            try
            {
                foreach (_ComboBoxItem tempItem in this.m_comboBoxItems)
                {
                    if (tempItem.Text.ToLower().Equals(text.ToLower()))
                    {
                        comboBoxItems.Add(tempItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
            return comboBoxItems.ToArray();
        }

        public void Add(IComboBoxItem item)
        {
            try
            {
                this.m_comboBoxItems.Add(item);
                // The control only receives the item's text string, while the backing list keeps
                // the item itself.
                this.m_comboBox.ComboBox.Items.Add(item.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        public IComboBoxItem Add(string text)
        {
            _ComboBoxItem item = null;
            try
            {
                // Builds an item holding only Text and passes it to Add(IComboBoxItem), which does
                // its own catching, so the new item is returned even when that Add logs a failure.
                item = new _ComboBoxItem();
                item.Text = text;
                this.Add(item);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
            return item;
        }
        public void AddRange(IComboBoxItem[] items)
        {
            try
            {
                // Items are added one at a time, each cast to _ComboBoxItem; if one fails, those
                // before it stay added and the rest are skipped.
                foreach (_ComboBoxItem comboBoxItem in items)
                {
                    this.Add(comboBoxItem);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        public int IndexOf(IComboBoxItem item)
        {
            int index = -1;
            try
            {
                index = this.m_comboBoxItems.IndexOf(item);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
            return index;
        }

        public void Insert(int index, IComboBoxItem item)
        {
            try
            {
                // The backing list receives a new item with the caller's Image, Name and Text
                // copied over, not the caller's instance.
                _ComboBoxItem itemCopy = new _ComboBoxItem();
                itemCopy.Image = item.Image;
                itemCopy.Name = item.Name;
                itemCopy.Text = item.Text;
                this.m_comboBoxItems.Insert(index, itemCopy);

                // The control receives a UIComboBoxItem carrying the text and image, inserted at
                // the same index as the backing list entry.
                Janus.Windows.EditControls.UIComboBoxItem uiComboItem = new Janus.Windows.EditControls.UIComboBoxItem();
                uiComboItem.Text = item.Text;
                uiComboItem.Image = item.Image;
                this.m_comboBox.ComboBox.Items.Insert(index, uiComboItem);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        public void Remove(IComboBoxItem item)
        {
            try
            {
                // The position is read before anything is removed, so both lists drop the same
                // slot.
                int index = this.m_comboBoxItems.IndexOf(item);
                this.m_comboBox.ComboBox.Items.RemoveAt(index);
                this.m_comboBoxItems.Remove(item);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }

        }

        public bool Contains(string text)
        {
            bool found = false;
            try
            {
                foreach (IComboBoxItem itemTemp in this.m_comboBoxItems)
                {
                    if (text.ToLower().Equals(itemTemp.Text.ToLower()))
                    {
                        found = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
            return found;
        }

        public void RemoveAt(int index)
        {
            try
            {
                // Removes the same position from the backing list and from the control, keeping
                // both in the same order.
                this.m_comboBoxItems.RemoveAt(index);
                this.m_comboBox.ComboBox.Items.RemoveAt(index);
            }
            catch (Exception ex)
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
            catch (Exception ex)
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
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

                }
                return count;
            }
        }

        #endregion

        #region IEnumerator<IComboBoxItem> 成员

        public IComboBoxItem Current
        {
            // Reads through the index indexer, so a cursor outside the range, such as -1 after
            // Reset, gives null instead of throwing.
            get { return this[this.m_currentIndex]; }
        }

        #endregion

        #region IEnumerator 成员

        public void Reset()
        {
            this.m_currentIndex = -1;
        }

        public bool MoveNext()
        {
            bool result = true;
            // With two items the calls run -1 to 0 (true), 0 to 1 (true), then 1 to 2 (false),
            // after which Reset puts the cursor back to -1 for another pass.
            this.m_currentIndex++;
            if (this.m_currentIndex >= this.Count)
            {
                result = false;
                this.Reset();
            }
            return result;
        }

        /// <summary>
        /// Each loop gets its own enumerator over a snapshot of the items, so two loops over it at
        /// the same time keep separate positions.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Also rewinds the MoveNext cursor to -1, which affects any loop currently driven by
            // MoveNext and Current.
            this.Reset();
            return new List<IComboBoxItem>(this.m_comboBoxItems).GetEnumerator();
        }

        object IEnumerator.Current
        {
            get { return this[this.m_currentIndex]; }
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Dispose does nothing, and the collection stays usable afterwards.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

    }
}
