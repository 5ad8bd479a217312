/*
 * Converts grid comparison settings between the Utility-namespace parameter object and this
 * public-field form in both directions. The dataset names, the source value, the two flags and the
 * result dataset are assigned directly. The comparison mode is the only value that changes type,
 * moving between GridCompareMode and an int.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class GridCompareParam
    {
        public string targetDataset = null;
        public string sourceDataset = null;
        /// <summary>
        /// Holds the integer value of GridCompareMode. C# enum casts are unchecked, so ConvertTo
        /// accepts any integer, even one that names no mode.
        /// </summary>
        public int compareMode;
        public double sourceValue = 0;
        public bool ignoreNoValue = false;
        public string resultDataset = null;
        public bool overwriteIfExists = false;

        public static GridCompareParam ConvertFrom(SuperMap.IS.Utility.GridCompareParam objectR)
        {
            if (objectR == null) return null;
            GridCompareParam objectJ = new GridCompareParam();
            objectJ.targetDataset = objectR.TargetDataset;
            objectJ.sourceDataset = objectR.SourceDataset;
            objectJ.compareMode = (int)objectR.CompareMode;
            objectJ.sourceValue = objectR.SourceValue;
            objectJ.ignoreNoValue = objectR.IgnoreNoValue;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.GridCompareParam ConvertTo(GridCompareParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.GridCompareParam objectR = new SuperMap.IS.Utility.GridCompareParam();
            objectR.TargetDataset = objectJ.targetDataset;
            objectR.SourceDataset = objectJ.sourceDataset;
            objectR.CompareMode = (SuperMap.IS.Utility.GridCompareMode)objectJ.compareMode;
            objectR.SourceValue = objectJ.sourceValue;
            objectR.IgnoreNoValue = objectJ.ignoreNoValue;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
