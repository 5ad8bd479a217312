/*
 * Sets the inherited query fields so that region query objects are tested against a line query
 * dataset with Disjoint. This is the reverse of the LL variant's object type, and setup errors are
 * only logged.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialQueryModeRLDisjoint : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRLDisjoint()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Disjoint;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
