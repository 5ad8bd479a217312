/*
 * Converts the input for a surface length measurement, a dataset name and a line geometry, between
 * the Utility-namespace object and this public-field form in both directions.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class SurfaceLengthParam
    {
        public string dataset = null;
        public Geometry line = null;

        public static SurfaceLengthParam ConvertFrom(SuperMap.IS.Utility.SurfaceLengthParam objectR)
        {
            if (objectR == null) return null;
            SurfaceLengthParam objectJ = new SurfaceLengthParam();
            objectJ.dataset = objectR.Dataset;
            // The line goes to Geometry.ConvertFrom without a null check here, so Geometry's
            // converter decides what a missing line becomes.
            objectJ.line = Geometry.ConvertFrom(objectR.Line);
            return objectJ;
        }

        public static SuperMap.IS.Utility.SurfaceLengthParam ConvertTo(SurfaceLengthParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.SurfaceLengthParam objectR = new SuperMap.IS.Utility.SurfaceLengthParam();
            objectR.Dataset = objectJ.dataset;
            objectR.Line = Geometry.ConvertTo(objectJ.line);
            return objectR;
        }
    }
}
