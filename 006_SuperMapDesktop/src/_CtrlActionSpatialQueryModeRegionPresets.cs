using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Preset: query region objects that are within regions.
    /// </summary>
    internal class _CtrlActionSpatialQueryModeRRWithin : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRRWithin()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Within;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// Preset: query region objects that overlap regions.
    /// </summary>
    internal class _CtrlActionSpatialQueryModeRROverlap : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRROverlap()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Overlap;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// Preset: a point dataset is searched with region query objects using Touch.
    /// </summary>
    internal class _CtrlActionSpatialQueryModeRPTouch : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModeRPTouch()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Point;
                m_QueryObjectsDatasetType = DatasetType.Region;
                m_SpatialQueryMode = SpatialQueryMode.Touch;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// Preset: a region dataset is searched with point query objects using Touch.
    /// </summary>
    internal class _CtrlActionSpatialQueryModePRTouch : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePRTouch()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Touch;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// Preset: region objects disjoint from the point query objects.
    /// </summary>
    internal class _CtrlActionSpatialQueryModePRDisjoint : _CtrlActionSpatialQueryMode
    {
        public _CtrlActionSpatialQueryModePRDisjoint()
        {
            try
            {
                m_QueryDatasetDatasetType = DatasetType.Region;
                m_QueryObjectsDatasetType = DatasetType.Point;
                m_SpatialQueryMode = SpatialQueryMode.Disjoint;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
