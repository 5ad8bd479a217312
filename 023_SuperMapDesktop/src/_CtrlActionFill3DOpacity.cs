/*
 * Maps a 0–100 transparency value in an integer up-down control onto the alpha channel of the
 * current 3D style's fill foreground color. UpdateControl reads the alpha and shows it as
 * transparency, and Run turns the control's value back into an alpha. Run applies the new color
 * only when the alpha really changes, and hands it to base Run only when m_needUpdateData is set.
 * ChangeCADGeoStyle then copies just that fill color onto each target style. Enable limits the
 * action to non-theme layers with a fill style, or with a line style that isn't clamped to the
 * ground.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFill3DOpacity : _CtrlActionGeoStyle3D
    {

        public _CtrlActionFill3DOpacity(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        private void RefreshScene()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                formScene.SceneControl.Scene.Refresh();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        internal override void UpdateControl()
        {
            try
            {
                IIntegerUpDown uiUpDown = this.Caller as IIntegerUpDown;
                if (CurrentGeoStyle3D != null)
                {
                    // The control shows transparency, not opacity: alpha 128 gives 128/255*100 =
                    // 50.196, which rounds to 50 and shows 100-50 = 50.
                    uiUpDown.Initialize(0, 100, 100 - (int)Math.Round(CurrentGeoStyle3D.FillForeColor.A / 255.0 * 100, MidpointRounding.AwayFromZero));
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown uiUpDown = this.Caller as IIntegerUpDown;
                // This is the inverse of UpdateControl, but it truncates: a value of 50 gives
                // 50*2.55 = 127.5, which becomes 127, so an alpha of 128 read back and rerun
                // becomes 127.
                int opacity = (int)((100 - uiUpDown.Value) * 2.55);
                if (CurrentGeoStyle3D.FillForeColor.A != opacity)
                {
                    // FromArgb with a base color keeps its RGB and replaces only the alpha.
                    CurrentGeoStyle3D.FillForeColor = Color.FromArgb(opacity, CurrentGeoStyle3D.FillForeColor);
                    if (m_needUpdateData == true)
                    {
                        base.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChangeFillForegroundOpacity);
            }
        }

        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // Only the fill foreground color is taken from the change data, so every other
            // property of each target style stays as it was.
            style.FillForeColor = ((GeoStyle3D)changeData).FillForeColor;
            return style;
        }

        public override bool Enable()
        {
            bool enable = false;
            if (this.IsThemeLayer == false)
            {
                // A line style counts only when its altitude mode isn't ClampToGround.
                if (this.CurrentLayerStyleType == LayerStyleType.LineStyle
                    && this.CurrentGeoStyle3D.AltitudeMode != AltitudeMode.ClampToGround)
                {
                    enable = true;
                }
                else if (this.CurrentLayerStyleType == LayerStyleType.FillStyle)
                {
                    enable = true;
                }
            }
            // Both this layer-type test and base Enable must pass.
            return enable && base.Enable();
        }
    }
}
