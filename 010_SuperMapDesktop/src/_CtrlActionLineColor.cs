/*
 * Copies a color button's color onto the line color of the layout styles the base class selects,
 * here with EnableType Line. SetUIStyle shows the current style's line color on the button. Run
 * logs the function use and hands the button color to SetEnableGeoStyle, which leads back to
 * ChangeGeoStyle.
 */
using System;
using SuperMap.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineColor : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionLineColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Line;
            m_funID = FunctionID.LayoutMarkerColor;
        }

        protected override void SetUIStyle()
        {
            try
            {
                IColorButton colorButton = Caller as IColorButton;
                colorButton.Color = CurrentStyle.LineColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// changeData must be a Color. If the cast fails, the error is logged and the style comes
        /// back unchanged.
        /// </summary>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                style.LineColor = (Color)changeData;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return style;

        }


        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                IColorButton colorButton = Caller as IColorButton;
                SetEnableGeoStyle(colorButton.Color);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

    }
}
