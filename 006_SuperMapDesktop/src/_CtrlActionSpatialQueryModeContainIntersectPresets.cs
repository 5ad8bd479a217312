/*
 * Four preset spatial query modes. Each subclass's constructor sets three inherited fields: the
 * dataset type of the dataset being queried, the dataset type of the query objects, and the
 * SpatialQueryMode.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    #region R-L 包含

    internal class _CtrlActionSpatialQueryModeRLContain : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRLContain()
        {
            try
            {
                // The query dataset is a line dataset, the query objects are regions, and the mode
                // is Contain.
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Contain;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    #endregion

    #region P-R 相交

    internal class _CtrlActionSpatialQueryModePRIntersect : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePRIntersect()
        {
            try
            {
                // This preset and the next both use Intersect with point query objects. They
                // differ only in the query dataset type: region here, line in the next.
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    #endregion

    #region P-L 相交

    internal class _CtrlActionSpatialQueryModePLIntersect : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePLIntersect()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Line;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Intersect;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    #endregion

    #region L-P 包含

    internal class _CtrlActionSpatialQueryModeLPContain : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeLPContain()
        {
            try
            {
                // Contain with a point query dataset and line query objects.
                m_QueryDatasetDatasetType = DatasetType.Point;
                m_QueryObjectsDatasetType = DatasetType.Line;
                m_SpatialQueryMode = SpatialQueryMode.Contain;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    #endregion
}
