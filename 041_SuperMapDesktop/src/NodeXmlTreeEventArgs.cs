/*
 * Event data that wraps one XmlDocument, passed to the internal constructor and returned unchanged
 * by the read-only XmlTree property.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Xml;

    internal class NodeXmlTreeEventArgs : System.EventArgs
    {
        private XmlDocument m_xmlTree;

        internal NodeXmlTreeEventArgs(XmlDocument xmlTree)
        {
            this.m_xmlTree = xmlTree;
        }

        internal XmlDocument XmlTree
        {
            get
            {
                return this.m_xmlTree;
            }
        }
    }
}
