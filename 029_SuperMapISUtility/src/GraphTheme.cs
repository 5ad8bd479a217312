/*
 * Holds the settings of a graph theme and moves them between three forms: a field-by-field copy,
 * .NET serialization entries stored under short keys, and an sml-prefixed XML document.
 * Expressions, GraphStyles and ItemCaptions are parallel arrays with one slot per graph item.
 * FromXml sizes all three to the item count, and ToXml walks them by the Expressions index.
 * FromXml checks the root element before it calls ResetFields, so a rejected document changes
 * nothing, while a fields left absent from an accepted one fall back to defaults. Equals and
 * GetHashCode compare by value, so an instance can act as a hash key as long as its public fields
 * are not changed.
 */
namespace SuperMap.IS.Utility
{
	using System;
	using System.Security.Permissions;
	
	using System.Runtime.Serialization;
	using System.Text;
	using System.Xml;
	using System.IO;

	/// <summary>
	/// The fields are public and mutable, and serialization is custom through ISerializable. A new
	/// field must be added by hand to the copy constructor, GetObjectData, the deserialization
	/// constructor, Equals, GetHashCode, ResetFields and the XML pair, wherever it should take
	/// part.
	/// </summary>
	[Serializable]
	public sealed class GraphTheme: ISerializable, ITheme
	{
		/// <summary>
		/// Caption is the one field that Equals and GetHashCode both skip, so two themes that
		/// differ only in caption compare equal and hash alike.
		/// </summary>
		public string Caption;
		/// <summary>
		/// Holds one field expression per graph item. Index i lines up with GraphStyles[i] and
		/// ItemCaptions[i], and ToXml reads all three at the same index.
		/// </summary>
		public string [] Expressions; 
		public Style [] GraphStyles; 
		public GraduatedMode GraduatedMode;
		public GraphType GraphType;
		/// <summary>
		/// LineColor is compared in Equals and hashed, but ToXml never writes it and FromXml never
		/// reads it, so it is 0 after an XML load.
		/// </summary>
		public int LineColor;
		/// <summary>
		/// In XML this is sml:SizeMax/sml:cy, and MinSumSize is sml:SizeMin/sml:cy. Only cy is read
		/// back.
		/// </summary>
		public double MaxSumSize;
		public double MinSumSize;
		public bool ShowAxes;
		/// <summary>
		/// ResetFields, ToXml and FromXml all leave Enabled alone, so it keeps its current value
		/// across an XML load.
		/// </summary>
		public bool Enabled;
		public TextStyle AxesTextStyle;
		public GraphTextFormat ItemTextFormat;
		public TextStyle ItemTextStyle;
		public bool ShowAxesText;
		public bool ShowAxisGrid;
		public bool ShowItemText;
		public bool EnableFlow;
		public string [] ItemCaptions;
		public bool OnTop;
		public string Filter;
		/// <summary>
		/// The public parameterless constructor gives this a fresh instance, while the copy
		/// constructor leaves it null when the source's is null. It has no XML form: FromXml only
		/// resets the existing object in place.
		/// </summary>
		public ForeignDataParam ForeignDataParam;
		public double MaxScale;
		public double MinScale;
		/// <summary>
		/// These offset expressions are written as sml:OffsetX and sml:OffsetY. ResetFields sets
		/// them to empty strings rather than null.
		/// </summary>
		public string OffsetXExpression;
		public string OffsetYExpression;
		public bool OffsetFixed;
		public bool ShowXAxisText;
		public double BarWidth;
		public bool ShowLeaderLines;
		public Style LeaderLineStyle;
		public bool FixedGraph;

		/// <summary>
		/// Every other field keeps its CLR default of null, 0 or false. Only ForeignDataParam gets
		/// an object.
		/// </summary>
		public GraphTheme()
		{
			this.ForeignDataParam = new ForeignDataParam();
		}

		/// <summary>
		/// Nested TextStyle, Style and ForeignDataParam objects are rebuilt through their own copy
		/// constructors, and the arrays are newly allocated, so editing one instance's nested
		/// objects or arrays does not touch the other. A null reference field in the source stays
		/// null here. The argument must not be null, because its members are read without a check.
		/// </summary>
		public GraphTheme(GraphTheme graphTheme)
		{
			if(graphTheme.AxesTextStyle != null)
			{
				this.AxesTextStyle = new TextStyle(graphTheme.AxesTextStyle);
			}
			this.Caption = graphTheme.Caption;
			this.EnableFlow = graphTheme.EnableFlow;
			if(graphTheme.Expressions != null)
			{
				// The array is rebuilt at the source length so the two instances never share it. A
				// null entry stays null at the same index.
				this.Expressions = new string[graphTheme.Expressions.Length];
				for (int i = 0; i < graphTheme.Expressions.Length; i++)
				{
					if(graphTheme.Expressions[i] != null)
					{
						this.Expressions[i] = graphTheme.Expressions[i];
					}
				}
			}
			this.GraduatedMode = graphTheme.GraduatedMode;
			if(graphTheme.GraphStyles != null)
			{
				this.GraphStyles = new Style[graphTheme.GraphStyles.Length];
				for(int i = 0; i < graphTheme.GraphStyles.Length; i++)
				{
					if(graphTheme.GraphStyles[i] != null)
						this.GraphStyles[i] = new Style(graphTheme.GraphStyles[i]);
				}
			}
			this.GraphType = graphTheme.GraphType;
			this.ItemTextFormat = graphTheme.ItemTextFormat;
			if(graphTheme.ItemTextStyle != null)
			{
				this.ItemTextStyle = new TextStyle(graphTheme.ItemTextStyle);
			}
			this.LineColor = graphTheme.LineColor;
			this.MaxSumSize = graphTheme.MaxSumSize;
			this.MinSumSize = graphTheme.MinSumSize;
			this.ShowAxes = graphTheme.ShowAxes;
			this.ShowAxesText = graphTheme.ShowAxesText;
			this.ShowAxisGrid = graphTheme.ShowAxisGrid;
			this.ShowItemText = graphTheme.ShowItemText;
			this.Enabled = graphTheme.Enabled;
			if(graphTheme.ItemCaptions != null)
			{
				this.ItemCaptions = new string[graphTheme.ItemCaptions.Length];
				for(int i = 0; i < graphTheme.ItemCaptions.Length; i++)
				{
					this.ItemCaptions[i] = graphTheme.ItemCaptions[i];
				}
			}
			this.OnTop = graphTheme.OnTop;
			this.Filter = graphTheme.Filter;
			if(graphTheme.ForeignDataParam != null)
			{
				this.ForeignDataParam = new ForeignDataParam(graphTheme.ForeignDataParam);
			}
			this.MaxScale = graphTheme.MaxScale;
			this.MinScale = graphTheme.MinScale;
			this.OffsetFixed = graphTheme.OffsetFixed;
			this.OffsetXExpression = graphTheme.OffsetXExpression;
			this.OffsetYExpression = graphTheme.OffsetYExpression;
			this.ShowXAxisText = graphTheme.ShowXAxisText;
			this.BarWidth = graphTheme.BarWidth;
			this.ShowLeaderLines = graphTheme.ShowLeaderLines;
			if(graphTheme.LeaderLineStyle != null)
			{
				this.LeaderLineStyle = new Style(graphTheme.LeaderLineStyle);
			}
			this.FixedGraph = graphTheme.FixedGraph;
		}
		#region ISerializable 成员

		[SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info,StreamingContext context)
		{
			info.AddValue("A",this.AxesTextStyle);
			info.AddValue("C",this.Caption);
			info.AddValue("EF",this.EnableFlow);
			info.AddValue("E",this.Expressions);
			info.AddValue("GM",this.GraduatedMode);
			info.AddValue("GS",this.GraphStyles);
			info.AddValue("GT",this.GraphType);
			info.AddValue("ITF",this.ItemTextFormat);
			info.AddValue("ITS",this.ItemTextStyle);
			info.AddValue("L",this.LineColor);
			info.AddValue("Max",this.MaxSumSize);
			info.AddValue("Min",this.MinSumSize);
			info.AddValue("SA",this.ShowAxes);
			info.AddValue("SAT",this.ShowAxesText);
			info.AddValue("SAG",this.ShowAxisGrid);
			info.AddValue("SIT",this.ShowItemText);
			info.AddValue("En",this.Enabled);
			info.AddValue("IC",this.ItemCaptions);
			info.AddValue("O",this.OnTop);
			info.AddValue("F",this.Filter);
			info.AddValue("FDP",this.ForeignDataParam);
			info.AddValue("MAS",this.MaxScale);
			info.AddValue("MIS",this.MinScale);
			info.AddValue("OF",this.OffsetFixed);
			info.AddValue("OXE",this.OffsetXExpression);
			info.AddValue("OYE",this.OffsetYExpression);
			info.AddValue("SXAT",this.ShowXAxisText);
			info.AddValue("BW",this.BarWidth);
			info.AddValue("SLL",this.ShowLeaderLines);
			info.AddValue("LLS",this.LeaderLineStyle);
			info.AddValue("FG",this.FixedGraph);
		}


		// 该构造函数应保持为私有成员，以备反序列化时调用
		private GraphTheme(SerializationInfo info,StreamingContext context)
		{
			// The first 23 entries, A through MIS, are read without a guard. A stream missing any
			// of them makes GetValue or the typed getters throw SerializationException.
			this.AxesTextStyle = (TextStyle)info.GetValue("A",typeof(TextStyle));
			this.Caption = info.GetString("C");
			this.EnableFlow = info.GetBoolean("EF");
			this.Expressions = (string[])info.GetValue("E",typeof(string[]));
			this.GraduatedMode = (GraduatedMode)info.GetValue("GM",typeof(GraduatedMode));
			this.GraphStyles = (Style[])info.GetValue("GS",typeof(Style[]));
			this.GraphType = (GraphType)info.GetValue("GT",typeof(GraphType));
			this.ItemTextFormat = (GraphTextFormat)info.GetValue("ITF",typeof(GraphTextFormat));
			this.ItemTextStyle = (TextStyle)info.GetValue("ITS",typeof(TextStyle));
			this.LineColor = info.GetInt32("L");
			this.MaxSumSize = info.GetDouble("Max");
			this.MinSumSize = info.GetDouble("Min");
			this.ShowAxes = info.GetBoolean("SA");
			this.ShowAxesText = info.GetBoolean("SAT");
			this.ShowAxisGrid = info.GetBoolean("SAG");
			this.ShowItemText = info.GetBoolean("SIT");
			this.Enabled = info.GetBoolean("En");
			this.ItemCaptions = (string[])info.GetValue("IC",typeof(string[]));
			this.OnTop = info.GetBoolean("O");
			this.Filter = info.GetString("F");
			this.ForeignDataParam = (ForeignDataParam)info.GetValue("FDP",typeof(ForeignDataParam));
			this.MaxScale = info.GetDouble("MAS");
			this.MinScale = info.GetDouble("MIS");
			// For example, a stream of 28 entries passes the count > 23 test below but not this
			// one. OF through BW are then read, while ShowLeaderLines, LeaderLineStyle and
			// FixedGraph keep false, null and false. A stream of 31 entries passes both tests.
			if(info.MemberCount > 28)
			{
				this.ShowLeaderLines = info.GetBoolean("SLL");
				this.LeaderLineStyle = (Style)info.GetValue("LLS",typeof(Style));
				this.FixedGraph = info.GetBoolean("FG");
			}
			// The OF, OXE, OYE, SXAT and BW entries are guarded by the member count below, and SLL,
			// LLS and FG above are read only when the count shows they were written, so older
			// streams without those names keep the defaults. GetObjectData always writes 31
			// entries, so data it produced always passes the test.
			int count = info.MemberCount;
			if(count > 23)
			{
				this.OffsetFixed = info.GetBoolean("OF");
				this.OffsetXExpression = info.GetString("OXE");
				this.OffsetYExpression = info.GetString("OYE");
				this.ShowXAxisText = info.GetBoolean("SXAT");
				this.BarWidth = info.GetDouble("BW");
			}
		}
		#endregion
		#region 重载Object基类的Equals方法 —— 用于比较对象是否相同

		/// <summary>
		/// Compares every field except Caption. A null array equals only another null array, and
		/// arrays are compared element by element in order. Nested styles and ForeignDataParam go
		/// through object.Equals, which treats two nulls as equal and a null against a non-null as
		/// unequal. The order of the checks only decides which mismatch returns first.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(Object.ReferenceEquals(this,obj))
			{
				return true;
			}

			GraphTheme graphTheme = obj as GraphTheme;
			
			if(null == graphTheme)
			{
				return false;
			}

			if (graphTheme.Enabled != this.Enabled)
			{
				return false;
			}

			if(graphTheme.Expressions != null && this.Expressions != null)
			{
				if(graphTheme.Expressions.Length != this.Expressions.Length)
				{
					return false;
				}

				for(int i = 0; i < graphTheme.Expressions.Length; i++)
				{
					// The string != operator compares by value, so equal text held in different
					// string objects still matches.
					if(graphTheme.Expressions[i] != this.Expressions[i])
					{
						return false;
					}
				}
			}
			else if(graphTheme.Expressions != null || this.Expressions != null)
			{
				return false;
			}

			if(graphTheme.GraphType != this.GraphType)
			{
				return false;
			}

			if(graphTheme.GraphStyles != null && this.GraphStyles != null)
			{
				if(graphTheme.GraphStyles.Length != this.GraphStyles.Length)
				{
					return false;
				}

				for(int i = 0; i < graphTheme.GraphStyles.Length; i++)
				{
					if(!object.Equals(graphTheme.GraphStyles[i],this.GraphStyles[i]))
					{
						return false;
					}
				}
			}
			else if(graphTheme.GraphStyles != null || this.GraphStyles != null)
			{
				return false;
			}

			if(graphTheme.LineColor != this.LineColor)
			{
				return false;
			}

			// Double comparison with != means a NaN never matches. A copy whose MaxSumSize is NaN
			// is unequal to its source, even though the ReferenceEquals check above makes an
			// instance equal to itself.
			if(graphTheme.MaxSumSize != this.MaxSumSize)
			{
				return false;
			}

			if(graphTheme.MinSumSize != this.MinSumSize)
			{
				return false;
			}

			if(graphTheme.GraduatedMode != this.GraduatedMode)
			{
				return false;
			}

			if(graphTheme.ShowAxes != this.ShowAxes)
			{
				return false;
			}

			if(!object.Equals(graphTheme.AxesTextStyle,this.AxesTextStyle))
			{
				return false;
			}

			if(graphTheme.ItemTextFormat != this.ItemTextFormat)
			{
				return false;
			}

			if(!object.Equals(graphTheme.ItemTextStyle,this.ItemTextStyle))
			{
				return false;
			}

			if(graphTheme.ShowAxisGrid != this.ShowAxisGrid)
			{
				return false;
			}

			if(graphTheme.ShowAxesText != this.ShowAxesText)
			{
				return false;
			}

			if(graphTheme.ShowItemText != this.ShowItemText)
			{
				return false;
			}

			if(graphTheme.EnableFlow != this.EnableFlow)
			{
				return false;
			}
			
			if(graphTheme.ItemCaptions != null && this.ItemCaptions != null)
			{
				if(graphTheme.ItemCaptions.Length != this.ItemCaptions.Length)
				{
					return false;
				}

				for(int i = 0; i < graphTheme.ItemCaptions.Length; i++)
				{
					if(graphTheme.ItemCaptions[i] != this.ItemCaptions[i])
					{
						return false;
					}
				}
			}
			else if(graphTheme.ItemCaptions != null || this.ItemCaptions != null)
			{
				return false;
			}

			if(graphTheme.OnTop != this.OnTop)
			{
				return false;
			}

			if(graphTheme.Filter != this.Filter)
			{
				return false;
			}

			if(!object.Equals(graphTheme.ForeignDataParam,this.ForeignDataParam))
			{
				return false;
			}

			if(graphTheme.MaxScale != this.MaxScale)
			{
				return false;
			}

			if(graphTheme.MinScale != this.MinScale)
			{
				return false;
			}
			
			if(graphTheme.OffsetFixed != this.OffsetFixed)
			{
				return false;
			}

			if(graphTheme.OffsetXExpression != this.OffsetXExpression)
			{
				return false;
			}
			
			if(graphTheme.OffsetYExpression != this.OffsetYExpression)
			{
				return false;
			}

			if(graphTheme.ShowXAxisText != this.ShowXAxisText)
			{
				return false;
			}

			if(graphTheme.BarWidth != this.BarWidth)
			{
				return false;
			}

			if(graphTheme.ShowLeaderLines != this.ShowLeaderLines)
			{
				return false;
			}

			if(!object.Equals(graphTheme.LeaderLineStyle,this.LeaderLineStyle))
			{
				return false;
			}

			if(graphTheme.FixedGraph != this.FixedGraph)
			{
				return false;
			}
			
			return true;
		}

		#endregion

		#region 重载Object基类的GetHashCode方法 —— 用于求散列表中的索引值

		/// <summary>
		/// XORs the hashes of most of the fields Equals compares, leaving out Caption,
		/// AxesTextStyle, ShowLeaderLines, LeaderLineStyle and FixedGraph. Equal themes therefore
		/// get equal hashes, provided Style, TextStyle and ForeignDataParam hash consistently with
		/// their own Equals.
		/// </summary>
		public override int GetHashCode()
		{
			int hashExpressions = 0;
			if(this.Expressions != null)
			{
				// XOR ignores element order and cancels duplicates: {"a", "a"} hashes to 0, the
				// same as a null or empty array. Null entries add nothing.
				foreach(string expression in this.Expressions)
				{
					if(expression != null)
					{
						hashExpressions ^= expression.GetHashCode();
					}
				}
			}
			int hashGraphStyles = 0;
			if(this.GraphStyles != null)
			{
				foreach(Style style in this.GraphStyles)
				{
					if(style != null)
					{
						hashGraphStyles ^= style.GetHashCode();
					}
				}
			}
			int hashItemTextStyle = 0;
			if(this.ItemTextStyle != null)
			{
				hashItemTextStyle = this.ItemTextStyle.GetHashCode();
			}
			int hashItemCaptions = 0;
			if(this.ItemCaptions != null)
			{
				foreach(string caption in this.ItemCaptions)
				{
					if(caption != null)
					{
						hashItemCaptions ^= caption.GetHashCode();
					}
				}
			}
			int hashFilter = 0;
			if(this.Filter != null)
			{
				hashFilter = this.Filter.GetHashCode();
			}
			int hashForeignDataParam = 0;
			if( this.ForeignDataParam != null)
			{
				hashForeignDataParam = this.ForeignDataParam.GetHashCode();
			}
			// A bool hashes to 1 or 0, so boolean flags cancel in pairs. For example, ShowAxes
			// true and OnTop true together contribute 1 ^ 1 = 0, the same as both false.
			int hashOffsetExpress = hashExpressions ^ this.GraduatedMode.GetHashCode() ^ hashGraphStyles ^ this.GraphType.GetHashCode() ^ this.ItemTextFormat.GetHashCode() ^ hashItemTextStyle ^ this.LineColor ^ this.MaxSumSize.GetHashCode() ^ this.MinSumSize.GetHashCode() ^ this.ShowAxes.GetHashCode() ^ this.ShowAxesText.GetHashCode() ^ this.ShowAxisGrid.GetHashCode() ^ this.ShowItemText.GetHashCode() ^ this.Enabled.GetHashCode() ^ this.EnableFlow.GetHashCode() ^ hashItemCaptions ^ this.OnTop.GetHashCode() ^ hashFilter ^ hashForeignDataParam ^ this.MaxScale.GetHashCode() ^ this.MinScale.GetHashCode() ^ this.OffsetFixed.GetHashCode();
			if(OffsetXExpression != null)
			{
				hashOffsetExpress = hashOffsetExpress ^ this.OffsetXExpression.GetHashCode();
			}
			if(OffsetYExpression != null)
			{
				hashOffsetExpress = hashOffsetExpress ^ this.OffsetYExpression.GetHashCode();
			}
			hashOffsetExpress = hashOffsetExpress ^ this.ShowXAxisText.GetHashCode() ^ this.BarWidth.GetHashCode();
			return hashOffsetExpress;
		}

		#endregion
        #region Implementation of ITheme

        /// <summary>
        /// Returns false without changing anything when the input is null or empty or the root is
        /// not sml:ThemeGraph. Malformed XML makes LoadXml throw XmlException. An unknown name in
        /// GraphType, GraduatedMode or ItemTextFormat makes Enum.Parse throw ArgumentException
        /// after ResetFields has already run, which leaves the theme partly filled.
        /// </summary>
        public bool FromXml(String xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return false;
            }

            // LoadXml needs a declaration for the sml prefix, and this text replacement adds one.
            // It only matches the root tag spelled exactly "<sml:ThemeGraph>" with no attributes,
            // which is how ToXml writes it. Any other spelling is left unchanged.
            xml = xml.Replace("<sml:ThemeGraph>", "<sml:ThemeGraph xmlns:sml=\"http://www.mapvendor.example\">");
            XmlDocument xDoc = new XmlDocument();
            // A null resolver stops LoadXml from fetching external resources such as DTDs.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);

            XmlElement rootEle = xDoc.DocumentElement;

            // This check runs before ResetFields, so a document with the wrong root leaves the
            // current values intact.
            if (rootEle.Name != "sml:ThemeGraph")
            {
                return false;
            }
            // From this point on, any element missing from the XML leaves the reset default, not
            // the earlier value.
            this.ResetFields();

            // Binds the same namespace URI the replacement inserted, so the sml: XPath queries
            // below resolve against the root's children.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xDoc.NameTable);
            nsmgr.AddNamespace("sml", "http://www.mapvendor.example");

            XmlNode node;
            node = rootEle.SelectSingleNode("sml:Caption", nsmgr);
            if (node != null)
            {
                this.Caption = node.InnerText;
            }
            node = rootEle.SelectSingleNode("sml:VisibleScaleMax", nsmgr);
            if (node != null)
            {
                // TryParse writes straight into the field and leaves 0 when the text is not a
                // number, so "abc" gives MaxScale 0. The invariant culture makes "1.5" parse as
                // 1.5 under any locale, matching ToXml's "R" invariant output.
                Double.TryParse(node.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out MaxScale);
            }
            node = rootEle.SelectSingleNode("sml:VisibleScaleMin", nsmgr);
            if (node != null)
            {
                Double.TryParse(node.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out MinScale);
            }
            node = rootEle.SelectSingleNode("sml:Filter", nsmgr);
            if (node != null)
            {
                this.Filter = node.InnerText;
            }
            node = rootEle.SelectSingleNode("sml:GraphType", nsmgr);
            if (node != null)
            {
                // Enum.Parse is case-sensitive, so "area" with a lower-case a throws. It also
                // accepts numeric strings.
                this.GraphType = (GraphType)Enum.Parse(typeof(GraphType),node.InnerText);
            }
            node = rootEle.SelectSingleNode("sml:Options", nsmgr);
            if (node != null)
            {
                XmlNode childNode = node.SelectSingleNode("sml:EnableFlow", nsmgr);
                if (childNode != null)
                {
                    // Boolean.TryParse accepts "true" and "false" in any case, which matches
                    // XmlConvert.ToString output. Text such as "1" fails and leaves the field
                    // false.
                    Boolean.TryParse(childNode.InnerText, out EnableFlow);
                }
                childNode = node.SelectSingleNode("sml:ShowAxis", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out ShowAxes);
                }
                childNode = node.SelectSingleNode("sml:ShowAxisText", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out ShowAxesText);
                }
                childNode = node.SelectSingleNode("sml:ShowItemText", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out ShowItemText);
                }
                childNode = node.SelectSingleNode("sml:ShowAxisGrid", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out ShowAxisGrid);
                }
                childNode = node.SelectSingleNode("sml:FixedOffset", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out OffsetFixed);
                }
                childNode = node.SelectSingleNode("sml:OnTop", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out OnTop);
                }
                childNode = node.SelectSingleNode("sml:FixedGraph", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out FixedGraph);
                }
                childNode = node.SelectSingleNode("sml:ShowXAxisText", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out this.ShowXAxisText);
                }
                childNode = node.SelectSingleNode("sml:ShowLeaderLines", nsmgr);
                if (childNode != null)
                {
                    Boolean.TryParse(childNode.InnerText, out this.ShowLeaderLines);
                }
                // This runs only when sml:Options exists. Without that element, LeaderLineStyle
                // stays null from ResetFields.
                this.LeaderLineStyle = ThemeHelper.ReadStyle(node,"sml:LeaderLineStyle",nsmgr);
            }
            node = rootEle.SelectSingleNode("sml:GraduatedMode", nsmgr);
            if (node != null)
            {
                this.GraduatedMode = (GraduatedMode)Enum.Parse(typeof(GraduatedMode), node.InnerText);
            }
            node = rootEle.SelectSingleNode("sml:BarWidth", nsmgr);
            if (node != null)
            {
               // Unlike the other doubles, this uses the current culture, which pairs with ToXml's
               // culture-dependent BarWidth.ToString(). Text that does not parse gives 0.
               double width = 0;
               double.TryParse(node.InnerText,out width);
               this.BarWidth = width;
            }
            node = rootEle.SelectSingleNode("sml:GraphItems", nsmgr);
            if (node != null)
            {
                // Sizes all three arrays to the number of sml:GraphItem elements. An item without
                // FieldExpression or Caption leaves null at its index, so the indexes stay
                // aligned. With no items, all three arrays stay null.
                XmlNodeList nodes = node.SelectNodes("sml:GraphItem", nsmgr);
                if (nodes != null && nodes.Count > 0)
                {
                    Expressions = new string[nodes.Count];
                    GraphStyles = new Style[nodes.Count];
                    ItemCaptions = new string[nodes.Count];
                    XmlNode childNode;

                     int i = 0;
                     foreach (XmlNode aNode in nodes)
                     {
                         childNode = aNode.SelectSingleNode("sml:FieldExpression", nsmgr);
                         if (childNode != null)
                         {
                             Expressions[i] = childNode.InnerText;
                         }
                         childNode = aNode.SelectSingleNode("sml:Caption", nsmgr);
                         if (childNode != null)
                         {
                             ItemCaptions[i] = childNode.InnerText;
                         }
                         // Passes the item node as context, so each GeoStyle is looked up inside
                         // its own GraphItem.
                         GraphStyles[i] = ThemeHelper.ReadStyle(aNode,"sml:GeoStyle", nsmgr);
                         i++;
                     }
                }
            }
            // Only cy is read. The cx value ToXml derives from it is ignored here, so editing cx
            // in the XML has no effect.
            node = rootEle.SelectSingleNode("sml:SizeMax/sml:cy", nsmgr);
            if (node != null)
            {
               Double.TryParse(node.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out MaxSumSize);
            }
            node = rootEle.SelectSingleNode("sml:SizeMin/sml:cy", nsmgr);
            if (node != null)
            {
               Double.TryParse(node.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out MinSumSize);
            }
            // Assigned unconditionally from whatever ThemeHelper returns, whether or not the
            // element is present.
            AxesTextStyle = ThemeHelper.ReadTextStyle(rootEle, "sml:AxisTextStyle", nsmgr);
            node = rootEle.SelectSingleNode("sml:ItemTextFormat", nsmgr);
            if (node != null)
            {
                this.ItemTextFormat = (GraphTextFormat)Enum.Parse(typeof(GraphTextFormat), node.InnerText);
            }
            ItemTextStyle = ThemeHelper.ReadTextStyle(rootEle, "sml:ItemTextStyle", nsmgr);
            node = rootEle.SelectSingleNode("sml:OffsetX", nsmgr);
            if (node != null)
            {
                this.OffsetXExpression = node.InnerText;
            }
            node = rootEle.SelectSingleNode("sml:OffsetY", nsmgr);
            if (node != null)
            {
                this.OffsetYExpression = node.InnerText;
            }
            return true;
       }

        /// <summary>
        /// Caption, Filter and the offset expressions become empty strings rather than null.
        /// GraduatedMode becomes Constant, GraphType becomes Area and ItemTextFormat becomes
        /// Undefined. ForeignDataParam keeps its object and is reset in place, and Enabled is not
        /// touched.
        /// </summary>
        private void ResetFields()
        {
            this.AxesTextStyle = null;
            this.Caption = string.Empty;
            this.EnableFlow = false;
            this.Expressions = null;
            this.GraduatedMode = GraduatedMode.Constant;
            this.GraphStyles = null;
            this.GraphType = GraphType.Area;
            this.ItemTextFormat = GraphTextFormat.Undefined;
            this.ItemTextStyle = null;
            this.LineColor = 0;
            this.MaxSumSize = 0;
            this.MinSumSize = 0;
            this.ShowAxes = false;
            this.ShowAxesText = false;
            this.ShowAxisGrid = false;
            this.ShowItemText = false;
            this.OnTop = false;
            this.Filter = string.Empty;
            this.ItemCaptions = null;
            if (this.ForeignDataParam != null)
            {
                this.ForeignDataParam.ResetFields();
            }
            this.MaxScale = 0;
            this.MinScale = 0;
            this.OffsetFixed = false;
            this.OffsetXExpression = string.Empty;
            this.OffsetYExpression = string.Empty;
            this.ShowXAxisText = false;
            this.BarWidth = 0;
            this.ShowLeaderLines = false;
            this.LeaderLineStyle = null;
            this.FixedGraph = false;
        }

        /// <summary>
        /// Uses Encoding.Default, whose value depends on the platform the code runs on.
        /// </summary>
        public string ToXml()
        {
            return ToXml(Encoding.Default);
        }

        /// <summary>
        /// Builds the XML in a memory stream, then decodes it with the same encoding, so the
        /// returned string matches the encoding the writer declares. A null encoding falls back to
        /// Encoding.Default.
        /// </summary>
        public string ToXml(Encoding encoding)
        {
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }
            MemoryStream ms = new MemoryStream();
            StreamReader sr = null;
            try
            {
                XmlTextWriter xtw = new XmlTextWriter(ms, encoding);
                xtw.Formatting = Formatting.Indented;

                xtw.WriteStartDocument();
                // The root carries no xmlns declaration. FromXml supplies one by text replacement
                // before it parses.
                xtw.WriteStartElement("sml:ThemeGraph");
                xtw.WriteElementString("sml:Caption", this.Caption);
                xtw.WriteElementString("sml:VisibleScaleMax", this.MaxScale.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo));
                xtw.WriteElementString("sml:VisibleScaleMin", this.MinScale.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo));
                xtw.WriteElementString("sml:Filter", this.Filter);
                xtw.WriteElementString("sml:GraphType", this.GraphType.ToString());
                xtw.WriteStartElement("sml:Options");
                xtw.WriteElementString("sml:EnableFlow", XmlConvert.ToString(this.EnableFlow));
                xtw.WriteElementString("sml:ShowAxis", XmlConvert.ToString(this.ShowAxes));
                xtw.WriteElementString("sml:ShowAxisText", XmlConvert.ToString(this.ShowAxesText));
                xtw.WriteElementString("sml:ShowItemText", XmlConvert.ToString(this.ShowItemText));
                xtw.WriteElementString("sml:ShowAxisGrid", XmlConvert.ToString(this.ShowAxisGrid));
                xtw.WriteElementString("sml:FixedOffset", XmlConvert.ToString(this.OffsetFixed));
                xtw.WriteElementString("sml:OnTop", XmlConvert.ToString(this.OnTop));
                xtw.WriteElementString("sml:FixedGraph", XmlConvert.ToString(this.FixedGraph));
                xtw.WriteElementString("sml:ShowXAxisText", XmlConvert.ToString(this.ShowXAxisText));
                xtw.WriteElementString("sml:ShowLeaderLines", XmlConvert.ToString(this.ShowLeaderLines));
                // Omitted when null, so FromXml's lookup inside sml:Options finds no
                // LeaderLineStyle element.
                if (this.LeaderLineStyle != null)
                {
                    ThemeHelper.WriteStyle("sml:LeaderLineStyle", this.LeaderLineStyle, xtw);
                }
                xtw.WriteEndElement();
                xtw.WriteElementString("sml:GraduatedMode", this.GraduatedMode.ToString());
                // Formatted with the current culture, so under a comma-decimal locale 2.5 becomes
                // "2,5". FromXml parses it back with the same current culture.
                xtw.WriteElementString("sml:BarWidth", this.BarWidth.ToString());
                xtw.WriteStartElement("sml:GraphItems");
                // Only Expressions decides the items. When it is null, sml:GraphItems is written
                // empty even if the other arrays have entries, and FromXml then leaves all three
                // arrays null. When ItemCaptions or GraphStyles is non-null, it must be at least
                // as long as Expressions, or indexing throws IndexOutOfRangeException.
                if (this.Expressions != null)
                {
                    for (int i = 0; i < this.Expressions.Length; i++)
                    {
                        xtw.WriteStartElement("sml:GraphItem");
                        if (this.Expressions[i] != null)
                        {
                            xtw.WriteElementString("sml:FieldExpression", this.Expressions[i]);
                        }
                        // The caption falls back to the expression text. For example, expression
                        // "POP" with no caption writes Caption "POP", and FromXml reads that back
                        // into ItemCaptions, so a round trip fills in missing captions.
                        if (this.ItemCaptions != null && this.ItemCaptions[i] != null)
                        {
                            xtw.WriteElementString("sml:Caption", this.ItemCaptions[i]);
                        }
                        else if (this.Expressions[i] != null)
                        {
                            xtw.WriteElementString("sml:Caption", this.Expressions[i]);
                        }
                        if (this.GraphStyles != null)
                        {
                            ThemeHelper.WriteStyle("sml:GeoStyle", this.GraphStyles[i], xtw);
                        }
                        xtw.WriteEndElement();
                    }
                }
                xtw.WriteEndElement();
                //因为对角线是一条宽度最宽的线段,所以最大宽度=对角线的宽度
                double hypotenuse = Math.Sqrt(2);
                // For example, MaxSumSize 10 writes cx of about 14.142 and cy 10. FromXml restores
                // MaxSumSize from cy alone.
                xtw.WriteStartElement("sml:SizeMax");
                xtw.WriteElementString("sml:cx", (this.MaxSumSize*hypotenuse).ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo));
                xtw.WriteElementString("sml:cy", this.MaxSumSize.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo));
                xtw.WriteEndElement();
                xtw.WriteStartElement("sml:SizeMin");
                xtw.WriteElementString("sml:cx", (this.MinSumSize * hypotenuse).ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo));
                xtw.WriteElementString("sml:cy", this.MinSumSize.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo));
                xtw.WriteEndElement();
                ThemeHelper.WriteTextStyle("sml:AxisTextStyle", this.AxesTextStyle, xtw);
                xtw.WriteElementString("sml:ItemTextFormat", this.ItemTextFormat.ToString());
                ThemeHelper.WriteTextStyle("sml:ItemTextStyle", this.ItemTextStyle, xtw);
                xtw.WriteElementString("sml:OffsetX", this.OffsetXExpression);
                xtw.WriteElementString("sml:OffsetY", this.OffsetYExpression);
                xtw.WriteEndElement();
                xtw.WriteEndDocument();
                // Flushes before rewinding so all buffered output is in ms. The reader then
                // decodes from the start, including the XML declaration.
                xtw.Flush();
                ms.Position = 0;
                sr = new StreamReader(ms, encoding);
                var xml = sr.ReadToEnd();
                // Closing the writer also closes ms. The finally block disposes ms and the reader
                // afterwards.
                xtw.Close();
                return xml;
            }
            finally
            {
                ms.Dispose();
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }

        #endregion
    }
}
