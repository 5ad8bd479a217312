/*
 * Tool for drawing a round-rectangle map frame: it toggles DrawGeoMapRoundRectangle together with
 * TrackMode.Element and records usage under LayoutMapRoundRectangle.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapRoundRectangle : _CtrlActionLayoutDraw
    {
        public _CtrlActionMapRoundRectangle()
         {
         }
 
         public _CtrlActionMapRoundRectangle(IBaseItem caller, IForm formClass)
             : base(caller, formClass) 
                    
         {
         }
 
         internal override SuperMap.UI.Action LayoutControlAction
         {
             get
             {
                 return SuperMap.UI.Action.DrawGeoMapRoundRectangle;
             }
         }

         /// <summary>
         /// Same toggle as the map tool. Example: with TrackMode Element and DrawGeoMap current, a
         /// click only switches the action to the round rectangle and keeps Element. A second click
         /// finds the action current and restores Select with Default tracking. From any other
         /// TrackMode, the first click enters Element with this action.
         /// </summary>
         public override void Run()
         {
             try
             {
                 Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutMapRoundRectangle);
                 IFormLayout ifrmMap = Application.ActiveForm as IFormLayout;
                 if (ifrmMap.MapLayoutControl.TrackMode != SuperMap.UI.TrackMode.Element)
                 {
                     ifrmMap.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Element;
                     ifrmMap.MapLayoutControl.LayoutAction = LayoutControlAction;
                 }
                 else
                 {
                     if (ifrmMap.MapLayoutControl.LayoutAction == LayoutControlAction)
                     {
                         ifrmMap.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
                         ifrmMap.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Default ;
                     }
                     else
                     {
                         ifrmMap.MapLayoutControl.LayoutAction = LayoutControlAction;
                     }
                 }
             }
             catch (Exception ex)
             {
                 Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutMapRoundRectangle);
             }
         }

         /// <summary>
         /// Requires both this action and TrackMode Element. This keeps it apart from the
         /// round-rectangle tool, which uses the same action with Default tracking, and from the
         /// map tool, which shares Element mode.
         /// </summary>
         public override CheckState Check()
         {
             CheckState state = CheckState.Unchecked;
             try
             {
                 IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                 if (ifrmLay != null)
                 {
                     if (ifrmLay.MapLayoutControl.LayoutAction == LayoutControlAction && ifrmLay.MapLayoutControl.TrackMode == SuperMap.UI.TrackMode.Element)
                     {
                         state = CheckState.Checked;
                     }
                 }
             }
             catch
             {
             }
             return state;
        }
    }
}
