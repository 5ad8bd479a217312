/*
 * Copies a surface area measurement result, its success flag, area and message, from the Utility
 * namespace into public fields; only this direction exists.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class SurfaceAreaResult
    {
        public bool succeed = false;
        public double area = 0;
        public string message = null;

        public static SurfaceAreaResult ConvertFrom(SuperMap.IS.Utility.SurfaceAreaResult objectR)
        {
            if (objectR == null) return null;
            SurfaceAreaResult objectJ = new SurfaceAreaResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.area = objectR.Area;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }
}
