// Stand-in for the engine's SuperMap.Data.LinkItems: the links of a query to other tables, held as they are added.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class LinkItems
    {
        private readonly List<LinkItem> m_items = new List<LinkItem>();

        public int Count { get { return m_items.Count; } }
        public LinkItem this[int index] { get { return m_items[index]; } }
        public int Add(LinkItem item) { m_items.Add(item); return m_items.Count - 1; }
        public void Clear() { m_items.Clear(); }
    }

    // A link from the queried dataset to a foreign table through key fields.
    public class LinkItem
    {
        public string ForeignTable { get; set; }
        public string[] ForeignKeys { get; set; }
        public string[] PrimaryKeys { get; set; }
    }
}
