/*
 * Shows and sets the alpha of the current 3D style's marker color through an integer up-down
 * ranging from 0 to 100, which holds 100 minus the opaque rate from ColorWrap. UpdateControl fills
 * the control from the marker color's alpha. Run turns the control value back into an alpha,
 * writes it only when it changed and calls base.Run only when m_needUpdateData is set. Enable
 * limits the control to layers that are not theme layers, with a point style whose marker is not a
 * 3D symbol marker.
 */
using SuperMap.Data;
using ColorWrap = SuperMap.Desktop.CommonToolkit.ColorWrap;
using SuperMap.Realspace;
using System;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 透明度UI控件
    /// </summary>
    internal class _CtrlActionMarker3DOpacity : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DOpacity(IBaseItem caller, IForm formClass)
            :base(caller, formClass)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;
                // Example: an opaque rate of 100 shows as 0, and a rate of 30 shows as 70. Any
                // failure leaves the control untouched.
                integerUpDown.Initialize(0, 100, 100 - ColorWrap.GetOpaqueRateFromAlpha(CurrentGeoStyle3D.MarkerColor.A));
            }
            catch
            {
            }
        }

        private void RefreshScene()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                formScene.SceneControl.Scene.Refresh();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace,InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown caller = this.Caller as IIntegerUpDown;
                int newAlpha = ColorWrap.GetAlphaFromOpaqueRate(100 - caller.Value);
                if (CurrentGeoStyle3D.MarkerColor.A != newAlpha)
                {
                    // Color.FromArgb(alpha, color) keeps the red, green and blue of the existing
                    // marker color and replaces only the alpha.
                    CurrentGeoStyle3D.MarkerColor = Color.FromArgb(newAlpha, CurrentGeoStyle3D.MarkerColor);

                    if (m_needUpdateData)
                    {
                        base.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.ChangeGeoStyle3DFailed);
            }
        }

        /// <summary>
        /// Copies the whole MarkerColor, alpha included, from changeData onto the given style.
        /// </summary>
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            style.MarkerColor = ((GeoStyle3D)changeData).MarkerColor;
            return style;
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                if (!IsThemeLayer && CurrentGeoStyle3D != null)
                {
                    if (CurrentLayerStyleType == LayerStyleType.PointStyle && !_RealspaceToolkit.IsSymbolMarker3D(CurrentGeoStyle3D))
                    {
                        enable = true;
                    }
                }
            }
            catch 
            {
            }

            return enable && base.Enable();
        }
    }
}
