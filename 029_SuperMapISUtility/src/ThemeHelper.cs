/*
 * Converts text styles, geometry styles and label avoidance priorities to and from XML child
 * elements with the sml prefix, and converts integer colors to and from the readable text
 * RGB(r,g,b). Each Read method looks up one named child under a parent node and returns null when
 * it is absent. Otherwise it builds a new object and fills only the fields whose child elements
 * exist. The matching Write method skips null objects and emits the same child names, so its
 * output can be read back. Two array extension helpers add element-wise equality and an
 * order-independent hash.
 */
using System;
using System.Xml;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Globalization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 主题的帮助类。
    /// </summary>
    internal static class ThemeHelper
    {
        /// <summary>
        /// 通过父节点和样式名称（不带namespace），还有nameSpaceManager复原TextStyle。
        /// </summary>
        /// <param name="parentNode">要读取的父结点。</param>
        /// <param name="textStyleLocalName">textstyle的节点名称。</param>
        /// <param name="nm">namespace的管理器。</param>
        /// <returns>分析后的TextStyle。</returns>
        internal static TextStyle ReadTextStyle(XmlNode parentNode, string textStyleLocalName, XmlNamespaceManager nm)
        {
            // The local name is evaluated as an XPath expression relative to parentNode, with nm
            // resolving prefixes, so a missing element yields null rather than an exception. This
            // mirrors WriteTextStyle, which writes nothing for a null style.
            XmlNode textStyleNode = parentNode.SelectSingleNode(textStyleLocalName, nm);
            if (textStyleNode == null)
            {
                return null;
            }

            // Fields whose element is absent keep whatever new TextStyle() gives them, so partial
            // XML yields a partially filled style.
            TextStyle style = new TextStyle();
            XmlNode node = textStyleNode.SelectSingleNode("sml:FontName", nm);
            if (node != null)
            {
                style.FontName = node.InnerText;
            }

            node = textStyleNode.SelectSingleNode("sml:Align", nm);
            if (node != null)
            {
                // Enum.Parse here is case-sensitive and throws ArgumentException for text that is
                // not a TextAlign member name or a number, unlike the TryParse reads below, which
                // never throw. WriteTextStyle writes Align.ToString(), the member name, so its own
                // output parses back.
                style.Align = (TextAlign)Enum.Parse(typeof(TextAlign), node.InnerText);
            }

            node = textStyleNode.SelectSingleNode("sml:Bold", nm);
            if (node != null)
            {
                // bool.TryParse writes straight into the field and sets it to false when the text
                // is not True or False in any letter case, replacing any constructor value.
                // bool.ToString() in WriteTextStyle emits True or False, so written values parse
                // back.
                bool.TryParse(node.InnerText, out style.Bold);
            }

            node = textStyleNode.SelectSingleNode("sml:Italic", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.Italic);
            }

            node = textStyleNode.SelectSingleNode("sml:Stroke", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.Stroke);
            }

            node = textStyleNode.SelectSingleNode("sml:Underline", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.Underline);
            }

            node = textStyleNode.SelectSingleNode("sml:Shadow", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.Shadow);
            }

            node = textStyleNode.SelectSingleNode("sml:Outline", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.Outline);
            }

            node = textStyleNode.SelectSingleNode("sml:FontHeight", nm);
            if (node != null)
            {
                // Parsing uses the invariant culture and the float style, matching the round-trip
                // R format that WriteTextStyle uses, so 12.5 reads back exactly whatever the
                // current culture's decimal separator is. Text that cannot be parsed sets the
                // field to 0.
                double.TryParse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out style.FontHeight);
            }

            node = textStyleNode.SelectSingleNode("sml:FontWidth", nm);
            if (node != null)
            {
                double.TryParse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out style.FontWidth);
            }

            node = textStyleNode.SelectSingleNode("sml:FixedSize", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.FixedSize);
            }

            node = textStyleNode.SelectSingleNode("sml:FixedTextSize", nm);
            if (node != null)
            {
                // Uses the integer style and the invariant culture; text that is not an integer,
                // or exceeds the Int32 range, sets FixedTextSize to 0.
                int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.FixedTextSize);
            }

            node = textStyleNode.SelectSingleNode("sml:Rotation", nm);
            if (node != null)
            {
                double.TryParse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out style.Rotation);
            }

            node = textStyleNode.SelectSingleNode("sml:ForeColor", nm);
            if (node != null)
            {
                // ForeColor fills Color and BackColor fills BgColor, both from the RGB(r,g,b) text
                // form; StringColorToInt returns 0 for text that lacks that pattern.
                style.Color = StringColorToInt(node.InnerText);
            }

            node = textStyleNode.SelectSingleNode("sml:BackColor", nm);
            if (node != null)
            {
                style.BgColor = StringColorToInt(node.InnerText);
            }

            node = textStyleNode.SelectSingleNode("sml:Transparent", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.Transparent);
            }

            return style;
        }

        /// <summary>
        /// 通过父节点和样式名称（不带namespace），还有nameSpaceManager复原LabelAvoidPriority。
        /// </summary>
        /// <param name="parentNode">要读取的结点。</param>
        /// <param name="nodeLocalName">LabelAvoidPriority的节点名字。</param>
        /// <param name="nm">namespace的管理器。</param>
        /// <returns>分析后的LabelAvoidPriority。</returns>
        internal static LabelAvoidPriority ReadLabelAvoidPriority(XmlNode parentNode, string nodeLocalName, XmlNamespaceManager nm)
        {
            // Uses the same lookup rule as ReadTextStyle: a missing element returns null, matching
            // WriteLabelAvoidPriority, which skips a null object.
            XmlNode lapNode = parentNode.SelectSingleNode(nodeLocalName, nm);
            if (lapNode == null)
            {
                return null;
            }

            // Unlike the other readers, parsing goes through this temporary and a member is
            // assigned only on success, so an unparsable number keeps the value new
            // LabelAvoidPriority() gave it instead of becoming 0.
            int readValue;
            LabelAvoidPriority lap = new LabelAvoidPriority();
            XmlNode node = lapNode.SelectSingleNode("sml:BaseCenter", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.BaseCenter = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:BaseLeft", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.BaseLeft = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:BaseRight", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.BaseRight = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:BottomCenter", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.BottomCenter = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:BottomLeft", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.BottomLeft = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:BottomRight", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.BottomRight = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:Center", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.Center = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:CenterLeft", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.CenterLeft = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:CenterRight", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.CenterRight = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:TopCenter", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.TopCenter = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:TopLeft", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.TopLeft = readValue;
                }
            }

            node = lapNode.SelectSingleNode("sml:TopRight", nm);
            if (node != null)
            {
                if (int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out readValue))
                {
                    lap.TopRight = readValue;
                }
            }

            return lap;
        }
        
       /// <summary>
        /// 通过父节点和样式名称（不带namespace），还有nameSpaceManager复原Style。
        /// </summary>
        /// <param name="parentNode">要读取的结点。</param>
        /// <param name="styleLocalName">style的节点名字。</param>
        /// <param name="nm">namespace的管理器。</param>
        /// <returns>分析后的Style。</returns>
        internal static Style ReadStyle(XmlNode parentNode, string styleLocalName, XmlNamespaceManager nm)
        {
            // Uses the same lookup rule as the other readers, but element names map onto
            // differently named fields: SymbolAngle into SymbolRotation, the Line elements into
            // Pen fields, the Fill elements into Brush fields, and BackTransparent into
            // BrushBackTransparent.
            XmlNode styleNode = parentNode.SelectSingleNode(styleLocalName, nm);
            if (styleNode == null)
            {
                return null;
            }

            Style style = new Style();
            XmlNode node = styleNode.SelectSingleNode("sml:SymbolStyle", nm);
            if (node != null)
            {
                // A failed integer parse stores 0 through the out argument, replacing the field's
                // prior value.
                int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.SymbolStyle);
            }

            node = styleNode.SelectSingleNode("sml:SymbolSize", nm);
            if (node != null)
            {
                int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.SymbolSize);
            }

            node = styleNode.SelectSingleNode("sml:SymbolAngle", nm);
            if (node != null)
            {
                double.TryParse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out style.SymbolRotation);
            }
            
            node = styleNode.SelectSingleNode("sml:LineStyle", nm);
            if (node != null)
            {
                // This read uses the one-argument int.TryParse, which parses with the current
                // culture rather than the invariant culture used for the other numbers.
                int.TryParse(node.InnerText, out style.PenStyle);
            }

            node = styleNode.SelectSingleNode("sml:LineWidth", nm);
            if (node != null)
            {
                int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.PenWidth);
            }
            
            node = styleNode.SelectSingleNode("sml:LineColor", nm);
            if (node != null)
            {
                // LineColor, FillForeColor and FillBackColor all go through StringColorToInt, so
                // each carries only red, green and blue.
                style.PenColor = StringColorToInt(node.InnerText);
            }

            node = styleNode.SelectSingleNode("sml:FillStyle", nm);
            if (node != null)
            {
                int.TryParse(node.InnerText, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.BrushStyle);
            }
            
            node = styleNode.SelectSingleNode("sml:FillForeColor", nm);
            if (node != null)
            {
                style.BrushColor = StringColorToInt(node.InnerText);
            }

            node = styleNode.SelectSingleNode("sml:FillBackColor", nm);
            if (node != null)
            {
                style.BrushBackColor = StringColorToInt(node.InnerText);
            }

            node = styleNode.SelectSingleNode("sml:BackTransparent", nm);
            if (node != null)
            {
                bool.TryParse(node.InnerText, out style.BrushBackTransparent);
            }
            
            return style;
        }

        /// <summary>
        /// 保存style到textWriter中
        /// </summary>
        /// <param name="textStyleLocalName">textstyle的节点名称。</param>
        /// <param name="style">要保存的style.</param>
        /// <param name="writer">写到哪里。</param>
        internal static void WriteTextStyle(string textStyleLocalName, TextStyle style, XmlTextWriter writer)
        {
            if (style == null)
            {
                return;
            }

            // The caller supplies the outer element name, and the Read call must be given a name
            // that selects it. The child names below match the ones ReadTextStyle looks up.
            writer.WriteStartElement(textStyleLocalName);
            writer.WriteElementString("sml:FontName", style.FontName);
            writer.WriteElementString("sml:Align", style.Align.ToString());
            writer.WriteElementString("sml:Bold", style.Bold.ToString());
            writer.WriteElementString("sml:Italic", style.Italic.ToString());
            writer.WriteElementString("sml:Stroke", style.Stroke.ToString());
            writer.WriteElementString("sml:Underline", style.Underline.ToString());
            writer.WriteElementString("sml:Shadow", style.Shadow.ToString());
            writer.WriteElementString("sml:Outline", style.Outline.ToString());
            // The R format writes a double so that it parses back to the same value, and the
            // invariant culture keeps a period as the decimal point; for example 10.5 is written
            // as 10.5 under any culture.
            writer.WriteElementString("sml:FontHeight", style.FontHeight.ToString("R", NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:FontWidth", style.FontWidth.ToString("R", NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:FixedSize", style.FixedSize.ToString());
            writer.WriteElementString("sml:FixedTextSize", style.FixedTextSize.ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:Rotation", style.Rotation.ToString("R", NumberFormatInfo.InvariantInfo));
            // Color goes out as ForeColor and BgColor as BackColor, the same pairing ReadTextStyle
            // uses.
            writer.WriteElementString("sml:ForeColor", IntColorToString(style.Color));
            writer.WriteElementString("sml:BackColor", IntColorToString(style.BgColor));
            writer.WriteElementString("sml:Transparent", style.Transparent.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// 保存style到textWriter中
        /// </summary>
        /// <param name="styleLocalName">style的节点名称。</param>
        /// <param name="style">要保存的style.</param>
        /// <param name="writer">写到哪里。</param>
        internal static void WriteStyle(string styleLocalName, Style style, XmlTextWriter writer)
        {
            if (style == null)
            {
                return;
            }

            // Child names here mirror ReadStyle, including SymbolRotation written as SymbolAngle,
            // so this method's output reads back into the same fields.
            writer.WriteStartElement(styleLocalName);
            writer.WriteElementString("sml:SymbolStyle", style.SymbolStyle.ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:SymbolSize", style.SymbolSize.ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:SymbolAngle", style.SymbolRotation.ToString("R", NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:LineStyle", style.PenStyle.ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:LineWidth", style.PenWidth.ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:LineColor", IntColorToString(style.PenColor));
            writer.WriteElementString("sml:FillStyle", style.BrushStyle.ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("sml:FillForeColor", IntColorToString(style.BrushColor));
            writer.WriteElementString("sml:FillBackColor", IntColorToString(style.BrushBackColor));
            writer.WriteElementString("sml:BackTransparent", style.BrushBackTransparent.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// 保存LabelAvoidPriority到textWriter中。
        /// </summary>
        /// <param name="nodeLocalName">LabelAvoidPriority的节点名称。</param>
        /// <param name="lap">要保存的lap。</param>
        /// <param name="writer">写到哪里。</param>
        internal static void WriteLabelAvoidPriority(string nodeLocalName, LabelAvoidPriority lap, XmlTextWriter writer)
        {
            if (lap == null)
            {
                return;
            }

            // This is invoked on the caller's object before anything is written; the values
            // emitted below are whatever it leaves in the members.
            lap.SetNullFieldsWithDafaultValues();
            writer.WriteStartElement(nodeLocalName);

            // ToString() here takes no format provider, unlike the invariant culture that
            // ReadLabelAvoidPriority uses when parsing these values.
            writer.WriteElementString("sml:BaseCenter", lap.BaseCenter.ToString());
            writer.WriteElementString("sml:BaseLeft", lap.BaseLeft.ToString());
            writer.WriteElementString("sml:BaseRight", lap.BaseRight.ToString());
            writer.WriteElementString("sml:BottomCenter", lap.BottomCenter.ToString());
            writer.WriteElementString("sml:BottomLeft", lap.BottomLeft.ToString());
            writer.WriteElementString("sml:BottomRight", lap.BottomRight.ToString());
            writer.WriteElementString("sml:Center", lap.Center.ToString());
            writer.WriteElementString("sml:CenterLeft", lap.CenterLeft.ToString());
            writer.WriteElementString("sml:CenterRight", lap.CenterRight.ToString());
            writer.WriteElementString("sml:TopCenter", lap.TopCenter.ToString());
            writer.WriteElementString("sml:TopLeft", lap.TopLeft.ToString());
            writer.WriteElementString("sml:TopRight", lap.TopRight.ToString());

            writer.WriteEndElement();
        }

        /// <summary>
        /// 保存IntColorToString,以便于xml文件的查看，注意这个是特别的双向，使用的是RGB(255,255,255)这种字符串。
        /// </summary>
        /// <param name="intColor">要转换的intColor。</param>
        /// <returns>转换字符串后的intcolor。</returns>
        internal static string IntColorToString(int intColor)
        {
            // The converted color's alpha is dropped and only red, green and blue are written. For
            // example, components 255, 0 and 128 become RGB(255,0,128), formatted with the
            // invariant culture.
            Color color = Convertor.IntegerColorToSystemColor(intColor);
            return string.Format(CultureInfo.InvariantCulture, "RGB({0},{1},{2})", color.R, color.G, color.B);
        }
        
        /// <summary>
        /// 将一个stringColor转为intColor，同样是一个比较特殊的双向。
        /// </summary>
        /// <param name="stringColor">字符串颜色。</param>
        /// <returns>转换后的IntColor。</returns>
        internal static int StringColorToInt(string stringColor)
        {
            // The pattern takes the first run of three comma-separated digit groups anywhere in
            // the text and allows no spaces. RGB(255,0,128) matches 255,0,128, while RGB(255, 0,
            // 128) fails and returns 0.
            Regex regex = new Regex("[0-9]+,[0-9]+,[0-9]+");
            Match match = regex.Match(stringColor);
            if (match.Success)
            {
                string rgb = match.Captures[0].Value;
                string[] colorString = rgb.Split(',');
                if (colorString.Length != 3)
                {
                    return 0;
                }

                int r, g, b;
                // Each group holds only digits, so TryParse fails only on overflow beyond Int32,
                // which leaves 0. Color.FromArgb throws ArgumentException for any component above
                // 255, for example from 300,0,0.
                int.TryParse(colorString[0], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out r);
                int.TryParse(colorString[1], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out g);
                int.TryParse(colorString[2], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out b);

                // Traced for 255,0,128: r=255, g=0 and b=128, FromArgb gives an opaque color, and
                // Convertor supplies the integer that is returned.
                Color color = Color.FromArgb(r, g, b);
                return Convertor.SystemColorToIntegerColor(color);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 泛型数组扩展方法，判断与另一个数组是否相等
        /// </summary>
        /// <typeparam name="T">数组元素类型</typeparam>
        /// <param name="first">第一个数组</param>
        /// <param name="second">第二个数组</param>
        /// <returns>相等返回true，否则返回false</returns>
        internal static bool Equals<T>(this T[] first, T[] second)
        {
            // Call this as ThemeHelper.Equals(a, b), because instance syntax a.Equals(b) binds to
            // Object.Equals(object): C# considers extension methods only when no instance method
            // applies. Two nulls are equal, null and an empty array are not, and other arrays must
            // agree in length and at each position.
            if (first != null && second != null)
            {
                if (first.Length != second.Length)
                {
                    return false;
                }

                for (int i = 0; i < first.Length; i++)
                {
                    // object.Equals handles null elements and otherwise calls the element's own
                    // Equals, so [null] equals [null] and value types compare by value after
                    // boxing.
                    if (!object.Equals(first[i], second[i]))
                    {
                        return false;
                    }
                }
            }
            else if (first != null || second != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 泛型数组扩展方法，获得哈希码
        /// </summary>
        /// <typeparam name="T">数组元素类型</typeparam>
        /// <param name="items">目标数组</param>
        /// <returns>哈希码</returns>
        internal static int GetHashCode<T>(this T[] items)
        {
            // This too must be called in static form, since items.GetHashCode() binds to
            // Object.GetHashCode. Null and empty arrays both hash to 0 even though Equals tells
            // them apart, which a hash may allow.
            if (items == null || items.Length == 0)
            {
                return 0;
            }

            int hashCode = 0;
            foreach (T item in items)
            {
                if (item != null)
                {
                    // XOR ignores order and cancels pairs, so [x,y] and [y,x] hash alike and [x,x]
                    // hashes to 0, the same as an empty array. Arrays equal under Equals still get
                    // equal hashes when each element's hash agrees with its Equals.
                    hashCode ^= item.GetHashCode();
                }
            }
            
            return hashCode;
        }
    }
}
