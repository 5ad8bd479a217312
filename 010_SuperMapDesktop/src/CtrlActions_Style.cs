/*
 * Provides two style actions for layout elements. The line template action ties its style template
 * to line geometry. The marker color action passes a color button's color to SetEnableGeoStyle.
 * Its ChangeGeoStyle writes such a color into a style's LineColor, and SetUIStyle shows that same
 * field back on the button.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Layout;
namespace SuperMap.Desktop
{
	#region Line

	#region 填充模板
	/// <summary>
	/// 设置线对象风格模板的动作类
	/// </summary>
    internal class _CtrlActionStyleTemplateLine : _CtrlActionStyleTemplate
	{
		public _CtrlActionStyleTemplateLine(IBaseItem caller, IForm formClass)
			:
			base(caller, formClass)
		{
			// Both the enable type and the geometry type are set to line, so this template action
			// is meant for line objects only.
			this.EnableType = _StyleCtrlAction.EnableType.Line;
			this.GeometryType = GeometryType.GeoLine;
			m_funID = FunctionID.SetToLineDirectlyAction;
		}
	}
	#endregion

    #endregion

    #region Marker
    /// <summary>
    /// 修改符号颜色的动作类
    /// </summary>
    internal class _CtrlActionMarkerColor : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionMarkerColor(IBaseItem caller, IForm formClass)
            :
            base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Point;
            m_funID = FunctionID.PointColorAction;
        }

        protected override void SetUIStyle()
        {
            try
            {
                // If Caller is not an IColorButton, colorBtn is null and the empty catch leaves
                // the button as it was.
                IColorButton colorBtn = this.Caller as IColorButton;
                // The marker color is read from LineColor, the same field ChangeGeoStyle writes,
                // so the button and the style show the same value.
                colorBtn.Color = CurrentStyle.LineColor;
            }
            catch
            {
            }
        }

        protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
		{
			try
			{
				// If changeData is not a Color, the cast throws, the stack trace is logged, and
				// the style is returned without changes.
				style.LineColor = (Color)changeData;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
            return style;
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
				IColorButton colorBtn = this.Caller as IColorButton;
				// FunctionRun is recorded before the button's current color is handed on for the
				// enabled elements.
				SetEnableGeoStyle(colorBtn.Color);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
    }

    #endregion

}
