/*
 * Keeps the columns of a ColorGrid2 in an ArrayList that the BaseCollection base reads through the
 * overridden List property, and raises CollectionChanged after each Add, Insert, Remove and Clear.
 * Each column carries its own Index: Add stamps the new position, while Insert and Remove renumber
 * every column so that Index matches list order. The untyped IList members cast with "as" and pass
 * to the typed overloads. Only the grid given to the constructor is kept, and it is sent as the
 * Refresh event's element when the collection is cleared.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
    internal class ColorGridColumnCollection2 : BaseCollection, IList
    {
        #region -------------- 字段  ------------------
        ColorGrid2 m_colorGrid = null;
        ArrayList m_arrayList = null;
        #endregion

        #region -------------- 构造函数  ------------------
        internal ColorGridColumnCollection2(ColorGrid2 colorGrid)
        {
            m_arrayList = new ArrayList();
            m_colorGrid = colorGrid;
        }
        #endregion

        #region -------------- 属性  ------------------

        /// <summary>
        /// Overriding List makes BaseCollection's Count, enumeration and CopyTo work on
        /// m_arrayList.
        /// </summary>
        protected override ArrayList List
        {
            get { return m_arrayList; }
        }

        /// <summary>
        /// A read-only typed view: an entry that is not a ColorGridColumn2 comes back as null
        /// rather than throwing.
        /// </summary>
        public ColorGridColumn2 this[int index]
        {
            get { return List[index] as ColorGridColumn2; }
        }
        public override int Count
        {
            get { return List.Count; }
        }
        #endregion

        #region  -------------- 公共方法  ------------------

        public event CollectionChangeEventHandler CollectionChanged;
        public int Add(ColorGridColumn2 column)
        {
            int index = List.Add(column);
            // Index is the position at insertion time; later Insert or Remove calls renumber
            // the other columns so that their Index values follow the list order.
            column.Index = index;
            if (CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, column);
                CollectionChanged(this, e);
            }
            return index;
        }
        /// <summary>
        /// Clear raises Refresh with the owning grid, not a column, because several columns leave
        /// at once; Index values on the removed columns are left as they were.
        /// </summary>
        public void Clear()
        {
            List.Clear();
            if (CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, m_colorGrid);
                CollectionChanged(this, e);
            }
        }
        public bool Contains(ColorGridColumn2 column)
        {
            return List.Contains(column);
        }
        public int IndexOf(ColorGridColumn2 column)
        {
            return List.IndexOf(column);
        }
        /// <summary>
        /// Index is set before insertion and UpdateIndexes then renumbers all columns, so a column
        /// inserted at 1 into [A,B] gives A=0, new=1, B=2.
        /// </summary>
        public void Insert(int index, ColorGridColumn2 column)
        {
            column.Index = index;
            List.Insert(index, column);
            UpdateIndexes();
            if (CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, column);
                CollectionChanged(this, e);
            }
        }
        public bool IsFixedSize
        {
            get { return false; }
        }
        /// <summary>
        /// Removing a column not in the list changes nothing but still renumbers and still raises
        /// the Remove event.
        /// </summary>
        public void Remove(ColorGridColumn2 column)
        {
            List.Remove(column);
            UpdateIndexes();
            if (CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, column);
                CollectionChanged(this, e);
            }
        }
        /// <summary>
        /// Routes through Remove(column), so removal by position also renumbers and raises the
        /// event.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(this[index]);
        }
        private void UpdateIndexes()
        {
            for (int i = 0; i < List.Count; i++)
            {
                ((ColorGridColumn2)List[i]).Index = i;
            }
        }
        #endregion

        #region IList 成员
        /// <summary>
        /// A value that is not a ColorGridColumn2 becomes null before the typed Add runs.
        /// </summary>
        public int Add(object value)
        {
            return Add(value as ColorGridColumn2);
        }
        public bool Contains(object value)
        {
            return Contains(value as ColorGridColumn2);
        }
        public int IndexOf(object value)
        {
            return IndexOf(value as ColorGridColumn2);
        }
        public void Insert(int index, object value)
        {
            Insert(index, value as ColorGridColumn2);
        }
        public void Remove(object value)
        {
            Remove(value as ColorGridColumn2);
        }
        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
            }
        }
        bool IList.IsReadOnly
        {
            get { return IsReadOnly; }
        }
        #endregion
    }
}
