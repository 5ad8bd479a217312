/*
 * Describes one validation check: its number, level, description and reference text. Library code
 * fills these through internal setters, and callers read them.
 */
namespace SuperMap.Chart
{
    public class S58Information
    {
        private int m_checkID;
        private string m_level;
        private string m_strDescription;
        private string m_strReference;

        internal S58Information()
        {
            // CheckID starts at -1, unlike S57Error.CheckID, which starts at 0; the strings start
            // null.
            this.m_checkID = -1;
            this.m_strDescription = null;
            this.m_strReference = null;
            this.m_level = null;
        }

        public int CheckID
        {
            get
            {
                return this.m_checkID;
            }
            internal set
            {
                this.m_checkID = value;
            }
        }

        public string Description
        {
            get
            {
                return this.m_strDescription;
            }
            internal set
            {
                this.m_strDescription = value;
            }
        }

        public string Level
        {
            get
            {
                // Level is a free string, and this class sets no allowed values for it.
                return this.m_level;
            }
            internal set
            {
                this.m_level = value;
            }
        }

        public string Reference
        {
            get
            {
                return this.m_strReference;
            }
            internal set
            {
                this.m_strReference = value;
            }
        }
    }
}
