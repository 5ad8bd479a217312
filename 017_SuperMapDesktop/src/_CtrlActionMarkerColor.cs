/*
 * Binds a color button to the color of point markers, which is held in the style's LineColor. The
 * button shows the current style's LineColor, and Run records the call and passes the button's
 * color to SetEnableGeoStyle. ChangeGeoStyle writes a Color change value into LineColor.
 * CheckEnable allows the control only when the current style's marker symbol, looked up in the
 * workspace marker library, is of vector type.
 */
using SuperMap.Data;
using SuperMap.UI;
using System;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMarkerColor : _CtrlActionChangedStyleBase
    {
        public _CtrlActionMarkerColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Point;
            RefreshUI();
        }

        protected override void SetUIStyle()
        {
            try
            {
                IColorButton colorButton = this.Caller as IColorButton;
                // Failures here, such as a caller that is not an IColorButton or no current style,
                // are silently ignored and leave the button as it was.
                colorButton.Color = this.CurrentStyle.LineColor;
            }
            catch
            { }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // A changeData that is not a boxed Color throws; the stack trace is logged and the
                // style is returned unchanged.
                style.LineColor = ((Color)changeData);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }
        protected override bool CheckEnable()
        {
            bool isEnable = false;
            try
            {
                // With no current style the control stays disabled.
                if (this.CurrentStyle != null)
                {
                    SymbolMarkerLibrary markerLibrary = Application.ActiveApplication.Workspace.Resources.MarkerLibrary;
                    SymbolMarker markerSymbol = markerLibrary.FindSymbol(this.CurrentStyle.MarkerSymbolID) as SymbolMarker;
                    SymbolMarkerType type = ObjectsToolkit.GetSymbolMarkerType(markerSymbol);
                    // Any other marker type leaves the control disabled; an exception during the
                    // lookup is logged and also leaves it disabled.
                    if (type == SymbolMarkerType.Vector)
                    {
                        isEnable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isEnable;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.StyleMakerColor);
                IColorButton colorButton = this.Caller as IColorButton;
                SetEnableGeoStyle(colorButton.Color);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StyleMakerColor);
            }
        }
    }
}
