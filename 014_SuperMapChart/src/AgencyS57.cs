/*
 * Holds one agency's token, numeric code and name for callers to read; only code in this assembly
 * can create an instance or set its values, and a fresh one has null strings and code -1.
 */
namespace SuperMap.Chart
{
    public class AgencyS57
    {
        private string m_token;
        private string m_agencyName;
        private int m_code;
        internal AgencyS57()
        {
            m_token = null;
            m_code = -1;
            m_agencyName = null;
        }

        public string Token
        {
            get { return m_token; }
            internal set { m_token = value; }
        }
        public int Code
        {
            get { return m_code; }
            internal set { m_code = value; }
        }
        public string AgencyName
        {
            get { return m_agencyName; }
            internal set { m_agencyName = value; }
        }
    }
}
