/*
 * North arrow tool for layouts. It uses the base toggle with DrawLayoutNorthArrow and records
 * usage under LayoutNorthArrow, but its enabling rule depends on the selected element.
 */
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNorthArrow : _CtrlActionLayoutDraw
    {
        public _CtrlActionNorthArrow()
         {
            this.m_funID = FunctionID.LayoutNorthArrow;
         }
 
         public _CtrlActionNorthArrow(IBaseItem caller, IForm formClass)
             : base(caller, formClass) 
         {
            this.m_funID = FunctionID.LayoutNorthArrow;
         }
 
         internal override SuperMap.UI.Action LayoutControlAction
         {
             get
             {
                 return SuperMap.UI.Action.DrawLayoutNorthArrow;
             }
         }

         /// <summary>
         /// 当前布局中只选中一个地图元素，并且没有激活的地图时，此项可用
         /// </summary>
         /// <returns>是否可用</returns>
         public override bool Enable()
         {
             bool bEnable = false;
             try
             {
                 IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                 if (ifrmLay != null)
                 {
                     LayoutSelection selection = ifrmLay.MapLayoutControl.MapLayout.Selection;
                     if (selection.Count == 1)
                     {
                         // 暂时不支持对内图框编辑
                         if (ifrmLay.MapLayoutControl.ActiveGeoMapID == -1)
                         {
                             // SeekID makes the selected element current so that GetGeometry reads
                             // its geometry; only a GeoMap geometry enables the tool.
                             ifrmLay.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                             Geometry geo = ifrmLay.MapLayoutControl.MapLayout.Elements.GetGeometry();
                             if (geo.Type == GeometryType.GeoMap)
                             {
                                 bEnable = true;
                             }
                             // The geometry fetched for the type test is disposed before
                             // returning; any exception along the way leaves the tool disabled.
                             if (geo != null)
                             {
                                 geo.Dispose();
                                 geo = null;
                             }
                         }
                     }
                 }
             }
             catch
             {
             }
             return bEnable;
         }
    }
}
