/*
 * Keeps an ordered list of ColorGrid2 grids for one _ColorPicker2 and lays them out as a vertical
 * stack. Add, Insert, Remove and the picker's SizeChanged event all call
 * RecaculateColorGridBounds, which positions each grid below the previous one and gives every grid
 * header the width of the widest. After a change the CollectionChanged event is raised, with Clear
 * reporting a Refresh instead of per-item changes. The object-typed IList members convert their
 * argument with `as` and forward to the typed overloads, which all work on the ArrayList returned
 * by List.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace SuperMap.Desktop.UI
{
    internal class ColorGridCollection2 : System.Windows.Forms.BaseCollection , System.Collections.IList
    {
        _ColorPicker2 m_colorPicker;
        ArrayList m_arrayList;

        /// <summary>
        /// Subscribing here makes the stack relayout whenever the picker is resized, without
        /// callers having to ask.
        /// </summary>
        internal ColorGridCollection2(_ColorPicker2 colorPicker):base()
        {
            this.m_arrayList = new ArrayList();
            this.m_colorPicker = colorPicker;

            colorPicker.SizeChanged += new EventHandler(this.colorPicker_SizeChanged);
        }

        /// <summary>
        /// Works in two passes because the common header width is only known after every header has
        /// been seen. Example: headers 40, 55 and 48 wide all end up 55 wide.
        /// </summary>
        internal void RecaculateColorGridBounds()
        {
            Size clientSize = this.m_colorPicker.ClientSize;
            // DefaultSize is set through the type, so the picker's client size becomes the default
            // for every ColorGrid2, not only those in this list.
            ColorGrid2.DefaultSize = new System.Drawing.Size(clientSize.Width, this.m_colorPicker.ClientSize.Height);

            int gridHeaderWidth = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (i == 0)
                {
                    // The first grid starts at the picker's Left and Top.
                    this[i].Location = new System.Drawing.Point(m_colorPicker.Left, m_colorPicker.Top);
                }
                else
                {
                    // Each later grid keeps the previous X and starts at its bottom edge; e.g. a
                    // grid at Y 0 with height 30 puts the next at Y 30.
                    this[i].Location = new System.Drawing.Point(this[i-1].Location.X, this[i-1].Bounds.Bottom);
                }

                if (gridHeaderWidth < this[i].GridHeader.Bounds.Width)
                {
                    gridHeaderWidth = this[i].GridHeader.Bounds.Width;
                }
            }

            // Second pass applies the widest header width, then lets each grid recompute its cell
            // positions against the resized header.
            for (int i = 0; i < this.Count; i++)
            {
                Rectangle gridHeaderBounds = this[i].GridHeader.Bounds;
                gridHeaderBounds.Width = gridHeaderWidth;
                this[i].GridHeader.Bounds = gridHeaderBounds;

                this[i].RecalculateCellPosition();
            }
        }

        void colorPicker_SizeChanged(object sender, EventArgs e)
        {
            this.RecaculateColorGridBounds();
        }

        #region "override /overload function"
        /// <summary>
        /// BaseCollection's own members, such as enumeration, read the items through this property,
        /// so they see the same list.
        /// </summary>
        protected override ArrayList List
        {
            get
            {
                return this.m_arrayList;
            }
        }

        /// <summary>public indexer</summary>
        /// <param name="index">index</param>
        public ColorGrid2 this[int index]
        {
            get
            {
                // An element that is not a ColorGrid2 comes back as null.
                return this.List[index] as ColorGrid2;
            }
        }

        public override int Count
        {
            get
            {
                return this.List.Count;
            }
        }

        /// <summary>
        /// Add and Insert report the added grid, Remove the removed one; Clear reports Refresh with
        /// the picker as the element.
        /// </summary>
        public event CollectionChangeEventHandler CollectionChanged;

        public int Add(ColorGrid2 cell)
        {
            // Layout is recalculated before the event, so handlers see the new positions.
            int index = this.List.Add(cell);
            this.RecaculateColorGridBounds();
            if(this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, cell);
                this.CollectionChanged(this, e);
            }
            return index;
        }

        public void Clear()
        {
            // Clear does not recalculate the layout, since no grids remain to place.
            this.List.Clear();
            if(this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, this.m_colorPicker);
                this.CollectionChanged(this, e);
            }
        }

        public bool Contains(ColorGrid2 cell)
        {
            return this.List.Contains(cell);
        }

        public int IndexOf(ColorGrid2 cell)
        {
            return this.List.IndexOf(cell);
        }

        public void Insert(int index, ColorGrid2 cell)
        {
            this.List.Insert(index, cell);
            this.RecaculateColorGridBounds();
            if(this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, cell);
                this.CollectionChanged(this, e);
            }
        }

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Removing a grid that is not in the list changes nothing, yet the layout is recalculated
        /// and the Remove event still fires.
        /// </summary>
        public void Remove(ColorGrid2 cell)
        {
            this.List.Remove(cell);
            this.RecaculateColorGridBounds();
            if(this.CollectionChanged != null)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, cell);
                this.CollectionChanged(this, e);
            }
        }

        public void RemoveAt(int index)
        {
            // An out-of-range index throws from the underlying ArrayList when the indexer reads
            // it.
            this.Remove(this[index]);
        }

        #region "IList Members"

        /// <summary>
        /// A value of another type becomes null before being forwarded to the typed overload.
        /// </summary>
        public int Add(object value)
        {
            return this.Add(value as ColorGrid2);
        }

        public bool Contains(object value)
        {
            return this.Contains(value as ColorGrid2);
        }

        public int IndexOf(object value)
        {
            return this.IndexOf(value as ColorGrid2);
        }

        public void Insert(int index, object value)
        {
            this.Insert(index, value as ColorGrid2);
        }

        public void Remove(object value)
        {
            this.Remove(value as ColorGrid2);
        }

        /// <summary>
        /// Reads go through the typed indexer, so the IList view returns the same ColorGrid2
        /// instances.
        /// </summary>
        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
            }
        }

        /// <summary>
        /// Forwards to the read-only flag inherited from BaseCollection.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get
            {
                return this.IsReadOnly;
            }
        }

        #endregion
        #endregion
    }

}
