/*
 * Carries the settings for an aspect calculation between the Utility-namespace parameter object
 * and this public-field form, with one static converter for each direction. Both converters copy
 * the same three values by plain assignment, so a round trip gives back equal values.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class AspectParam
    {
        public string dataset = null;
        public string resultDataset = null;
        public bool overwriteIfExists = false;

        public static AspectParam ConvertFrom(SuperMap.IS.Utility.AspectParam objectR)
        {
            // A null source gives null rather than an empty object.
            if (objectR == null) return null;
            AspectParam objectJ = new AspectParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.AspectParam ConvertTo(AspectParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.AspectParam objectR = new SuperMap.IS.Utility.AspectParam();
            objectR.Dataset = objectJ.dataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
