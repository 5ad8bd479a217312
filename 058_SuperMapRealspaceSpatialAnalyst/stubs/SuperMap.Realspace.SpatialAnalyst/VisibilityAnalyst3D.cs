// Stand-in for the half of SuperMap.Realspace.SpatialAnalyst.VisibilityAnalyst3D that no file holds: the two-point visibility
// part 043's scene visibility calls. The licence check runs first; the sight line would need the native engine, so it answers
// with no result.
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public static partial class VisibilityAnalyst3D
    {
        public static VisibleResult3D IsVisible(Point3D viewPoint, Point3D targetPoint)
        {
            VerifyLicense();
            return null;
        }
    }
}
