/*
 * Reads a colour table of value-to-colour pairs from either a fixed-offset binary file or an XML
 * document, and writes tables back only as XML. Read picks the reader from its flag. ReadSFC reads
 * the item count at byte 268 and then one 16-byte record per item starting at byte 288. ReadUGC
 * walks the Item children of ColorTable/Items. Both readers catch every exception and return the
 * entries collected up to that point, which may be none. The static constructor sets the element
 * and attribute names that ReadUGC and Write share, so both sides use the same XML vocabulary.
 */
using System; 
using System.Text; 
using System.Runtime.InteropServices; 
using System.IO; 
using System.Xml;
using System.Globalization;
 
namespace SuperMap.Desktop 
{ 
    internal static class FileColorTable 
    { 
        //前260个字节是sfc文件的头，从第268个字节开始的四个字节是sfc文件颜色索引的数目，然后从偏移的第288个字节开始，为每种高度值分配16个字节的空间，其中前8个字节为颜色的索引值（double类型），后面的八个字节表示该颜色的RGB颜色值（OLE类型，取4个字节）。
        #region 字段

        private static byte[] m_fileHeader;
        /// <summary>
        /// XML element and attribute names used by ReadUGC and Write; they are assigned in the
        /// static constructor rather than inline.
        /// </summary>
        private static string ElementNameColorTable;
        private static string ElementNameHeader;
        private static string ElementNameType;
        private static string ElementNameItemCount;
        private static string ElementNameItems;
        private static string ElementNameItem;
        private static string AttributeNameVersion;
        private static string AttributeNameValue;
        private static string AttributeNameColor;
        private static string AttrributeValueVersion;
        private static string ElementValueType;
        #endregion

        #region 构造函数
        /// <summary>
        /// Runs once before first use; besides the XML names it prepares m_fileHeader, the ASCII
        /// bytes that ReadSFC compares against the start of a binary file.
        /// </summary>
        static FileColorTable()
        {
            ElementNameColorTable = "ColorTable";
            ElementNameHeader = "Header";
            ElementNameType = "Type";
            ElementNameItemCount = "ItemCount";
            ElementNameItems = "Items";
            ElementNameItem = "Item";
            AttributeNameVersion = "version";
            AttributeNameValue = "value";
            AttributeNameColor = "color";
            AttrributeValueVersion = "1.0";
            ElementValueType = "SCTU";
            string strFileHeader = "SuperMap Colorset Table";
            m_fileHeader = System.Text.Encoding.ASCII.GetBytes(strFileHeader);
        }
        #endregion


        /// <summary>
        /// A false flag selects the XML reader and true selects the binary reader; the flag is not
        /// checked against the file's actual content.
        /// </summary>
        public static ColorValueCollection Read(string fileName,bool sfcVersion)
        {
            if (!sfcVersion)
            {
                return ReadUGC(fileName);
            }
            return ReadSFC(fileName);
        }

        /// <summary>
        /// Converts an OLE colour, stored with red in the low byte and blue in the third byte, into
        /// a System.Drawing colour by swapping those two bytes. For example, OLE 0x000000FF becomes
        /// 0xFFFF0000, which is opaque red. A negative input makes Convert.ToUInt32 throw
        /// OverflowException.
        /// </summary>
        private static System.Drawing.Color OLEColorToColor(Int32 color)
        {
            UInt32 c32 = Convert.ToUInt32(color);
            UInt32 highWord = c32 & 0xff000000;
            UInt32 lowRed = c32 & 0x000000ff;
            UInt32 midGreen = c32 & 0x0000ff00;
            UInt32 highBlue = c32 & 0x00ff0000;
            highBlue >>= 16;
            lowRed <<= 16;

            // Subtraction binds tighter than the bitwise OR, so alpha becomes 0xFF minus the
            // input's top byte; a top byte of 0 gives a fully opaque colour.
            Int32 new_color = (Int32)(0xff000000 - highWord | lowRed | midGreen | highBlue);
            return System.Drawing.Color.FromArgb(new_color);
        }

        /// <summary>
        /// 读取Sfc文件中的色阶表
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static ColorValueCollection ReadSFC(string fileName)
        {
            ColorValueCollection colors = new ColorValueCollection();
            IntPtr tmpBuffer = IntPtr.Zero;
            try
            {
                FileStream fileStream = new FileStream(fileName, FileMode.Open);
                BinaryReader binaryReader = new BinaryReader(fileStream);
                byte[] tmpHeader = new byte[sizeof(byte) * 260];
                binaryReader.Read(tmpHeader, 0, sizeof(byte) * 260);
                int headerIndex = 0;
                for (headerIndex = 0; headerIndex < m_fileHeader.Length; headerIndex++)
                {
                    if (m_fileHeader[headerIndex] != tmpHeader[headerIndex])
                    {
                        break;
                    }
                }
                // BinaryReader reads little-endian, so the item count is the four bytes at offsets
                // 268 to 271.
                fileStream.Seek(268, SeekOrigin.Begin);
                int count = binaryReader.ReadInt32();
                colors.Capacity = count;
                for (int i = 0; i < count; i++)
                {
                    ColorValue color = new ColorValue();
                    // Record i begins at 288 + 16*i, with the double value in its first 8 bytes
                    // and the colour at offset +8. For i = 2 the value is at 320 and the colour at
                    // 328.
                    fileStream.Seek(288 + i * 16, SeekOrigin.Begin);
                    color.Value = binaryReader.ReadDouble();
                    fileStream.Seek(296 + i * 16, SeekOrigin.Begin);
                    // Only 4 of the 8 colour bytes in each record are read.
                    color.Color = OLEColorToColor(binaryReader.ReadInt32());

                    colors.Add(color);
                }
                binaryReader.Close();
                fileStream.Close();
            }
            catch
            { }
            finally
            {
                if (tmpBuffer != System.IntPtr.Zero)
                    Marshal.FreeHGlobal(tmpBuffer);
            }
            return colors;
        }

        private static ColorValueCollection ReadUGC(string fileName)
        {
            ColorValueCollection colors = new ColorValueCollection();
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities that the file
                // refers to.
                doc.XmlResolver = null;
                doc.Load(fileName);

                // If ColorTable, Header or ItemCount is missing, the indexer returns null and the
                // next dereference throws; the catch then returns an empty collection.
                XmlElement colorTable = doc[ElementNameColorTable];
                XmlElement colorTableHeader = colorTable[ElementNameHeader];
                XmlElement colorTableItemCountElement = colorTableHeader[ElementNameItemCount];
                int colorsCount = 0;
                // A count that fails to parse leaves colorsCount at 0. It only presets Capacity,
                // because the number of items actually read comes from the Item children below.
                int.TryParse(colorTableItemCountElement.InnerText,out colorsCount);

                XmlElement colorTableItems = colorTable[ElementNameItems];
                colors.Capacity = colorsCount;
                foreach (XmlNode colorTableItemNode in colorTableItems.ChildNodes)
                {
                    // Whitespace, comments and elements with any other name are skipped.
                    if (colorTableItemNode is XmlElement && colorTableItemNode.Name.Equals(ElementNameItem))
                    { 
                        XmlElement colorTableItem = colorTableItemNode as XmlElement;
                        ColorValue color = new ColorValue();
                        double tempValue = 0;
                        // Parsing uses the current culture, matching how Write formats the value;
                        // an unparsable or missing value becomes 0.
                        double.TryParse(colorTableItem.GetAttribute(AttributeNameValue), out tempValue);
                        color.Value = tempValue;

                        int tempColor = 0;
                        // The colour is hex ARGB text. "FFFF0000" parses to -65536 and FromArgb
                        // turns that into opaque red; a parse failure leaves 0, which is
                        // transparent black.
                        int.TryParse(colorTableItem.GetAttribute(AttributeNameColor), NumberStyles.HexNumber, null,out tempColor);
                        color.Color = System.Drawing.Color.FromArgb(tempColor);
                        colors.Add(color);
                    }
                }
            }
            catch
            { 
            }
            return colors;
        }

        /// <summary>
        /// SCT 存储:
        /// Header: Version
        /// Itemcount: Item Numbers
        /// For i = 1 to ItemCount
        ///  Item( Value, ColorValue, Color); 
        /// Next
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="colorTable"></param>
        /// <returns></returns>
        public static bool Write(string fileName ,ColorValueCollection colorTable)
        {
            //定义xml
            XmlDocument doc = new XmlDocument();
            //创建头声明
            XmlDeclaration xmldecl;
            // Builds ColorTable(version) > Header(Type, ItemCount) > Items > Item(value, color),
            // the layout that ReadUGC reads back.
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            //将xml声明添加到文档
            doc.AppendChild(xmldecl);
            //创建根节点'ColorTable'
            XmlElement root = doc.CreateElement(ElementNameColorTable);
            //设置Version属性
            root.SetAttribute(AttributeNameVersion, AttrributeValueVersion);
            //创建Header节点
            XmlElement header = doc.CreateElement(ElementNameHeader);
            //创建Type节点与ItemCount节点
            XmlElement type = doc.CreateElement(ElementNameType);
            type.InnerText = ElementValueType;
            XmlElement itemCount = doc.CreateElement(ElementNameItemCount);
            // ItemCount is written from Count, although ReadUGC reads whatever Item elements are
            // present rather than trusting this number.
            itemCount.InnerText = colorTable.Count.ToString();
            //将Type节点与ItemCount节点添加至Header节点
            header.AppendChild(type);
            header.AppendChild(itemCount);
            //将Header节点添加至ColorTable根节点
            root.AppendChild(header);

            //创建Items节点
            XmlElement items = doc.CreateElement(ElementNameItems);
            //创建Items.Item节点
            foreach (ColorValue color in colorTable)
            {
                //创建Items.Item节点
                XmlElement item = doc.CreateElement(ElementNameItem);
                item.SetAttribute(AttributeNameValue,color.Value.ToString());
                // ToString("X") gives uppercase hex with no padding. Opaque red, -65536, is
                // written as "FFFF0000", and ReadUGC parses that back with HexNumber.
                item.SetAttribute(AttributeNameColor,color.Color.ToArgb().ToString("X"));

                items.AppendChild(item);
            }

            //将Items节点添加至ColorTable根节点
            root.AppendChild(items);

            //将根节点添加到文档
            doc.AppendChild(root);

            //保存文件
            doc.Save(fileName);

            // The method has no catch, so a failing Save throws to the caller; otherwise it
            // returns true.
            return true;
        }
    }
} 
