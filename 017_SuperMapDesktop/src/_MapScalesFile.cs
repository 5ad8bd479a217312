using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 比例尺文件：reads and writes a list of map scales as an XML file the user picks
    /// (&lt;MapScales&gt;&lt;Scale&gt;0.0001&lt;/Scale&gt;...&lt;/MapScales&gt;).
    /// </summary>
    internal static class _MapScalesFile
    {
        private const string Filter = "XML (*.xml)|*.xml";
        private const string RootName = "MapScales";
        private const string ScaleName = "Scale";

        /// <summary>
        /// The scales of the file the user opens; null when none is chosen.
        /// </summary>
        internal static List<double> FromMapScaleMXL()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Filter;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return ReadScales(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes the scales to the file the user names; false when none is chosen.
        /// </summary>
        internal static bool ToMapScaleMXL(double[] scales)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = Filter;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                WriteScales(dialog.FileName, scales);
                return true;
            }
        }

        internal static List<double> ReadScales(string fileName)
        {
            List<double> scales = new List<double>();
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlNode node in document.GetElementsByTagName(ScaleName))
            {
                scales.Add(double.Parse(node.InnerText, CultureInfo.InvariantCulture));
            }
            return scales;
        }

        internal static void WriteScales(string fileName, double[] scales)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(RootName);
            document.AppendChild(root);
            foreach (double scale in scales)
            {
                XmlElement element = document.CreateElement(ScaleName);
                element.InnerText = scale.ToString("R", CultureInfo.InvariantCulture);
                root.AppendChild(element);
            }
            document.Save(fileName);
        }
    }
}
