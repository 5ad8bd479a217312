// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst that no file holds: the overlay workers.
// The licence check runs first; the overlay itself would need the native engine, so it answers with the failed result.
using System;
using GeoCore;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class OverlayAnalyst
    {
        internal static bool InternalDatasetOverlay(DatasetVector sourceDataset, DatasetVector overlayDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter, UGOverlayAnalyst.UGOverlayMode mode)
        {
            VerifyLicense();
            return false;
        }

        internal static bool InternalGeometryListOverlay(DatasetVector sourceDataset, Geometry[] overlayGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter, UGOverlayAnalyst.UGOverlayMode mode)
        {
            VerifyLicense();
            return false;
        }

        internal static bool InternalRecordsetOverlay(Recordset sourceRecordset, Recordset overlayRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter, UGOverlayAnalyst.UGOverlayMode mode)
        {
            VerifyLicense();
            return false;
        }

        internal static OverlayResult[] InternalGeometrysListOverlay(Geometry[] sourceGeometries, Geometry[] overlayGeometries, double tolerance, UGOverlayAnalyst.UGOverlayMode mode)
        {
            VerifyLicense();
            return new OverlayResult[0];
        }
    }
}
