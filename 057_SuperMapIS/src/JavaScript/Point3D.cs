/*
 * Converts a three-dimensional point between the Utility-namespace Point3D and this public-field
 * form, copying x, y and z one to one in each direction.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class Point3D
    {
        public double x;
        public double y;
        public double z;

        public static Point3D ConvertFrom(SuperMap.IS.Utility.Point3D objectR)
        {
            if (objectR == null) return null;
            Point3D objectJ = new Point3D();
            objectJ.x = objectR.X;
            objectJ.y = objectR.Y;
            objectJ.z = objectR.Z;
            return objectJ;
        }

        public static SuperMap.IS.Utility.Point3D ConvertTo(Point3D objectJ)
        {
            // A null point gives null; otherwise a new Utility point is built, so the caller's
            // object is not shared.
            if (objectJ == null) return null;
            SuperMap.IS.Utility.Point3D objectR = new SuperMap.IS.Utility.Point3D();
            objectR.X = objectJ.x;
            objectR.Y = objectJ.y;
            objectR.Z = objectJ.z;
            return objectR;
        }
    }
}
