/*
 * Represents a separator entry. It reports itself as a non-container, so a group's Merge copies it
 * rather than merging it, and it leaves parsing to the base Initialize.
 */
namespace SuperMap.Desktop
{
    internal class XMLSeparator : XMLCommand
    {
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        public XMLSeparator()
        {
            m_commandType = XMLCommandType.Separator;
        }
        internal override bool Initialize(System.Xml.XmlElement xmlNodeCommand)
        {
            return base.Initialize(xmlNodeCommand);
        }
    }
}
