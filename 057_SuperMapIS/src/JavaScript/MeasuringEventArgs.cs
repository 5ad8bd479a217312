namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.AjaxControl", ClassName="MeasuringEventArgs", Description="量算事件的参数")]//!DOTNET2
#endif
    public class MeasuringEventArgs
    {
        /// <summary>
        /// 是否高亮查询结果
        /// </summary>
        public bool isHighlight=true;

        /// <summary>
        /// 高亮风格
        /// </summary>
        public Style highlightStyle;

        /// <summary>
        /// 是否中断执行
        /// </summary>
        public bool cancel;

        /// <summary>
        /// 客户行为参数
        /// </summary>
        public ActionEventArgs clientActionArgs;

        public static MeasuringEventArgs ConvertFrom(SuperMap.IS.AjaxControl.Utility.MeasuringEventArgs meR)
        {
            if (meR == null)
            {
                return null;
            }
            MeasuringEventArgs me=new MeasuringEventArgs();
            me.isHighlight = meR.IsHighlight;
            if (meR.HighlightStyle != null)
            {
                me.highlightStyle = Style.ConvertFrom(meR.HighlightStyle);
            }
            me.cancel = meR.Cancel;
            if (meR.ClientActionArgs != null)
            {
                me.clientActionArgs = ActionEventArgs.ConvertFrom(meR.ClientActionArgs);
            }
            return me;
        }

        public static SuperMap.IS.AjaxControl.Utility.MeasuringEventArgs ConvertTo(MeasuringEventArgs meJ)
        {
            if (meJ == null)
            {
                return null;
            }
            SuperMap.IS.AjaxControl.Utility.ActionEventArgs aea = null;
            if (meJ.clientActionArgs != null)
            {
                aea = ActionEventArgs.ConvertTo(meJ.clientActionArgs);
            }
            SuperMap.IS.AjaxControl.Utility.MeasuringEventArgs me = new SuperMap.IS.AjaxControl.Utility.MeasuringEventArgs(aea);
            me.IsHighlight = meJ.isHighlight;
            if (meJ.highlightStyle != null)
            {
                me.HighlightStyle = Style.ConvertTo(meJ.highlightStyle);
            }
            me.Cancel = meJ.cancel;
            
            return me;
        }
    }
}
