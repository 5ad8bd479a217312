/*
 * Converts slope calculation settings between the Utility-namespace parameter object and this
 * public-field form in both directions. The dataset names, the z factor and the overwrite flag are
 * assigned directly. The slope type travels as an int, which ConvertTo casts back to SlopeType.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class SlopeParam
    {
        public string dataset = null;
        /// <summary>
        /// Holds the integer value of SlopeType. The cast in ConvertTo is unchecked, so an int with
        /// no named member is passed on unchanged.
        /// </summary>
        public int slopeType;
        public double zFactor;
        public string resultDataset = null;
        public bool overwriteIfExists = false;

        public static SlopeParam ConvertFrom(SuperMap.IS.Utility.SlopeParam objectR)
        {
            if (objectR == null) return null;
            SlopeParam objectJ = new SlopeParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.slopeType = (int)objectR.SlopeType;
            objectJ.zFactor = objectR.ZFactor;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.SlopeParam ConvertTo(SlopeParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.SlopeParam objectR = new SuperMap.IS.Utility.SlopeParam();
            objectR.Dataset = objectJ.dataset;
            objectR.SlopeType = (SuperMap.IS.Utility.SlopeType)objectJ.slopeType;
            objectR.ZFactor = objectJ.zFactor;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
