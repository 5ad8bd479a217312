/*
 * Copies the outcome of a grid comparison from the Utility-namespace result into public fields;
 * only this direction exists, and null converts to null.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class GridCompareResult
    {
        public bool succeed = false;
        public string resultDataset = null;
        public string message = null;

        public static GridCompareResult ConvertFrom(SuperMap.IS.Utility.GridCompareResult objectR)
        {
            if (objectR == null) return null;
            GridCompareResult objectJ = new GridCompareResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }
}
