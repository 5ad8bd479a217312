/*
 * Sets the inherited query fields so that line query objects are tested against a region query
 * dataset with Within. This swaps the dataset roles used by the RLDisjoint action, and setup
 * errors go to the output as a stack trace.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 左线右区查询Within模式
    /// </summary>
    internal class _CtrlActionSpatialQueryModeLRWithin : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLRWithin()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Within;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
