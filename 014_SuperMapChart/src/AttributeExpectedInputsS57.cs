/*
 * Describes one expected input of a chart attribute: an ID with its meaning, definition and
 * references. Only code inside this assembly can create an instance or set its values, so callers
 * see them read-only.
 */
namespace SuperMap.Chart
{
    public class AttributeExpectedInputsS57
    {
        private int m_ID;
        private string m_meaning;
        private string m_definition;
        private string m_references;

        internal AttributeExpectedInputsS57()
        {
            // A fresh instance has ID 0 and null texts until assembly code sets them.
            m_ID = 0;
            m_meaning = null;
            m_definition = null;
            m_references = null;
        }
        public int ID
        {
            get { return m_ID; }
            internal set { m_ID = value; }
        }
        public string Meaning
        {
            get { return m_meaning; }
            internal set { m_meaning = value; }
        }
        public string Definition
        {
            get { return m_definition; }
            internal set { m_definition = value; }
        }
        public string References
        {
            get { return m_references; }
            internal set { m_references = value; }
        }
    }
}
