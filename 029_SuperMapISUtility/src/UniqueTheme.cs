/*
 * Holds a unique-value theme: parallel arrays pair each value of an expression with a display
 * style and a caption, alongside a default style, a filter, a scale range and foreign data
 * parameters. The data moves through a deep copy, binary serialization under short keys, and an
 * sml:ThemeUnique XML element. In XML, each non-null value becomes a UniqueItem that holds the
 * value and the style at the same index, and FromXml rebuilds Values and Displays from those
 * items. ItemCaptions and Enabled are copied, serialized and compared but are not written to XML.
 * Caption takes no part in equality.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;
using System.Globalization;
using System.IO;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// UniqueTheme单值专题图类
    /// </summary>
	[Serializable()]
    public sealed class UniqueTheme:ISerializable,ITheme
	{
        /// <summary>
        /// 专题图标题
        /// </summary>
        public string Caption;
        /// <summary>
        /// 默认显示风格
        /// </summary>
        public Style DefaultStyle;
        /// <summary>
        /// 单值表达式
        /// </summary>
        public string Expression;
        /// <summary>
        /// 表示单值专题图是否启用
        /// </summary>
        public bool Enabled;
        /// <summary>
        /// 各字段取值对应的显示风格数组
        /// </summary>
        public Style[] Displays;
        /// <summary>
        /// 单值专题图,默认为字符型
        /// </summary>
        public string[] Values;
        /// <summary>
        /// 各专题值对应的文本描述
        /// </summary>
        public string[] ItemCaptions;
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
        public UniqueTheme ()
		{
			// This is the only place a ForeignDataParam is created; FromXml clears it in place
			// through ResetFields.
			ForeignDataParam=new ForeignDataParam();
		}
        /// <summary>         /// 拷贝构造函数         /// </summary>
		public UniqueTheme (UniqueTheme uniqueTheme)
        {
            this.Caption = uniqueTheme.Caption;
			// Makes a deep copy: styles are rebuilt through the Style copy constructor, and a null
			// default style or null style slot stays null.
			if(uniqueTheme.DefaultStyle!=null)
			{
				this.DefaultStyle=new Style(uniqueTheme.DefaultStyle);
			}
			if(uniqueTheme.Displays!=null)
			{
				this.Displays=new Style[uniqueTheme.Displays.Length];
				for(int i=0;i<uniqueTheme.Displays.Length;i++)
				{
					if(uniqueTheme.Displays[i]!=null)
					{
						this.Displays[i]=new Style(uniqueTheme.Displays[i]);
					}
				}
			}
            this.Expression = uniqueTheme.Expression;
            this.Enabled= uniqueTheme.Enabled;
			// The string arrays are copied into new arrays of the same length, so later changes to
			// either theme's arrays do not reach the other.
			if(uniqueTheme.Values!=null)
			{
				this.Values=new string[uniqueTheme.Values.Length];
				for (int i=0;i<uniqueTheme.Values.Length;i++)
				{
					this.Values[i]=uniqueTheme.Values[i];
				}
			}
			if(uniqueTheme.ItemCaptions!=null)
			{
				this.ItemCaptions=new string[uniqueTheme.ItemCaptions.Length];
				for (int i=0;i<uniqueTheme.ItemCaptions.Length;i++)
				{
					this.ItemCaptions[i]=uniqueTheme.ItemCaptions[i];
				}
			}
			this.Filter = uniqueTheme.Filter;
			// No default ForeignDataParam is created here, so a null one in the source stays null
			// in the copy.
			if(uniqueTheme.ForeignDataParam!=null)
			{
				this.ForeignDataParam = new ForeignDataParam(uniqueTheme.ForeignDataParam);
			}
			this.MaxScale=uniqueTheme.MaxScale;
			this.MinScale=uniqueTheme.MinScale;
		}
		#region 反序列化主题相关

        /// <summary>         /// 获取一个值,该值指示序列化对象所需的数据.         /// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These keys must match the ones the deserialization constructor reads; changing one
			// on only one side breaks that field.
			info.AddValue("C", this.Caption);
			info.AddValue("DS", this.DefaultStyle);
			info.AddValue("D", this.Displays);
			info.AddValue("E",this.Expression);
			info.AddValue("En",this.Enabled);
			info.AddValue("V",this.Values);
			info.AddValue("I",this.ItemCaptions);
			info.AddValue("F",this.Filter);
            info.AddValue("FDP", this.ForeignDataParam);
			info.AddValue("MAS",this.MaxScale);
			info.AddValue("MIS",this.MinScale);
		}
		//反序列化构造函数
        private UniqueTheme(SerializationInfo info, StreamingContext context)
		{
            this.Caption = info.GetString("C");
			// No check ties the lengths of Displays, Values and ItemCaptions together; each array
			// comes back exactly as it was stored.
			this.DefaultStyle = (Style)info.GetValue("DS",typeof(Style));
			this.Displays = (Style[])info.GetValue("D",typeof(Style[]));
            this.Expression = info.GetString("E");
			this.Enabled=info.GetBoolean("En");
			this.Values=(string[])info.GetValue("V",typeof(string[]));
			this.ItemCaptions=(string[])info.GetValue("I",typeof(string[]));
			this.Filter=info.GetString("F");
            this.ForeignDataParam = (ForeignDataParam)info.GetValue("FDP", typeof(ForeignDataParam));
			this.MaxScale=info.GetDouble("MAS");
			this.MinScale=info.GetDouble("MIS");
		}
		#endregion

        #region 重载运算符
        /// <summary>         /// 比较两个专题图是一样 ,true--相同,false--不相同         /// </summary>
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(this,obj))
			{	return true;	}
			UniqueTheme unique=obj as UniqueTheme;
			if(unique==null)
			{	return false;	}

			// Caption is not compared. For each array, two nulls are equal and one null is
			// unequal; otherwise the lengths must match, then every element in order.
			if(unique.Enabled!=this.Enabled) {return false;}
			if(!object.Equals(unique.DefaultStyle,this.DefaultStyle)) {return false;}
			if(unique.Displays!=null&&this.Displays!=null)
			{
				if(unique.Displays.Length!=this.Displays.Length)
				{
					return false;
				}
				for(int i=0;i<unique.Displays.Length;i++)
				{
					// object.Equals treats two null styles as equal, and a null style and a
					// non-null style as different.
					if(!object.Equals(unique.Displays[i],this.Displays[i]))
					{
						return false;
					}
				}
			}
			else if(unique.Displays!=null||this.Displays!=null)
			{
				return false;
			}
			if(unique.Expression!=this.Expression) {return false;}
			if(unique.Values!=null&&this.Values!=null)
			{
				if(unique.Values.Length!=this.Values.Length)
				{
					return false;
				}
				for(int i=0;i<unique.Values.Length;i++)
				{
					if(unique.Values[i]!=this.Values[i])
					{
						return false;
					}
				}
			}
			else if(unique.Values!=null||this.Values!=null)
			{
				return false;
			}
			if(unique.ItemCaptions!=null&&this.ItemCaptions!=null)
			{
				if(unique.ItemCaptions.Length!=this.ItemCaptions.Length)
				{
					return false;
				}
				for(int i=0;i<unique.ItemCaptions.Length;i++)
				{
					if(unique.ItemCaptions[i]!=this.ItemCaptions[i])
					{
						return false;
					}
				}
			}
			else if(unique.ItemCaptions!=null||this.ItemCaptions!=null)
			{
				return false;
			}
			if(unique.Filter!=this.Filter) {return false;}
			if(!object.Equals(unique.ForeignDataParam,this.ForeignDataParam)) {return false;}
			if(unique.MaxScale!=this.MaxScale) {return false;}
			if(unique.MinScale!=this.MinScale) {return false;}
			return true;
		}

        /// <summary>         /// 返回专题图的哈希值         /// </summary>
		public override int GetHashCode()
		{
			// Array hashes are XORs of their elements, so element order does not change them, and
			// null elements add nothing. ItemCaptions are not hashed; that is allowed, because
			// only equal themes must hash alike.
			int hashCode=0;
			int newHashCode=0;
			if(this.Displays!=null)
			{
				foreach(Style style in this.Displays)
				{
					if(style!=null)
					{	newHashCode^=style.GetHashCode();}
				}
			}
			hashCode^=newHashCode;
			// DefaultStyle is XORed in only when it is present.
			if(this.DefaultStyle!=null) {hashCode^=this.DefaultStyle.GetHashCode();}
			{
				// newHashCode is cleared before it is reused for Values. Otherwise, XORing it in
				// again would cancel the Displays hash.
				newHashCode=0;
				if(this.Values!=null)
				{
					foreach(string value in this.Values)
					{
						if(value!=null)
						{	newHashCode^=value.GetHashCode();}
					}
				}
				hashCode^=newHashCode;
				{
					int newExpressionHashCode=0;
					if(this.Expression!=null)
					{	newExpressionHashCode=this.Expression.GetHashCode();}
					hashCode^=newExpressionHashCode;
					{
						int newFilterHashCode=0;
						if(this.Filter!=null)
						{	
							newFilterHashCode=this.Filter.GetHashCode();
						}
						hashCode^=newFilterHashCode;
						// A null ForeignDataParam adds nothing to the hash.
						if(this.ForeignDataParam!=null) {hashCode^=this.ForeignDataParam.GetHashCode();}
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
			// For empty input, or a root with another name, this returns false and the fields are
			// untouched. Malformed text makes LoadXml throw.
			if(string.IsNullOrEmpty(xml))
			{	return false;	}
			// Adds the namespace declaration to the bare root tag so the sml prefix resolves. A
			// root that already has attributes is not rewritten.
			xml=xml.Replace("<sml:ThemeUnique>","<sml:ThemeUnique xmlns:sml=\"http://www.supermap.com\">");
			XmlDocument xommlDocumentSource=new XmlDocument();
			xommlDocumentSource.LoadXml(xml);
			XmlElement xmlElementSource=xommlDocumentSource.DocumentElement;
			if(xmlElementSource.Name!="sml:ThemeUnique")
			{	return false;	}
			// ResetFields does not clear ItemCaptions, and this method does not read them, so
			// captions set before the call are kept.
			ResetFields();
			XmlNamespaceManager resolveNamespace=new XmlNamespaceManager(xommlDocumentSource.NameTable);
			resolveNamespace.AddNamespace("sml",@"http://www.supermap.com");

			XmlNode xmlNode=xmlElementSource.SelectSingleNode("sml:FieldExpression",resolveNamespace);
			if(xmlNode!=null)
			{	this.Expression=xmlNode.InnerText;}

			// The default style comes from DefaultGeoStyle directly under the root; each item's
			// style comes from a GeoStyle inside that item.
			this.DefaultStyle=ThemeHelper.ReadStyle(xmlElementSource,"sml:DefaultGeoStyle",resolveNamespace);

			xmlNode=xmlElementSource.SelectSingleNode("sml:Caption",resolveNamespace);
			if(xmlNode!=null)
			{	this.Caption=xmlNode.InnerText;}

			xmlNode=xmlElementSource.SelectSingleNode("sml:UniqueItems",resolveNamespace);
			if(xmlNode!=null)
			{
				XmlNodeList xmlNodeList=xmlNode.SelectNodes("sml:UniqueItem",resolveNamespace);
				// Values and Displays get one slot per UniqueItem. An item without a Value child
				// leaves its value null, and ToXml later skips that item.
				if(xmlNodeList!=null&&xmlNodeList.Count>0)
				{
					this.Displays=new Style[xmlNodeList.Count];
					this.Values=new string[xmlNodeList.Count];
					XmlNode value;
					// i starts at -1 and is incremented before use, so the first item lands at
					// index 0.
					int i=-1;

					foreach(XmlNode child in xmlNodeList)
					{
						++i;
						value=child.SelectSingleNode("sml:Value",resolveNamespace);
						if(value!=null)
						{	this.Values[i]=value.InnerText;}
						this.Displays[i]=ThemeHelper.ReadStyle(child,"sml:GeoStyle",resolveNamespace);
					}
				}
			}
			xmlNode=xmlElementSource.SelectSingleNode("sml:Filter",resolveNamespace);
			if(xmlNode!=null)
			{	this.Filter=xmlNode.InnerText;}

			xmlNode=xmlElementSource.SelectSingleNode("sml:VisibleScaleMax",resolveNamespace);
			// The scales use Parse, which throws on text that is not a number, after the earlier
			// fields are already set.
			if(xmlNode!=null)
			{	this.MaxScale=double.Parse(xmlNode.InnerText,NumberStyles.Float,NumberFormatInfo.InvariantInfo);}

			xmlNode=xmlElementSource.SelectSingleNode("sml:VisibleScaleMin",resolveNamespace);
			if(xmlNode!=null)
			{	this.MinScale=double.Parse(xmlNode.InnerText,NumberStyles.Float,NumberFormatInfo.InvariantInfo);}

			return true;
		}
        /// <summary>         /// 对主题类成员变量初始化         /// </summary>
		private void ResetFields()
		{
			// Enabled and ItemCaptions are not cleared, and ForeignDataParam is cleared in place
			// instead of being replaced.
			this.Caption=string.Empty;
			this.DefaultStyle=null;
			this.Displays=null;
			this.Expression = string.Empty;
			this.Values=null;
			this.Filter=string.Empty;
			if(this.ForeignDataParam!=null){this.ForeignDataParam.ResetFields();}
			this.MaxScale=0.0;
			this.MinScale=0.0;
		}		
		#endregion

		#region 接口ITheme的<转换为XML字符串>方法
        /// <summary>         /// 将主题类转换为xml字符串         /// </summary>
		public string ToXml()
		{
			// Encoding.Default is the platform's default encoding, so the declared encoding can
			// vary between machines.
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
				XmlTextWriter textWriter=new XmlTextWriter(memoryStream,encoding);
				textWriter.Formatting=Formatting.Indented;
				textWriter.WriteStartDocument();
				textWriter.WriteStartElement("sml:ThemeUnique");
				textWriter.WriteElementString("sml:FieldExpression",this.Expression);
				// DefaultGeoStyle is written before Caption. FromXml looks elements up by name, so
				// it does not rely on this order.
				ThemeHelper.WriteStyle("sml:DefaultGeoStyle",this.DefaultStyle,textWriter);
				textWriter.WriteElementString("sml:Caption",this.Caption);
				textWriter.WriteStartElement("sml:UniqueItems");
				// When Values is null, an empty UniqueItems element is written.
				if(this.Values!=null)
				{
					for(int i=0;i<this.Values.Length;i++)
					{
						// A null value skips its whole item, style included, so indexes shift on
						// the way back. For example, Values [a, null, b] with Displays [D0, D1,
						// D2] read back as Values [a, b] and Displays [D0, D2].
						if(this.Values[i]!=null)
						{
							textWriter.WriteStartElement("sml:UniqueItem");
							textWriter.WriteElementString("sml:Value",this.Values[i]);
							// When Displays is null or shorter than Values, WriteStyle is given a
							// null style for the items past its end.
							ThemeHelper.WriteStyle("sml:GeoStyle",(this.Displays!=null&&i<this.Displays.Length)?this.Displays[i]:null,textWriter);
							textWriter.WriteEndElement();
						}
					}
				}
				textWriter.WriteEndElement();
				textWriter.WriteElementString("sml:Filter",this.Filter);
				// The round-trip R format with invariant culture lets FromXml's invariant Parse
				// recover the same doubles.
				textWriter.WriteElementString("sml:VisibleScaleMax",this.MaxScale.ToString("R",NumberFormatInfo.InvariantInfo));
				textWriter.WriteElementString("sml:VisibleScaleMin",this.MinScale.ToString("R",NumberFormatInfo.InvariantInfo));
				textWriter.WriteEndElement();
				textWriter.WriteEndDocument();
				// Flush moves buffered output into the stream and Position=0 rewinds it, so
				// ReadToEnd sees the whole document.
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
	}
}
