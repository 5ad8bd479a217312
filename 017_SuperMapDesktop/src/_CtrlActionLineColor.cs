/*
 * Colour-button command for line colour: it shows the current style's line colour on the button
 * and applies the button's colour to the styles the base class edits.
 */
using System;

using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 修改线颜色
    /// </summary>
    class _CtrlActionLineColor : _CtrlActionChangedStyleBase
    {
        public _CtrlActionLineColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // EnableType is set before RefreshUI so that the refresh already runs with the line
            // setting.
            this.EnableType = _StyleCtrlAction.EnableType.Line;
            RefreshUI();
        }
        /// <summary>
        /// 设置界面选中要素的风格
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                IColorButton lineColor = this.Caller as IColorButton;
                // If Caller is not an IColorButton, the null reference is swallowed and the button
                // keeps its old colour.
                lineColor.Color = this.CurrentStyle.LineColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取线颜色风格
        /// </summary>
        /// <returns></returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a Color; any other type fails the cast, the stack trace is
                // logged and the style is returned unchanged.
                style.LineColor = (Color)changeData;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return style;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LineColorChangeAction_Run);

                IColorButton lineColor = this.Caller as IColorButton;
                // The button's current colour is the change data passed to SetEnableGeoStyle.
                this.SetEnableGeoStyle(lineColor.Color);

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.LineColorChangeAction_Run);
            }

        }
    }

}
