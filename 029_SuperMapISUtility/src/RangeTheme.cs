/*
 * Holds a range theme: an expression whose values are split at break values into items, each with
 * its own style and caption, plus a filter, a scale range and foreign data parameters. The same
 * data moves through a deep copy, binary serialization under short keys, and an sml:ThemeRange XML
 * element. ToXml expands the break values into RangeItem elements. FromXml rebuilds the arrays
 * from the item count, taking each break from the upper bound in an item's range text. Equals
 * compares arrays element by element and leaves out Caption, and GetHashCode hashes that same set
 * of fields.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Globalization;
using System.IO;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// RangeTheme分段专题图类
    /// </summary>
	[Serializable()]
    public sealed class RangeTheme:ISerializable,ITheme
	{
        /// <summary>
        /// 专题图标题
        /// </summary>
        public string Caption;
        /// <summary>
        /// 分段数值的表达式
        /// </summary>
        public string Expression;
        /// <summary>
        /// 所有段界数值
        /// </summary>
        public double[] BreakValues;
        /// <summary>         /// 各分段对应的显示风格         /// </summary>
        public Style[] Displays;		
        /// <summary>
        /// 表示值域分级专题图是否启用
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
        /// 各分段专题值对应的文本描述
        /// </summary>
        public string[] ItemCaptions;
  		/// <summary>
		/// 构造函数
		/// </summary>
        public RangeTheme()
		{
			// This is the only place a ForeignDataParam is created; FromXml clears it in place
			// through ResetFields.
			ForeignDataParam=new ForeignDataParam();
		}
        /// <summary>         /// 拷贝构造函数         /// </summary>
		public RangeTheme (RangeTheme rangeTheme)
        {
			// Each array is copied into a new array of the same length, element by element, so
			// changing the copy's arrays leaves the source unchanged. A null array stays null.
			if(rangeTheme.BreakValues!=null)
			{
				this.BreakValues = new double[rangeTheme.BreakValues.Length];
				for (int i=0;i<rangeTheme.BreakValues.Length;i++)
				{
					this.BreakValues[i]=rangeTheme.BreakValues[i];
				}
			}
            this.Caption = rangeTheme.Caption;
			if(rangeTheme.Displays!=null)
			{
				this.Displays=new Style[rangeTheme.Displays.Length];
				for(int i=0;i<rangeTheme.Displays.Length;i++)
				{
					// A null style slot stays null in the copy, so each item keeps its index.
					if(rangeTheme.Displays[i]!=null)
					{
						this.Displays[i]=new Style(rangeTheme.Displays[i]);
					}
				}
			}
			this.Expression=rangeTheme.Expression;
			this.Enabled=rangeTheme.Enabled;
			this.Filter=rangeTheme.Filter;
			// No default ForeignDataParam is created here, so a null one in the source stays null
			// in the copy.
			if(rangeTheme.ForeignDataParam!=null)
			{
				this.ForeignDataParam=new ForeignDataParam(rangeTheme.ForeignDataParam);
			}
			this.MaxScale=rangeTheme.MaxScale;
			this.MinScale=rangeTheme.MinScale;
			if(rangeTheme.ItemCaptions!=null)
			{
				this.ItemCaptions=new string[rangeTheme.ItemCaptions.Length];
				for(int i=0;i<rangeTheme.ItemCaptions.Length;i++)
				{
					this.ItemCaptions[i]=rangeTheme.ItemCaptions[i];
				}
			}
		}
		#region 反序列化主题相关

        /// <summary>         /// 获取一个值,该值指示序列化对象所需的数据.         /// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These keys must match the ones read by the deserialization constructor. Changing a
			// key on only one side makes that field unreadable.
			info.AddValue("BV",this.BreakValues);
			info.AddValue("C",this.Caption);
			info.AddValue("D",this.Displays);
            info.AddValue("E", this.Expression);
			info.AddValue("En",this.Enabled);
			info.AddValue("F",this.Filter);
			info.AddValue("FDP",this.ForeignDataParam);
			info.AddValue("MAS",this.MaxScale);
			info.AddValue("MIS",this.MinScale);
			info.AddValue("I",this.ItemCaptions);
		}
		//反序列化构造函数
		private RangeTheme(SerializationInfo info, StreamingContext context)
		{
			this.BreakValues=(double[])info.GetValue("BV",typeof(double[]));
			this.Caption=info.GetString("C");
			this.Displays=(Style[])info.GetValue("D",typeof(Style[]));
            this.Expression = info.GetString("E");
			this.Enabled=info.GetBoolean("En");
			this.Filter=info.GetString("F");
			this.ForeignDataParam=(ForeignDataParam)info.GetValue("FDP",typeof(ForeignDataParam));
			this.MaxScale=info.GetDouble("MAS");
			this.MinScale=info.GetDouble("MIS");
			this.ItemCaptions=(string[])info.GetValue("I",typeof(string[]));
		}
		#endregion

        #region 重载运算符
        /// <summary>         /// 比较两个专题图是一样 ,true--相同,false--不相同         /// </summary>
		public override bool Equals(object obj)
		{
			if(object.ReferenceEquals(this,obj))
			{	return true;	}
			RangeTheme rangeTheme=obj as RangeTheme;
			if(rangeTheme==null)
			{	return false;	}
            
			// Caption is not compared. For each array, two nulls count as equal and one null as
			// unequal; otherwise the lengths must match, then every element in order.
			if(rangeTheme.Enabled!=this.Enabled) {return false;}
			if(rangeTheme.BreakValues!=null&&this.BreakValues!=null)
			{
				if(rangeTheme.BreakValues.Length!=this.BreakValues.Length)
				{
					return false;
				}
				for(int i=0;i<rangeTheme.BreakValues.Length;i++)
				{
					if(rangeTheme.BreakValues[i]!=this.BreakValues[i])
					{
						return false;
					}
				}
			}
			else if(rangeTheme.BreakValues!=null||this.BreakValues!=null)
			{
				return false;
			}
			if(rangeTheme.Displays!=null&&this.Displays!=null)
			{
				if(rangeTheme.Displays.Length!=this.Displays.Length)
				{
					return false;
				}
				for(int i=0;i<rangeTheme.Displays.Length;i++)
				{
					// object.Equals treats two null styles as equal, and a null style and a
					// non-null style as different.
					if(!object.Equals(rangeTheme.Displays[i],this.Displays[i]))
					{
						return false;
					}
				}
			}
			else if(rangeTheme.Displays!=null||this.Displays!=null)
			{
				return false;
			}
			if(rangeTheme.Expression!=this.Expression) {return false;}
			if(rangeTheme.Filter!=this.Filter) {return false;}
			if(!object.Equals(rangeTheme.ForeignDataParam,this.ForeignDataParam)) {return false;}
			if(rangeTheme.MaxScale!=this.MaxScale) {return false;}
			if(rangeTheme.MinScale!=this.MinScale) {return false;}
			if(rangeTheme.ItemCaptions!=null&&this.ItemCaptions!=null)
			{
				if(rangeTheme.ItemCaptions.Length!=this.ItemCaptions.Length)
				{
					return false;
				}
				for(int i=0;i<rangeTheme.ItemCaptions.Length;i++)
				{
					if(rangeTheme.ItemCaptions[i]!=this.ItemCaptions[i])
					{
						return false;
					}
				}
			}
			else if(rangeTheme.ItemCaptions!=null||this.ItemCaptions!=null)
			{
				return false;
			}
			return true;
		}

        /// <summary>         /// 返回专题图的哈希值         /// </summary>
		public override int GetHashCode()
		{
			// Element hashes are XORed, so the order within an array does not change the result.
			// That is allowed, because Equals, which does check order, only needs equal themes to
			// hash alike. Null elements add nothing.
			int hashCode=0;
			if(this.BreakValues!=null)
			{
				foreach(double value in this.BreakValues)
				{	hashCode^=value.GetHashCode();}
			}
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
					int newForeignDataParamHashCode=0;
					if(this.ForeignDataParam!=null)
					{	newForeignDataParamHashCode=this.ForeignDataParam.GetHashCode();	}
					hashCode^=newForeignDataParamHashCode;
					hashCode^=this.MaxScale.GetHashCode();
					hashCode^=this.MinScale.GetHashCode();
					hashCode^=this.Enabled.GetHashCode();
					// newHashCode is reused for ItemCaptions, so it must be cleared first.
					// Otherwise the Displays hash would be XORed into hashCode a second time and
					// cancel itself out.
					newHashCode=0;
					if(this.ItemCaptions!=null)
					{
						foreach(string value in ItemCaptions)
						{
							if(value!=null)
							{	newHashCode^=value.GetHashCode();}
						}
					}
					hashCode^=newHashCode;
					return hashCode;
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
			// Adds the namespace declaration to the bare root tag so the sml prefix resolves
			// during parsing. A root tag that already has attributes is not matched.
			xml=xml.Replace("<sml:ThemeRange>","<sml:ThemeRange xmlns:sml=\"http://www.supermap.com\">");
			XmlDocument xommlDocumentSource=new XmlDocument();
			xommlDocumentSource.LoadXml(xml);
			XmlElement xmlElementSource=xommlDocumentSource.DocumentElement;
			if(xmlElementSource.Name!="sml:ThemeRange")
			{	return false;	}
			ResetFields();
			XmlNamespaceManager resolveNamespace=new XmlNamespaceManager(xommlDocumentSource.NameTable);
			resolveNamespace.AddNamespace("sml",@"http://www.supermap.com");
			XmlNode xmlNode=xmlElementSource.SelectSingleNode("sml:FieldExpression",resolveNamespace);
			if(xmlNode!=null)
			{	this.Expression=xmlNode.InnerText;}
			xmlNode=xmlElementSource.SelectSingleNode("sml:Caption",resolveNamespace);
			if(xmlNode!=null)
			{	this.Caption=xmlNode.InnerText;}
			// If there is no RangeItems element or it has no RangeItem children, all three arrays
			// stay null from ResetFields.
			xmlNode=xmlElementSource.SelectSingleNode("sml:RangeItems",resolveNamespace);
			if(xmlNode!=null)
			{
				XmlNodeList xmlNodeList=xmlNode.SelectNodes("sml:RangeItem",resolveNamespace);
				if(xmlNodeList!=null&&xmlNodeList.Count>0)
				{
					// N items give N styles and N captions but N-1 breaks, which matches what
					// ToXml writes. For example, the three items written for breaks [10, 20] read
					// back as BreakValues [10, 20]. A single item gives an empty BreakValues
					// array, the same form ToXml writes for zero breaks.
					this.Displays=new Style[xmlNodeList.Count];
					this.BreakValues=new double[xmlNodeList.Count-1];
					this.ItemCaptions=new string[xmlNodeList.Count];
					XmlNode range;
					for (int i=0;i<xmlNodeList.Count;i++)
					{
						// The last item is skipped here because its text, such as X&gt;=20, holds
						// no upper bound; its lower bound is already the previous break.
						if(i<xmlNodeList.Count-1)
						{
							range=xmlNodeList[i].SelectSingleNode("sml:RangeValue",resolveNamespace);
							if(range!=null)
							{
								// The number is taken from the text after the last "&lt;". For
								// "10&lt;=X&lt;20" that gives 20, the upper bound of item i.
								// TryParse leaves 0 when the text does not parse.
								double.TryParse(range.InnerText.Substring(range.InnerText.LastIndexOf("&lt;")+4),NumberStyles.Float,NumberFormatInfo.InvariantInfo,out this.BreakValues[i]);
							}
							
						}
						// An item without a Caption leaves its slot null.
						if(xmlNodeList[i].SelectSingleNode("sml:Caption",resolveNamespace)!=null)
						{
							this.ItemCaptions[i]=xmlNodeList[i].SelectSingleNode("sml:Caption",resolveNamespace).InnerText;
						}
						// Each item's style is read from the GeoStyle child inside that item, not
						// from the root.
						this.Displays[i]=ThemeHelper.ReadStyle(xmlNodeList[i],"sml:GeoStyle",resolveNamespace);
					}
				
				}
			}
			xmlNode=xmlElementSource.SelectSingleNode("sml:Filter",resolveNamespace);
			if(xmlNode!=null)
			{	this.Filter=xmlNode.InnerText;}
			// The scales use Parse, which throws on text that is not a number, and by then the
			// earlier fields are already set.
			xmlNode=xmlElementSource.SelectSingleNode("sml:VisibleScaleMax",resolveNamespace);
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
			// Enabled is kept and ForeignDataParam is cleared in place. The arrays go to null, so
			// a document without RangeItems leaves no old entries behind.
			this.BreakValues = null;
			this.Caption = string.Empty;
			this.Displays=null;
			this.Expression = string.Empty;
			this.Filter = string.Empty;
			if(this.ForeignDataParam!=null){this.ForeignDataParam.ResetFields();}
			this.MaxScale=0.0;
			this.MinScale=0.0;
			this.ItemCaptions=null;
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
				// The writer fills the memory stream, and the text is then decoded from that
				// stream with the same encoding.
				XmlTextWriter textWriter=new XmlTextWriter(memoryStream,encoding);
				textWriter.Formatting=Formatting.Indented;
				textWriter.WriteStartDocument();
				textWriter.WriteStartElement("sml:ThemeRange");
				textWriter.WriteElementString("sml:FieldExpression",this.Expression);
				textWriter.WriteElementString("sml:Caption",this.Caption);
				textWriter.WriteStartElement("sml:RangeItems");
				// The Descending attribute is always written as FALSE.
				textWriter.WriteAttributeString("sml:Descending","FALSE");
				// When BreakValues is null, no RangeItem is written, and FromXml then leaves all
				// three arrays null. An empty array writes one item with an empty range.
				if(this.BreakValues!=null)
				{
					string range=string.Empty;
					// B break values yield B+1 items. For breaks [10, 20] the items are "X&lt;10",
					// "10&lt;=X&lt;20" and "X&gt;=20". The writer escapes the '&', and FromXml
					// reads it back as the literal "&lt;".
					for(int i=0;i<this.BreakValues.Length+1;i++)
					{
						textWriter.WriteStartElement("sml:RangeItem");
						if(this.BreakValues.Length==0)
						{
							range=string.Empty;
						}
						else if(i==0)
						{
							range="X&lt;"+this.BreakValues[i].ToString(CultureInfo.InvariantCulture);
						}
						else if(i==this.BreakValues.Length)
						{
							range="X&gt;="+this.BreakValues[i-1].ToString(CultureInfo.InvariantCulture);
						}
						else
						{
							range=string.Format(CultureInfo.InvariantCulture,"{0}&lt;=X&lt;{1}",this.BreakValues[i-1],this.BreakValues[i]);
						}
						textWriter.WriteElementString("sml:RangeValue",range);
						// A missing or short ItemCaptions writes an empty Caption element, which
						// FromXml reads back as an empty string, not null.
						textWriter.WriteElementString("sml:Caption",(ItemCaptions!=null&&ItemCaptions.Length>i)?ItemCaptions[i]:null);
						// StyleEnable is always written as TRUE, and FromXml does not read it.
						textWriter.WriteElementString("sml:StyleEnable","TRUE");
						// When Displays is null or shorter than the item count, the items past its
						// end get no GeoStyle element.
						if(Displays!=null&&Displays.Length>i)
						{	ThemeHelper.WriteStyle("sml:GeoStyle",Displays[i],textWriter);}
						textWriter.WriteEndElement();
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
