/*
 * Wraps the range labels of a native UGThemeLabel by pairing a managed list of ThemeLabelRangeItem
 * wrappers with the native object that stores the data. The wrappers hold no values themselves.
 * Each one finds its position through IndexOf(item) and then calls the internal Get and Set
 * methods here, which turn that position into native slots. Item i uses native range values i and
 * i+1 as its start and end, and native label slot i+1 for visibility and offsets. Count comes from
 * the native range count, while the indexer reads the managed list.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using UGC;

    public partial class ThemeLabelRangeItems
    {
        private List<ThemeLabelRangeItem> m_themeLabelRangeItems;
        private unsafe UGThemeLabel* m_pUGThemeLabel;

        internal unsafe ThemeLabelRangeItems(UGThemeLabel* pUGThemeLabel)
        {
            if (pUGThemeLabel == null)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "UGThemeLabel");
            }
            this.m_pUGThemeLabel = pUGThemeLabel;
            this.m_themeLabelRangeItems = new List<ThemeLabelRangeItem>();
            // One wrapper is created per native label range minus two. For example, a label range
            // count of 5 yields 3 wrappers, and a count of 2 or less yields none.
            int itemCount = this.m_pUGThemeLabel->GetLabelRangeCount() - 2;
            if (0 < itemCount)
            {
                int remaining = itemCount;
                do
                {
                    this.m_themeLabelRangeItems.Add(new ThemeLabelRangeItem(this));
                    remaining--;
                }
                while (remaining > 0);
            }
        }

        public unsafe void Clear()
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabel");
            }
            this.m_pUGThemeLabel->Clear();
            this.m_themeLabelRangeItems.Clear();
        }

        internal virtual void ClearHandle()
        {
            // Each wrapper's handle is cleared before the list is emptied and set to null. The
            // null check makes a second call do nothing.
            if (this.m_themeLabelRangeItems != null)
            {
                int i = 0;
                if (0 < this.m_themeLabelRangeItems.Count)
                {
                    do
                    {
                        if (this.m_themeLabelRangeItems[i] != null)
                        {
                            this.m_themeLabelRangeItems[i].ClearHandle();
                        }
                        i++;
                    }
                    while (i < this.m_themeLabelRangeItems.Count);
                }
                this.m_themeLabelRangeItems.Clear();
                this.m_themeLabelRangeItems = null;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddToHead(ThemeLabelRangeItem item)
        {
            return this.AddToHead(item, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddToTail(ThemeLabelRangeItem item)
        {
            return this.AddToTail(item, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool GetVisible(int index)
        {
            byte visible;
            // Label attributes sit one slot ahead of the item index, so item 0 reads native label
            // slot 1. Any nonzero native flag is reported as visible.
            if (this.m_pUGThemeLabel->IsRangeLabelVisibleAt(index + 1) == 0)
            {
                visible = 0;
            }
            else
            {
                visible = 1;
            }
            return (visible != 0);
        }

        internal unsafe double GetEnd(int index)
        {
            // Item i spans GetRangeAt(i) to GetRangeAt(i+1), so each item's end is the same native
            // value as the next item's start.
            return this.m_pUGThemeLabel->GetRangeAt(index + 1);
        }

        internal unsafe double GetOffsetX(int index)
        {
            return this.m_pUGThemeLabel->GetRangeLabelXOffsetAt(index + 1);
        }

        internal unsafe double GetOffsetY(int index)
        {
            return this.m_pUGThemeLabel->GetRangeLabelYOffsetAt(index + 1);
        }

        internal unsafe double GetStart(int index)
        {
            return this.m_pUGThemeLabel->GetRangeAt(index);
        }

        public int IndexOf(double value)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabel");
            }
            // Returns the first item whose half-open interval Start <= value < End contains value.
            // With items [0,10) and [10,20), the value 10 gives 1, while 20 and -5 both give -1.
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if ((this.m_themeLabelRangeItems[i].Start <= value) && (this.m_themeLabelRangeItems[i].End > value))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        internal int IndexOf(ThemeLabelRangeItem themeLabelRangeItem)
        {
            int index = -1;
            // A null item gives -1 without searching. Otherwise the result is the item's position
            // in the managed list, or -1 once it has been removed.
            if (themeLabelRangeItem != null)
            {
                index = this.m_themeLabelRangeItems.IndexOf(themeLabelRangeItem);
            }
            return index;
        }

        internal unsafe void SetEnd(int index, double end)
        {
            // This writes a shared boundary: setting item 0's end also moves item 1's start,
            // because both read native range slot 1.
            this.m_pUGThemeLabel->SetRangeAt(index + 1, end);
        }

        internal unsafe void SetOffsetX(int index, double offsetx)
        {
            this.m_pUGThemeLabel->SetRangeLabelXOffsetAt(index + 1, offsetx);
        }

        internal unsafe void SetOffsetY(int index, double offsety)
        {
            this.m_pUGThemeLabel->SetRangeLabelYOffsetAt(index + 1, offsety);
        }

        internal unsafe void SetStart(int index, double start)
        {
            this.m_pUGThemeLabel->SetRangeAt(index, start);
        }

        internal unsafe void SetVisible(int index, [MarshalAs(UnmanagedType.U1)] bool isVisible)
        {
            this.m_pUGThemeLabel->SetRangeLabelVisibleAt(index + 1, (byte) (isVisible ? 1 : 0));
        }

        public unsafe int Count
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabel");
                }
                // With no native ranges the count is 0. Otherwise n range values bound n-1 items,
                // so 4 values give 3 items.
                int count = 0;
                int rangeCount = this.m_pUGThemeLabel->GetRangeCount();
                if (rangeCount != 0)
                {
                    count = rangeCount - 1;
                }
                return count;
            }
        }

        public ThemeLabelRangeItem this[int index]
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabel");
                }
                return this.m_themeLabelRangeItems[index];
            }
        }
    }
}
