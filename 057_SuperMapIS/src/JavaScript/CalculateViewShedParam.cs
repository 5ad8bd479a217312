/*
 * Converts viewshed settings between the Utility-namespace parameter object and this public-field
 * form in both directions. Scalars are assigned directly, while the nested view point goes through
 * Point3D's own converters, so each side gets a new point object rather than a shared reference.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class CalculateViewShedParam
    {
        public string dataset = null;
        public Point3D viewPoint;
        public double viewRadius;
        public string resultDataset = null;
        public bool overwriteIfExists = false;

        public static CalculateViewShedParam ConvertFrom(SuperMap.IS.Utility.CalculateViewShedParam objectR)
        {
            if (objectR == null) return null;
            CalculateViewShedParam objectJ = new CalculateViewShedParam();
            objectJ.dataset = objectR.Dataset;
            // Point3D.ConvertFrom returns null for a null point, so a missing view point stays
            // null here without a separate check.
            objectJ.viewPoint = Point3D.ConvertFrom(objectR.ViewPoint);
            objectJ.viewRadius = objectR.ViewRadius;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.CalculateViewShedParam ConvertTo(CalculateViewShedParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.CalculateViewShedParam objectR = new SuperMap.IS.Utility.CalculateViewShedParam();
            objectR.Dataset = objectJ.dataset;
            objectR.ViewPoint = Point3D.ConvertTo(objectJ.viewPoint);
            objectR.ViewRadius = objectJ.viewRadius;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
