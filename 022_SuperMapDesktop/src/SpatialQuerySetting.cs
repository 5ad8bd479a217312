/*
 * Holds the settings for a spatial query on one vector dataset, runs the query and saves the
 * result. QueryRecordset uses a given recordset as the spatial query object against SourceDataset
 * through the shared QueryParameter. SaveResult writes a result recordset into a new dataset in
 * the datasource named by the result info. Both methods catch exceptions and write the stack trace
 * to the application output instead of throwing.
 */
using System;
using System.Linq;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	public class SpatialQuerySetting
	{
		private SuperMap.Data.Recordset m_searchingFeatures;
		private string m_layerName;

		private SpatialQueryResultInfo m_queryResultInfo;

		private SuperMap.Data.DatasetVector m_sourceDataset;

		private SuperMap.Data.QueryParameter m_param;

		public SpatialQuerySetting()
		{
			// Layer name and source dataset stay null here, so SourceDataset must be set before
			// QueryRecordset is called.
			m_param = new QueryParameter();
			m_queryResultInfo = new SpatialQueryResultInfo();
		}

		public SpatialQuerySetting(string layerName, SpatialQueryResultInfo queryResultInfo,
			SuperMap.Data.DatasetVector sourceDataset, SuperMap.Data.QueryParameter param)
		{
			m_layerName = layerName;
			m_queryResultInfo = queryResultInfo;
			m_sourceDataset = sourceDataset;
			m_param = param;
		}

		#region External Interface

		public Recordset SearchingFeatures
		{
			get
			{
				return m_searchingFeatures;
			}
			set
			{
				m_searchingFeatures = value;
			}
		}

		public string LayerName
		{
			get
			{
				return m_layerName;
			}
			set
			{
				m_layerName = value;
			}
		}

		public SpatialQueryResultInfo QueryResultInfo
		{
			get
			{
				return m_queryResultInfo;
			}
			set
			{
				m_queryResultInfo = value;
			}
		}

		public DatasetVector SourceDataset
		{
			get
			{
				return m_sourceDataset;
			}
			set
			{
				m_sourceDataset = value;
			}
		}

		public QueryParameter Param
		{
			get
			{
				return m_param;
			}
			set
			{
				m_param = value;
			}
		}

		#endregion

		public Recordset QueryRecordset(Recordset recordset)
		{
			Recordset result = null;
			try
			{
				// These three settings overwrite what the caller put on Param and remain on it
				// after the call.
				m_param.HasGeometry = true;
				m_param.CursorType = CursorType.Dynamic;
				m_param.SpatialQueryObject = recordset;
				result = m_sourceDataset.Query(m_param);
			}
			catch (System.Exception ex)
			{
				// On failure the result stays null, so callers must check for null.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		public void SaveResult(Recordset recordset, SpatialQueryResultInfo resultInfo, DatasetVector datasetVector)
		{
			try
			{
				Datasource datasource = resultInfo.Datasource;
				// A null datasource makes the method do nothing, with no warning.
				if (datasource != null)
				{
					string datasetName = resultInfo.SaveAsDatasetName;
					// An empty name falls back to "SpatialQuery"; a null name throws and is
					// reported by the catch below.
					datasetName = datasetName.Length > 0 ? datasetName : "SpatialQuery";
					//生成一个有效的名称
					datasetName = datasource.Datasets.GetAvailableDatasetName(datasetName);

					// This branch copies only the geometry type of the recordset's dataset, while
					// the other branch copies the full structure of datasetVector.
					if (resultInfo.IsOnlySaveSpatialObjects)
					{
						SuperMap.Data.DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
						datasetVectorInfo.Type = recordset.Dataset.Type;
						datasetVectorInfo.Name = datasetName;

						SuperMap.Data.DatasetVector result = datasource.Datasets.Create(datasetVectorInfo) as SuperMap.Data.DatasetVector;

						bool isResultSuccess = false;
						if (result != null)
						{
							// Charset and coordinate system come from datasetVector, not from the
							// recordset's own dataset.
							result.Charset = datasetVector.Charset;
							//ATTENTION: 这句非常重要，若不设置目标坐标系, 结果集将会为空
							result.PrjCoordSys = datasetVector.PrjCoordSys;
							isResultSuccess = result.Append(recordset);
						}

						// A warning is shown when creation or Append fails.
						if (!isResultSuccess)
						{
							//保存查询的结果集为矢量数据集失败
							string mesage = string.Format(AssistanceResources.String_SaveDatasetFailedMessage, datasetName);
							Application.ActiveApplication.Output.Output(mesage, InfoType.Warning);
						}
					}
					else
					{
						//创建目标矢量数据集，其结构与图层数据集的结构一致
						SuperMap.Data.DatasetVector result = datasource.Datasets.CreateFromTemplate(datasetName, datasetVector) as SuperMap.Data.DatasetVector;
						// Here the result of Append is ignored, so a warning appears only when
						// creation fails.
						if (result != null)
						{
							result.Append(recordset);
						}

						if (result == null)
						{
							//保存查询的结果集为矢量数据集失败
							string mesage = string.Format(AssistanceResources.String_SaveDatasetFailedMessage, datasetName);
							Application.ActiveApplication.Output.Output(mesage, InfoType.Warning);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
