/*
 * Holds the parameters of a graduated symbol theme as public fields and moves them between three
 * forms: a copy made by the copy constructor, a binary form through ISerializable with short keys,
 * and an XML form under an sml:ThemeGraduatedSymbol root. FromXml first checks the root and then
 * resets most fields to defaults. After that it fills only the fields whose elements are present,
 * so a missing element leaves its default. ToXml writes the elements in a fixed order. FromXml
 * looks each element up by name, so order does not matter when reading. Equals and GetHashCode
 * cover every field except Caption.
 */
using System;
using System.Xml;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Globalization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// Parameters of a graduated symbol theme, kept as public fields with no validation. Callers
	/// may set any combination, including null styles.
	/// </summary>
	[Serializable]
    //分段符号专题图参数类
	public sealed class GraduatedSymbolTheme : ISerializable, ITheme
	{

		/// <summary>
		/// Caption is the one field that Equals and GetHashCode ignore. Two themes differing only
		/// in caption therefore compare equal.
		/// </summary>
		public string Caption;
		public string Expression;
		/// <summary>
		/// ResetFields sets this to Constant. In XML it is stored as the enum member name.
		/// </summary>
		public GraduatedMode GraduatedMode;
		/// <summary>
		/// 是否启用专题图
		/// </summary>
		public bool Enabled;
		public double DefinitionValue;
		public bool ShowNegative;
		/// <summary>
		/// Either style may be null. ResetFields clears both to null, and the copy constructor only
		/// clones a style that is non-null.
		/// </summary>
		public Style StyleForPositive;
		public Style StyleForNegative;
		public bool EnableFlow;
		public bool OnTop;
		public string Filter;
		/// <summary>
		/// Has no XML element. FromXml only resets it in place through its own ResetFields.
		/// </summary>
		public ForeignDataParam ForeignDataParam;
		/// <summary>
		/// Both scales are written with the "R" invariant format so the double round-trips exactly
		/// through the text. Both reset to 0.
		/// </summary>
		public double MaxScale;
		public double MinScale;
		public string OffsetXExpression;
		public string OffsetYExpression;

		/// <summary>
		/// 偏移量是否固定，true 固定，false 按比例
		/// </summary>
		public bool OffsetFixed;

		#region  "Constructor"
		/// <summary>
		/// 构造函数
		/// </summary>
		public GraduatedSymbolTheme()
		{
			// Only this constructor creates the parameter object. The copy and deserialization
			// constructors can leave it null.
			this.ForeignDataParam = new ForeignDataParam();
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="graduatedSymbolTheme">分段符号专题图参数类</param>
		public GraduatedSymbolTheme(GraduatedSymbolTheme graduatedSymbolTheme)
		{
			// Copy constructor. Reference-typed Style and ForeignDataParam values are cloned
			// through their own copy constructors; strings and value fields are assigned directly.
			// A null argument throws at this first access.
			this.Caption = graduatedSymbolTheme.Caption;
			this.DefinitionValue = graduatedSymbolTheme.DefinitionValue;
			this.EnableFlow = graduatedSymbolTheme.EnableFlow;

			this.Expression = graduatedSymbolTheme.Expression;
			this.GraduatedMode = graduatedSymbolTheme.GraduatedMode;

			this.ShowNegative = graduatedSymbolTheme.ShowNegative;
			if (graduatedSymbolTheme.StyleForNegative != null)
			{
				this.StyleForNegative = new Style(graduatedSymbolTheme.StyleForNegative);
			}
			if (graduatedSymbolTheme.StyleForPositive != null)
			{
				this.StyleForPositive = new Style(graduatedSymbolTheme.StyleForPositive);
			}

			this.Enabled = graduatedSymbolTheme.Enabled;
			this.OnTop = graduatedSymbolTheme.OnTop;
			this.Filter = graduatedSymbolTheme.Filter;
			// When the source has no ForeignDataParam, the copy also has none, because this
			// constructor does not create a default one.
			if (graduatedSymbolTheme.ForeignDataParam != null)
			{
				this.ForeignDataParam = new ForeignDataParam(graduatedSymbolTheme.ForeignDataParam);
			}
			this.MaxScale = graduatedSymbolTheme.MaxScale;
			this.MinScale = graduatedSymbolTheme.MinScale;

			this.OffsetFixed = graduatedSymbolTheme.OffsetFixed;
			this.OffsetXExpression = graduatedSymbolTheme.OffsetXExpression;
			this.OffsetYExpression = graduatedSymbolTheme.OffsetYExpression;
		}
		#endregion
		#region ISerializable 成员
		/// <summary>
		/// 读取或设置对象序列化之后的状态信息
		/// </summary>
		/// <param name="info">序列化状态信息</param>
		/// <param name="context">序列化传送的上下文环境</param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{

			// Writes 17 entries under short keys. The private deserialization constructor reads
			// them back by the same keys, so a renamed key must change in both places.
			info.AddValue("C", this.Caption);
			info.AddValue("D", this.DefinitionValue);
			info.AddValue("E", this.Expression);
			info.AddValue("EF", this.EnableFlow);
			info.AddValue("G", this.GraduatedMode);
			info.AddValue("SN", this.ShowNegative);
			info.AddValue("SFN", this.StyleForNegative);
			info.AddValue("SFP", this.StyleForPositive);

			info.AddValue("En", this.Enabled);
			info.AddValue("O", this.OnTop);
			info.AddValue("F", this.Filter);
			info.AddValue("FDP", this.ForeignDataParam);
			info.AddValue("MAS", this.MaxScale);
			info.AddValue("MIS", this.MinScale);

			info.AddValue("OF", this.OffsetFixed);
			info.AddValue("OXE", this.OffsetXExpression);
			info.AddValue("OYE", this.OffsetYExpression);

		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="info">序列化状态信息</param>
		/// <param name="context">序列化传送的上下文环境</param>
		private GraduatedSymbolTheme(SerializationInfo info, StreamingContext context)
		{
			// GetString, GetDouble and GetBoolean throw SerializationException when a key is
			// absent. So the first 14 keys must all be present.
			this.Caption = info.GetString("C");
			this.DefinitionValue = info.GetDouble("D");
			this.Expression = info.GetString("E");
			this.EnableFlow = info.GetBoolean("EF");
			this.GraduatedMode = (GraduatedMode)info.GetValue("G", typeof(GraduatedMode));

			this.ShowNegative = info.GetBoolean("SN");
			this.StyleForNegative = (Style)info.GetValue("SFN", typeof(Style));
			this.StyleForPositive = (Style)info.GetValue("SFP", typeof(Style));

			this.Enabled = info.GetBoolean("En");
			this.OnTop = info.GetBoolean("O");
			this.Filter = info.GetString("F");
			this.ForeignDataParam = (ForeignDataParam)info.GetValue("FDP", typeof(ForeignDataParam));
			this.MaxScale = info.GetDouble("MAS");
			this.MinScale = info.GetDouble("MIS");

			// MemberCount counts the entries in the stream. A stream holding only the first 14
			// keys gives 14, which skips the offset keys. OffsetFixed then stays false and both
			// offset expressions stay null. Lookups on those keys would otherwise throw.
			int length = info.MemberCount;
			if (length > 14)
			{
				this.OffsetFixed = info.GetBoolean("OF");
				this.OffsetXExpression = info.GetString("OXE");
				this.OffsetYExpression = info.GetString("OYE");
			}
		}
		#endregion
		#region Override base members
		public override bool Equals(object obj)
		{
			// Same reference, or a field-by-field match that stops at the first difference.
			if (object.ReferenceEquals(this, obj))
				return true;

			GraduatedSymbolTheme gst = obj as GraduatedSymbolTheme;
			if (gst == null)
				return false;

			if (gst.Enabled != this.Enabled)
				return false;

			if (gst.DefinitionValue != this.DefinitionValue)
				return false;
			if (gst.EnableFlow != this.EnableFlow)
				return false;
			if (gst.Expression != this.Expression)
				return false;
			if (gst.GraduatedMode != this.GraduatedMode)
				return false;
			if (gst.ShowNegative != this.ShowNegative)
				return false;
			// object.Equals treats two nulls as equal and one null as unequal. Otherwise it defers
			// to Style.Equals, and likewise for ForeignDataParam below.
			if (!object.Equals(gst.StyleForNegative, this.StyleForNegative))
				return false;
			if (!object.Equals(gst.StyleForPositive, this.StyleForPositive))
				return false;
			if (gst.OnTop != this.OnTop)
				return false;
			if (gst.Filter != this.Filter)
				return false;
			if (!object.Equals(gst.ForeignDataParam, this.ForeignDataParam))
				return false;
			if (gst.MaxScale != this.MaxScale)
				return false;
			if (gst.MinScale != this.MinScale)
				return false;
			if (gst.OffsetFixed != this.OffsetFixed)
				return false;
			if (gst.OffsetXExpression != this.OffsetXExpression)
				return false;
			if (gst.OffsetYExpression != this.OffsetYExpression)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			// Combines field hashes with XOR. Null reference fields are skipped, which stays
			// consistent with Equals treating two nulls as equal.
			int hash = this.DefinitionValue.GetHashCode() ^
				this.EnableFlow.GetHashCode() ^
				this.GraduatedMode.GetHashCode() ^
				this.ShowNegative.GetHashCode() ^
				this.Enabled.GetHashCode() ^
				this.OnTop.GetHashCode();

			if (this.Expression != null)
				hash ^= this.Expression.GetHashCode();
			if (this.StyleForNegative != null)
				hash ^= this.StyleForNegative.GetHashCode();
			if (this.StyleForPositive != null)
				hash ^= this.StyleForPositive.GetHashCode();
			if (this.Filter != null)
				hash ^= this.Filter.GetHashCode();
			if (this.ForeignDataParam != null)
				hash ^= this.ForeignDataParam.GetHashCode();
			hash ^= this.MaxScale.GetHashCode() ^ this.MinScale.GetHashCode();
			hash ^= this.OffsetFixed.GetHashCode();
			if (this.OffsetXExpression != null)
				hash ^= this.OffsetXExpression.GetHashCode();
			if (this.OffsetYExpression != null)
				hash ^= this.OffsetYExpression.GetHashCode();

			return hash;
		}
		#endregion

		#region XML序列化支持
		/// <summary>
		/// 从XML文档读取属性，每次调用重置所有属性为默认值。
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public bool FromXml(string xml)
		{
			// Null or empty input returns false before any field is changed.
			if (string.IsNullOrEmpty(xml))
				return false;

			// Adds the namespace declaration only when the root tag appears in exactly this bare
			// form. Without a declared prefix, LoadXml cannot resolve "sml:" and throws.
			xml = xml.Replace("<sml:ThemeGraduatedSymbol>", "<sml:ThemeGraduatedSymbol xmlns:sml=\"http://www.supermap.com\">");

			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			XmlElement root = doc.DocumentElement;
			// The root check comes before ResetFields, so a wrong root returns false and leaves
			// the object unchanged.
			if (root.Name != "sml:ThemeGraduatedSymbol")
				return false;

			// Enabled is neither reset by ResetFields nor read from XML, so it keeps its value
			// across this call.
			this.ResetFields();

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
			nsmgr.AddNamespace("sml", "http://www.supermap.com");

			XmlNode n = root.SelectSingleNode("sml:FieldExpression", nsmgr);
			if (n != null)
				this.Expression = n.InnerText;

			n = root.SelectSingleNode("sml:Caption", nsmgr);
			if (n != null)
				this.Caption = n.InnerText;

			n = root.SelectSingleNode("sml:VisibleScaleMax", nsmgr);
			if (n != null)
				this.MaxScale = double.Parse(n.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo);

			n = root.SelectSingleNode("sml:VisibleScaleMin", nsmgr);
			if (n != null)
				this.MinScale = double.Parse(n.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo);

			n = root.SelectSingleNode("sml:Filter", nsmgr);
			if (n != null)
				this.Filter = n.InnerText;


			//Options
			n = root.SelectSingleNode("sml:Options", nsmgr);
			if (n != null)
			{
				//ShowNegative
				XmlNode option = n.SelectSingleNode("sml:ShowNegative", nsmgr);
				if (option != null)
				{
					// bool.TryParse accepts "true"/"false" in any case, which matches the
					// "True"/"False" written by ToXml. Unparsable text writes false into the
					// field.
					bool.TryParse(option.InnerText, out this.ShowNegative);
				}

				option = n.SelectSingleNode("sml:EnableFlow", nsmgr);
				if (option != null)
				{
					bool.TryParse(option.InnerText, out this.EnableFlow);
				}

				option = n.SelectSingleNode("sml:FixedOffset", nsmgr);
				if (option != null)
				{
					bool.TryParse(option.InnerText, out this.OffsetFixed);
				}

				option = n.SelectSingleNode("sml:OnTop", nsmgr);
				if (option != null)
				{
					bool.TryParse(option.InnerText, out this.OnTop);
				}
			}

			n = root.SelectSingleNode("sml:GraduatedMode", nsmgr);
			if (n != null)
				this.GraduatedMode = (GraduatedMode)Enum.Parse(typeof(GraduatedMode), n.InnerText);

			n = root.SelectSingleNode("sml:DefinitionValue", nsmgr);
			if (n != null)
				double.TryParse(n.InnerText, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out this.DefinitionValue);

			// Both styles are assigned whatever ThemeHelper.ReadStyle returns, with no presence
			// check in this method.
			this.StyleForPositive = ThemeHelper.ReadStyle(root, "sml:StyleForPositive", nsmgr);
			this.StyleForNegative = ThemeHelper.ReadStyle(root, "sml:StyleForNegative", nsmgr);

			n = root.SelectSingleNode("sml:OffsetX", nsmgr);
			if (n != null)
				this.OffsetXExpression = n.InnerText;

			n = root.SelectSingleNode("sml:OffsetY", nsmgr);
			if (n != null)
				this.OffsetYExpression = n.InnerText;

			return true;
		}

		/// <summary>
		/// Restores the defaults that FromXml builds on: empty strings, 0, false, Constant, and
		/// null styles.
		/// </summary>
		private void ResetFields()
		{
			this.Caption = string.Empty;
			this.DefinitionValue = 0;
			this.EnableFlow = false;
			this.Expression = string.Empty;
			this.GraduatedMode = GraduatedMode.Constant;
			this.ShowNegative = false;
			this.StyleForNegative = null;
			this.StyleForPositive = null;
			this.OnTop = false;
			this.Filter = string.Empty;
			// Resets the existing parameter object instead of replacing it, so any outside
			// reference to it sees the cleared values.
			if (this.ForeignDataParam != null)
				this.ForeignDataParam.ResetFields();
			this.MaxScale = 0;
			this.MinScale = 0;
			this.OffsetFixed = false;
			this.OffsetXExpression = string.Empty;
			this.OffsetYExpression = string.Empty;
		}

		/// <summary>
		/// 序列化为XML文档(系统默认编码).
		/// </summary>
		/// <returns></returns>
		public string ToXml()
		{
			// Encoding.Default is the platform default encoding, so the XML declaration and bytes
			// depend on the machine.
			return this.ToXml(Encoding.Default);
		}

		/// <summary>
		/// 序列化为XML文档.
		/// </summary>
		/// <param name="encoding">编码方式.</param>
		/// <returns></returns>
		public string ToXml(Encoding encoding)
		{
			// A null encoding falls back to the same default as the parameterless overload.
			if (encoding == null)
				encoding = Encoding.Default;

			MemoryStream ms = new MemoryStream();
			StreamReader sr = null;
			try
			{
				// Output goes into the memory stream and is then read back as text, so the XML
				// declaration names the chosen encoding.
				XmlTextWriter writer = new XmlTextWriter(ms, encoding)
				{
					Formatting = Formatting.Indented
				};
				writer.WriteStartDocument();
				writer.WriteStartElement("sml:ThemeGraduatedSymbol");

				//field expression
				writer.WriteElementString("sml:FieldExpression", this.Expression);
				//caption
				writer.WriteElementString("sml:Caption", this.Caption);
				//scale max
				writer.WriteElementString("sml:VisibleScaleMax", this.MaxScale.ToString("R", NumberFormatInfo.InvariantInfo));
				//scale min
				writer.WriteElementString("sml:VisibleScaleMin", this.MinScale.ToString("R", NumberFormatInfo.InvariantInfo));
				//filter
				writer.WriteElementString("sml:Filter", this.Filter);

				#region <== Options ==>
				writer.WriteStartElement("sml:Options");
				writer.WriteElementString("sml:ShowNegative", this.ShowNegative.ToString());
				writer.WriteElementString("sml:EnableFlow", this.EnableFlow.ToString());
				writer.WriteElementString("sml:FixedOffset", this.OffsetFixed.ToString());
				writer.WriteElementString("sml:OnTop", this.OnTop.ToString());
				writer.WriteEndElement();
				#endregion <=== Options ==>

				//GraduatedMode
				writer.WriteElementString("sml:GraduatedMode", this.GraduatedMode.ToString());
				//DefinitionValue
				writer.WriteElementString("sml:DefinitionValue", this.DefinitionValue.ToString("R", NumberFormatInfo.InvariantInfo));

				//style
				ThemeHelper.WriteStyle("sml:StyleForPositive", this.StyleForPositive, writer);
				// A null style is passed to ThemeHelper.WriteStyle as is; this method does not
				// check for it.
				ThemeHelper.WriteStyle("sml:StyleForNegative", this.StyleForNegative, writer);

				writer.WriteElementString("sml:OffsetX", this.OffsetXExpression);
				writer.WriteElementString("sml:OffsetY", this.OffsetYExpression);

				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();

				// Flush has moved all buffered output into the stream. Rewinding is needed because
				// writing left the position at the end.
				ms.Position = 0;
				// StreamReader detects byte order marks by default, so any preamble the writer
				// emitted is consumed and not returned in the string.
				sr = new StreamReader(ms, encoding);
				string xml = sr.ReadToEnd();
				// The writer is closed only after the text has been read. Closing it also closes
				// the memory stream, so the Dispose calls below do nothing further.
				writer.Close();

				return xml;
			}
			finally
			{
				//这里用 using 语句块不合适，完全可以使用 try—finaly 语句来显示的操作资源问题。
				ms.Dispose();
				// The reader is null if an exception occurred before it was created. The null
				// check keeps the finally block from throwing over the original exception.
				if (sr != null)
					sr.Dispose();
			}
		}
		#endregion
	}
}
