/*
 * Wraps a list of PluginInfo entries and, after loading, combines the ribbon, start menu, status
 * bar, context menu and dock bar definitions of the entries into one application-wide object per
 * kind. MergeUIElements builds each of these objects anew, walking the list in order, merging
 * every non-null definition and then sorting the result. The Application properties and IsLoaded
 * read these objects afterwards. IsDesigning forwards to the ribbon and start menu objects, so it
 * depends on the merge having run first. The class also implements IEnumerator with its own index,
 * while foreach uses the list's enumerator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Keeps the loaded plugin descriptions and merges their UI definitions into one set; each
    /// loop over the collection gets its own enumerator of the list, so loops do not disturb
    /// each other.
    /// </summary>
    internal class PluginInfoCollection : IEnumerator<PluginInfo>, IList<PluginInfo>
    {
        #region

        private bool m_isDesigning = false;

        /// <summary>
        /// Backing list for every IList member; it is created in the constructor and never
        /// replaced.
        /// </summary>
        private List<PluginInfo> m_pluginInfos = null;

        /// <summary>
        /// This field and the four below stay null until the matching Merge method creates them;
        /// IsLoaded reports true only once all five are non-null.
        /// </summary>
        private XMLRibbon m_xmlRibbon = null;

        internal XMLContextMenus m_xmlContextMenus = null;

        internal XMLStartMenu m_xmlStartMenu = null;

        internal XMLStatusBars m_xmlStatusBars = null;

        internal XMLDockBars m_xmlDockBars = null;

        #endregion

        #region

        public bool IsDesigning
        {
            get
            {
                return this.m_isDesigning;
            }

            // Set this only after MergeRibbons and MergeStartMenus have run, since before that
            // both targets are null and the assignments throw NullReferenceException.
            internal set
            {
                this.m_isDesigning = value;

                this.m_xmlRibbon.IsDesigning = value;

                this.m_xmlStartMenu.IsDesigning = value;
            }
        }

        public bool IsLoaded
        {
            get
            {
                //只有当所有的UI元素都加载了才是加载完成
                if (this.m_xmlContextMenus != null && this.m_xmlDockBars != null && this.m_xmlRibbon != null && this.m_xmlStartMenu != null && this.m_xmlStatusBars != null)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region

        /// <summary>
        /// Each read returns a new array copied from the list, so changes to the array do not reach
        /// the collection.
        /// </summary>
        public PluginInfo[] PluginInfos
        {
            get
            {
                return this.m_pluginInfos.ToArray();
            }
        }

        public int Count
        {
            get
            {
                return this.m_pluginInfos.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        internal PluginInfo[] ToArray()
        {
            return this.m_pluginInfos.ToArray();
        }

        #region 应用程序原始的UI元素

        internal XMLRibbon ApplicationRibbon
        {
            get
            {
                return this.m_xmlRibbon;
            }
        }

        internal XMLContextMenus ApplicationContextMenus
        {
            get
            {
                return this.m_xmlContextMenus;
            }
        }

        internal XMLStartMenu ApplicationStartMenu
        {
            get
            {
                return this.m_xmlStartMenu;
            }
        }

        internal XMLStatusBars ApplicationStatusBars
        {
            get
            {
                return this.m_xmlStatusBars;
            }
        }

        internal XMLDockBars ApplicationDockBars
        {
            get
            {
                return this.m_xmlDockBars;
            }
        }

        #endregion

        #endregion

        #region

        private int m_currentIndex = -1;

        internal PluginInfoCollection()
        {
            this.m_pluginInfos = new List<PluginInfo>();
            this.m_currentIndex = -1;
        }

        #region IList实现

        /// <inheritdoc />
        public void Sort()
        {
            // Uses the default comparer of PluginInfo; List.Sort throws InvalidOperationException
            // if that type cannot be compared.
            this.m_pluginInfos.Sort();
        }

        /// <inheritdoc />
        public void Add(PluginInfo item)
        {
            this.m_pluginInfos.Add(item);
        }

        /// <inheritdoc />
        public void Clear()
        {
            this.m_pluginInfos.Clear();
        }

        /// <inheritdoc />
        public bool Contains(PluginInfo item)
        {
            return this.m_pluginInfos.Contains(item);
        }

        /// <inheritdoc />
        public void CopyTo(PluginInfo[] array, int arrayIndex)
        {
        }

        /// <inheritdoc />
        public bool Remove(PluginInfo item)
        {
            return this.m_pluginInfos.Remove(item);
        }

        #endregion IList实现

        /// <summary>
        /// The start menu step keeps the default visibility if no plugin defines a start menu,
        /// so the status bar, context menu and dock bar merges still run.
        /// </summary>
        internal void MergeUIElements()
        {
            // Each step replaces its object with a new one, so calling this again rebuilds from
            // the current list instead of adding to the earlier result.
            this.MergeRibbons();

            this.MergeStartMenus();
            
            this.MergeStatusBars();

            this.MergeContextMenus();

            this.MergeDockBars();
        }

        /// <summary>
        /// Unlike the private merges, this method returns true even when a step throws, because the
        /// catch swallows the exception; m_xmlRibbon then keeps whatever the new object held at
        /// that point.
        /// </summary>
        internal bool MergeRibbons()
        {
            try
            {
                this.m_xmlRibbon = new XMLRibbon();

                // Goes through a new enumerator of this collection's list.
                foreach (var info in this)
                {
                    if (info.RibbonDefine != null)
                    {
                        this.m_xmlRibbon.Merge(info.RibbonDefine);
                    }
                }

                this.m_xmlRibbon.LoadFormClassDictionary();

                // 排序，这样后期才可以直接读取XML.且只要排序一次即可。
                this.m_xmlRibbon.Sort();
            }
            catch
            {
                
            }

            return true;
        }

        private bool MergeContextMenus()
        {
            bool result = false;

            // Replaces any earlier result; with no definitions, the new empty object is still
            // sorted and kept, so the field is no longer null.
            this.m_xmlContextMenus = new XMLContextMenus();

            foreach (PluginInfo info in this)
            {
                if (info.ContextMenuDefines != null)
                {
                    this.m_xmlContextMenus.Merge(info.ContextMenuDefines);
                }
            }
            this.m_xmlContextMenus.Sort();

            // Always true when reached; an exception from Merge or Sort propagates to the caller
            // instead.
            result = true;

            return result;
        }

        private bool MergeStartMenus()
        {
            bool result = false;

            this.m_xmlStartMenu = new XMLStartMenu();

            XMLStartMenu tempStartMenu = null;
            // Takes Visible from the first plugin in list order that defines a start menu; if none
            // does, tempStartMenu stays null and the default Visible is kept.
            for (int i = 0; i < this.PluginInfos.Length; i++)
            {
                PluginInfo pluginInfo = this.PluginInfos[i];
                if (pluginInfo != null && pluginInfo.StartMenuDefines != null)
                {
                    tempStartMenu = pluginInfo.StartMenuDefines;
                    break;
                }
            }

            if (tempStartMenu != null)
            {
                this.m_xmlStartMenu.Visible = tempStartMenu.Visible;
            }

            foreach (PluginInfo info in this)
            {
                if (info.StartMenuDefines != null)
                {
                    // Recent-file visibility is ANDed over every plugin that defines a start menu,
                    // so a single plugin that hides it hides it in the merged menu, whatever
                    // Visible came from the first one.
                    this.m_xmlStartMenu.IsRecentFileVisible = this.m_xmlStartMenu.IsRecentFileVisible && info.StartMenuDefines.IsRecentFileVisible;
                    this.m_xmlStartMenu.Merge(info.StartMenuDefines);
                }
            }

            // 排序，这样后期才可以直接读取XML.且只要排序一次即可。
            this.m_xmlStartMenu.Sort();

            result = true;

            return result;
        }

        private bool MergeDockBars()
        {
            bool result = false;

            this.m_xmlDockBars = new XMLDockBars();

            foreach (PluginInfo info in this)
            {
                if (info.DockBarDefines != null)
                {
                    this.m_xmlDockBars.Merge(info.DockBarDefines);
                }
            }

            // 排序，这样后期才可以直接读取XML.且只要排序一次即可。
            this.m_xmlDockBars.Sort();

            result = true;

            return result;
        }


        private bool MergeStatusBars()
        {
            bool result = false;

            this.m_xmlStatusBars = new XMLStatusBars();

            foreach (PluginInfo info in this)
            {
                if (info.StatusBarDefines != null)
                {
                    this.m_xmlStatusBars.Merge(info.StatusBarDefines);
                }
            }

            // 排序，这样后期才可以直接读取XML.且只要排序一次即可。
            this.m_xmlStatusBars.Sort();

            result = true;

            return result;
        }

        #endregion

        #region IEnumerator 成员

        public PluginInfo Current
        {
            get
            {
                // Reads this object's own index, not the enumerator that foreach receives; before
                // the first MoveNext, or after it returns false, the index is -1 and the list
                // throws ArgumentOutOfRangeException.
                return this.m_pluginInfos[this.m_currentIndex];
            }
        }

        public void Dispose()
        {
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.m_pluginInfos[this.m_currentIndex];
            }
        }

        public bool MoveNext()
        {
            bool result = true;

            // Advances first and checks afterwards, so with three items the calls return true
            // three times and false on the fourth, which also resets the index to -1 for a new
            // pass.
            this.m_currentIndex++;

            if (this.m_currentIndex >= this.Count)
            {
                result = false;
                this.Reset();
            }

            return result;
        }

        public void Reset()
        {
            this.m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable 成员

        public IEnumerator<PluginInfo> GetEnumerator()
        {
            // Hands back a new enumerator of the list, so each foreach has its own position.
            this.Reset();
            return this.m_pluginInfos.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Resets only this object's own index; the returned list enumerator starts from the
            // beginning in any case.
            this.Reset();
            return this.m_pluginInfos.GetEnumerator();
        }

        #endregion

        #region IList<PluginInfo> 成员


        public int IndexOf(PluginInfo item)
        {
            return this.m_pluginInfos.IndexOf(item);
        }

        public void Insert(int index, PluginInfo item)
        {
            // Passes straight through to the list, which throws ArgumentOutOfRangeException for an
            // index below 0 or above Count.
            this.m_pluginInfos.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this.m_pluginInfos.RemoveAt(index);
        }

        /// <summary>
        /// The index must be in 0 to Count - 1 for both get and set; otherwise the list throws.
        /// </summary>
        public PluginInfo this[int index]
        {
            get
            {
                return this.m_pluginInfos[index];
            }
            set
            {
                this.m_pluginInfos[index] = value;
            }
        }
        #endregion
    }
}
