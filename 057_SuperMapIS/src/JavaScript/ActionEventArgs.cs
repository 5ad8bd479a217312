using SuperMap.IS.AjaxControl.Utility;


namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.AjaxControl", ClassName="ActionEventArgs",Description="在客户行为事件触发之后，提供传递地图坐标和地图查询参数的方法和属性")]//!DOTNET2
#endif
    public class ActionEventArgs
    {
        /// <summary>
        /// 地图查询参数
        /// </summary>
        public string actionParams;
        
        /// <summary>
        /// 地图坐标
        /// </summary>
        public MapCoord[] mapCoords;

        public static ActionEventArgs ConvertFrom(SuperMap.IS.AjaxControl.Utility.ActionEventArgs aeR)
        {
            if (aeR == null)
            {
                return null;
            }
            ActionEventArgs ae=new ActionEventArgs();
            ae.actionParams = aeR.ActionParams;
            if (aeR.MapCoords != null)
            {
                int count = aeR.MapCoords.Length;
                if (count > 0)
                {
                    ae.mapCoords = new MapCoord[count];
                    for (int i = 0; i < count; i++)
                    {
                        ae.mapCoords[i] = MapCoord.ConvertFrom(aeR.MapCoords[i]);
                    }
                }
               
            }
            return ae;
        }

        public static SuperMap.IS.AjaxControl.Utility.ActionEventArgs ConvertTo(ActionEventArgs aeJ)
        {
            if (aeJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.MapCoord[] mapCoords = null;

            if (aeJ.mapCoords != null)
            {
                int count = aeJ.mapCoords.Length;
                if (count > 0)
                {
                    mapCoords = new SuperMap.IS.Utility.MapCoord[count];
                    for (int i = 0; i < count; i++)
                    {
                        mapCoords[i] = MapCoord.ConvertTo(aeJ.mapCoords[i]);
                    }
                }

            }
            SuperMap.IS.AjaxControl.Utility.ActionEventArgs ae = new SuperMap.IS.AjaxControl.Utility.ActionEventArgs(aeJ.actionParams, mapCoords);
            return ae;
        }
    }
}
