/*
 * Copies the outcome of a viewshed calculation from the Utility-namespace result into public
 * fields; only this direction exists, and null converts to null.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class CalculateViewShedResult
    {
        public bool succeed = false;
        public string resultDataset = null;
        public string message = null;

        public static CalculateViewShedResult ConvertFrom(SuperMap.IS.Utility.CalculateViewShedResult objectR)
        {
            if (objectR == null) return null;
            CalculateViewShedResult objectJ = new CalculateViewShedResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }
}
