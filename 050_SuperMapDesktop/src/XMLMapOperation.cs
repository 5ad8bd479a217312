/*
 * Holds two integer selection-mode settings for map operations, defaulting to 0 for positive
 * selection and 2 for reverse selection. The properties store values as given, with no range
 * check.
 */
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLMapOperation : XMLBase
    {
        protected int m_positiveSelectMode = 0;
        protected int m_reverseselectMode = 2;

        public XMLMapOperation(XmlElement xmlElement)
        {
        }
        public int PositiveSelectMode
        {
            get
            {
                return m_positiveSelectMode;
            }
            set
            {
                m_positiveSelectMode = value;
            }
        }
        public int ReverseselectMode
        {
            get
            {
                return m_reverseselectMode;
            }
            set
            {
                m_reverseselectMode = value;
            }
        }
    }
}
