// Stand-in for the engine's SuperMap.Layout.LayoutSelection: plain, only the members that callers use.
using System;
using System.Collections.Generic;

namespace SuperMap.Layout
{
    /// <summary>
    /// The IDs of the layout's selected elements.
    /// </summary>
    public class LayoutSelection
    {
        private readonly List<int> m_ids = new List<int>();

        public int Count
        {
            get { return m_ids.Count; }
        }

        public int this[int index]
        {
            get { return m_ids[index]; }
        }
    }
}
