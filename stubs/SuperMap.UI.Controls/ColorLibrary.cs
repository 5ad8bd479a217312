// Stand-in for the engine's SuperMap.UI.ColorLibrary: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// The colours that the palettes offer.
    /// </summary>
    public class ColorLibrary
    {
        private System.Collections.Generic.List<Color> m_colors = new System.Collections.Generic.List<Color>
        {
            Color.White, Color.Black, Color.Red, Color.Orange, Color.Yellow, Color.Lime,
            Color.Green, Color.Cyan, Color.Blue, Color.Purple, Color.Magenta, Color.Gray
        };

        internal System.Collections.Generic.List<Color> Colors
        {
            get { return m_colors; }
        }

        /// <summary>
        /// Writes the library's colours to an XML file, one ARGB value a colour, in their order.
        /// </summary>
        public bool ToFile(string fileName)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = document.CreateElement("ColorLibrary");
            document.AppendChild(root);
            foreach (Color color in m_colors)
            {
                root.AppendChild(document.CreateElement("Color")).InnerText = color.ToArgb().ToString();
            }
            document.Save(fileName);
            return true;
        }
    }
}
