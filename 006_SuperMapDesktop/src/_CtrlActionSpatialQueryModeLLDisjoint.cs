/*
 * Sets the inherited query fields so that line query objects are tested against a line query
 * dataset with Disjoint. Any exception during setup goes to the output as a stack trace instead of
 * propagating.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModeLLDisjoint : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLLDisjoint()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Disjoint;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
