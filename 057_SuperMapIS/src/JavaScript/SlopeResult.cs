/*
 * Copies the outcome of a slope calculation from the Utility-namespace result into public fields;
 * only this direction exists, and null converts to null.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class SlopeResult
    {
        public bool succeed = false;
        public string resultDataset = null;
        public string message = null;

        public static SlopeResult ConvertFrom(SuperMap.IS.Utility.SlopeResult objectR)
        {
            if (objectR == null) return null;
            SlopeResult objectJ = new SlopeResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }
}
