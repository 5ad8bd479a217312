using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Helpers shared by the controls.
    /// </summary>
    internal static class ControlsUtilties
    {
        /// <summary>
        /// The picture of a geometry type: the picture of the dataset type that holds such geometries, the CAD picture for the rest.
        /// </summary>
        internal static Image GetImageByGeometryType(GeometryType type)
        {
            switch (type)
            {
                case GeometryType.GeoPoint:
                    return ControlsResources.Image_DatasetPoint_Normal;
                case GeometryType.GeoLine:
                    return ControlsResources.Image_DatasetLine_Normal;
                case GeometryType.GeoRegion:
                    return ControlsResources.Image_DatasetRegion_Normal;
                case GeometryType.GeoText:
                    return ControlsResources.Image_DatasetText_Normal;
                case GeometryType.GeoLineM:
                    return ControlsResources.Image_DatasetLineM_Normal;
                case GeometryType.GeoPoint3D:
                    return ControlsResources.Image_DatasetPoint3D_Normal;
                case GeometryType.GeoLine3D:
                    return ControlsResources.Image_DatasetLine3D_Normal;
                case GeometryType.GeoRegion3D:
                    return ControlsResources.Image_DatasetRegion3D_Normal;
                case GeometryType.GeoModel:
                    return ControlsResources.Image_DatasetModel_Normal;
                default:
                    return ControlsResources.Image_DatasetCAD_Normal;
            }
        }
    }
}
