/*
 * Holds a color scheme (header metadata, a color system, an interval-color build method and an
 * ordered collection of key colors) and round-trips it through an XML string whose element names
 * come from _ColorSchemeTags. FromXML replaces the fields and key colors from a ColorScheme root
 * with FileHeader and DataBlock children, and ToXML writes the same layout back. MakeColors and
 * the two DrawColorScheme overloads expand the key colors into a longer color list, either as a
 * gradient or through ColorBuilderRandom, depending on IntervalColorBuildMethod. The key color
 * collection is created with this scheme as its owner and is only cleared and refilled, never
 * replaced.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SuperMap.Desktop.Properties;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Element names shared by FromXML and ToXML. KeyColor is joined with a 1-based index, so the
    /// third key color is stored under an element named KeyColor3.
    /// </summary>
    internal static class _ColorSchemeTags
    {
        public static string g_ColorScheme = "ColorScheme";
        public static string g_FileHeader = "FileHeader";
        public static string g_FileType = "FileType";
        public static string g_Version = "Version";
        public static string g_Name = "Name";
        public static string g_Author = "Author";
        public static string g_Description = "Description";
        public static string g_ColorSystem = "ColorSystem";
        public static string g_IntervalColorBuildMethod = "IntervalColorBuildMethod";
        public static string g_KeyColorCount = "KeyColorCount";
        public static string g_IntervalColorCount = "IntervalColorCount";
        public static string g_DataBlock = "DataBlock";
        public static string g_KeyColor = "KeyColor";
        public static string g_Red = "Red";
        public static string g_Green = "Green";
        public static string g_Blue = "Blue";
        public static string g_Hue = "Hue";
        public static string g_Saturation = "Saturation";
        public static string g_Value = "Value";
    }


    /// <summary>
    /// 色彩方案。
    /// </summary>
    public class ColorScheme
    {
        /// <summary>
        /// Decides which child elements of each key color are read and written: Red, Green and Blue
        /// for CS_RGB, or Hue, Saturation and Value for CS_HSB.
        /// </summary>
        ColorSystem m_colorSystem;
        uint m_fileType;
        uint m_version;
        string m_name;
        string m_author;
        string m_description;
        /// <summary>
        /// No method in this class changes it; callers set and read it through Modified.
        /// </summary>
        bool m_bModified;
        string m_FilePath;

        /// <summary>
        /// FromXML overwrites this from the IntervalColorCount header element.
        /// </summary>
        uint m_intervalColorCount = 32;
        /// <summary>
        /// ICBM_GRADIENT selects a gradient in MakeColors and in both DrawColorScheme overloads;
        /// any other value selects ColorBuilderRandom.
        /// </summary>
        IntervalColorBuildMethod m_emICBM;
        ColorCollection m_keyColors;

        /// <summary>
        /// 创建色彩方案对象。
        /// </summary>
        public ColorScheme()
        {
            this.m_emICBM = IntervalColorBuildMethod.ICBM_GRADIENT;
            // Written as the FileType header element by ToXML; FromXML does not read FileType, so
            // a loaded scheme keeps the value it already had.
            this.m_fileType = 678370u;
            this.m_intervalColorCount = 32;
            // The collection is constructed with this scheme as its owner.
            this.m_keyColors = new ColorCollection(this);
        }


        /// <summary>
        /// 创建色彩方案对象。
        /// </summary>
        /// <param name="colorScheme">色彩方案对象</param>
        public ColorScheme(ColorScheme colorScheme)
        {
            this.m_colorSystem = colorScheme.ColorSystem;
            this.m_version = colorScheme.Version;
            this.m_FilePath = colorScheme.FilePath;
            this.m_fileType = colorScheme.SchemeFileType;
            this.m_name = colorScheme.Name;
            this.m_author = colorScheme.Author;
            this.m_description = colorScheme.Description;
            this.m_intervalColorCount = colorScheme.IntervalColorCount;
            this.m_emICBM = colorScheme.IntervalColorBuildMethod;
            // The copy gets its own collection, filled from an array of the source's key colors,
            // so adding or removing key colors on one scheme leaves the other's collection
            // unchanged. Modified is not copied and starts as false.
            this.m_keyColors = new ColorCollection(this);
            this.m_keyColors.AddRange(colorScheme.KeyColors.ToArray());
        }

        /// <summary>
        /// 颜色系统模式。
        /// </summary>
        public ColorSystem ColorSystem
        {
            get
            {
                return this.m_colorSystem;
            }
            set
            {
                this.m_colorSystem = value;
            }
        }

        /// <summary>
        /// 文件类型标识。
        /// </summary>
        public uint SchemeFileType
        {
            get
            {
                return this.m_fileType;
            }
            set
            {
                this.m_fileType = value;
            }
        }

        /// <summary>
        /// 产生新色彩方案的算法版本号。
        /// </summary>
        public uint Version
        {
            get
            {
                return this.m_version;
            }
            set
            {
                this.m_version = value;
            }
        }

        /// <summary>
        /// 名字。
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// 作者。
        /// </summary>
        public string Author
        {
            get
            {
                return this.m_author;
            }
            set
            {
                this.m_author = value;
            }
        }

        /// <summary>
        /// 描述性文本。
        /// </summary>
        public string Description
        {
            get
            {
                return this.m_description;
            }
            set
            {
                this.m_description = value;
            }
        }

        /// <summary>
        /// 表示色彩方案是否被修改过。
        /// </summary>
        public bool Modified
        {
            get { return this.m_bModified; }
            set { this.m_bModified = value; }
        }

        /// <summary>
        /// 色彩方案文件路径
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.m_FilePath;
            }
            set
            {
                // A null assignment is ignored, so the previous path stays.
                if (value != null)
                {
                    this.m_FilePath = value;
                }
            }
        }

        /// <summary>
        /// 色彩数目
        /// </summary>
        public uint IntervalColorCount
        {
            get
            {
                return this.m_intervalColorCount;
            }
            set
            {
                this.m_intervalColorCount = value;
            }
        }

        /// <summary>
        /// 间隔色生成方式
        /// </summary>
        public IntervalColorBuildMethod IntervalColorBuildMethod
        {
            get
            {
                return this.m_emICBM;
            }
            set
            {
                this.m_emICBM = value;
            }
        }

        /// <summary>
        /// 关键色集合
        /// </summary>
        public ColorCollection KeyColors
        {
            get
            {
                return this.m_keyColors;
            }
        }

        /// <summary>
        /// 从指定xml读取色彩方案
        /// </summary>
        /// <param name="xml"></param>
        public virtual bool FromXML(string xml)
        {
            // Any exception from parsing, from dereferencing a missing element or from a number
            // conversion is swallowed and leaves result false. Fields assigned before the failure
            // keep their new values.
            bool result = false;
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external references in the document are not fetched while it
                // loads.
                document.XmlResolver = null;
                document.LoadXml(xml);

                // The XmlNode string indexer returns the first child element with that name, or
                // null when there is none; a null here fails on the next dereference and ends in
                // the catch.
                XmlElement rootElement = document[_ColorSchemeTags.g_ColorScheme];
                XmlElement fileHeaderElement = rootElement[_ColorSchemeTags.g_FileHeader];

                XmlElement versionElement = fileHeaderElement[_ColorSchemeTags.g_Version];
                this.m_version = Convert.ToUInt32(versionElement.InnerText);
                XmlElement nameElement = fileHeaderElement[_ColorSchemeTags.g_Name];
                this.m_name = nameElement.InnerText;
                XmlElement authorElement = fileHeaderElement[_ColorSchemeTags.g_Author];
                this.m_author = authorElement.InnerText;
                XmlElement descriptElement = fileHeaderElement[_ColorSchemeTags.g_Description];
                this.m_description = descriptElement.InnerText;

                XmlElement colorSystemElement = fileHeaderElement[_ColorSchemeTags.g_ColorSystem];
                // The enum is stored as its unsigned number, matching how ToXML writes it.
                this.m_colorSystem = (ColorSystem)Convert.ToUInt32(colorSystemElement.InnerText);

                XmlElement intervalColorBuildMethodElement = fileHeaderElement[_ColorSchemeTags.g_IntervalColorBuildMethod];
                this.m_emICBM = (IntervalColorBuildMethod)Convert.ToUInt32(intervalColorBuildMethodElement.InnerText);

                XmlElement keyColorCountElement = fileHeaderElement[_ColorSchemeTags.g_KeyColorCount];
                // KeyColorCount, not the number of KeyColorN elements present, decides how many
                // colors are read. A count larger than the elements present yields a null element
                // and aborts the load.
                uint keyColorCount = Convert.ToUInt32(keyColorCountElement.InnerText);

                XmlElement intervalColorCountElement = fileHeaderElement[_ColorSchemeTags.g_IntervalColorCount];
                this.m_intervalColorCount = Convert.ToUInt32(intervalColorCountElement.InnerText);

                XmlElement dataBlokElement = rootElement[_ColorSchemeTags.g_DataBlock];
                // Cleared only after every header field has been read, so a failure in the header
                // leaves the old key colors in place.
                this.m_keyColors.Clear();
             
                if (this.m_colorSystem == ColorSystem.CS_RGB)
                {
                    // With KeyColorCount 2, KeyColor1 and then KeyColor2 are read, so numbering in
                    // the file becomes order in the collection.
                    for (uint i = 0; i < keyColorCount; i++)
                    {
                        string elementName = string.Format("{0}{1}", _ColorSchemeTags.g_KeyColor, i + 1);
                        XmlElement keyColorElement = dataBlokElement[elementName];
                        int red = Convert.ToInt32(keyColorElement[_ColorSchemeTags.g_Red].InnerText);
                        int green = Convert.ToInt32(keyColorElement[_ColorSchemeTags.g_Green].InnerText);
                        int blue = Convert.ToInt32(keyColorElement[_ColorSchemeTags.g_Blue].InnerText);
                        // Alpha is not stored in the file, so every color loaded here is opaque.
                        this.m_keyColors.Add(Color.FromArgb(red, green, blue));
                    }
                }
                else if (this.m_colorSystem == ColorSystem.CS_HSB)
                {
                    for (uint i = 0; i < keyColorCount; i++)
                    {
                        string elementName = string.Format("{0}{1}", _ColorSchemeTags.g_KeyColor, i + 1);
                        XmlElement keyColorElement = dataBlokElement[elementName];                     
                        int hue = Convert.ToInt32(keyColorElement[_ColorSchemeTags.g_Hue].InnerText);
                        int sat = Convert.ToInt32(keyColorElement[_ColorSchemeTags.g_Saturation].InnerText);
                        int val = Convert.ToInt32(keyColorElement[_ColorSchemeTags.g_Value].InnerText);
                        // Saturation and value are stored as integers and scaled by 0.01 here, so
                        // a stored 75 becomes 0.75; hue is passed on unscaled.
                        ColorHSV c = new ColorHSV(hue, sat * 0.01, val * 0.01);
                        this.m_keyColors.Add(c.ToColor());
                    }
                }

                // Success requires at least one key color. A KeyColorCount of 0, or a color system
                // other than CS_RGB and CS_HSB, returns false even though the header fields were
                // already replaced.
                result = this.m_keyColors.Count > 0;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 格式化为Xml
        /// </summary>
        /// <returns></returns>
        public string ToXML()
        {
            // Stays empty if any step throws, so an empty return means serialization did not
            // complete.
            string xml = string.Empty;
            try
            {
                string elementName = string.Empty;
                // The declaration is added as text because colorDoc gets no declaration node;
                // InnerXml holds only the root element.
                string sXMLHeader = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + "\r\n";

                string elementValue = string.Empty;

                XmlDocument colorDoc = new XmlDocument();
                XmlElement rootElement = colorDoc.CreateElement(_ColorSchemeTags.g_ColorScheme);

                XmlElement headerElement = colorDoc.CreateElement(_ColorSchemeTags.g_FileHeader);
                XmlElement eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_FileType);
                eleSubItem.InnerText = this.m_fileType.ToString();
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Version);
                eleSubItem.InnerText = this.m_version.ToString();
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Name);
                eleSubItem.InnerText = this.m_name;
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Author);
                eleSubItem.InnerText = this.m_author;
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Description);
                eleSubItem.InnerText = this.m_description;
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_ColorSystem);
                // Enums are written as unsigned numbers so that FromXML can turn them back with
                // Convert.ToUInt32.
                eleSubItem.InnerText = Convert.ToUInt32(this.ColorSystem).ToString();
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_IntervalColorBuildMethod);
                eleSubItem.InnerText = Convert.ToUInt32(this.m_emICBM).ToString();
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_KeyColorCount);
                // Taken from the collection at write time, so for CS_RGB and CS_HSB it matches the
                // number of KeyColorN elements written below.
                eleSubItem.InnerText = this.m_keyColors.Count.ToString();
                headerElement.AppendChild(eleSubItem);

                eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_IntervalColorCount);
                eleSubItem.InnerText = this.m_intervalColorCount.ToString();
                headerElement.AppendChild(eleSubItem);

                rootElement.AppendChild(headerElement);

                XmlElement dataElment = colorDoc.CreateElement(_ColorSchemeTags.g_DataBlock);

                XmlElement childElement;
                int i;
                for (i = 0; i < this.m_keyColors.Count; i++)
                {
                    elementName = string.Format("{0}{1}", _ColorSchemeTags.g_KeyColor, i + 1);
                    // Each key color also gets an empty Name element and a textual ColorSystem
                    // element, and FromXML reads neither; only the three channel elements matter
                    // when loading.
                    if (this.m_colorSystem == ColorSystem.CS_RGB)
                    {
                        childElement = colorDoc.CreateElement(elementName);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Name);
                        eleSubItem.InnerText = string.Empty;
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_ColorSystem);
                        eleSubItem.InnerText = "CS_RGB";
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Red);
                        // Only R, G and B are written; FromXML rebuilds the color with
                        // Color.FromArgb from these three values.
                        eleSubItem.InnerText = this.m_keyColors[i].R.ToString();
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Green);
                        eleSubItem.InnerText = this.m_keyColors[i].G.ToString();
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Blue);
                        eleSubItem.InnerText = this.m_keyColors[i].B.ToString();
                        childElement.AppendChild(eleSubItem);

                        dataElment.AppendChild(childElement);
                    }
                    else if (this.m_colorSystem == ColorSystem.CS_HSB)
                    {
                        childElement = colorDoc.CreateElement(elementName);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Name);
                        eleSubItem.InnerText = string.Empty;
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_ColorSystem);
                        eleSubItem.InnerText = "CS_HSB";
                        childElement.AppendChild(eleSubItem);
                        ColorHSV hsvColor = new ColorHSV();
                        // FromXML reads the three elements below with Convert.ToInt32 and scales
                        // Saturation and Value by 0.01 before building a ColorHSV.
                        hsvColor.FromColor(this.m_keyColors[i]);
                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Hue);
                        eleSubItem.InnerText = hsvColor.H.ToString();
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Saturation);
                        eleSubItem.InnerText =hsvColor.S.ToString();
                        childElement.AppendChild(eleSubItem);

                        eleSubItem = colorDoc.CreateElement(_ColorSchemeTags.g_Value);
                        eleSubItem.InnerText = hsvColor.V.ToString();
                        childElement.AppendChild(eleSubItem);

                        dataElment.AppendChild(childElement);
                    }
                }

                rootElement.AppendChild(dataElment);

                colorDoc.AppendChild(rootElement);
                // sXMLHeader already ends in CRLF and the format adds another, so the output has a
                // blank line between the declaration and the root element.
                xml = string.Format("{0}\r\n{1}", sXMLHeader, colorDoc.InnerXml);
            }
            catch
            { 
            }

            return xml;
        }

        /// <summary>
        /// 反转关键色集
        /// </summary>
        public void ReverseKeyColor()
        {
            // Swaps pairs from both ends toward the middle. Count / 2 leaves the middle element of
            // an odd count in place; with 5 colors it swaps 0 with 4 and 1 with 3.
            for (int i = 0; i < this.m_keyColors.Count / 2; i++)
            {
                Color c = this.m_keyColors[i];
                this.m_keyColors[i] = this.m_keyColors[this.m_keyColors.Count - 1 - i];
                this.m_keyColors[this.m_keyColors.Count - 1 - i] = c;
            }
        }

        /// <summary>
        /// 生成色彩列表
        /// </summary>
        /// <param name="colorCount">需要色彩数</param>
        /// <returns>色彩</returns>
        public SuperMap.Data.Colors MakeColors(int colorCount)
        {
            // Returned empty if building throws, so callers get an empty list instead of an
            // exception.
            SuperMap.Data.Colors colors = new SuperMap.Data.Colors();

            try
            {
                if (this.IntervalColorBuildMethod == IntervalColorBuildMethod.ICBM_GRADIENT)
                {
                    // The gradient case replaces the empty list with the one returned by
                    // MakeGradient.
                    colors = SuperMap.Data.Colors.MakeGradient(colorCount, this.KeyColors.ToArray());
                }
                else
                {
                    // Any other build method appends what ColorBuilderRandom.Build returns for
                    // colorCount and the key colors.
                    colors.AddRange(ColorBuilderRandom.Build(colorCount, this.KeyColors.ToArray()));
                }
            }
            catch
            {
            }

            return colors;
        }


        /// <summary>
        /// 绘制色彩方案
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rect"></param>
        internal void DrawColorScheme(Graphics graphics, Rectangle rect)
        {
            // Lines start at x = 0 and use only rect's Width and Height, not its X and Y. Any
            // exception, such as a list shorter than count, is swallowed and can leave the drawing
            // partial.
            try
            {
                int count = 0;
                SuperMap.Data.Colors colors = null;
                float width = 1;
                if (this.IntervalColorBuildMethod == IntervalColorBuildMethod.ICBM_GRADIENT)
                {
                    // Gradient drawing uses one color per pixel column with 1-pixel pens, so a
                    // 200-pixel rect draws 200 lines.
                    count = rect.Width;
                    // A single key color is doubled so the gradient runs between two equal
                    // endpoints.
                    if (this.KeyColors.Count == 1)
                    {
                        List<Color> cc = new List<Color>();
                        cc.Add(this.KeyColors[0]);
                        cc.Add(this.KeyColors[0]);

                        colors = SuperMap.Data.Colors.MakeGradient(count, cc.ToArray());
                    }
                    else
                    {
                        colors = SuperMap.Data.Colors.MakeGradient(count, this.KeyColors.ToArray());
                    }
                }
                else
                {
                    // Non-gradient drawing uses a fixed 16 bands, each rect.Width / 16 wide; a
                    // 160-pixel rect gives 10-pixel bands.
                    count = 16;
                    width = (float)rect.Width / count;
                    colors = new SuperMap.Data.Colors(ColorBuilderRandom.Build(count, this.KeyColors.ToArray()));
                }

                for (int i = 0; i < count; i++)
                {
                    graphics.DrawLine(new Pen(colors[i], width), new PointF(i * width, 0), new PointF(i * width, rect.Height));
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 绘制色彩方案
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="nIntervalColorCount"></param>
        /// <param name="rect"></param>
        internal void DrawColorScheme(Graphics graphics, int nIntervalColorCount, Rectangle rect)
        {
            try
            {
                SuperMap.Data.Colors colors = null;
                float width = 1;
                // Key colors plus nIntervalColorCount colors between each neighbouring pair. For
                // example, 3 key colors with 4 intervals give 3 + 2 * 4 = 11 colors.
                int count = (this.KeyColors.Count + (this.KeyColors.Count - 1) * nIntervalColorCount);
                List<Color> cs = new List<Color>();
                if (this.IntervalColorBuildMethod == IntervalColorBuildMethod.ICBM_GRADIENT)
                {                    
                    // With one key color the formula gives 1 whatever the interval count. The
                    // color is doubled so that the gradient or random builder gets two inputs.
                    if (this.KeyColors.Count == 1)
                    {
                        count = 1;
                        cs.Add(this.KeyColors[0]);
                        cs.Add(this.KeyColors[0]);
                        // Recomputes the same value of 1 set just above.
                        count = (this.KeyColors.Count + (this.KeyColors.Count - 1) * nIntervalColorCount);
                        colors = SuperMap.Data.Colors.MakeGradient(count, cs.ToArray());

                    }
                    else
                    {
                        colors = SuperMap.Data.Colors.MakeGradient(count, this.KeyColors.ToArray());
                    }
                }
                else
                {
                    if (this.KeyColors.Count == 1)
                    {
                        count = 1;
                        cs.Add(this.KeyColors[0]);
                        cs.Add(this.KeyColors[0]);
                        count = (this.KeyColors.Count + (this.KeyColors.Count - 1) * nIntervalColorCount);
                        colors = new SuperMap.Data.Colors(ColorBuilderRandom.Build(count, cs.ToArray()));
                    }
                    else
                    {
                        colors = new SuperMap.Data.Colors(ColorBuilderRandom.Build(count, this.KeyColors.ToArray()));
                    }
                }

                // Band count comes from the list actually built, so the bands span rect.Width even
                // if the builder returned a different number than requested.
                count = colors.Count;
                width = (float)rect.Width / count;
                // Pens are 2 pixels wider than a band and centred on the band middle at (i + 0.5)
                // * width, so neighbouring bands overlap and rounding leaves no gaps. For 11 bands
                // in 110 pixels the centres are at 5, 15, up to 105, with 12-pixel pens reaching
                // rect.Height + 1.
                float g = width + 2;
                for (int i = 0; i < count; i++)
                {
                    graphics.DrawLine(new Pen(colors[i], g), new PointF(i * width + width / 2f, 0), new PointF(i * width + width / 2f, rect.Height + 1));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
