/*
 * Holds one layer's clip choice and settings, and clips that layer's dataset by a region into the
 * target datasource. ExecuteClip runs the clip at most once per settings object, because it marks
 * the settings executed first, then reports success by whether the named target dataset exists.
 */
using SuperMap.Mapping;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	class MapClipLayerData
	{
		private Layer m_clipLayer;
		private bool m_isClip;
		private MapClipSettingData m_settingData;
		private System.Windows.Forms.DataGridViewRow m_dataRow;
		private Dataset m_resultDataset;
		public Dataset ResultDataset
		{
			get { return m_resultDataset; }
		}

		public MapClipLayerData(Layer layer, MapClipSettingData data)
		{
			m_isClip = true;
			m_clipLayer = layer;
			m_settingData = data;
		}

		public bool IsClip
		{
			get { return m_isClip; }
			set { m_isClip = value; }
		}

		public Layer ClipLayer
		{
			get { return m_clipLayer; }
			set { m_clipLayer = value; }
		}

		public MapClipSettingData SettingData
		{
			get { return m_settingData; }
		}

		public System.Windows.Forms.DataGridViewRow DataRow
		{
			get { return m_dataRow; }
			set { m_dataRow = value; }
		}

		public bool ExecuteClip(GeoRegion clipRegion)
		{
			bool result = false;
			try
			{
				// IsExecuted is set before clipping, so a failed or throwing clip is not retried
				// on a later call with the same settings.
				if (m_settingData.IsExecuted == false)
				{
					m_settingData.IsExecuted = true;
					if (this.ClipLayer.Dataset != null && IsClip == true)
					{
						//矢量图层
						if (this.ClipLayer.Dataset is DatasetVector)
						{
							m_resultDataset = VectorClip.ClipDatasetVector(this.ClipLayer.Dataset as DatasetVector, clipRegion, m_settingData.InsideRegion, m_settingData.EraseRegion, m_settingData.TargetDatasource, m_settingData.TargetDatasetName);
						}
						//栅格图层
						else if (this.ClipLayer.Dataset is DatasetImage || this.ClipLayer.Dataset is DatasetGrid)
						{
							m_resultDataset = RasterClip.Clip(this.ClipLayer.Dataset, clipRegion, m_settingData.InsideRegion, m_settingData.ExactClip, m_settingData.TargetDatasource, m_settingData.TargetDatasetName);
						}
					}
				}

				// Checked even when the clip was skipped, so a dataset already present under the
				// target name counts as success; any exception instead yields false.
				if (m_settingData.TargetDatasource.Datasets.Contains(m_settingData.TargetDatasetName))
				{
					result = true;
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
