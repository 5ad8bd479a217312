/*
 * Converts the input for a surface area measurement, a dataset name and a region geometry, between
 * the Utility-namespace object and this public-field form in both directions.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class SurfaceAreaParam
    {
        public string dataset = null;
        public Geometry region = null;

        public static SurfaceAreaParam ConvertFrom(SuperMap.IS.Utility.SurfaceAreaParam objectR)
        {
            if (objectR == null) return null;
            SurfaceAreaParam objectJ = new SurfaceAreaParam();
            objectJ.dataset = objectR.Dataset;
            // The region goes to Geometry.ConvertFrom without a null check here, so Geometry's
            // converter decides what a missing region becomes.
            objectJ.region = Geometry.ConvertFrom(objectR.Region);
            return objectJ;
        }

        public static SuperMap.IS.Utility.SurfaceAreaParam ConvertTo(SurfaceAreaParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.SurfaceAreaParam objectR = new SuperMap.IS.Utility.SurfaceAreaParam();
            objectR.Dataset = objectJ.dataset;
            objectR.Region = Geometry.ConvertTo(objectJ.region);
            return objectR;
        }
    }
}
