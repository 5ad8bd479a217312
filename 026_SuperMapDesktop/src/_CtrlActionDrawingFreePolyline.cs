/*
 * Toggles free-hand line drawing on the active map form. Run reads Check: when the tool is not
 * active it calls base.Run and puts the map control into Edit tracking with the DrawFreeLine
 * action, a single-region interaction mode and a fresh tracking style; when it is active it drops
 * back to Track mode with the Select2 action. Check takes its state from the map control's current
 * Action and TrackMode rather than from a stored flag, so the toggle follows whatever state the
 * control is actually in.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自由绘制线
    /// </summary>
    internal class _CtrlActionDrawingFreePolyline : _CtrlActionDrawingBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDrawingFreePolyline()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionDrawingFreePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 单击事件
        /// </summary>
        public override void Run()
        {
            // 用户行为记录，单击“自由绘制线”按钮
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawPolyline);

            IFormMap formMapActivate = Application.ActiveForm as IFormMap;

            // Checked means DrawFreeLine in Edit mode is already set, so a second click switches
            // the tool off.
            if (this.Check() != System.Windows.Forms.CheckState.Checked)
            {
                base.Run();

                #region 设置当前操作线段的风格，与颜色，透明度等相关。
                // 设置当前操作线段的风格，与颜色，透明度等相关。
                // 图元线的风格模板Id
                GeoStyle geoStyle = new GeoStyle();
                geoStyle.LineSymbolID = 0;
                #endregion

                #region 配置当前编辑的几何体及编辑状态

                // 当前几何图形
                formMapActivate.GeometryDrawingManager.CurrentGeometryDrawing = null;
                // CurrentGeometryDrawing is cleared just above, so the line comes from the
                // control's own DrawFreeLine action, not from a GeometryDrawing;
                // GetGeometryDrawing likewise returns null.
                formMapActivate.MapControl.TrackMode = TrackMode.Edit;
                formMapActivate.MapControl.Action = SuperMap.UI.Action.DrawFreeLine;
                // InteractionMode is assigned only when it differs, so a control already in
                // single-region mode is left untouched.
                if (formMapActivate.MapControl.InteractionMode != SuperMap.UI.InteractionMode.SingleRegion)
                {
                    formMapActivate.MapControl.InteractionMode = SuperMap.UI.InteractionMode.SingleRegion;
                }
                formMapActivate.MapControl.TrackingStyle = geoStyle;
                #endregion
            }
            else
            {
                #region 设置当前拾取状态
                // 当前没有编辑的几何体，所以设置为track状态，这样就可以拾取地图上的几何目标
                formMapActivate.MapControl.TrackMode = TrackMode.Track;
                // Track mode with Select2 is a state Check reports as Unchecked, so the next Run
                // enters drawing again.
                formMapActivate.MapControl.Action = SuperMap.UI.Action.Select2;
                #endregion
            }
        }

        /// <summary>
        /// 支持的数据集类型的配置
        /// </summary>
        /// <returns></returns>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // 线数据集类型支持“自由绘制线”
            return new SuperMap.Data.DatasetType[]{ DatasetType.CAD
                                                  , DatasetType.Line
                                                  , DatasetType.LineM
                                                  , DatasetType.Line3D
                                                    };
        }

        /// <summary>
        /// 记录copy后的定义
        /// </summary>
        /// <returns></returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // No GeometryDrawing object is supplied; drawing relies on the DrawFreeLine map action
            // that Run sets.
            return null;
        }

        /// <summary>
        /// check
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState result = System.Windows.Forms.CheckState.Unchecked;

            IFormMap formMapActivate = Application.ActiveForm as IFormMap;
            // All three conditions must hold: the active form is an IFormMap, the action is
            // DrawFreeLine and the track mode is Edit; for example, DrawFreeLine under Track mode
            // still yields Unchecked.
            if (formMapActivate != null && formMapActivate.MapControl.Action == SuperMap.UI.Action.DrawFreeLine && formMapActivate.MapControl.TrackMode == TrackMode.Edit)
            {
                result = System.Windows.Forms.CheckState.Checked;
            }

            return result;

        }
    }
}
