using System;
using SuperMap.Data;

namespace SuperMap.Chart
{
	public partial class S57DatasetGroupExtInfo
	{
		/// <summary>
		/// 获取指定要素代码和几何类型的要素数据集；分组中没有时返回 null。
		/// </summary>
		public unsafe Dataset GetFeatureDataset(int code, DatasetType eType)
		{
			UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
			if (pUGS57GroupExt == null)
			{
				throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
			}
			return FindDataset(Module1.brd(pUGS57GroupExt, code, DatasetTypeConvertor.ToUGDatasetType(eType, false)));
		}

		/// <summary>
		/// The cell name of the chart: its group is named after the cell (S57EditDatasetGroup.CellInformation).
		/// </summary>
		public string ChartCellName
		{
			get { return m_datasetGroup.Name; }
		}

		/// <summary>
		/// 矢量边数据集；分组中没有时为 null。
		/// </summary>
		public unsafe Dataset VectorEdgeDataset
		{
			get
			{
				UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
				if (pUGS57GroupExt == null)
				{
					throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
				}
				return FindDataset(Module1.brf(pUGS57GroupExt));
			}
		}

		// The managed dataset of the group that wraps the given native dataset.
		private unsafe Dataset FindDataset(UGC.UGDataset* pDataset)
		{
			if (pDataset != null && m_datasetGroup != null)
			{
				for (int i = 0; i < m_datasetGroup.Count; i++)
				{
					if ((UGC.UGDataset*)m_datasetGroup[i].ugcHandle == pDataset)
					{
						return m_datasetGroup[i];
					}
				}
			}
			return null;
		}
	}
}
