/*
 * Copies a surface length measurement result, its success flag, length and message, from the
 * Utility namespace into public fields; only this direction exists.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class SurfaceLengthResult
    {
        public bool succeed = false;
        public double length = 0;
        public string message = null;

        public static SurfaceLengthResult ConvertFrom(SuperMap.IS.Utility.SurfaceLengthResult objectR)
        {
            if (objectR == null) return null;
            SurfaceLengthResult objectJ = new SurfaceLengthResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.length = objectR.Length;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }
}
