/*
 * Converts cut-and-fill settings, which name a source dataset, a target dataset and the output
 * dataset, between the Utility-namespace parameter object and this public-field form. Both
 * converters copy all four values one to one and map null to null.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class CutFillParam
    {
        public string sourceDataset = null;
        public string targetDataset = null;
        public string resultDataset = null;
        public bool overwriteIfExists = false;

        public static CutFillParam ConvertFrom(SuperMap.IS.Utility.CutFillParam objectR)
        {
            if (objectR == null) return null;
            CutFillParam objectJ = new CutFillParam();
            objectJ.sourceDataset = objectR.SourceDataset;
            objectJ.targetDataset = objectR.TargetDataset;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.CutFillParam ConvertTo(CutFillParam objectJ)
        {
            // Builds the Utility object with its parameterless constructor and then sets each
            // property, unlike CutFillResult, which fills its Utility object through a
            // constructor.
            if (objectJ == null) return null;
            SuperMap.IS.Utility.CutFillParam objectR = new SuperMap.IS.Utility.CutFillParam();
            objectR.SourceDataset = objectJ.sourceDataset;
            objectR.TargetDataset = objectJ.targetDataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
