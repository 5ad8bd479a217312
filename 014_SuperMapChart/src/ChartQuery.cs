using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Chart
{
	/// <summary>
	///     <para>
	///     The ChartQuery class satisfies application requirements for query operation of chart datasource, which includes query with rectangle and SQL query. 
	///     </para>
	/// </summary>
	///     <para>
	/// ChartQuery类将满足应用程序对海图数据的查询,它包括矩形查询和Sql查询
	///     </para>
	///
	public static class ChartQuery
	{
		#region 公有函数
		/// <overloads>
		///     <para>
		///     Query chart dataset with spatial and attribute information.
		///     </para>
		/// </overloads>
		/// <summary>
		///     <para>
		///     Use rectangle and attribute filter to query chart dataset.
		///     </para>
		/// </summary>
		///     <para>
		///     通过空间查询和属性查询方式获取海图数据集。
		///     </para>
		///
		/// <param name="datasetGroups">
		///     <para>
		///     Specified dataset group array to be queried.
		///     </para>
		/// </param>
		///     <para> 指定的要查询的数据集组数组
		///     </para>
		///
		/// <param name="bounds">
		///     <para>
		///     Specified rectangle to be queried.
		///     </para>
		/// </param>
		///     <para>
		/// 指定的查询矩形范围
		/// </para>
		///
		/// <param name="queryParameters">
		///     <para>
		///     Specified QueryParameter array of dataset to be queried.
		///     </para>
		/// </param>
		///     <para> 指定的要查询的数据集的查询参数数据
		///     </para>
		///
		/// <param name="cursorType">
		///     <para>
		///     Cursor type.
		///     </para>
		/// </param>
		///     <para> 游标类型
		///     </para>
		///
		/// <returns>
		///     <para>+
		///     An array of ChartQueryResult objects, one for each dataset group that has matching records.
		///     </para>
		/// </returns>
		///     <para>+
		///     ChartQueryResult数组，每个含有查询结果的数据集组对应一项。
        /// </para>
		///
		public static ChartQueryResult[] Query(SuperMap.Data.DatasetGroup[] datasetGroups, SuperMap.Data.Rectangle2D bounds, ChartQueryParameter[] queryParameters, CursorType cursorType)
		{
			if (datasetGroups == null)
			{
				throw new ArgumentNullException("datasetGroups", RS.GetString(RS.ArgumentIsNull));
			}
			
			if (queryParameters == null)
			{
				throw new ArgumentNullException("queryParameters", RS.GetString(RS.ArgumentIsNull));
			}

			// Both arrays must be non-empty; null entries in datasetGroups are skipped rather than
			// rejected.
			int nDsCount = datasetGroups.Length;
			int nQueryParameterCount = queryParameters.Length;
			if (nDsCount == 0)
			{
				throw new ArgumentException("datasetGroups", RS.GetString(RS.LengthCannotBeZero));
			}
			if (nQueryParameterCount == 0)
			{
				throw new ArgumentException("queryParameters", RS.GetString(RS.LengthCannotBeZero));
			}
			List<ChartQueryResult> resultArray = new List<ChartQueryResult>();
			List<Recordset> recordsets = new List<Recordset>();

			// One extension object is reused for every group and is disposed when the loop
			// finishes.
			using (S57DatasetGroupExtInfo groupExt = new S57DatasetGroupExtInfo())
			{
				for (int i = 0; i < nDsCount; i++)
				{
					DatasetGroup datasetGroup = datasetGroups[i];
					if (datasetGroup != null)
					{
						// Rebinds the shared extension object to this group before its feature
						// datasets are looked up.
						groupExt.DatasetGroup = datasetGroup;

						// Groups whose vector edge dataset bounds miss the query rectangle are
						// skipped without querying any feature dataset.
						Rectangle2D rcGrp = groupExt.VectorEdgeDataset.Bounds;
						if (bounds.HasIntersection(rcGrp))
						{
							for (int j = 0; j < nQueryParameterCount; j++)
							{
								ChartQueryParameter queryParameter = queryParameters[j];
								// Each parameter selects datasets by feature code, and up to three
								// geometry types can be queried for the same code.
								int nCode = queryParameter.FeatureInfo.Code;
								string strFilter = queryParameter.AttributeFilter;

								if (queryParameter.IsQueryPoint)
								{
									// A missing dataset for this code and geometry is skipped
									// rather than treated as an error.
									DatasetVector datasetVector = (DatasetVector)groupExt.GetFeatureDataset(nCode, DatasetType.Point);
									if (datasetVector != null)
									{
										Recordset recordset = datasetVector.Query(bounds, strFilter, cursorType);
										// Only non-empty recordsets are kept, so the result never
										// holds an empty recordset.
										if (recordset.RecordCount > 0)
										{
											recordsets.Add(recordset);
										}
										else
										{
											recordset.Dispose();
										}
									}
								}
								if (queryParameter.IsQueryLine)
								{
									DatasetVector datasetVector = (DatasetVector)groupExt.GetFeatureDataset(nCode, DatasetType.Line);
									if (datasetVector != null)
									{
										Recordset recordset = datasetVector.Query(bounds, strFilter, cursorType);
										if (recordset.RecordCount > 0)
										{
											recordsets.Add(recordset);
										}
										else
										{
											recordset.Dispose();
										}
									}
								}

								if (queryParameter.IsQueryRegion)
								{
									DatasetVector datasetVector = (DatasetVector)groupExt.GetFeatureDataset(nCode, DatasetType.Region);
									if (datasetVector != null)
									{
										Recordset recordset = datasetVector.Query(bounds, strFilter, cursorType);
										if (recordset.RecordCount > 0)
										{
											recordsets.Add(recordset);
										}
										else
										{
											recordset.Dispose();
										}
									}
								}
							}
							// A group with no matching records adds no entry, so the result may be
							// shorter than the input or empty.
							if (recordsets.Count > 0)
							{
								ChartQueryResult result = new ChartQueryResult(datasetGroup.Name, recordsets.ToArray());
								resultArray.Add(result);
							}
							// The buffer is shared across groups and must be cleared so records
							// from one group do not carry into the next.
							recordsets.Clear();
						}
					}
				}
			}
			return resultArray.ToArray();

		}
		/// <summary>
		///     <para>Use attribute filter to query chart dataset.
		///     </para>
		/// </summary>
		///     <para>
		///     使用属性条件过滤查询海图数据集。
		///     </para>
		///
		/// <param name="datasetGroups">
		///     <para>
		///     Specified dataset group array to be queried.
		///     </para>
		/// </param>
		///     <para> 指定的要查询的数据集组数组
		///     </para>
		///
		/// <param name="queryParameters">
		///     <para>
		///     Specified QueryParameter array of dataset to be queried.
		///     </para>
		/// </param>
		///     <para> 指定的要查询的数据集的查询参数数据
		///     </para>
		///
		/// <param name="cursorType">
		///     <para>
		///     Cursor type.
		///     </para>
		/// </param>
		///     <para> 游标类型
		///     </para>
		///
		/// <returns>
		///     <para>+
		///     An array of ChartQueryResult objects, one for each dataset group that has matching records.
		///     </para>
		/// </returns>
		///     <para>+
		///     ChartQueryResult数组，每个含有查询结果的数据集组对应一项。
        /// </para>
		///
		public static ChartQueryResult[] Query(SuperMap.Data.DatasetGroup[] datasetGroups, ChartQueryParameter[] queryParameters, CursorType cursorType)
		{
			if (datasetGroups == null)
			{
				throw new ArgumentNullException("datasetGroups", RS.GetString(RS.ArgumentIsNull));
			}

			if (queryParameters == null)
			{
				throw new ArgumentNullException("queryParameters", RS.GetString(RS.ArgumentIsNull));
			}
			// Same validation as the area query: both arrays must exist and be non-empty.
			int nDsCount = datasetGroups.Length;
			int nQueryParameterCount = queryParameters.Length;
			if (nDsCount == 0)
			{
				throw new ArgumentException("datasetGroups", RS.GetString(RS.LengthCannotBeZero));
			}
			if (nQueryParameterCount == 0)
			{
				throw new ArgumentException("queryParameters", RS.GetString(RS.LengthCannotBeZero));
			}
			List<ChartQueryResult> resultArray = new List<ChartQueryResult>();
			List<Recordset> recordsets = new List<Recordset>();

			using (S57DatasetGroupExtInfo groupExt = new S57DatasetGroupExtInfo())
			{
				for (int i = 0; i < nDsCount; i++)
				{
					DatasetGroup datasetGroup = datasetGroups[i];
					if (datasetGroup != null)
					{
						groupExt.DatasetGroup = datasetGroup;

						// Without a rectangle every group is queried, with no bounds pre-check
						// against the edge dataset.
						for (int j = 0; j < nQueryParameterCount; j++)
						{
							ChartQueryParameter queryParameter = queryParameters[j];
							int nCode = queryParameter.FeatureInfo.Code;
							string strFilter = queryParameter.AttributeFilter;

							if (queryParameter.IsQueryPoint)
							{
								DatasetVector datasetVector = (DatasetVector)groupExt.GetFeatureDataset(nCode, DatasetType.Point);
								if (datasetVector != null)
								{
									// Attribute-only query; the filter string alone selects the
									// records.
									Recordset recordset = datasetVector.Query(strFilter, cursorType);
									if (recordset.RecordCount > 0)
									{
										recordsets.Add(recordset);
									}
									else
									{
										recordset.Dispose();
									}
								}
							}
							if (queryParameter.IsQueryLine)
							{
								DatasetVector datasetVector = (DatasetVector)groupExt.GetFeatureDataset(nCode, DatasetType.Line);
								if (datasetVector != null)
								{
									Recordset recordset = datasetVector.Query(strFilter, cursorType);
									if (recordset.RecordCount > 0)
									{
										recordsets.Add(recordset);
									}
									else
									{
										recordset.Dispose();
									}
								}
							}

							if (queryParameter.IsQueryRegion)
							{
								DatasetVector datasetVector = (DatasetVector)groupExt.GetFeatureDataset(nCode, DatasetType.Region);
								if (datasetVector != null)
								{
									Recordset recordset = datasetVector.Query(strFilter, cursorType);
									if (recordset.RecordCount > 0)
									{
										recordsets.Add(recordset);
									}
									else
									{
										recordset.Dispose();
									}
								}
							}
						}
						// Only groups with at least one non-empty recordset produce a result
						// entry.
						if (recordsets.Count > 0)
						{
							ChartQueryResult result = new ChartQueryResult(datasetGroup.Name, recordsets.ToArray());
							resultArray.Add(result);
						}
						// Reset before the next group so each result holds only its own group's
						// recordsets.
						recordsets.Clear();
					}
				}
			}
			return resultArray.ToArray();
		} 
		#endregion

	}
}
