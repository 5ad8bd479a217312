/*
 * Spatial query mode for a line query dataset against line target objects using
 * SpatialQueryMode.Cross.
 */
namespace SuperMap.Desktop
{
	using System;
	using SuperMap.Data;

	/// <summary>
	/// 相交线类型的空间查询模式,线-线查询,相交
	/// </summary>
	internal class _CtrlActionSpatialQueryModeLLCross : _CtrlActionSpatialQueryMode
	{
		public _CtrlActionSpatialQueryModeLLCross()
			: base()
		{
			// Only the three protected base fields are set. A failure is written to the
			// application output as a stack trace rather than thrown.
			try
			{
                //查询数据集类型-line
				this.m_QueryDatasetDatasetType = DatasetType.Line;
                //目标数据集类型-line
				this.m_QueryObjectsDatasetType = DatasetType.Line;
				//查询模式
                this.m_SpatialQueryMode = SpatialQueryMode.Cross;
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}
	}
}
