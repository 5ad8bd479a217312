namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.DataProcessing", ClassName="EditResult", Description="")]//!DOTNET2
#endif
    public sealed class EditResult
    {
        public bool succeed;
        public int[] ids;
        public MapRect bounds;
        public string message;
        public static EditResult ConvertFrom(SuperMap.IS.Utility.EditResult resultR)
        {
            if (resultR == null)
            {
                return null;
            }
            EditResult result=new EditResult();
            result.bounds = MapRect.ConvertFrom(resultR.Bounds);
            result.ids = resultR.IDs;
            result.succeed = resultR.Succeed;
            result.message = resultR.Message;
            return result;
        }

        public static Utility.EditResult ConvertTo(EditResult resultJ)
        {
            if (resultJ == null)
            {
                return null;
            }
            Utility.EditResult result = new Utility.EditResult(resultJ.succeed, resultJ.ids, MapRect.ConvertTo(resultJ.bounds), resultJ.message);
            return result;
        }
    }
}
