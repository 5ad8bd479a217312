/*
 * Two ArrayList-backed collections hold the rows of a ColorGrid2 and the cells of a ColorGridRow2.
 * They expose typed members plus non-generic IList members that forward to those typed members.
 * Each collection overrides BaseCollection's List, so the base enumeration and copy operations
 * work on its private ArrayList. Every Add, Insert, Remove and Clear changes the list first and
 * then raises CollectionChanged. The event carries the affected item, or for Clear the owning grid
 * or row with the Refresh action. The row collection also keeps each row's Index equal to its
 * position; the cell collection tracks no positions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using static SuperMap.Desktop.CommonToolkit;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop.UI
{
    internal class ColorGridRowCollection2 : BaseCollection, IList
    {
        ColorGrid2 m_colorGrid;
        /// <summary>
        /// Private store returned through List; every member reads and writes this one list.
        /// </summary>
        private ArrayList m_arrayList;

        /// <summary>
        /// Raised after the list has already changed, so handlers see the new contents.
        /// </summary>
        public event System.ComponentModel.CollectionChangeEventHandler CollectionChanged = null;
        internal ColorGridRowCollection2(ColorGrid2 colorGrid)
            : base()
        {
            m_arrayList = new ArrayList();
            m_colorGrid = colorGrid;
        }

        protected override ArrayList List
        {
            get
            {
                return this.m_arrayList;
            }
        }
        public ColorGridRow2 this[int index]
        {
            get
            {
                // The index must lie in 0..Count-1, or the ArrayList throws.
                return this.List[index] as ColorGridRow2;
            }
        }

        public override int Count
        {
            get { return List.Count; }
        }

        public int Add(ColorGridRow2 row)
        {
            int index = this.List.Add(row);
            // The index is stamped here; later inserts or removals renumber the rows, so Index
            // follows the list order.
            row.Index = index;
            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, row);
                this.CollectionChanged(this, e);
            }
            return index;
        }
        public void Clear()
        {
            List.Clear();

            if (this.CollectionChanged != null)
            {
                // All rows go at once, so the event carries the owning grid and the Refresh action
                // instead of a single row.
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, m_colorGrid);
                this.CollectionChanged(this, e);
            }
        }
        public bool Contains(ColorGridRow2 row)
        {
            return List.Contains(row);
        }

        public int IndexOf(ColorGridRow2 row)
        {
            return this.List.IndexOf(row);
        }

        public void Insert(int index, ColorGridRow2 row)
        {
            this.List.Insert(index, row);
            // Renumbers every row, because insertion shifts the rows after it: inserting r at 0
            // into [a, b] gives [r, a, b] with Index 0, 1, 2.
            UpdateIndexes();
            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, row);
                this.CollectionChanged(this, e);
            }
        }
        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(ColorGridRow2 row)
        {
            // ArrayList.Remove drops the first equal entry and does nothing if the row is absent;
            // renumbering and the Remove event still follow in that case.
            this.List.Remove(row);
            UpdateIndexes();
            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, row);
                this.CollectionChanged(this, e);
            }
        }

        /// <summary>
        /// Walks the whole list, so each insert or removal costs time in proportion to Count; every
        /// element must be a ColorGridRow2, or the cast throws.
        /// </summary>
        private void UpdateIndexes()
        {
            for (int i = 0; i < List.Count; i++)
            {
                ((ColorGridRow2)List[i]).Index = i;
            }
        }


        public void RemoveAt(int index)
        {
            // Looks the row up and then removes it by value, so if the same row object appears
            // twice, the first occurrence goes, which may not be the one at index.
            this.Remove(this[index]);
        }

        #region IList Members

        /// <summary>
        /// The IList overloads convert with "as", so a value of another type reaches the typed
        /// member as null.
        /// </summary>
        public int Add(object value)
        {
            return this.Add(value as ColorGridRow2);
        }


        public bool Contains(object value)
        {
            return this.Contains(value as ColorGridRow2);
        }

        public int IndexOf(object value)
        {
            return this.IndexOf(value as ColorGridRow2);
        }

        public void Insert(int index, object value)
        {
            this.Insert(index, value as ColorGridRow2);
        }



        public void Remove(object value)
        {
            this.Remove(value as ColorGridRow2);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }

            // Assignments through IList are ignored; the list changes only through the add,
            // insert, remove and clear members.
            set
            {
            }
        }

        bool IList.IsReadOnly
        {
            // Reports BaseCollection's IsReadOnly value.
            get { return this.IsReadOnly; }
        }

        #endregion
    }

    /// <summary>
    /// Follows the row collection's pattern, but cells carry no index, so nothing is renumbered on
    /// insert or removal.
    /// </summary>
    internal class ColorGridCellCollection2 : BaseCollection, IList
    {
        ColorGridRow2 m_colorGridRow;
        private ArrayList m_arrayList;

        public event System.ComponentModel.CollectionChangeEventHandler CollectionChanged = null;

        internal ColorGridCellCollection2(ColorGridRow2 colorGridRow)
            : base()
        {
            m_arrayList = new ArrayList();
            m_colorGridRow = colorGridRow;
        }

        protected override ArrayList List
        {
            get
            {
                return this.m_arrayList;
            }
        }
        public ColorGridCell2 this[int index]
        {
            get
            {
                return this.List[index] as ColorGridCell2;
            }
        }

        public override int Count
        {
            get { return List.Count; }
        }

        public int Add(ColorGridCell2 cell)
        {
            int index = this.List.Add(cell);
            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, cell);
                this.CollectionChanged(this, e);
            }
            return index;
        }
        public void Clear()
        {
            List.Clear();

            if (this.CollectionChanged != null)
            {
                // After all cells are dropped, the owning row, not a cell, is reported with the
                // Refresh action.
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, m_colorGridRow);
                this.CollectionChanged(this, e);
            }
        }
        public bool Contains(ColorGridCell2 cell)
        {
            return List.Contains(cell);
        }

        public int IndexOf(ColorGridCell2 cell)
        {
            return this.List.IndexOf(cell);
        }

        public void Insert(int index, ColorGridCell2 cell)
        {
            this.List.Insert(index, cell);
            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, cell);
                this.CollectionChanged(this, e);
            }
        }
        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(ColorGridCell2 cell)
        {
            // Removes the first equal cell, or nothing if the cell is absent; the Remove event is
            // raised either way.
            this.List.Remove(cell);
            if (this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, cell);
                this.CollectionChanged(this, e);
            }
        }


        public void RemoveAt(int index)
        {
            // Fetches the cell at index and removes it by value, so when a cell appears twice, the
            // first copy is removed.
            this.Remove(this[index]);
        }

        #region IList Members

        public int Add(object value)
        {
            return this.Add(value as ColorGridCell2);
        }


        public bool Contains(object value)
        {
            return this.Contains(value as ColorGridCell2);
        }

        public int IndexOf(object value)
        {
            return this.IndexOf(value as ColorGridCell2);
        }

        public void Insert(int index, object value)
        {
            this.Insert(index, value as ColorGridCell2);
        }



        public void Remove(object value)
        {
            this.Remove(value as ColorGridCell2);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }

            // Ignored, as in the row collection.
            set
            {
            }
        }

        bool IList.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }

        #endregion
    }

}
