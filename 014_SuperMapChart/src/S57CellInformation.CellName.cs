using System;
using SuperMap.Data;

namespace SuperMap.Chart
{
	public partial class S57CellInformation
	{
		/// <summary>
		/// 单元格名称
		/// </summary>
		public unsafe string CellName
		{
			get
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				return Module1.bon(pUGS57CellInfo);
			}
		}
	}
}
