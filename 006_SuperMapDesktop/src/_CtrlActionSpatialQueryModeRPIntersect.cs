/*
 * Spatial query mode for a point query dataset against region target objects, using
 * SpatialQueryMode.Intersect.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    /// <summary>
    /// 空间查询模式之点-区域空间查询模式，关键字(RPIntersect)。
    /// </summary>
	internal class _CtrlActionSpatialQueryModeRPIntersect : _CtrlActionSpatialQueryMode
	{
		public _CtrlActionSpatialQueryModeRPIntersect()
		{
			// The implicit parameterless base constructor runs before these three field settings;
			// a failure is written to the application output.
			try
			{
				//查询数据集类型-point
				this.m_QueryDatasetDatasetType = DatasetType.Point;
				//目标数据集类型-region
				this.m_QueryObjectsDatasetType = DatasetType.Region;
				//查询模式
				this.m_SpatialQueryMode = SpatialQueryMode.Intersect;
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}
	}
}
