// Stand-in for the engine's SuperMap.Data.SpatialTemporalObject: a named list of timed items (a dataset and the
// XML file it came from), written to and read from an XML file of this stand-in's own plain form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace SuperMap.Data
{
    public class SpatialTemporalObject
    {
        private readonly List<SpatialTemporalItemInfo> m_items = new List<SpatialTemporalItemInfo>();

        public string Name { get; set; }
        public string Description { get; set; }

        // The object's own list: items added to it belong to the object.
        public List<SpatialTemporalItemInfo> GetAllItemInfos() { return m_items; }
        public int GetCount() { return m_items.Count; }

        public void AddItem(DateTime time, string datasetName, string itemKey, string sourceXml)
        {
            m_items.Add(new SpatialTemporalItemInfo { Time = time, DatasetName = datasetName, ItemKey = itemKey, SourceXml = sourceXml });
        }

        // Writes the object to the file; the file's path, or empty when it cannot be written.
        public string ToXML(string fileName)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("SpatialTemporalObject");
                root.SetAttribute("name", Name ?? string.Empty);
                root.SetAttribute("description", Description ?? string.Empty);
                foreach (SpatialTemporalItemInfo item in m_items)
                {
                    XmlElement element = document.CreateElement("Item");
                    element.SetAttribute("key", item.ItemKey ?? string.Empty);
                    element.SetAttribute("time", item.Time.ToString("o", CultureInfo.InvariantCulture));
                    element.SetAttribute("dataset", item.DatasetName ?? string.Empty);
                    element.SetAttribute("source", item.SourceXml ?? string.Empty);
                    root.AppendChild(element);
                }
                document.AppendChild(root);
                document.Save(fileName);
                return fileName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        // Reads an object written by ToXML in place of this one's items; false when the file holds none.
        public bool FromXML(string fileName)
        {
            try
            {
                XmlDocument document = new XmlDocument { XmlResolver = null };
                document.Load(fileName);
                XmlElement root = document.DocumentElement;
                if (root == null || root.Name != "SpatialTemporalObject")
                {
                    return false;
                }
                m_items.Clear();
                Name = root.GetAttribute("name");
                Description = root.GetAttribute("description");
                foreach (XmlElement element in root.GetElementsByTagName("Item"))
                {
                    AddItem(DateTime.Parse(element.GetAttribute("time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), element.GetAttribute("dataset"), element.GetAttribute("key"), element.GetAttribute("source"));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
