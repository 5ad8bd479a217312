/*
 * Wraps the unique-value label entries of a native UGThemeLabel. The constructor creates one
 * ThemeLabelUniqueItem wrapper per native unique entry. The managed list and the native entries
 * are kept at matching positions, so a wrapper's list index is also its native index. Removing an
 * entry deletes it natively and from the list together, and Clear empties both. Visibility is read
 * and written natively per index, and IsDefaultVisible reads the visible flag of the native
 * default label style.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using UGC;

    public partial class ThemeLabelUniqueItems
    {
        private List<ThemeLabelUniqueItem> m_themeLabelUniqueItems;
        private unsafe UGThemeLabel* m_pUGThemeLabel;

        internal unsafe ThemeLabelUniqueItems(UGThemeLabel* pThemelabel)
        {
            if (pThemelabel == null)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "UGThemeLabel");
            }
            this.m_pUGThemeLabel = pThemelabel;
            int uniqueCount = pThemelabel->GetUniqueCount();
            this.m_themeLabelUniqueItems = new List<ThemeLabelUniqueItem>();
            if (0 < uniqueCount)
            {
                int remaining = uniqueCount;
                do
                {
                    this.m_themeLabelUniqueItems.Add(new ThemeLabelUniqueItem(this));
                    remaining--;
                }
                while (remaining > 0);
            }
        }

        public unsafe void Clear()
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabelUniqueItems");
            }
            this.m_pUGThemeLabel->Clear();
            this.m_themeLabelUniqueItems.Clear();
        }

        internal virtual unsafe void ClearHandle()
        {
            // Before the list is dropped, each wrapper is passed 0 through RefreshStyle. The list
            // is null afterwards, so a second call does nothing.
            if (this.m_themeLabelUniqueItems != null)
            {
                foreach (ThemeLabelUniqueItem item in this.m_themeLabelUniqueItems)
                {
                    if (item != null)
                    {
                        item.RefreshStyle(0);
                    }
                }
                this.m_themeLabelUniqueItems.Clear();
                this.m_themeLabelUniqueItems = null;
            }
        }

        public int IndexOf(string unique)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabelUniqueItems");
            }
            // A null key is searched as string.Empty. The comparison is exact and case-sensitive,
            // and the first match wins.
            if (null == unique)
            {
                unique = string.Empty;
            }
            int index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this.m_themeLabelUniqueItems[i].Unique == unique)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        internal int IndexOf(ThemeLabelUniqueItem themeLabelUniqueItem)
        {
            int index = -1;
            if (themeLabelUniqueItem != null)
            {
                index = this.m_themeLabelUniqueItems.IndexOf(themeLabelUniqueItem);
            }
            return index;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabelUniqueItems");
            }
            // Valid indexes run from 0 to Count-1, and anything else throws, so the method never
            // returns false. With Count 3, index 2 is removed and index 3 throws.
            if ((index >= 0) && (index <= (this.Count - 1)))
            {
                // The native entry is removed first, then the wrapper's handle is cleared and the
                // wrapper dropped. This keeps list and native positions aligned for the remaining
                // items.
                this.m_pUGThemeLabel->RemoveUnique(index, 1);
                this.m_themeLabelUniqueItems[index].ClearHandle();
                this.m_themeLabelUniqueItems.RemoveAt(index);
                return true;
            }
            throw new ArgumentOutOfRangeException("index", RS.GetString("ArgumentOutOfRange"));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool GetVisible(int index)
        {
            byte visible;
            // Any nonzero native flag is reported as true.
            if (this.m_pUGThemeLabel->GetUniqueVisibleAt(index) == 0)
            {
                visible = 0;
            }
            else
            {
                visible = 1;
            }
            return (visible != 0);
        }

        internal unsafe void SetVisible(int index, [MarshalAs(UnmanagedType.U1)] bool isVisible)
        {
            this.m_pUGThemeLabel->SetUniqueVisibleAt(index, (byte) (isVisible ? 1 : 0));
        }

        public ThemeLabelUniqueItem this[int index]
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabelUniqueItems");
                }
                return this.m_themeLabelUniqueItems[index];
            }
        }

        public int Count
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabelUniqueItems");
                }
                // This count reads the managed list, which the constructor sized from the native
                // unique count.
                return this.m_themeLabelUniqueItems.Count;
            }
        }

        public unsafe bool IsDefaultVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString("HasDisposed"), "ThemeLabelUniqueItems");
                }
                byte visible;
                if (this.m_pUGThemeLabel->GetDefaultLabelStyle()->m_bVisible != 0)
                {
                    visible = 1;
                }
                else
                {
                    visible = 0;
                }
                return (visible != 0);
            }
        }
    }
}
