/*
 * Exposes a query-section object through the read-only Query property, so nothing outside this
 * class can replace it.
 */
using System.Xml;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class XMLData : XMLBase
    {
        private XMLQuery m_xmlQuery;

        public XMLData(XmlElement xmlElement)
        {
        }

        #region 属性

        /// <summary>
        /// 获取查询中的属性
        /// </summary>
        public XMLQuery Query
        {
            get
            {
                return m_xmlQuery;
            }
        }
        #endregion 
    }
}
