// Stand-in for Janus.Windows.EditControls.UIComboBoxItemCollection: the items of a UIComboBox, held in the box's own list.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{

    public class UIComboBoxItemCollection : IList
    {
        private readonly ComboBox.ObjectCollection m_items;

        internal UIComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            m_items = items;
        }

        public UIComboBoxItem this[int index]
        {
            get { return m_items[index] as UIComboBoxItem; }
            set { m_items[index] = value; }
        }

        object IList.this[int index]
        {
            get { return m_items[index]; }
            set { m_items[index] = value; }
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public int Add(object item)
        {
            return m_items.Add(item);
        }

        public void AddRange(object[] items)
        {
            m_items.AddRange(items);
        }

        public void Insert(int index, object item)
        {
            m_items.Insert(index, item);
        }

        public void Remove(object item)
        {
            m_items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            m_items.RemoveAt(index);
        }

        public void Clear()
        {
            m_items.Clear();
        }

        public bool Contains(object item)
        {
            return m_items.Contains(item);
        }

        public int IndexOf(object item)
        {
            return m_items.IndexOf(item);
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)m_items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }
    }
}
