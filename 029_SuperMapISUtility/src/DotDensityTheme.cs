/*
 * Holds the settings of a dot density theme: expression, dot style, dot value, filter, scale range
 * and foreign data parameters. The settings move through three forms: a deep copy, binary
 * serialization under short keys, and an sml:ThemeDotDensity XML element. ToXml writes the fields
 * as child elements, and FromXml reads the same names back after resetting the fields, so an
 * absent element falls back to its reset default. Equals and GetHashCode use the same set of
 * fields, which leaves out Caption, so equal themes always hash alike. Enabled is serialized and
 * compared but is not part of the XML form.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Globalization;
using System.IO;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// DotDensityTheme点密度专题图类
    /// </summary>
	[Serializable()]
    public sealed class DotDensityTheme:ISerializable,ITheme
	{
        /// <summary>
        /// 专题图标题
        /// </summary>
        public string Caption;
        /// <summary>
        /// 点密度表达式
        /// </summary>
        public string Expression;
        /// <summary>         /// 点的显示风格         /// </summary>
		public Style DotStyle;
        /// <summary>
        /// 代表值的点数
        /// </summary>
        public double DotValue;
        /// <summary>
        /// 点密度是否可用
        /// </summary>
        public bool Enabled;
        /// <summary>
        /// 专题图过滤条件
        /// </summary>
        public string Filter;
        /// <summary>
        /// 专题图相关外部数据属性参数
        /// </summary>
        public ForeignDataParam ForeignDataParam;
        /// <summary>
        /// 专题图可见的最大比例尺
        /// </summary>
        public double MaxScale;
        /// <summary>
        /// 专题图可见的最小比例尺
        /// </summary>
        public double MinScale;
       
        /// <summary>
		/// 构造函数
		/// </summary>
        public DotDensityTheme ()
		{
			// Only this constructor creates a ForeignDataParam; ResetFields later clears this same
			// instance instead of replacing it.
			ForeignDataParam=new ForeignDataParam();
		}
        /// <summary>         /// 拷贝构造函数         /// </summary>
		public DotDensityTheme (DotDensityTheme dotDensityTheme)
        {
            // Makes a deep copy: Style and ForeignDataParam are rebuilt through their own copy
            // constructors, and strings and numbers are assigned. This constructor does not run
            // the parameterless one, so a null DotStyle or ForeignDataParam in the source stays
            // null in the copy.
            this.Caption = dotDensityTheme.Caption;
			if(dotDensityTheme.DotStyle!=null)
			{
                this.DotStyle = new Style(dotDensityTheme.DotStyle);
			}
            this.DotValue = dotDensityTheme.DotValue;
            this.Expression = dotDensityTheme.Expression;
            this.Enabled = dotDensityTheme.Enabled;
            this.Filter = dotDensityTheme.Filter;
			if(dotDensityTheme.ForeignDataParam!=null)
			{
				this.ForeignDataParam=new ForeignDataParam(dotDensityTheme.ForeignDataParam);
			}
			this.MaxScale=dotDensityTheme.MaxScale;
			this.MinScale=dotDensityTheme.MinScale;
		}
		#region 反序列化主题相关

        /// <summary>         /// 获取一个值,该值指示序列化对象所需的数据.         /// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each short key is the stored name of one field, and the private deserialization
			// constructor reads the same keys. Renaming a key on only one side makes
			// deserialization fail for that field.
			info.AddValue("C",this.Caption);
			info.AddValue("DS",this.DotStyle);
			info.AddValue("DV",this.DotValue);
			info.AddValue("E",this.Expression);
			info.AddValue("En",this.Enabled);
			info.AddValue("F",this.Filter);
			info.AddValue("FDP",this.ForeignDataParam);
			info.AddValue("MAS",this.MaxScale);
			info.AddValue("MIS",this.MinScale);
		}
		//反序列化构造函数
		private DotDensityTheme(SerializationInfo info, StreamingContext context)
		{
			this.Caption=info.GetString("C");
			// Type.GetType is given a name that is not assembly-qualified, so it finds Style only
			// in the calling assembly or mscorlib.
			this.DotStyle=(Style)info.GetValue("DS",System.Type.GetType("SuperMap.IS.Utility.Style"));
			this.DotValue=info.GetDouble("DV");
			this.Expression=info.GetString("E");
			this.Enabled=info.GetBoolean("En");
			this.Filter=info.GetString("F");
			this.ForeignDataParam=(ForeignDataParam)info.GetValue("FDP",typeof(ForeignDataParam));
			this.MaxScale=info.GetDouble("MAS");
			this.MinScale=info.GetDouble("MIS");
		}
		#endregion

        #region 重载运算符
        /// <summary>         /// 比较两个专题图是一样 ,true--相同,false--不相同         /// </summary>
		public override bool Equals(object obj)
		{
			// The same reference gives true at once; a null argument, or one that is not a
			// DotDensityTheme, gives false.
			if(object.ReferenceEquals(this,obj))
			{	return true;	}
			DotDensityTheme dot=obj as DotDensityTheme;
			if(dot==null)
			{	return false;	}

			// Caption is not compared, so two themes that differ only in title are equal. For the
			// reference-typed fields, object.Equals treats two nulls as equal and one null as
			// unequal.
			if(dot.Enabled!=this.Enabled) {return false;}
			if(!object.Equals(dot.DotStyle,this.DotStyle)) {return false;}
			if(dot.DotValue!=this.DotValue) {return false;}
			
			if(dot.Expression!=this.Expression) {return false;}
			if(dot.Filter!=this.Filter) {return false;}
			if(!object.Equals(dot.ForeignDataParam,this.ForeignDataParam)) {return false;}
			if(dot.MaxScale!=this.MaxScale) {return false;}
			if(dot.MinScale!=this.MinScale) {return false;}
			return true;
		}

        /// <summary>         /// 返回专题图的哈希值         /// </summary>
		public override int GetHashCode()
		{
			// XORs the hashes of exactly the fields that Equals compares, and a null reference
			// field adds 0. Keep this set in step with Equals, or equal themes could hash
			// differently. The nested blocks only scope the locals.
			int hashCode=0;
			{
				int newHashCode=0;
				if(this.DotStyle!=null)
				{	newHashCode=this.DotStyle.GetHashCode();}
				hashCode^=newHashCode;
				hashCode^=this.DotValue.GetHashCode();
				{
					int newExpressionHashCode=0;
					if(this.Expression!=null)
					{	newExpressionHashCode=this.Expression.GetHashCode();}
					hashCode^=newExpressionHashCode;
					{
						int newFilterHashCode=0;
						if(this.Filter!=null)
						{	newFilterHashCode=this.Filter.GetHashCode();}
						hashCode^=newFilterHashCode;
                        int newForeignDataParamHashCode = 0;
                        if (this.ForeignDataParam != null) { newForeignDataParamHashCode = this.ForeignDataParam.GetHashCode(); }
						hashCode^=newForeignDataParamHashCode;
						hashCode^=this.MaxScale.GetHashCode();
						hashCode^=this.MinScale.GetHashCode();
						hashCode^=this.Enabled.GetHashCode();
						return hashCode;
					}
				}
			}
		}
		#endregion

		#region 接口ITheme的<从XML字符串初始化>方法
        /// <summary>         /// 从XML字符串初始化主题         /// </summary>
		public bool FromXml(string xml)
		{
			// For null or empty input, or a root with another name, this returns false and no
			// field is touched. Malformed XML makes LoadXml throw instead.
			if(string.IsNullOrEmpty(xml))
			{	return false;	}
			// Adds a namespace declaration to the root start tag so the sml prefix resolves during
			// parsing. Only the bare tag text is matched, so a root that already carries
			// attributes is left as it is.
			xml=xml.Replace("<sml:ThemeDotDensity>","<sml:ThemeDotDensity xmlns:sml=\"http://www.supermap.com\">");
			XmlDocument xommlDocumentSource=new XmlDocument();
			xommlDocumentSource.LoadXml(xml);
			XmlElement xmlElementSource=xommlDocumentSource.DocumentElement;
			if(xmlElementSource.Name!="sml:ThemeDotDensity")
			{	return false;	}
			// The reset comes after the root check, so a rejected document leaves the object
			// unchanged. From here on, every element that is absent keeps its reset default.
			ResetFields();
			// The prefix must also be registered in a namespace manager, because
			// SelectSingleNode's XPath cannot resolve a prefix without one.
			XmlNamespaceManager resolveNamespace=new XmlNamespaceManager(xommlDocumentSource.NameTable);
			resolveNamespace.AddNamespace("sml",@"http://www.supermap.com");
			
			XmlNode xmlNode=xmlElementSource.SelectSingleNode("sml:FieldExpression",resolveNamespace);
			if(xmlNode!=null)
			{	this.Expression=xmlNode.InnerText;}
			xmlNode=xmlElementSource.SelectSingleNode("sml:Caption",resolveNamespace);
			if(xmlNode!=null)
			{	this.Caption=xmlNode.InnerText;}
			xmlNode=xmlElementSource.SelectSingleNode("sml:DotValue",resolveNamespace);
			// When the text is not a number, TryParse sets DotValue to 0 and the read goes on.
			if(xmlNode!=null)
			{	double.TryParse(xmlNode.InnerText,NumberStyles.Float,NumberFormatInfo.InvariantInfo,out this.DotValue);}

			this.DotStyle=ThemeHelper.ReadStyle(xmlElementSource,"sml:GeoStyle",resolveNamespace);
			
			xmlNode=xmlElementSource.SelectSingleNode("sml:Filter",resolveNamespace);
			if(xmlNode!=null)
			{	this.Filter=xmlNode.InnerText;}
			// Unlike DotValue, the scales use Parse, which throws on text that is not a number.
			// Fields read before that point stay set.
			xmlNode=xmlElementSource.SelectSingleNode("sml:VisibleScaleMax",resolveNamespace);
			if(xmlNode!=null)
			{	this.MaxScale=double.Parse(xmlNode.InnerText,NumberStyles.Float,NumberFormatInfo.InvariantInfo);}
			xmlNode=xmlElementSource.SelectSingleNode("sml:VisibleScaleMin",resolveNamespace);
			if(xmlNode!=null)
			{	this.MinScale=double.Parse(xmlNode.InnerText,NumberStyles.Float,NumberFormatInfo.InvariantInfo);}
			return true;
		}
		#endregion
		#region 接口ITheme的<转换为XML字符串>方法
        /// <summary>         /// 将主题类转换为xml字符串         /// </summary>
		public string ToXml()
		{
			// Encoding.Default is the platform's default encoding, so the bytes and the declared
			// encoding can vary between machines.
			return ToXml(System.Text.Encoding.Default);
		}
        /// <summary>         /// 将主题类转换为xml字符串         /// </summary>
		public string ToXml(System.Text.Encoding encoding)
		{
			if(encoding==null)
			{	encoding=System.Text.Encoding.Default;	}
			System.IO.MemoryStream memoryStream=new System.IO.MemoryStream();
			System.IO.StreamReader sr=null;
			try
			{
				// The writer puts the XML declaration, which names the encoding, into the memory
				// stream. The text is then decoded back from that stream with the same encoding.
				XmlTextWriter textWriter=new XmlTextWriter(memoryStream,encoding);
				textWriter.Formatting=Formatting.Indented;
				textWriter.WriteStartDocument();
				textWriter.WriteStartElement("sml:ThemeDotDensity");
				textWriter.WriteElementString("sml:FieldExpression",this.Expression);
				textWriter.WriteElementString("sml:Caption",this.Caption);
				// DotValue goes through XmlConvert, and the scales use the round-trip R format
				// with invariant culture, so FromXml's invariant parsing gets back the same
				// values.
				textWriter.WriteElementString("sml:DotValue",System.Xml.XmlConvert.ToString(this.DotValue));
				ThemeHelper.WriteStyle("sml:GeoStyle",DotStyle,textWriter);
				textWriter.WriteElementString("sml:Filter",this.Filter);
				textWriter.WriteElementString("sml:VisibleScaleMax",this.MaxScale.ToString("R",NumberFormatInfo.InvariantInfo));
				textWriter.WriteElementString("sml:VisibleScaleMin",this.MinScale.ToString("R",NumberFormatInfo.InvariantInfo));
				textWriter.WriteEndElement();
				textWriter.WriteEndDocument();
				// Flush pushes buffered output into the stream and Position=0 rewinds it. Without
				// both steps, ReadToEnd would return incomplete or empty text.
				textWriter.Flush();
				memoryStream.Position=0;
				
				sr=new StreamReader(memoryStream,encoding);
				string strResult=sr.ReadToEnd();
				// The writer is closed only after reading, because closing it also closes the
				// memory stream.
				textWriter.Close();
				return strResult;
			}
			finally
			{
				memoryStream.Dispose();
				if(sr!=null)
				{	sr.Dispose();	}
			}
		}
		#endregion
        /// <summary>         /// 对主题类成员变量初始化         /// </summary>
		private void ResetFields()
		{
			// Enabled is left as it is. The existing ForeignDataParam is cleared in place instead
			// of being replaced, so any other reference to it also sees the cleared values.
			this.Caption=string.Empty;
			this.DotStyle=null;
			this.DotValue=0.0;
			this.Expression = string.Empty;
			this.Filter=string.Empty;
			if(this.ForeignDataParam!=null){this.ForeignDataParam.ResetFields();}
			this.MaxScale=0.0;
			this.MinScale=0.0;
		}
	}
}
