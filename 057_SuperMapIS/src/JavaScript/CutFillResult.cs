/*
 * Converts a cut-and-fill outcome in both directions, unlike the other result classes here, which
 * only convert from the Utility side.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class CutFillResult
    {
        public bool succeed = false;
        public string resultDataset = null;
        public string message = null;

        public static CutFillResult ConvertFrom(SuperMap.IS.Utility.CutFillResult objectR)
        {
            if (objectR == null) return null;
            CutFillResult objectJ = new CutFillResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

        public static SuperMap.IS.Utility.CutFillResult ConvertTo(CutFillResult objectJ)
        {
            if (objectJ == null) return null;
            // The Utility result is filled through its three-argument constructor, so the
            // arguments must stay in the order succeed, result dataset name, message.
            SuperMap.IS.Utility.CutFillResult objectR = new SuperMap.IS.Utility.CutFillResult(objectJ.succeed, objectJ.resultDataset, objectJ.message);
            return objectR;
        }
    }
}
