using SuperMap.IS.AjaxControl.Utility;

namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace ="SuperMap.JavaScript.AjaxControl", ClassName="PathFindingEventArgs", Description="路径分析事件参数基类")]//!DOTNET2
#endif
    public class PathFindingEventArgs
    {
        /// <summary>
        /// 路径分析时传入的参数
        /// </summary>
        public RouteParam routeParams;

        /// <summary>
        /// 是否使用默认方式查找站点到网络最近的结点
        /// </summary>
        public bool cancel;

        /// <summary>
        /// 指定客户行为参数
        /// </summary>
        public ActionEventArgs clientActionArgs;

        public static PathFindingEventArgs ConvertFrom(SuperMap.IS.AjaxControl.Utility.PathFindingEventArgs peR)
        {
            if (peR == null)
            {
                return null;
            }
            PathFindingEventArgs pe = new PathFindingEventArgs();

            if (peR.Params != null)
            {
                pe.routeParams = RouteParam.ConvertFrom(peR.Params);
            }
            pe.cancel = peR.Cancel;
            if (peR.ClientActionArgs != null)
            {
                pe.clientActionArgs = ActionEventArgs.ConvertFrom(peR.ClientActionArgs);
            }
            return pe;
        }

        public static SuperMap.IS.AjaxControl.Utility.PathFindingEventArgs ConvertTo(PathFindingEventArgs peJ)
        {
            if (peJ == null)
            {
                return null;
            }
            SuperMap.IS.AjaxControl.Utility.ActionEventArgs aea=null;
            if (peJ.clientActionArgs != null)
            {
                aea = ActionEventArgs.ConvertTo(peJ.clientActionArgs);
            }
            SuperMap.IS.AjaxControl.Utility.PathFindingEventArgs pea = new SuperMap.IS.AjaxControl.Utility.PathFindingEventArgs(aea);
            if (peJ.routeParams != null)
            {
                pea.Params = RouteParam.ConvertTo(peJ.routeParams);
            }
            pea.Cancel = peJ.cancel;
            
            return pea;
        }
    }
}
