/*
 * Transparency action for 3D line colors. An integer up-down shows and sets the alpha of the line
 * color in the style read by the base class, and the base Run copies the changed style to the
 * active layers.
 */
using System;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLine3DOpacity : _CtrlActionGeoStyle3D
    {

        public _CtrlActionLine3DOpacity(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
        }
        private void RefreshScene()
        {
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                scene.SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override void UpdateControl()
        {
            try
            {
                IIntegerUpDown opacity = Caller as IIntegerUpDown;
                // Shows transparency as 100 minus alpha in percent: alpha 153 is 60 percent, so
                // the control reads 40, and alpha 255 reads 0.
                opacity.Initialize(0, 100, 100 - (int)Math.Round((CurrentGeoStyle3D.LineColor.A / 255.0d) * 100.0d, MidpointRounding.AwayFromZero));
            }
            catch
            {
            }
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown opacity = Caller as IIntegerUpDown;
                // Converts back with truncation: a value of 40 gives 60 × 2.55 = 153, and a value
                // of 33 gives 170.85, stored as 170.
                int alpha = (int)((100 - opacity.Value) * 2.55);
                // An unchanged alpha skips the write-back.
                if (CurrentGeoStyle3D.LineColor.A != alpha)
                {
                    CurrentGeoStyle3D.LineColor = Color.FromArgb(alpha, CurrentGeoStyle3D.LineColor);
                    if (m_needUpdateData == true)
                    {
                        base.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Scene_Draw3DRegion);
            }
        }

        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // Only the line color, alpha included, is copied onto each CAD geometry's style.
            style.LineColor = ((GeoStyle3D)changeData).LineColor;
            return style;
        }
        public override bool Enable()
        {
            bool result = false;
            if (IsThemeLayer == false)
            {
                // Offered for lines and regions, and for points unless they are clamped to ground;
                // never on thematic layers.
                if (CurrentLayerStyleType == LayerStyleType.LineStyle || CurrentLayerStyleType == LayerStyleType.FillStyle)
                {
                    result = true;
                }
                else if (CurrentLayerStyleType == LayerStyleType.PointStyle && CurrentGeoStyle3D.AltitudeMode != AltitudeMode.ClampToGround)
                {
                    result = true;
                }
            }
            return result && base.Enable();
        }
    }
}
