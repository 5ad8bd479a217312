namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.AjaxControl", ClassName="MeasuredEventArgs", Description="量算事件结束的参数")]//!DOTNET2
#endif
    public class MeasuredEventArgs
    {
        /// <summary>
        /// 量算得到的面积
        /// </summary>
        public double area;

        /// <summary>
        /// 量算得到的距离
        /// </summary>
        public double distance;

         public static MeasuredEventArgs ConvertFrom(SuperMap.IS.AjaxControl.Utility.MeasuredEventArgs meR)
        {
            if (meR == null)
            {
                return null;
            }
            MeasuredEventArgs me=new MeasuredEventArgs();
            me.area = meR.Area;
            me.distance =meR.Distance;
            return me;
        }

        public static SuperMap.IS.AjaxControl.Utility.MeasuredEventArgs ConvertTo(MeasuredEventArgs meJ)
        {
            if (meJ == null)
            {
                return null;
            }
            SuperMap.IS.AjaxControl.Utility.MeasuredEventArgs me = new SuperMap.IS.AjaxControl.Utility.MeasuredEventArgs(meJ.distance, meJ.area);
            return me;
        }
    }
}
