/*
 * Holds help settings, a help type number and an online help address, which keep their defaults
 * until set through the properties; the constructor takes an XML element but reads nothing from
 * it.
 */
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class XMLHelp : XMLBase
    {
        protected int m_helpType = 1; // 1 表示Htm 2表示chm
        protected string m_onlineUrl = "http://help.example/onlinedoc/deskpronet/"; // 在线帮助URL

        public XMLHelp(XmlElement xmlElement)
        {
        }

        /// <summary>
        /// Any int is stored without a check, although the field comment names only 1 and 2.
        /// </summary>
        public int HelpType
        {
            set
            {
                this.m_helpType = value;
            }
            get
            {
                return this.m_helpType;
            }
        }

        public string OnlineURL
        {
            set
            {
                this.m_onlineUrl = value;
            }
            get
            {
                return this.m_onlineUrl;
            }
        }
    }
}
