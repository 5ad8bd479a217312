/*
 * Holds two identifier strings and a name for one feature; the constructor sets all three, and
 * each property reads or replaces its field without any check, so null is stored as given.
 */
namespace SuperMap.Desktop
{
    public class Feature
    {
        private string m_GB06ID;
        public string GB06ID
        {
            get { return m_GB06ID; }
            set { m_GB06ID = value; }
        }

        private string m_GB92ID;
        public string GB92ID
        {
            get { return m_GB92ID; }
            set { m_GB92ID = value; }
        }

        private string m_name;
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public Feature(string gb06ID, string gb92ID, string name)
        {
            m_GB06ID = gb06ID;
            m_GB92ID = gb92ID;
            // Goes through the setter, which only stores the value, so the result matches the
            // direct field writes above.
            Name = name;
        }
    }
}
