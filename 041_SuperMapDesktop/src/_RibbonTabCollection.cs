/*
 * Adapts a docking-library ribbon tab collection to IRibbonTabCollection by forwarding every call
 * to the wrapped collection. Interface tabs are converted with as, so a tab that is not a library
 * RibbonTab is passed on as null, and items read back are converted to IRibbonTab the same way.
 * These members do not use the storage inherited from CollectionBase, and the Clear, Count,
 * GetEnumerator and RemoveAt declared here hide the base versions.
 */
namespace SuperMap.Desktop
{
    using Janus.Windows.Ribbon;
    using System;
    using System.Collections;

    internal class _RibbonTabCollection : CollectionBase, IRibbonTabCollection, IList, ICollection, IEnumerable
    {
        private RibbonTabCollection m_ribbonTabs;

        /// <summary>
        /// A null argument leaves the wrapped collection null, and every member except ToArray then
        /// throws on use.
        /// </summary>
        internal _RibbonTabCollection(RibbonTabCollection tabCollection)
        {
            if (tabCollection != null)
            {
                this.m_ribbonTabs = tabCollection;
            }
        }

        public void Add(IRibbonTab tab)
        {
            this.m_ribbonTabs.Add(tab as RibbonTab);
        }

        public void AddRange(IRibbonTab[] tabs)
        {
            // Each element is converted to RibbonTab on its own.
            RibbonTab[] ribbonTabs = new RibbonTab[tabs.Length];
            for (int i = 0; i < tabs.Length; i++)
            {
                ribbonTabs[i] = tabs[i] as RibbonTab;
            }
            this.m_ribbonTabs.AddRange(ribbonTabs);
        }

        public void Clear()
        {
            this.m_ribbonTabs.Clear();
        }

        public bool Contains(IRibbonTab tab)
        {
            return this.m_ribbonTabs.Contains(tab as RibbonTab);
        }

        /// <summary>
        /// Finds a tab by its id string rather than by reference.
        /// </summary>
        public bool Contains(string id)
        {
            return this.m_ribbonTabs.Contains(id);
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_ribbonTabs.GetEnumerator();
        }

        public int IndexOf(IRibbonTab tab)
        {
            return this.m_ribbonTabs.IndexOf(tab as RibbonTab);
        }

        public void Insert(int index, IRibbonTab tab)
        {
            this.m_ribbonTabs.Insert(index, tab as RibbonTab);
        }

        public void Remove(IRibbonTab tab)
        {
            this.m_ribbonTabs.Remove(tab as RibbonTab);
        }

        public void RemoveAt(int index)
        {
            this.m_ribbonTabs.RemoveAt(index);
        }

        /// <summary>
        /// Copies the tabs by index into a new array. An empty or missing collection gives a
        /// zero-length array, never null, and an exception during copying is logged and returns the
        /// array as filled so far.
        /// </summary>
        public IRibbonTab[] ToArray()
        {
            IRibbonTab[] tabArray = new IRibbonTab[0];
            try
            {
                if ((this.m_ribbonTabs != null) && (this.m_ribbonTabs.Count > 0))
                {
                    tabArray = new IRibbonTab[this.m_ribbonTabs.Count];
                    for (int i = 0; i < this.m_ribbonTabs.Count; i++)
                    {
                        tabArray[i] = this.m_ribbonTabs[i] as IRibbonTab;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return tabArray;
        }

        /// <summary>
        /// Out-of-range indexes and unknown ids behave as the wrapped collection makes them behave;
        /// a stored item that is not an IRibbonTab comes back as null.
        /// </summary>
        public IRibbonTab this[int index]
        {
            get
            {
                return (this.m_ribbonTabs[index] as IRibbonTab);
            }
        }

        public IRibbonTab this[string id]
        {
            get
            {
                return (this.m_ribbonTabs[id] as IRibbonTab);
            }
        }

        public int Count
        {
            get
            {
                return this.m_ribbonTabs.Count;
            }
        }
    }
}
