/*
 * Bundles a tabular with a list of rows, each row a dictionary from string keys to values, so both
 * travel together as one object and can be set at construction or later.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
    class ClipFullRowContext
    {
        private SuperTabular m_currentTabular;
        private List<Dictionary<string, object>> m_data;

        public ClipFullRowContext()
        {
            // The parameterless constructor leaves both properties null until they are set.
            this.m_currentTabular = null;
            this.m_data = null;
        }

        public ClipFullRowContext(SuperTabular superTabular, List<Dictionary<string, object>> data)
        {
            this.m_currentTabular = superTabular;
            this.m_data = data;
        }

        public SuperTabular CurrentTabular
        {
            get { return this.m_currentTabular; }
            set { this.m_currentTabular = value; }
        }

        public List<Dictionary<string, object>> Data
        {
            get { return this.m_data; }
            set { this.m_data = value; }
        }
    }
}
