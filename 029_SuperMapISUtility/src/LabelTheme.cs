/*
 * Holds the settings of a text-label theme as public fields: the label expression, the text and
 * background styles, placement and overlap flags, the visible scale range and the offsets. It
 * moves these settings between three forms. The copy constructor makes a deep copy, ISerializable
 * gives a binary form keyed by short strings, and ToXml and FromXml give an sml:ThemeLabel XML
 * document. FromXml calls ResetFields first, so any element missing from the input leaves a
 * default rather than an older value. Both XML methods hand nested styles and the avoid priority
 * to ThemeHelper. Equals and GetHashCode compare by value, with Caption left out of both, and the
 * XML form does not carry Enabled, ForeignDataParam or OnTopPriority.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Globalization;
using System.Security.Permissions;
namespace SuperMap.IS.Utility
{
    /// <summary>
    /// Every setting is a public, unvalidated field. Because of ISerializable, the formatter writes
    /// through GetObjectData and reads back through the private constructor rather than reflecting
    /// over the fields. Only the default constructor pre-creates nested objects, so Display,
    /// BackStyle, ForeignDataParam and AutoAvoidPriority may each be null and readers should allow
    /// for that.
    /// </summary>
    [Serializable]
    public sealed class LabelTheme : ISerializable, ITheme
    {
        /// <summary>
        /// Copied, serialized and written to XML, but neither Equals nor GetHashCode reads it, so
        /// two themes that differ only in caption compare equal.
        /// </summary>
        public string Caption;
        public string Expression;
        public TextStyle Display;
        /// <summary>
        /// Copied, serialized and compared, but ToXml never writes it, FromXml never reads it and
        /// ResetFields leaves it alone, so after FromXml it keeps whatever value it had before.
        /// </summary>
        public bool Enabled;

        public bool AlongLine;
        public bool EnableFlow;
        public bool FixedAngle;
        public bool OnTop;
        /// <summary>
        /// Compared by Equals but not mixed into GetHashCode, which keeps equal themes hashing
        /// alike while giving themes that differ only here the same code.
        /// </summary>
        public bool IsTextExpression;

        public string Filter;
        public bool IgnoreSmallObject;
        public int SingleLineCharCount;
        public TextControlMode TextControlMode;
        public bool FixedRepeatLength;
        public double RepeatLength;
        public double TextSpacing;

        public string NumericFormat;
        public TextBackShape BackShape;
        public Style BackStyle;
        public int MaxObjectCount;
        public LabelLineDirection LineDirection;

        /// <summary>
        /// Not part of the XML form; FromXml only reaches it through ResetFields, which resets the
        /// existing instance in place instead of replacing it.
        /// </summary>
        public ForeignDataParam ForeignDataParam;

        /// <summary>
        /// MaxScale and MinScale go to XML with the "R" format and the invariant culture, so they
        /// parse back to the same double.
        /// </summary>
        public double MaxScale;
        public double MinScale;
        public string OffsetXExpression;
        public string OffsetYExpression;
        public bool OffsetFixed;

        public bool AutoAvoidOverlapped;
        public LabelAvoidPriority AutoAvoidPriority;

        /// <summary>
        /// Not written to XML and reset to 0 by FromXml; GetHashCode XORs the raw int in, since an
        /// int's hash is the int itself.
        /// </summary>
        public int OnTopPriority;

        /// <summary>
        /// Creates Display and ForeignDataParam up front, while BackStyle and AutoAvoidPriority
        /// start null.
        /// </summary>
        public LabelTheme()
        {
            this.Display = new TextStyle();
            this.ForeignDataParam = new ForeignDataParam();
        }

        /// <summary>
        /// Assigns value fields and strings directly and clones the four nested objects through
        /// their own copy constructors, so later edits to the copy's styles do not reach the
        /// source. A nested object that is null in the source stays null here, because this
        /// constructor does not create defaults. A null argument throws NullReferenceException at
        /// the first read.
        /// </summary>
        public LabelTheme(LabelTheme labelTheme)
        {
            this.AlongLine = labelTheme.AlongLine;
            this.Caption = labelTheme.Caption;
            if (labelTheme.Display != null)
            {
                this.Display = new TextStyle(labelTheme.Display);
            }
            this.EnableFlow = labelTheme.EnableFlow;
            this.Expression = labelTheme.Expression;
            this.FixedAngle = labelTheme.FixedAngle;
            this.Enabled = labelTheme.Enabled;
            this.IsTextExpression = labelTheme.IsTextExpression;
            this.OnTop = labelTheme.OnTop;
            this.Filter = labelTheme.Filter;
            this.IgnoreSmallObject = labelTheme.IgnoreSmallObject;
            this.SingleLineCharCount = labelTheme.SingleLineCharCount;
            this.TextControlMode = labelTheme.TextControlMode;
            this.FixedRepeatLength = labelTheme.FixedRepeatLength;
            this.RepeatLength = labelTheme.RepeatLength;
            this.SingleLineCharCount = labelTheme.SingleLineCharCount;
            this.TextControlMode = labelTheme.TextControlMode;
            this.FixedRepeatLength = labelTheme.FixedRepeatLength;
            this.RepeatLength = labelTheme.RepeatLength;
            this.TextSpacing = labelTheme.TextSpacing;
            this.NumericFormat = labelTheme.NumericFormat;
            this.BackShape = labelTheme.BackShape;
            if (labelTheme.BackStyle != null)
            {
                this.BackStyle = new Style(labelTheme.BackStyle);
            }
            this.MaxObjectCount = labelTheme.MaxObjectCount;
            this.LineDirection = labelTheme.LineDirection;
            if (labelTheme.ForeignDataParam != null)
            {
                this.ForeignDataParam = new ForeignDataParam(labelTheme.ForeignDataParam);
            }
            this.MaxScale = labelTheme.MaxScale;
            this.MinScale = labelTheme.MinScale;
            this.OffsetFixed = labelTheme.OffsetFixed;
            this.OffsetXExpression = labelTheme.OffsetXExpression;
            this.OffsetYExpression = labelTheme.OffsetYExpression;

            this.AutoAvoidOverlapped = labelTheme.AutoAvoidOverlapped;

            if (labelTheme.AutoAvoidPriority != null)
            {
                this.AutoAvoidPriority = new LabelAvoidPriority(labelTheme.AutoAvoidPriority);
            }
            this.OnTopPriority = labelTheme.OnTopPriority;
        }

        #region --利用序列化相关函数以及构造函数进行序列化和反序列化
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes all 30 fields under short keys that the private constructor reads back by the
            // same names, so renaming a key on one side makes the read throw
            // SerializationException. Enums and nested objects are stored as objects and cast back
            // on read.
            info.AddValue("AL", this.AlongLine);
            info.AddValue("B", this.BackShape);
            info.AddValue("BS", this.BackStyle);
            info.AddValue("C", this.Caption);
            info.AddValue("D", this.Display);
            info.AddValue("E", this.Expression);
            info.AddValue("EF", this.EnableFlow);
            info.AddValue("En", this.Enabled);
            info.AddValue("F", this.Filter);
            info.AddValue("FA", this.FixedAngle);
            info.AddValue("FL", this.FixedRepeatLength);
            info.AddValue("I", this.IgnoreSmallObject);
            info.AddValue("L", this.LineDirection);
            info.AddValue("M", this.MaxObjectCount);
            info.AddValue("N", this.NumericFormat);
            info.AddValue("O", this.OnTop);
            info.AddValue("OM", this.TextControlMode);
            info.AddValue("R", this.RepeatLength);
            info.AddValue("S", this.SingleLineCharCount);
            info.AddValue("T", this.TextSpacing);
            info.AddValue("FDP", this.ForeignDataParam);
            info.AddValue("MAS", this.MaxScale);
            info.AddValue("MIS", this.MinScale);
            info.AddValue("OF", this.OffsetFixed);
            info.AddValue("OXE", this.OffsetXExpression);
            info.AddValue("OYE", this.OffsetYExpression);
            info.AddValue("AAO", this.AutoAvoidOverlapped);
            info.AddValue("AAP", this.AutoAvoidPriority);
            info.AddValue("OTP", this.OnTopPriority);
            info.AddValue("ITE", this.IsTextExpression);
        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private LabelTheme(SerializationInfo info, StreamingContext context)
        {
            // Entries are fetched by key, so the order here need not follow GetObjectData; an
            // absent key throws SerializationException.
            this.AlongLine = info.GetBoolean("AL");
            this.Caption = info.GetString("C");
            // The type is resolved from its full name; the cast back to TextStyle fails if the
            // stored object is of another type.
            this.Display = (TextStyle)info.GetValue("D", System.Type.GetType("SuperMap.IS.Utility.TextStyle"));
            this.EnableFlow = info.GetBoolean("EF");
            this.Expression = info.GetString("E");
            this.FixedAngle = info.GetBoolean("FA");
            this.Enabled = info.GetBoolean("En");
            this.IsTextExpression = info.GetBoolean("ITE");
            this.OnTop = info.GetBoolean("O");
            this.Filter = info.GetString("F");
            this.IgnoreSmallObject = info.GetBoolean("I");
            this.SingleLineCharCount = info.GetInt32("S");
            this.TextControlMode = (TextControlMode)info.GetValue("OM", typeof(TextControlMode));
            this.FixedRepeatLength = info.GetBoolean("FL");
            this.RepeatLength = info.GetDouble("R");
            this.TextSpacing = info.GetDouble("T");
            this.NumericFormat = info.GetString("N");
            this.BackShape = (TextBackShape)info.GetValue("B", typeof(TextBackShape));
            this.BackStyle = (Style)info.GetValue("BS", typeof(Style));
            this.MaxObjectCount = info.GetInt32("M");
            this.LineDirection = (LabelLineDirection)info.GetValue("L", typeof(LabelLineDirection));
            this.ForeignDataParam = (ForeignDataParam)info.GetValue("FDP", typeof(ForeignDataParam));
            this.MaxScale = info.GetDouble("MAS");
            this.MinScale = info.GetDouble("MIS");
            // MemberCount is the number of entries in the payload. The writer above always stores
            // 30, so its output passes this test and the six offset, avoid and priority fields are
            // read. When a payload holds 23 or fewer entries, those six fields keep the defaults
            // of an uninitialised object: false, null or 0.
            int mI = info.MemberCount;
            if (mI > 23)
            {
                this.OffsetFixed = info.GetBoolean("OF");
                this.OffsetXExpression = info.GetString("OXE");
                this.OffsetYExpression = info.GetString("OYE");
                this.AutoAvoidOverlapped = info.GetBoolean("AAO");
                this.AutoAvoidPriority = (LabelAvoidPriority)info.GetValue("AAP", typeof(LabelAvoidPriority));
                this.OnTopPriority = info.GetInt32("OTP");
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when every field but Caption matches. Strings and value types use ==,
        /// and the four nested objects go through Object.Equals. The checks stop at the first
        /// difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The as cast yields null both for a null argument and for any other type, and both
            // cases end as not equal.
            LabelTheme theme = obj as LabelTheme;
            if (theme == null)
            {
                return false;
            }

            if (theme.Enabled != this.Enabled)
            {
                return false;
            }

            // Object.Equals treats two nulls as equal, one null as unequal, and otherwise defers
            // to Display's own Equals.
            if (!Object.Equals(theme.Display, this.Display))
            {
                return false;
            }

            if (theme.Expression != this.Expression)
            {
                return false;
            }

            if (theme.AlongLine != this.AlongLine)
            {
                return false;
            }

            if (theme.EnableFlow != this.EnableFlow)
            {
                return false;
            }

            if (theme.FixedAngle != this.FixedAngle)
            {
                return false;
            }

            if (theme.OnTop != this.OnTop)
            {
                return false;
            }

            if (theme.IsTextExpression != this.IsTextExpression)
            {
                return false;
            }

            if (theme.Filter != this.Filter)
            {
                return false;
            }

            if (theme.IgnoreSmallObject != this.IgnoreSmallObject)
            {
                return false;
            }

            if (theme.SingleLineCharCount != this.SingleLineCharCount)
            {
                return false;
            }

            if (theme.TextControlMode != this.TextControlMode)
            {
                return false;
            }

            if (theme.FixedRepeatLength != this.FixedRepeatLength)
            {
                return false;
            }

            if (theme.RepeatLength != this.RepeatLength)
            {
                return false;
            }

            if (theme.TextSpacing != this.TextSpacing)
            {
                return false;
            }

            if (theme.NumericFormat != this.NumericFormat)
            {
                return false;
            }

            if (theme.BackShape != this.BackShape)
            {
                return false;
            }

            if (!Object.Equals(theme.BackStyle, this.BackStyle))
            {
                return false;
            }

            if (theme.MaxObjectCount != this.MaxObjectCount)
            {
                return false;
            }

            if (theme.LineDirection != this.LineDirection)
            {
                return false;
            }
            if (!Object.Equals(theme.ForeignDataParam, this.ForeignDataParam))
            {
                return false;
            }

            if (theme.MaxScale != this.MaxScale)
            {
                return false;
            }

            if (theme.MinScale != this.MinScale)
            {
                return false;
            }

            if (theme.OffsetFixed != this.OffsetFixed)
            {
                return false;
            }
            if (theme.OffsetXExpression != this.OffsetXExpression)
            {
                return false;
            }
            if (theme.OffsetYExpression != this.OffsetYExpression)
            {
                return false;
            }
            if (theme.AutoAvoidOverlapped != this.AutoAvoidOverlapped)
            {
                return false;
            }
            if (!Object.Equals(theme.AutoAvoidPriority, this.AutoAvoidPriority))
            {
                return false;
            }
            if (theme.OnTopPriority != this.OnTopPriority)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// XORs the hashes of fields that Equals also compares, so themes that Equals calls equal
        /// produce the same code as long as the nested types hash consistently with their own
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int code = 0;

            // A bool hashes to 1 or 0, so flags can cancel each other. For example, AlongLine and
            // EnableFlow both true give 1 ^ 1 = 0, the same as both false; such collisions are
            // allowed, since only equal themes must share a code.
            code = this.AlongLine.GetHashCode() ^ this.EnableFlow.GetHashCode()
                ^ this.FixedAngle.GetHashCode() ^ this.Enabled.GetHashCode()
                ^ this.OnTop.GetHashCode() ^ this.SingleLineCharCount.GetHashCode()
                ^ this.IgnoreSmallObject.GetHashCode() ^ this.TextControlMode.GetHashCode()
                ^ this.FixedRepeatLength.GetHashCode() ^ this.RepeatLength.GetHashCode()
                ^ this.TextSpacing.GetHashCode() ^ this.BackShape.GetHashCode()
                ^ this.MaxObjectCount.GetHashCode() ^ this.LineDirection.GetHashCode();
            // A null reference field adds nothing to the code. An empty string still adds its own
            // hash, so null and "" usually give different codes, just as Equals treats them as
            // different.
            if (this.Display != null)
            {
                code ^= this.Display.GetHashCode();
            }

            if (this.Expression != null)
            {
                code ^= this.Expression.GetHashCode();
            }

            if (this.BackStyle != null)
            {
                code ^= this.BackStyle.GetHashCode();
            }

            if (this.Filter != null)
            {
                code ^= this.Filter.GetHashCode();
            }

            if (this.NumericFormat != null)
            {
                code ^= this.NumericFormat.GetHashCode();
            }
            if (this.ForeignDataParam != null)
            {
                code ^= this.ForeignDataParam.GetHashCode();
            }

            code ^= this.MaxScale.GetHashCode() ^ this.MinScale.GetHashCode()
                ^ this.OffsetFixed.GetHashCode();

            if (this.OffsetXExpression != null)
            {
                code ^= this.OffsetXExpression.GetHashCode();
            }
            if (this.OffsetYExpression != null)
            {
                code ^= this.OffsetYExpression.GetHashCode();
            }

            code ^= this.AutoAvoidOverlapped.GetHashCode();

            if (this.AutoAvoidPriority != null)
            {
                code ^= this.AutoAvoidPriority.GetHashCode();
            }
            code ^= this.OnTopPriority;

            return code;
        }

        /// <summary>
        /// Returns false, changing nothing, for null or empty text and for a root element other
        /// than sml:ThemeLabel; otherwise it resets the fields, copies each element it finds and
        /// returns true. Malformed XML throws from LoadXml before any field changes. A bad number
        /// or enum name throws after ResetFields has run, leaving the object partly filled.
        /// </summary>
        public bool FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return false;
            }
            // Adds the namespace declaration so the sml prefix resolves when the text is parsed; a
            // document without it fails to load. Only the exact start tag with no attributes is
            // rewritten, which is the tag ToXml writes.
            xml = xml.Replace("<sml:ThemeLabel>", "<sml:ThemeLabel xmlns:sml=\"http://www.supermap.com\">");
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external entities or DTDs named in the
            // text.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlElement labelAttr = doc.DocumentElement;
            // Name includes the prefix, so a root in the same namespace under another prefix is
            // rejected.
            if (labelAttr.Name != "sml:ThemeLabel")
            {
                return false;
            }

            // Runs only after the root check so a rejected document leaves the object untouched;
            // from here on, each element missing from the input leaves its default.
            this.ResetFields();

            // XPath needs the prefix bound in this manager to match sml: elements; the declaration
            // inside the document is not enough for SelectSingleNode.
            XmlNamespaceManager mgr = new XmlNamespaceManager(doc.NameTable);
            mgr.AddNamespace("sml", "http://www.supermap.com");

            XmlNode node = labelAttr.SelectSingleNode("sml:FieldExpression", mgr);
            if (node != null)
            {
                this.Expression = node.InnerText;
            }
            node = labelAttr.SelectSingleNode("sml:Caption", mgr);
            if (node != null)
            {
                this.Caption = node.InnerText;
            }
            node = labelAttr.SelectSingleNode("sml:VisibleScaleMax", mgr);
            if (node != null)
            {
                // Parsed with the invariant culture to mirror the "R" invariant output of ToXml,
                // so "0.5" reads the same on any machine. Text that is not a number throws
                // FormatException.
                this.MaxScale = double.Parse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
            }
            node = labelAttr.SelectSingleNode("sml:VisibleScaleMin", mgr);
            if (node != null)
            {
                this.MinScale = double.Parse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
            }
            node = labelAttr.SelectSingleNode("sml:Filter", mgr);
            if (node != null)
            {
                this.Filter = node.InnerText;
            }

            // The flag elements sit under sml:Options; if that element is absent, every flag keeps
            // the false set by ResetFields.
            node = labelAttr.SelectSingleNode("sml:Options", mgr);
            if (node != null)
            {
                XmlNode option = node.SelectSingleNode("sml:EnableFlow", mgr);
                if (option != null)
                {
                    // TryParse accepts "true" or "false" in any case and writes false on anything
                    // else, so text such as "1" or "yes" becomes false without an error.
                    bool.TryParse(option.InnerText, out this.EnableFlow);
                }
                option = node.SelectSingleNode("sml:AlongLine", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.AlongLine);
                }
                option = node.SelectSingleNode("sml:FixedAngle", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.FixedAngle);
                }
                option = node.SelectSingleNode("sml:IsTextExpression", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.IsTextExpression);
                }
                option = node.SelectSingleNode("sml:FixedOffset", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.OffsetFixed);
                }
                option = node.SelectSingleNode("sml:AutoAvoid", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.AutoAvoidOverlapped);
                }
                option = node.SelectSingleNode("sml:OnTop", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.OnTop);
                }
                option = node.SelectSingleNode("sml:FixedRepeatLength", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.FixedRepeatLength);
                }
                option = node.SelectSingleNode("sml:IgnoreLittleObject", mgr);
                if (option != null)
                {
                    bool.TryParse(option.InnerText, out this.IgnoreSmallObject);
                }
            }

            // Display is replaced with whatever ThemeHelper.ReadTextStyle returns for the
            // sml:TextStyle child, so it is overwritten even when the element is absent.
            this.Display = ThemeHelper.ReadTextStyle(labelAttr, "sml:TextStyle", mgr);

            node = labelAttr.SelectSingleNode("sml:OffsetX", mgr);
            if (node != null)
            {
                this.OffsetXExpression = node.InnerText;
            }
            node = labelAttr.SelectSingleNode("sml:OffsetY", mgr);
            if (node != null)
            {
                this.OffsetYExpression = node.InnerText;
            }

            node = labelAttr.SelectSingleNode("sml:BackType", mgr);
            if (node != null)
            {
                // Enum.Parse matches member names case-sensitively and also accepts numeric text;
                // an unknown name throws ArgumentException. ToXml writes the name through
                // ToString, so its output reads back.
                this.BackShape = (TextBackShape)Enum.Parse(typeof(TextBackShape), node.InnerText);
            }
            this.BackStyle = ThemeHelper.ReadStyle(labelAttr, "sml:BackStyle", mgr);
            // BackStyle and AutoAvoidPriority are likewise assigned from ThemeHelper on every
            // call, whether or not their elements exist.
            this.AutoAvoidPriority = ThemeHelper.ReadLabelAvoidPriority(labelAttr, "sml:PositionPriority", mgr);

            node = labelAttr.SelectSingleNode("sml:MaxObjectNum", mgr);
            if (node != null)
            {
                // Integers are parsed with the invariant culture to match the "d" format ToXml
                // writes.
                this.MaxObjectCount = int.Parse(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            node = labelAttr.SelectSingleNode("sml:LineDirection", mgr);
            if (node != null)
            {
                this.LineDirection = (LabelLineDirection)Enum.Parse(typeof(LabelLineDirection), node.InnerText);
            }
            node = labelAttr.SelectSingleNode("sml:NumFormat", mgr);
            if (node != null)
            {
                this.NumericFormat = node.InnerText;
            }
            node = labelAttr.SelectSingleNode("sml:OverLengthMode", mgr);
            if (node != null)
            {
                this.TextControlMode = (TextControlMode)Enum.Parse(typeof(TextControlMode), node.InnerText);
            }
            node = labelAttr.SelectSingleNode("sml:SingleLineCharNum", mgr);
            if (node != null)
            {
                this.SingleLineCharCount = int.Parse(node.InnerText, NumberFormatInfo.InvariantInfo);
            }
            node = labelAttr.SelectSingleNode("sml:RepeatLength", mgr);
            if (node != null)
            {
                this.RepeatLength = double.Parse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
            }
            node = labelAttr.SelectSingleNode("sml:TextSpace", mgr);
            if (node != null)
            {
                this.TextSpacing = double.Parse(node.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
            }

            return true;
        }

        /// <summary>
        /// Brings every field that the XML form covers back to a default, and also zeroes
        /// OnTopPriority and resets ForeignDataParam. Enabled is left unchanged. Strings become
        /// empty rather than null, which matters because Equals tells null and "" apart.
        /// </summary>
        private void ResetFields()
        {
            this.AlongLine = false;
            this.Caption = String.Empty;
            this.Display = null;
            this.EnableFlow = false;
            this.Expression = String.Empty;
            this.FixedAngle = false;
            this.IsTextExpression = false;
            this.OnTop = false;
            this.Filter = String.Empty;
            this.IgnoreSmallObject = false;
            this.SingleLineCharCount = 0;
            this.TextControlMode = SuperMap.IS.Utility.TextControlMode.None;
            this.FixedRepeatLength = false;
            this.RepeatLength = 0;
            this.TextSpacing = 0;
            this.NumericFormat = String.Empty;
            this.BackShape = TextBackShape.None;
            this.BackStyle = null;
            this.MaxObjectCount = 0;
            this.LineDirection = LabelLineDirection.AlongLine;

            // Resets the existing ForeignDataParam in place, so a reference held elsewhere sees
            // the change; a null one stays null.
            if (this.ForeignDataParam != null)
            {
                this.ForeignDataParam.ResetFields();
            }

            this.MaxScale = 0;
            this.MinScale = 0;
            this.OffsetFixed = false;
            this.OffsetXExpression = String.Empty;
            this.OffsetYExpression = String.Empty;

            this.AutoAvoidOverlapped = false;

            // Only a present priority is swapped for a new default instance, and a null one stays
            // null. FromXml overwrites this field straight afterwards anyway.
            if (this.AutoAvoidPriority != null)
            {
                this.AutoAvoidPriority = new LabelAvoidPriority();
            }

            this.OnTopPriority = 0;
        }

        public string ToXml()
        {
            // Uses the platform default encoding; the text returned is the same either way, but
            // the XML declaration names that encoding.
            return this.ToXml(Encoding.Default);
        }

        /// <summary>
        /// Serializes into memory and decodes the bytes back to a string with the same encoding. A
        /// null encoding falls back to Encoding.Default.
        /// </summary>
        public string ToXml(Encoding encoding)
        {
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }

            MemoryStream sm = new MemoryStream();
            StreamReader sr = null;
            try
            {
                XmlTextWriter writer = new XmlTextWriter(sm, encoding);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                // The root is written with a literal prefix and no namespace declaration, and its
                // bare start tag is exactly what FromXml rewrites before parsing.
                writer.WriteStartElement("sml:ThemeLabel");

                // A null string becomes an empty element, which FromXml reads back as an empty
                // string.
                writer.WriteElementString("sml:FieldExpression", this.Expression);
                writer.WriteElementString("sml:Caption", this.Caption);
                // "R" keeps enough digits for the double to parse back to the same value, and the
                // invariant culture keeps "." as the decimal mark.
                writer.WriteElementString("sml:VisibleScaleMax", this.MaxScale.ToString("R", NumberFormatInfo.InvariantInfo));
                writer.WriteElementString("sml:VisibleScaleMin", this.MinScale.ToString("R", NumberFormatInfo.InvariantInfo));
                writer.WriteElementString("sml:Filter", this.Filter);

                // Groups the nine flags under sml:Options; XmlConvert writes lowercase "true" or
                // "false", which bool.TryParse in FromXml accepts.
                writer.WriteStartElement("sml:Options");
                writer.WriteElementString("sml:EnableFlow", XmlConvert.ToString(this.EnableFlow));
                writer.WriteElementString("sml:AlongLine", XmlConvert.ToString(this.AlongLine));
                writer.WriteElementString("sml:FixedAngle", XmlConvert.ToString(this.FixedAngle));
                writer.WriteElementString("sml:IsTextExpression", XmlConvert.ToString(this.IsTextExpression));
                writer.WriteElementString("sml:FixedOffset", XmlConvert.ToString(this.OffsetFixed));
                writer.WriteElementString("sml:AutoAvoid", XmlConvert.ToString(this.AutoAvoidOverlapped));
                writer.WriteElementString("sml:OnTop", XmlConvert.ToString(this.OnTop));
                writer.WriteElementString("sml:FixedRepeatLength", XmlConvert.ToString(this.FixedRepeatLength));
                writer.WriteElementString("sml:IgnoreLittleObject", XmlConvert.ToString(this.IgnoreSmallObject));
                writer.WriteEndElement();

                // ThemeHelper writes the nested text style, background style and priority; their
                // exact shape, including a null value, is up to those helpers.
                ThemeHelper.WriteTextStyle("sml:TextStyle", this.Display, writer);

                writer.WriteElementString("sml:OffsetX", this.OffsetXExpression);
                writer.WriteElementString("sml:OffsetY", this.OffsetYExpression);

                writer.WriteElementString("sml:BackType", this.BackShape.ToString());
                ThemeHelper.WriteStyle("sml:BackStyle", this.BackStyle, writer);
                ThemeHelper.WriteLabelAvoidPriority("sml:PositionPriority", this.AutoAvoidPriority, writer);

                // The "d" format with the invariant culture gives plain digits that int.Parse in
                // FromXml reads back.
                writer.WriteElementString("sml:MaxObjectNum", this.MaxObjectCount.ToString("d", NumberFormatInfo.InvariantInfo));
                writer.WriteElementString("sml:LineDirection", this.LineDirection.ToString());
                writer.WriteElementString("sml:NumFormat", this.NumericFormat);
                writer.WriteElementString("sml:OverLengthMode", this.TextControlMode.ToString());

                writer.WriteElementString("sml:SingleLineCharNum", this.SingleLineCharCount.ToString("d", NumberFormatInfo.InvariantInfo));
                writer.WriteElementString("sml:RepeatLength", this.RepeatLength.ToString("R", NumberFormatInfo.InvariantInfo));
                writer.WriteElementString("sml:TextSpace", this.TextSpacing.ToString("R", NumberFormatInfo.InvariantInfo));

                writer.WriteEndElement();

                writer.WriteEndDocument();
                // Flush pushes the buffered output into the stream before it is rewound; without
                // it the read below could come back short.
                writer.Flush();
                sm.Position = 0;
                // The reader uses the same encoding as the writer, and it consumes a byte-order
                // mark that the encoding may have emitted, so none reaches the string.
                sr = new StreamReader(sm, encoding);
                string result = sr.ReadToEnd();
                // The result is read before Close, because closing the writer also closes the
                // MemoryStream.
                writer.Close();
                return result;
            }
            finally
            {
                // Runs on both success and exception, releasing the memory stream and, if it was
                // created, the reader.
                sm.Dispose();
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }
    }
}
