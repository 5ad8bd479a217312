/*
 * Copies the outcome of an aspect calculation from the Utility-namespace result into public
 * fields; only this direction exists, and a null result converts to null.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class AspectResult
    {
        public bool succeed = false;
        public string resultDataset = null;
        public string message = null;

        public static AspectResult ConvertFrom(SuperMap.IS.Utility.AspectResult objectR)
        {
            if (objectR == null) return null;
            AspectResult objectJ = new AspectResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }
}
