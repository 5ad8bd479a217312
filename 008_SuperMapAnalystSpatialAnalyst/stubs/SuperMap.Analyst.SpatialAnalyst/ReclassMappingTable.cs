// The half of SuperMap.Analyst.SpatialAnalyst.ReclassMappingTable that no file holds: the table written to and read
// from an XML file (its type, missing and no-value settings, and each segment), as part 032's reclass form exports and imports it.
using System;
using System.Globalization;
using System.Xml;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class ReclassMappingTable
    {
        public bool ToXMLFile(string fileName)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("ReclassMappingTable");
                document.AppendChild(root);
                root.SetAttribute("ReclassType", m_Type.ToString());
                root.SetAttribute("RetainMissingValue", m_bRetainMissingValue.ToString());
                root.SetAttribute("ChangeMissingValueTo", m_ChangeMissingValueTo.ToString("R", CultureInfo.InvariantCulture));
                root.SetAttribute("RetainNoValue", m_bRetainNoValue.ToString());
                root.SetAttribute("ChangeNoValueTo", m_ChangeNoValueTo.ToString("R", CultureInfo.InvariantCulture));
                for (int i = 0; i < SegmentCount; i++)
                {
                    XmlElement segment = document.CreateElement("Segment");
                    segment.SetAttribute("StartValue", m_Segments[i].StartValue.ToString("R", CultureInfo.InvariantCulture));
                    segment.SetAttribute("EndValue", m_Segments[i].EndValue.ToString("R", CultureInfo.InvariantCulture));
                    segment.SetAttribute("NewValue", m_Segments[i].NewValue.ToString("R", CultureInfo.InvariantCulture));
                    segment.SetAttribute("SegmentType", m_Segments[i].SegmentType.ToString());
                    root.AppendChild(segment);
                }
                document.Save(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FromXMLFile(string fileName)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(fileName);
                XmlElement root = document.DocumentElement;
                if (root == null || root.Name != "ReclassMappingTable")
                {
                    return false;
                }
                XmlNodeList nodes = root.GetElementsByTagName("Segment");
                ReclassSegment[] segments = new ReclassSegment[nodes.Count];
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlElement node = (XmlElement)nodes[i];
                    segments[i] = new ReclassSegment();
                    segments[i].StartValue = double.Parse(node.GetAttribute("StartValue"), CultureInfo.InvariantCulture);
                    segments[i].EndValue = double.Parse(node.GetAttribute("EndValue"), CultureInfo.InvariantCulture);
                    segments[i].NewValue = double.Parse(node.GetAttribute("NewValue"), CultureInfo.InvariantCulture);
                    segments[i].SegmentType = (ReclassSegmentType)Enum.Parse(typeof(ReclassSegmentType), node.GetAttribute("SegmentType"));
                }
                m_Type = (ReclassType)Enum.Parse(typeof(ReclassType), root.GetAttribute("ReclassType"));
                m_bRetainMissingValue = bool.Parse(root.GetAttribute("RetainMissingValue"));
                m_ChangeMissingValueTo = double.Parse(root.GetAttribute("ChangeMissingValueTo"), CultureInfo.InvariantCulture);
                m_bRetainNoValue = bool.Parse(root.GetAttribute("RetainNoValue"));
                m_ChangeNoValueTo = double.Parse(root.GetAttribute("ChangeNoValueTo"), CultureInfo.InvariantCulture);
                m_Segments = segments;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
