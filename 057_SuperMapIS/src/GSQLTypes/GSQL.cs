/*
 * Turns a spatial query string into map-service query parameters, then filters the returned
 * records in memory. GSQLParser upper-cases the text when it is built and cuts it into SELECT,
 * FROM and WHERE parts. It splits the WHERE part at its last AND into a spatial function call and
 * a plain SQL condition, and builds an Operation with at most one nested sub-operation. GSQL owns
 * a parser and reuses its layer names and SQL condition. Its prepare methods build a QueryParam
 * for the server, and its queryBy methods take the ResultSet that comes back and keep only the
 * records that pass the length, area, distance or within test.
 */
namespace SuperMap.IS.GSQLTypes
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Web;
	using System.Web.Security;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using SuperMap.IS;
	using SuperMap.IS.Utility;

	// ============================我是分割线========================

	public class GSQL
	{
		/// <summary>
		/// Exposes the parser built in the constructor. Its layer names and SQL condition are what
		/// every populate and prepare method reads.
		/// </summary>
		public virtual GSQLParser Parser
		{
			get
			{
				return parser;
			}
		}
		private string mapName;
		private GSQLParser parser;
		/// <summary>
		/// Highlight settings copied unchanged onto every QueryParam built here.
		/// </summary>
		private Highlight highlight;
		/// <summary>
		/// Same array object that the parser returns from LayerNames, not a copy, so the in-place
		/// renaming in prepareSQLParam is seen here too.
		/// </summary>
		private string[] layerNames;

		/// <summary>
		/// All parsing happens inside the GSQLParser constructor, so layer names and the SQL
		/// condition are fixed before any prepare or query call.
		/// </summary>
		public GSQL(string mapName, string gsql, Highlight highlight)
		{
			this.mapName = mapName;
			parser = new GSQLParser(gsql, mapName);
			layerNames = parser.LayerNames;
			this.highlight = highlight;
		}


		/// <summary>
		/// Keeps records whose Center point lies inside, or outside, the bounding rectangle of the
		/// polygon at Params[1]. Returns null for a null result set, an expected value that is not
		/// an integer, or an operator other than "=" or "!=". EQUAL with 1 or UNEQUAL with 0 keeps
		/// inside records, and EQUAL with 0 or UNEQUAL with 1 keeps outside ones. Any other
		/// integer, such as 2, keeps nothing and gives an empty set with TotalCount 0.
		/// </summary>
		public virtual ResultSet queryByWithinCentriod(ResultSet resultSet, string[] layerNames, Operation operation)
		{
			if (resultSet == null)
			{
				return null;
			}
			Polygon polygon = (Polygon) operation.Params[1];
			Geometry geometry = polygon.toGeometry();
			// Only the rectangle is used, so a center inside the rectangle but outside a
			// non-rectangular polygon still counts as within.
			MapRect rect = geometry.Bounds;
			ResultSet resultSetR = new ResultSet();
			ArrayList recordsets = new ArrayList();
			Recordset[] rds = resultSet.Recordsets;
			string Operator = operation.Operator;
			string expectedValue = operation.Expectedvalue;
			expectedValue = expectedValue.Trim();
			int expectedBool = 0;
			try
			{
				expectedBool = System.Int32.Parse(expectedValue);
			}
			catch (System.FormatException)
			{
				return null;
			}
			if (Operator == null || Operator.Equals("") || (!Operator.Equals("=") && !Operator.Equals("!=")))
			{
				return null;
			}

			long totalCount = 0;
			for (int i = 0; i < rds.Length; i++)
			{
				// Layer names are compared case-insensitively against the caller's list.
				// Recordsets for other layers are dropped from the result.
				if (isLayernameExist(rds[i].LayerName, layerNames))
				{
					Record[] records = rds[i].Records;
					if (records != null && records.Length > 0)
					{
						ArrayList recordList = new ArrayList();
						for (int j = 0; j < records.Length; j++)
						{
							MapCoord mapCoord = records[j].Center;
							if (Operator.Equals(Constant_Fields.EQUAL) && expectedBool == 1 || Operator.Equals(Constant_Fields.UNEQUAL) && expectedBool == 0)
							{
								if (isWithin(mapCoord.X, mapCoord.Y, rect))
								{
									recordList.Add(records[j]);
									totalCount++;
								}
							}
							else if (Operator.Equals(Constant_Fields.EQUAL) && expectedBool == 0 || Operator.Equals(Constant_Fields.UNEQUAL) && expectedBool == 1)
							{
								if (!isWithin(mapCoord.X, mapCoord.Y, rect))
								{
									recordList.Add(records[j]);
									totalCount++;
								}
							}
						}
						// Layers with no surviving record get no Recordset, so the output can hold
						// fewer recordsets than the input.
						if (recordList.Count > 0)
						{
							Recordset recordset = new Recordset();
							recordset.LayerName = rds[i].LayerName;
							recordset.ReturnFields = rds[i].ReturnFields;
							recordset.Records = (Record[]) ICollectionSupport.ToArray((System.Collections.ICollection) recordList, new Record [recordList.Count]);
							recordsets.Add(recordset);
						}
					}
				}
			}
			// TotalCount is the sum of kept records over all layers, counted as a long and
			// narrowed to int.
			resultSetR.Recordsets = (Recordset[]) ICollectionSupport.ToArray((System.Collections.ICollection) recordsets, new Recordset [recordsets.Count]);
			resultSetR.TotalCount = (int) totalCount;
			return resultSetR;
		}


		//SUPPORT_FUNCTIONS
		public virtual ResultSet queryByLength(ResultSet resultSet, string[] layernames, Operation operation)
		{
			string Operator = operation.Operator;
			string expectedValue = operation.Expectedvalue;
			expectedValue = expectedValue.Trim();
			double dexcpected = 0.0d;
			try
			{
				dexcpected = System.Double.Parse(expectedValue);
			}
			catch (System.FormatException)
			{
				return new ResultSet();
			}
			if (Operator == null || Operator.Equals(""))
			{
				return new ResultSet();
			}
			// The operator string is passed through as it is; filtDoubleRecord compares it with
			// the comparison constants and keeps nothing when none match.
			ResultSet results = filtDoubleRecord(resultSet, "SMLENGTH", layernames, Operator, dexcpected);

			return results;
		}

		/// <summary>
		/// Same as queryByLength, but on the SMAREA column.
		/// </summary>
		public virtual ResultSet queryByArea(ResultSet resultSet, string[] layernames, Operation operation)
		{
			string Operator = operation.Operator;
			string expectedValue = operation.Expectedvalue;
			double dexepceted = 0;
			expectedValue = expectedValue.Trim();
			try
			{
				dexepceted = System.Double.Parse(expectedValue);
			}
			catch (System.FormatException)
			{
				return new ResultSet();
			}
			if (Operator == null || Operator.Equals(""))
			{
				return new ResultSet();
			}
			ResultSet results = filtDoubleRecord(resultSet, "SMAREA", layernames, Operator, dexepceted);
			return results;
		}

		/// <summary>
		/// Bounds are exclusive. With a rectangle from (0,0) to (10,10), the point (5,5) is within,
		/// but (0,5) and (10,10) are not.
		/// </summary>
		public virtual bool isWithin(double x, double y, MapRect rect)
		{
			if (x > rect.LeftBottom.X && x < rect.RightTop.X && y < rect.RightTop.Y && y > rect.LeftBottom.Y)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Linear search that ignores case, so "roads" matches "ROADS".
		/// </summary>
		public virtual bool isLayernameExist(string layername, string[] layernames)
		{
			for (int i = 0; i < layernames.Length; i++)
			{
				if (layername.ToUpper().Equals(layernames[i].ToUpper()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Ignores its operation argument and sends the generic layer query from populate().
		/// queryByWithinCentriod is the method that filters a returned ResultSet by the same
		/// operation.
		/// </summary>
		public virtual QueryParam prepareWithinParam(Operation operation)
		{
			QueryParam param = populate(); //WITHIN操作符的geos参数进入至gateway，并且只用来求出外接矩形,
			//因此geo函数不会去解析空间条件的对象的图层和应用行级的情况,只能作为外接矩形而存在.
			return param;
		}

		/// <summary>
		/// Takes the layers to query from the function's parameter text. If the first parameter
		/// name is GEOMETRY, the operation's own text is used; otherwise the nested sub-operation's
		/// text is used. For "ROADS.GEOMETRY, RIVERS.GEOMETRY" the ".GEOMETRY" suffix is removed
		/// and the text is split on commas and trimmed, giving ROADS and RIVERS. Reads ParamNames
		/// without calling parseParam itself, unlike prepareAreaParam.
		/// </summary>
		public virtual QueryParam prepareLengthParam(Operation operation)
		{
			string[] paramNames = operation.ParamNames;
			string[] params_Renamed = null;
			string paramString = null;

			if (paramNames[0].Equals("GEOMETRY"))
			{
				paramString = operation.ParamString;
			}
			else
			{
				paramString = operation.Sub.ParamString;
			}
			paramString = paramString.Replace(".GEOMETRY", "");
			string string_Renamed = paramString;
			char[] tempCharArray;
			tempCharArray = new char[1];
			tempCharArray[0] = ',';
			params_Renamed = string_Renamed.Split(tempCharArray);
			if (params_Renamed != null)
			{
				for (int i = 0; i < params_Renamed.Length; i++)
				{
					params_Renamed[i] = params_Renamed[i].Trim();
				}
			}
			return populate(params_Renamed, operation);
		}

		/// <summary>
		/// Extracts layers the same way as prepareLengthParam, but runs parseParam first and
		/// returns null unless the number of parameter names equals MaxParams.
		/// </summary>
		public virtual QueryParam prepareAreaParam(Operation operation)
		{
			operation.parseParam();
			string[] paramNames = operation.ParamNames;
			string[] params_Renamed = null;
			string paramString = null;
			if (paramNames == null || paramNames.Length != operation.MaxParams)
			{
				return null;
			}

			if ("GEOMETRY".Equals(paramNames[0]))
			{
				paramString = operation.ParamString;
			}
			else
			{
				paramString = operation.Sub.ParamString;
			}
			paramString = paramString.Replace(".GEOMETRY", "");
			string string_Renamed = paramString;
			char[] tempCharArray;
			tempCharArray = new char[1];
			tempCharArray[0] = ',';
			params_Renamed = string_Renamed.Split(tempCharArray);
			if (params_Renamed != null)
			{
				for (int i = 0; i < params_Renamed.Length; i++)
				{
					params_Renamed[i] = params_Renamed[i].Trim();
				}
			}
			return populate(params_Renamed, operation);
		}

		/// <summary>
		/// Builds one QueryLayer per given name, each with the parser's SQL condition or, when
		/// there is none, the catch-all "smid &gt; 0". Unlike populate(), it leaves the
		/// QueryParam's own WhereClause unset.
		/// </summary>
		public virtual QueryParam populate(string[] layerNames)
		{
			QueryParam param = new QueryParam();
			QueryLayer[] layers = new QueryLayer[layerNames.Length];
			for (int i = 0; i < layerNames.Length; i++)
			{
				layers[i] = new QueryLayer();
				layers[i].Name = layerNames[i];
				layers[i].ReturnFields = null;
				if (parser.SqlClause == null || parser.SqlClause.Length < 1)
				{
					layers[i].WhereClause = "smid > 0";
				}
				else
				{
					layers[i].WhereClause = parser.SqlClause;
				}
			}
			param.Layers = layers;
			param.ReturnFields = null;
			param.HasGeometry = true;
			param.IsAllLayer = false;
			param.Highlight = highlight;
			return param;
		}

		/// <summary>
		/// Puts a measure condition built from the operation in front of each layer's WHERE clause.
		/// For a length function with operator "&gt;" and expected value "100" it gives "SMLENGTH
		/// &gt;100", and for an area function "SMAREA&gt;100". With a parser condition such as
		/// "SMID &gt; 10", the clause becomes "SMLENGTH &gt;100 and SMID &gt; 10".
		/// </summary>
		public virtual QueryParam populate(string[] layerNames, Operation operation)
		{
			QueryParam param = new QueryParam();
			QueryLayer[] layers = new QueryLayer[layerNames.Length];
			string constraint = null;
			if (GSQLConstant_Fields.GEO_FUNCTION_LENGTH.Equals(operation.Name))
			{
				constraint = "SMLENGTH ";
			}
			else if (GSQLConstant_Fields.GEO_FUNCTION_AREA.Equals(operation.Name))
			{
				constraint = "SMAREA";
			}
			// The operator and expected value are joined with no separator, so the server receives
			// them exactly as parsed.
			constraint = constraint + operation.Operator + operation.Expectedvalue;
			for (int i = 0; i < layerNames.Length; i++)
			{
				layers[i] = new QueryLayer();
				layers[i].Name = layerNames[i];
				layers[i].ReturnFields = null;
				if (parser.SqlClause == null || parser.SqlClause.Length < 1)
				{
					layers[i].WhereClause = constraint;
				}
				else
				{
					layers[i].WhereClause = constraint + " and " + parser.SqlClause;
				}
			}
			param.Layers = layers;
			param.ReturnFields = null;
			param.HasGeometry = true;
			param.IsAllLayer = false;
			param.Highlight = highlight;
			return param;
		}

		/// <summary>
		/// Numeric filter behind the length and area queries. For each recordset whose layer is
		/// listed, it finds the column named fieldName (ignoring case), parses each record's value
		/// there as a double, and keeps records that satisfy operator_Renamed against
		/// expectedValue. For example, with SMAREA at column 2, a record holding "150.5" is kept
		/// under GREAT with 100 and dropped under LITTLE.
		/// </summary>
		protected internal virtual ResultSet filtDoubleRecord(ResultSet resultSet, string fieldName, string[] layernames, string operator_Renamed, double expectedValue)
		{
			ResultSet resultSetR = new ResultSet();
			ArrayList recordsets = new ArrayList();
			long totalCount = 0;
			Recordset[] rds = resultSet.Recordsets;
			for (int i = 0; i < rds.Length; i++)
			{
				int fieldNo = 0;
				if (isLayernameExist(rds[i].LayerName, layernames))
				{
					Record[] records =  rds[i].Records; 
					string[] tempFields = rds[i].ReturnFields;
					// The first matching column wins, and fieldNo stays 0 when no name matches.
					for (int j = 0; j < tempFields.Length; j++)
					{
						if (tempFields[j].ToUpper().Equals(fieldName.ToUpper()))
						{
							fieldNo = j;
							break;
						}
					}
					if (fieldNo > 0 && records != null && records.Length > 0)
					{
						Recordset tempRecordset = new Recordset();
						ArrayList tempList = new ArrayList();
						for (int k = 0; k < records.Length; k++)
						{
							try
							{
								double fieldValue = 0.0d;
								// A value that fails to parse throws FormatException, caught
								// below, so only that record is skipped and the rest of the layer
								// is still checked.
								fieldValue = System.Double.Parse(records[k].FieldValues[fieldNo]);
								if (operator_Renamed.Equals(Constant_Fields.GREAT) && fieldValue > expectedValue)
								{
									tempList.Add(records[k]);
									totalCount++;
								}
								else if (operator_Renamed.Equals(Constant_Fields.NOTLITTLE) && fieldValue >= expectedValue)
								{
									tempList.Add(records[k]);
									totalCount++;
								}
								else if (operator_Renamed.Equals(Constant_Fields.EQUAL) && fieldValue == expectedValue)
								{
									tempList.Add(records[k]);
									totalCount++;
								}
								else if (operator_Renamed.Equals(Constant_Fields.LITTLE) && fieldValue < expectedValue)
								{
									tempList.Add(records[k]);
									totalCount++;
								}
								else if (operator_Renamed.Equals(Constant_Fields.NOTGREATE) && fieldValue <= expectedValue)
								{
									tempList.Add(records[k]);
									totalCount++;
								}
								else if (operator_Renamed.Equals(Constant_Fields.UNEQUAL) && fieldValue != expectedValue)
								{
									tempList.Add(records[k]);
									totalCount++;
								}
							}
							catch (System.FormatException)
							{
							}
						}
						// Recordsets left empty by the filter are not added.
						if (tempList.Count > 0)
						{
							tempRecordset.LayerName = rds[i].LayerName;
							tempRecordset.Records = (Record[]) ICollectionSupport.ToArray((System.Collections.ICollection) tempList, new Record [tempList.Count]);
							tempRecordset.ReturnFields = rds[i].ReturnFields;
							recordsets.Add(tempRecordset);
						}
					}
				}
				resultSetR.Recordsets = (Recordset[]) ICollectionSupport.ToArray((System.Collections.ICollection) recordsets, new Recordset [recordsets.Count]);
			}
			resultSetR.TotalCount = (int) totalCount;
			return resultSetR;
		}

		/// <summary>
		/// Builds a QueryParam from a separate SQL condition. Each space-separated token that
		/// starts with a letter and contains a dot loses everything up to its first dot, so
		/// "ROADS.SMID &gt; 10" becomes "SMID &gt; 10", while "3.5" stays as it is. The parser's
		/// own condition is then appended with SQL_AND. Returns null for a null or empty condition.
		/// </summary>
		public virtual QueryParam prepareSQLParam(string sqlClause)
		{
			if (sqlClause == null || sqlClause.Length == 0)
			{
				return null;
			}

			string string_Renamed = sqlClause;
			char[] seperator_Renamed;
			seperator_Renamed = new char[1];
			seperator_Renamed[0] = ' ';
			string[] split_Renamed = string_Renamed.Split(seperator_Renamed);
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
			if (split_Renamed != null && split_Renamed.Length > 0)
			{
				for (int i = 0; i < split_Renamed.Length; i++)
				{
					if (i > 0)
					{
						sBuilder.Append(' ');
					}
					int index = - 1;
					index = split_Renamed[i].IndexOf(".");
					if (index != - 1 && char.IsLetter(split_Renamed[i][0]))
					{
						sBuilder.Append(split_Renamed[i].Substring(index + 1));
					}
					else
					{
						sBuilder.Append(split_Renamed[i]);
					}
				}
			}

			string[] layerNames = this.parser.LayerNames; 
			QueryParam param = new QueryParam();
			QueryLayer[] layers = new QueryLayer[layerNames.Length];
			string sqlClauseString = sBuilder.ToString();
			if (this.parser.SqlClause != null && this.parser.SqlClause.Length > 0)
			{
				sqlClauseString = sqlClauseString + GSQLConstant_Fields.SQL_AND + this.parser.SqlClause;
			}
			for (int j = 0; j < layerNames.Length; j++)
			{
				layers[j] = new QueryLayer();
				// Layer names get "@" and the upper-cased map name added unless they already
				// contain it, so ROADS on map world becomes ROADS@WORLD, and a second call leaves
				// it unchanged. This writes into the parser's array, which GSQL's layerNames field
				// shares from construction, so later populate calls see the qualified names.
				int index1 = layerNames[j].IndexOf(this.mapName.ToUpper());
				if (index1 == - 1)
				{
					layerNames[j] = layerNames[j] + "@" + this.mapName.ToUpper();
				}
				layers[j].Name = layerNames[j];
				layers[j].ReturnFields = null;
				if (sqlClauseString != null && sqlClauseString.Length > 0)
				{
					layers[j].WhereClause = sqlClauseString;
				}
				else
				{
					layers[j].WhereClause = "smid > 0";
				}
			}
			param.Layers = layers;
			param.ReturnFields = null;
			param.HasGeometry = true;
			param.IsAllLayer = false;
			param.Highlight = highlight;
			return param;
		}

		/// <summary>
		/// Ignores the operation and queries the FROM-clause layers. The distance test itself is
		/// applied to returned records by queryByDistance.
		/// </summary>
		public virtual QueryParam prepareDistanceParam(Operation operation)
		{
			//DISTANCE操作符的geos参数进入至gateway，并且只用来求出外接矩形,
			//因此geo函数不会去解析空间条件的对象的图层和应用行级的情况,只能作为外接矩形而存在.
			QueryParam param = populate(layerNames);
			return param;
		}

		/// <summary>
		/// Keeps records whose Center lies at a given straight-line distance from a base point. One
		/// of the first two parameter names must match a supported geometry keyword. That
		/// parameter's object gives the base point: a Point itself, or the center of a Polygon or
		/// LineString geometry. The other parameter's text, up to its first dot, gives a layer
		/// name. Returns null when the operator, expected value, parameters or geometry conversion
		/// are missing or invalid.
		/// </summary>
		public virtual ResultSet queryByDistance(ResultSet resultSet, Operation operation)
		{
			string Operator = operation.Operator;
			if (Operator == null || Operator.Equals(""))
			{
				return null;
			}
			string expectedValue = operation.Expectedvalue;
			expectedValue = expectedValue.Trim();
			ResultSet resultSetR = new ResultSet();
			MapCoord baseCoord = null; //搜索边框的中心点.也就是另一边非geometry.
			double toler = 0.01; //默认的允许误差, 在SuperMap不允许取=，因此此处为一个一个比较接近的值.
			double dexcpectedValue = 0;
			try
			{
				dexcpectedValue = System.Double.Parse(expectedValue);
			}
			catch (System.FormatException)
			{
				return null;
			}
			string[] paramNames = operation.ParamNames;
			string layerName = null;
			if (paramNames == null || paramNames.Length < operation.MaxParams)
			{
				return null;
			}

			string geoValue = StringMatcher.matchKeyword(paramNames[0], GSQLConstant_Fields.SUPPORTED_GEOMETRY);
			//默认第一个参数是Geometry;
			int flags = 0;
			// flags records which slot holds the geometry: 0 when the first name matches, 1 when
			// only the second does. The other slot, 1 - flags, holds the layer reference.
			if (geoValue == null)
			{
				geoValue = StringMatcher.matchKeyword(paramNames[1], GSQLConstant_Fields.SUPPORTED_GEOMETRY);
				if (geoValue == null)
				{
					return null;
				}
				else
				{
					flags = 1;
				}
			}
			System.Collections.IList params_Renamed = operation.Params;
			if (params_Renamed == null || params_Renamed.Count != operation.MaxParams)
			{
				return null;
			}
			object geoObj = params_Renamed[flags];
			if (geoObj is Point)
			{
				Point point = (Point) geoObj;
				try
				{
					baseCoord = point.toMapCoord();
				}
				catch (System.Exception)
				{
					return null;
				}
			}
			else if (geoObj is Polygon)
			{
				Polygon polygon = (Polygon) geoObj;
				try
				{
					baseCoord = polygon.toGeometry().Center;
				}
				catch (System.Exception)
				{
					return null;
				}
			}
			else
			{
				// Any object that is neither a Point nor a Polygon is treated as a LineString.
				LineString lineString = (LineString) geoObj;
				try
				{
					baseCoord = lineString.toGeometry().Center;
				}
				catch (System.Exception)
				{
					return null;
				}
			}
			string method = (string) params_Renamed[1 - flags];
			if (method != null)
			{
				method = method.Trim();
				// Keeps the text before the first dot, so "ROADS.GEOMETRY" gives ROADS.
				method = method.Substring(0, method.IndexOf("."));
				layerName = method;
			}
			ArrayList recordsets = new ArrayList();
			Recordset[] rds = resultSet.Recordsets;
			int totalCount = 0;
			for (int i = 0; i < rds.Length; i++)
			{
				// The check uses the parameter's layer name against the FROM-clause layers; when
				// it passes, every recordset in the result set is filtered.
				if (isLayernameExist(layerName, layerNames))
				{
					Record[] records = rds[i].Records;
					if (records != null && records.Length > 0)
					{
						ArrayList recordList = new ArrayList();
						for (int j = 0; j < records.Length; j++)
						{
							MapCoord mapCoord = records[j].Center;
							double tempDexcpect = 0.0d;
							// Euclidean distance: base (0,0) and center (3,4) give sqrt(9+16) = 5.
							// With expected 5, EQUAL keeps the record since |5-5| < toler. LITTLE
							// keeps it only if the expected value exceeds 5, and UNEQUAL keeps it
							// only when the distance is off by more than toler.
							tempDexcpect = (mapCoord.X - baseCoord.X) * (mapCoord.X - baseCoord.X) + (mapCoord.Y - baseCoord.Y) * (mapCoord.Y - baseCoord.Y);
							tempDexcpect = (double) System.Math.Sqrt(tempDexcpect);
							if (Operator.Equals(Constant_Fields.EQUAL))
							{
								if (System.Math.Abs(tempDexcpect - dexcpectedValue) < toler)
								{
									recordList.Add(records[j]);
									totalCount++;
								}
							}
							else if (Operator.Equals(Constant_Fields.LITTLE) && tempDexcpect - dexcpectedValue < 0)
							{
								recordList.Add(records[j]);
								totalCount++;
							}
							else if (Operator.Equals(Constant_Fields.NOTGREATE) && tempDexcpect - dexcpectedValue <= 0)
							{
								recordList.Add(records[j]);
								totalCount++;
							}
							else if (Operator.Equals(Constant_Fields.GREAT) && tempDexcpect - dexcpectedValue > 0)
							{
								recordList.Add(records[j]);
								totalCount++;
							}
							else if (Operator.Equals(Constant_Fields.NOTLITTLE) && tempDexcpect - dexcpectedValue >= 0)
							{
								recordList.Add(records[j]);
								totalCount++;
							}
							else if (Operator.Equals(Constant_Fields.UNEQUAL) && System.Math.Abs(tempDexcpect - dexcpectedValue) > toler)
							{
								recordList.Add(records[j]);
								totalCount++;
							}
						}
						if (recordList.Count > 0)
						{
							Recordset recordset = new Recordset();
							recordset.LayerName = rds[i].LayerName;
							recordset.ReturnFields = rds[i].ReturnFields;
							recordset.Records = (Record[]) ICollectionSupport.ToArray((System.Collections.ICollection) recordList, new Record [recordList.Count]);
							recordsets.Add(recordset);
						}
					}
				}
			}
			resultSetR.Recordsets = (Recordset[]) ICollectionSupport.ToArray((System.Collections.ICollection) recordsets, new Recordset [recordsets.Count]);
			resultSetR.TotalCount = totalCount;
			return resultSetR;
		}

		/// <summary>
		/// Like the other spatial prepare methods below, it only forwards populate()'s layer query
		/// and adds no condition of its own.
		/// </summary>
		public virtual QueryParam prepareIntersectsParam()
		{
			QueryParam param = populate();
			//1 为与一个空间条件相交。因此与上述prepareWithinParam类似。不需要计算相应的文件。
			return param;
		}

		public virtual QueryParam prepareContainsParam()
		{
			QueryParam param = populate();
			//2 .为CONTAINS一个空间条件。不需要计算相应的文件。
			return param;
		}

		public virtual QueryParam prepareDisjointParam()
		{
			QueryParam param = populate(); 
			//3 .为DISJOIN一个空间条件。不需要计算相应的文件。
			return param;
		}

		/// <summary>
		/// Same generic query as prepareIntersectsParam.
		/// </summary>
		public virtual QueryParam prepareOverlapsParam()
		{
			QueryParam param = populate(); 
			return param;
		}

		public virtual QueryParam prepareTouchsParam()
		{
			QueryParam param = populate();
			return param;
		}

		/// <summary>
		/// Builds the generic query. Every FROM-clause layer gets the parser's SQL condition, or
		/// "smid &gt; 0" when there is none, and the same clause is also set on the QueryParam as a
		/// whole.
		/// </summary>
		public virtual QueryParam populate()
		{
			QueryParam param = new QueryParam();
			QueryLayer[] layers = new QueryLayer[layerNames.Length];
			string sqlclause = this.parser.SqlClause;
			for (int i = 0; i < layerNames.Length; i++)
			{
				layers[i] = new QueryLayer();
				layers[i].Name = layerNames[i];
				if (sqlclause != null && sqlclause.Length > 0)
				{
					layers[i].WhereClause = sqlclause;
				}
				else
				{
					layers[i].WhereClause = "smid > 0";
				}
			}
			param.Layers = layers;
			param.HasGeometry = true;
			param.IsAllLayer = false;
			if (sqlclause != null && sqlclause.Length > 0)
			{
				param.WhereClause = sqlclause;
			}
			else
			{
				param.WhereClause = "smid > 0";
			}
			param.Highlight = highlight;
			return param;
		}
	}

	// ===============我是分割线=====================
	public class GSQLParser
	{
		/// <summary>
		/// Root of the parsed function call, or null when there is no WHERE part or it starts with
		/// no recognised function.
		/// </summary>
		public virtual Operation Opertion
		{
			get
			{
				return opertion;
			}
		}
		/// <summary>
		/// Trimmed names from the FROM clause, in the order written.
		/// </summary>
		public virtual string[] LayerNames
		{
			get
			{
				return layerNames;
			}
		}
		/// <summary>
		/// Plain SQL condition split off after the last AND of the WHERE part, with table prefixes
		/// stripped. It is null when no such split happened.
		/// </summary>
		public virtual string SqlClause
		{
			get
			{
				return sqlClause;
			}
		}
		/// <summary>
		/// After parsing, holds only the function part of the WHERE clause, trimmed, not the full
		/// clause.
		/// </summary>
		public virtual string WhereClause
		{
			get
			{
				return whereClause;
			}
		}
		public virtual string SelectClause
		{
			get
			{
				return selectClause;
			}
		}
		/// <summary>
		/// Holds the upper-cased copy once init runs; the original casing is not kept.
		/// </summary>
		public virtual string Gsql
		{
			get
			{
				return gsql;
			}
		}
		public virtual string FromClause
		{
			get
			{
				return fromClause;
			}
		}
		public virtual string MapName
		{
			get
			{
				return mapName;
			}
		}

		private string gsql;
		private string fromClause;
		private string whereClause;
		private string selectClause;
		private Operation opertion;
		private string[] layerNames;
		private string mapName;
		private string sqlClause;

		/// <summary>
		/// All parsing is done here through init, so every property is fixed once construction
		/// returns.
		/// </summary>
		public GSQLParser(string gsql, string mapName)
		{
			this.gsql = gsql;
			this.mapName = mapName;
			init();
		}

		/// <summary>
		/// Works on an upper-cased copy, and every later search and stored clause uses that copy.
		/// Clause bounds come from the first occurrence of each keyword. The select text lies
		/// between SELECT and FROM, the from text between FROM and WHERE, and the rest after WHERE;
		/// without WHERE, the from text runs to the end.
		/// </summary>
		private void init()
		{
			if (gsql != null && gsql.Length > 0)
			{

				gsql = gsql.ToUpper();
				int indexSelect = gsql.IndexOf(GSQLConstant_Fields.SQL_SELECT);
				int indexFrom = gsql.IndexOf(GSQLConstant_Fields.SQL_FROM);
				int indexWhere = gsql.IndexOf(GSQLConstant_Fields.SQL_WHERE);

				if (indexSelect != - 1 && indexFrom != - 1)
				{
					// The offsets skip a fixed number of characters past each match: six after the
					// SELECT match, four after FROM, five after WHERE.
					this.selectClause = gsql.Substring(indexSelect + 6, (indexFrom) - (indexSelect + 6));
				}

				if (indexFrom != - 1 && indexWhere != - 1)
				{
					this.fromClause = gsql.Substring(indexFrom + 4, (indexWhere) - (indexFrom + 4));
					this.whereClause = gsql.Substring(indexWhere + 5);
				}
				else if (indexFrom != - 1 && indexWhere == - 1)
				{
					this.fromClause = gsql.Substring(indexFrom + 4);
				}

				char[] tempCharArray;
				tempCharArray = new char[1];
				tempCharArray[0] = ',';
				layerNames = fromClause.Split(tempCharArray);
				if (layerNames != null)
				{
					for (int i = 0; i < layerNames.Length; i++)
					{
						layerNames[i] = layerNames[i].Trim();
					}
				}

				// ******************  根据sqlClause 和 geoClause 解析  ************
				if (whereClause != null)
				{
					if (WhereClause != null && whereClause.Length > 0)
					{
						// The WHERE part is split at its last AND only when no OR appears after
						// it. The text starting five characters past that match becomes the SQL
						// condition and the text before it becomes the function part. A clause
						// with no AND, or with an OR after the last AND, is kept whole as the
						// function part.
						int andBeforeLength = whereClause.LastIndexOf(GSQLConstant_Fields.SQL_AND);
						int orBeforeLength = whereClause.LastIndexOf(GSQLConstant_Fields.SQL_OR);
						if (andBeforeLength == - 1 || (andBeforeLength<orBeforeLength))
						{
							sqlClause = null;
						}
						else
						{
							sqlClause = WhereClause.Substring(andBeforeLength + 5);
							whereClause = whereClause.Substring(0, andBeforeLength);
							if (sqlClause != null && sqlClause.Length > 0)
							{
								string string_Renamed = sqlClause;
								char[] seperator_Renamed;
								seperator_Renamed = new char[1];
								seperator_Renamed[0] = ' ';
								string[] split_Renamed = string_Renamed.Split(seperator_Renamed);
								System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
								if (split_Renamed != null && split_Renamed.Length > 0)
								{
									for (int i = 0; i < split_Renamed.Length; i++)
									{
										if (i > 0)
										{
											sBuilder.Append(' ');
										}
										int index = - 1;
										index = split_Renamed[i].IndexOf(".");
										// Tokens that contain a dot and start with a letter lose
										// their prefix up to the first dot, so "ROADS.SMID"
										// becomes "SMID". Numbers such as "3.5" and tokens with no
										// dot are copied unchanged.
										if (index == - 1 || !char.IsLetter(split_Renamed[i][0]))
										{
										    sBuilder.Append(split_Renamed[i]);
										}
										else
										{
											sBuilder.Append(split_Renamed[i].Substring(index + 1));
										}
									}
								}
								sqlClause = sBuilder.ToString();
							}
						}
					}
					whereClause = whereClause.Trim();

					// Only the function part is turned into an Operation. parseParam is then
					// called on the root and on its sub-operation, if there is one.
					opertion = parseOperation(whereClause);
					if (opertion != null)
					{
						opertion.parseParam();
						if (opertion.Sub != null)
						{
							opertion.Sub.parseParam();
						}
					}
				}
			}
		}


		/// <summary>
		/// Splits the SELECT text on commas. A "*" column is named ALL, and a column with a dot is
		/// split into the text before the dot and the rest including the dot, so "ROADS.NAME" gives
		/// ROADS and ".NAME". It then resets layerNames from the FROM text split on commas, without
		/// the trimming that init applies.
		/// </summary>
		public virtual void checkLayernames()
		{
			string string_Renamed = selectClause;
			System.Collections.ArrayList selectParams = new System.Collections.ArrayList();
			char[] tempCharArray;
			tempCharArray = new char[1];
			tempCharArray[0] = ',';
			string[] selectCols = string_Renamed.Split(tempCharArray);
			if (selectCols != null)
			{
				for (int i = 0; i < selectCols.Length; i++)
				{
					selectCols[i] = selectCols[i].Trim();
					if (selectCols[i] != null && !selectCols[i].Equals(""))
					{
						SQLParam param = new SQLParam();
						if (selectCols[i].Equals("*"))
						{
							param.Name = "ALL";
						}
						else
						{
							int index = selectCols[i].IndexOf(".");
							if (index != - 1)
							{
								string mapName = selectCols[i].Substring(0, index);
								string fieldName = selectCols[i].Substring(index);
								param.Name = mapName;
								param.Field = fieldName;
								selectParams.Add(param);
							}
						}
					}
				}
			}
			string_Renamed = fromClause;
			char[] order_name;
			order_name = new char[1];
			order_name[0] = ',';
			layerNames = string_Renamed.Split(order_name);
		}

		/// <summary>
		/// Recognises the function by the first FUNCTION_LEVEL1 keyword the text starts with, and
		/// returns null if none does. The operator is the first OPERATORS entry found anywhere in
		/// the text, so the array's order decides between operators that share characters. Text
		/// before the operator becomes the parameter text, and text after it, trimmed, becomes the
		/// expected value. Without an operator, Operator and Expectedvalue stay null.
		/// </summary>
		public virtual Operation parseOperation(string gsql)
		{
			string string_Renamed = gsql.Trim();
			Operation root = null;
			string paramString = "";
			string expectedClause = null;
			string operator_Renamed = null;
			int operatorIndex = 0;
			string funcName = getFunctionName(gsql, GSQLConstant_Fields.FUNCTION_LEVEL1);
			if (funcName == null)
			{
				return null;
			}

			root = Operation.getInstance(funcName);
			//try to distinguish  < = > ....
			operator_Renamed = contains(string_Renamed, Constant_Fields.OPERATORS);
			if (operator_Renamed != null)
			{
				operatorIndex = string_Renamed.IndexOf(operator_Renamed);
				paramString = string_Renamed.Substring(0, operatorIndex);
				expectedClause = string_Renamed.Substring(operatorIndex + operator_Renamed.Length);
				expectedClause = expectedClause.Trim();
			}
			else
			{
				paramString = string_Renamed;
			}
			root.Name = funcName;
			root.Expectedvalue = expectedClause;
			root.Operator = operator_Renamed;
			if (funcName != null)
			{
				// Drops the function name from the front, so for an AREA call
				// "AREA(ROADS.GEOMETRY) " becomes "(ROADS.GEOMETRY) " before trimBrand runs.
				paramString = paramString.Substring(funcName.Length);
				paramString = StringMatcher.trimBrand(paramString);
			}
			root.ParamString = paramString;
			root.Parent = null;
			// Only operations whose AllowSubOperation flag is set can carry a nested CENTRIOD or
			// BOUNDARY call.
			if (root.AllowSubOperation)
			{
				Operation sub = parseSubOperation(root);
				if (sub != null)
				{
					root.Sub = sub;
				}
			}
			return root;
		}

		/// <summary>
		/// Finds the first FUNCTION_LEVEL2 keyword anywhere in the parent's parameter text. The
		/// text between the first "(" and the position StringMatcher.matchFirstBrand returns
		/// becomes the child's parameters. Only CENTRIOD and BOUNDARY produce a child, linked back
		/// through Parent; any other keyword, or none, gives null.
		/// </summary>
		public virtual Operation parseSubOperation(Operation parent)
		{
			string funName = contains(parent.ParamString, GSQLConstant_Fields.FUNCTION_LEVEL2);
			if (funName == null)
			{
				return null;
			}
			else
			{
				string string_Renamed = parent.ParamString;
				int brandIndex1 = string_Renamed.IndexOf('(');
				int brandIndex2 = StringMatcher.matchFirstBrand(string_Renamed);
				string param = string_Renamed.Substring(brandIndex1 + 1, (brandIndex2) - (brandIndex1 + 1));
				param = param.Trim();
				Operation root = null;
				if (funName.Equals("CENTRIOD"))
				{
					root = new Centriod();
				}
				else if (funName.Equals("BOUNDARY"))
				{
					root = new Boundary();
				}
				else
				{
					return null;
				}

				root.Name = funName;
				root.ParamString = param;
				root.Parent = parent;
				return root;
			}
		}

		/// <summary>
		/// Plain substring test where the first match in array order wins. For example, keywords
		/// {"&lt;", "&lt;="} against "A &lt;= 3" return "&lt;".
		/// </summary>
		public virtual string contains(string string_Renamed, string[] keywords)
		{
			for (int i = 0; i < keywords.Length; i++)
			{
				if (string_Renamed.Contains(keywords[i]))
				{
					return keywords[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Prefix test on the text as given, with no trimming or case change. The first matching
		/// keyword in array order is returned.
		/// </summary>
		private string getFunctionName(string string_Renamed, string[] keywords)
		{
			for (int i = 0; i < keywords.Length; i++)
			{
				if (string_Renamed.StartsWith(keywords[i]))
				{
					return keywords[i];
				}
			}
			return null;
		}
	}

	// ==============我是分割线==============

	public class Operation
	{
		/// <summary>
		/// Nested call inside the parameters, set only by parseOperation for operations that allow
		/// it.
		/// </summary>
		public virtual Operation Sub
		{
			get
			{
				return sub;
			}
			set
			{
				sub = value;
			}
		}
		public virtual Operation Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}
		public virtual object ReturnValue
		{
			get
			{
				return returnValue;
			}
			set
			{
				returnValue = value;
			}
		}
		public virtual string Expectedvalue
		{
			get
			{
				return expectedvalue;
			}
			set
			{
				expectedvalue = value;
			}
		}
		public virtual string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		public virtual string Operator
		{
			get
			{
				return operator_Renamed;
			}
			set
			{
				operator_Renamed = value;
			}
		}
		public virtual string ParamString
		{
			get
			{
				return paramString;
			}
			set
			{
				paramString = value;
			}
		}
		/// <summary>
		/// Expected parameter count, compared with ParamNames and Params by prepareAreaParam and
		/// queryByDistance.
		/// </summary>
		public virtual int MaxParams
		{
			get
			{
				return maxParams;
			}
		}
		public virtual bool AllowSubOperation
		{
			get
			{
				return allowSubOperation;
			}
		}
		public virtual string ReturnType
		{
			get
			{
				return returnType;
			}
		}
		public virtual string[] ParamNames
		{
			get
			{
				return paramNames;
			}
		}
		/// <summary>
		/// Parsed parameter objects, read by position: queryByWithinCentriod takes a Polygon from
		/// slot 1, and queryByDistance takes a geometry object and a string.
		/// </summary>
		public virtual System.Collections.IList Params
		{
			get
			{
				return params_Renamed;
			}
		}

		private Operation sub = null; //.. 子操作符..
		private Operation parent = null; //... 父操作符...
		private object returnValue = null; //这里是函数的执行结果..
		private string name;
		private string operator_Renamed;
		private string expectedvalue;
		private string paramString;
		/// <summary>
		/// These fields are internal so code in the same assembly can set them; this class never
		/// assigns them itself.
		/// </summary>
		internal string[] paramNames = null;
		internal string returnType = null; //目前返回为一个对象，但之后需要规划为一个key.
		internal int maxParams;
		internal string[] allowedTypes;
		internal bool allowSubOperation;
		internal System.Collections.IList params_Renamed = new System.Collections.ArrayList();
		//因为能嵌套其它不同的参数..
		private string paramType = "";

		public Operation()
 		{
 		}

		/// <summary>
		/// Exact, case-sensitive match of inputType against allowedTypes. Returns false if either
		/// is null.
		/// </summary>
		public virtual bool check(string inputType)
		{
			if (allowedTypes == null || inputType == null)
			{
				return false;
			}
			for (int i = 0; i < allowedTypes.Length; i++)
			{
				if (inputType.Equals(allowedTypes[i]))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Does nothing in this class, so a plain Operation keeps an empty Params list and null
		/// ParamNames after parsing.
		/// </summary>
		public virtual void parseParam()
		{
		}



		/// <summary>
		/// Maps an upper-case function name to its Operation subclass, such as "TOUCHS" to Touches.
		/// A null or unknown name gives a plain Operation, whose parseParam does nothing.
		/// </summary>
		public static Operation getInstance(string name)
		{
			Operation oper;
			if (name == null)
			{
				oper = new Operation();
			}
			else if (name.Equals("WITHIN"))
			{
				oper = new Within();
			}
			else if (name.Equals("DISJOINT"))
			{
				oper = new Disjoint();
			}
			else if (name.Equals("LENGTH"))
			{
				oper = new Length();
			}
			else if (name.Equals("AREA"))
			{
				oper = new Area();
			}
			else if (name.Equals("DISTANCE"))
			{
				oper = new Distance();
			}
			else if (name.Equals("INTERSECTS"))
			{
				oper = new Intersects();
			}
			else if (name.Equals("CONTAINS"))
			{
				oper = new Contains();
			}
			else if (name.Equals("OVERLAPS"))
			{
				oper = new Overlaps();
			}
			else if (name.Equals("TOUCHS"))
			{
				oper = new Touches();
			}
			else if (name.Equals("DISJOINT"))
			{
				oper = new Disjoint();
			}
			else
			{
				oper = new Operation();
			}

			return oper;
		}

	}

	// =======================我是分割线================

	public class Point
	{
		public virtual double X
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}
		public virtual double Y
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
			}
		}

		private double x;
		private double y;

		public Point(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// Space-separated form, so (1.5, 2) gives "1.5 2"; LineString.transfer joins these with
		/// commas. The number text follows the current culture.
		/// </summary>
		public virtual string transfer()
		{
			System.Text.StringBuilder swapStr = new System.Text.StringBuilder();
			swapStr.Append(x);
			swapStr.Append(" ");
			swapStr.Append(y);
			return swapStr.ToString();
		}

		public virtual MapCoord toMapCoord()
		{
			MapCoord mapCoord = new MapCoord();
			mapCoord.X = x;
			mapCoord.Y = y;
			return mapCoord;
		}

		/// <summary>
		/// Readable form with a comma between the coordinates, such as "Point (1.5,2)".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder swapStr = new System.Text.StringBuilder("Point (");
			swapStr.Append(x);
			swapStr.Append(",");
			swapStr.Append(y);
			swapStr.Append(")");
			return swapStr.ToString();
		}
	}

	// ========================我是分割线===================

	public class LineString
	{
		/// <summary>
		/// Every element is cast to Point by the methods below, so the list must hold only Point
		/// objects.
		/// </summary>
		public virtual System.Collections.IList Points
		{
			get
			{
				return points;
			}
			set
			{
				points = value;
			}
		}

		private System.Collections.IList points;

		public LineString(System.Collections.IList list)
		{
			this.points = list;
		}


		/// <summary>
		/// Two points (0,0) and (1,2) give "(0 0,1 2)", and a null list gives "()".
		/// </summary>
		public virtual string transfer()
		{
			string result;
			System.Text.StringBuilder swapStr = new System.Text.StringBuilder("");
			swapStr.Append('(');
			if (this.points != null)
			{
			    for (int i = 0; i < points.Count; i++)
			    {
			        Point point = (Point) points[i];
			        swapStr.Append(point.transfer());
					if (i < points.Count - 1)
					{
						swapStr.Append(",");
					}
			    }
			}
			swapStr.Append(')');
			result = swapStr.ToString();
			return result;
		}

		public override string ToString()
		{
			string result;
			System.Text.StringBuilder swapStr = new System.Text.StringBuilder("\n LineString(");
			if (points != null)
			{
			    for (int i = 0; i < points.Count; i++)
			    {
			        Point point = (Point) points[i];
			        swapStr.Append(point.ToString());
					if (i < points.Count - 1)
					{
					    swapStr.Append(",");
					}
			    }
			}
			swapStr.Append(')');
			result = swapStr.ToString();
			return result;
		}


		/// <summary>
		/// Builds a LINE geometry with one MapCoord per point, in order. Parts is set to a single
		/// entry of coords.Length - 1, so three points give {2}. With a null list, Points and Parts
		/// are left unset.
		/// </summary>
		public virtual Geometry toGeometry()
		{
			Geometry geometry = new Geometry();
			geometry.Feature = FeatureType.LINE;
			if (this.points != null)
			{
				System.Collections.ArrayList coordList = new System.Collections.ArrayList();
				for (int i = 0; i < points.Count; i++)
				{
					Point point = (Point) points[i];
					MapCoord coord = point.toMapCoord();
					coordList.Add(coord);
				}
				MapCoord[] coords = (MapCoord[]) ICollectionSupport.ToArray((System.Collections.ICollection) coordList, new MapCoord [coordList.Count]);
				geometry.Points = coords;
				geometry.Parts = new int[]{coords.Length - 1};
			}
			return geometry;
		}

	}
}
