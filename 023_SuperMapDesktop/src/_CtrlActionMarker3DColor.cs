/*
 * A colour-button action for the marker colour of the current 3D style, available only on
 * point-style layers that are not theme layers. UpdateControl refreshes the button from the style.
 * Run writes the button colour back into the style, keeping the style's alpha. When
 * m_needUpdateData is set, Run also calls base.Run and may rebuild the marker-icon button image.
 * ChangeCADGeoStyle copies only MarkerColor from the changeData style.
 */
using System;
using SuperMap.Realspace;
using SuperMap.Data;
using System.IO;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMarker3DColor : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {

                IColorButton control = base.Caller as IColorButton;

                //首先设置默认色为黑色，避免之前残留的颜色影响色彩的显示
                control.Color = System.Drawing.Color.Black;

                //先判断此控件是否可用
                if (this.Enable())
                {
                    // The style colour replaces the black default only when Enable is true, so a
                    // disabled button shows black.
                    control.Color = CurrentGeoStyle3D.MarkerColor;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerMarker3DColor);
                IColorButton control = base.Caller as IColorButton;
                // FromArgb(alpha, color) keeps the style's alpha and takes RGB from the button.
                // For example, alpha 128 with button red (255,255,0,0) gives (128,255,0,0).
                CurrentGeoStyle3D.MarkerColor = System.Drawing.Color.FromArgb(CurrentGeoStyle3D.MarkerColor.A, control.Color);

                // When m_needUpdateData is false, only CurrentGeoStyle3D is changed and base.Run
                // is not called.
                if (m_needUpdateData)
                {
                    base.Run();
                    // If no marker icon file exists on disk, a 16-pixel preview on white is
                    // rebuilt for the icon-file ribbon button. This happens only for dataset and
                    // vector-file layers.
                    if (!File.Exists(CurrentGeoStyle3D.MarkerFile))
                    {
                        IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFile)];

                        if (m_layer3D is Layer3DDataset || m_layer3D is Layer3DVectorFile)
                        {
                            (baseItem as IButton).Image = new System.Drawing.Bitmap(_RealspaceToolkit.BuildImage(CurrentLayerStyleType, CurrentGeoStyle3D, 16, System.Drawing.Color.White));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerMarker3DColor);
            }
        }


        /// <summary>
        /// 点击颜色改变之后就改颜色
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // Only MarkerColor is copied from changeData, and every other style field is left
            // unchanged. changeData must be a GeoStyle3D, otherwise the cast throws.
            style.MarkerColor = ((GeoStyle3D)changeData).MarkerColor;
            return style;
        }

        public override bool Enable()
        {
            bool isEnable = false;
            if (this.IsThemeLayer == false && CurrentLayerStyleType == LayerStyleType.PointStyle)
            {
                isEnable = true;
            }

            // The result is base.Enable AND (not a theme layer AND point style). For example, a
            // point-style theme layer gives false even when the base allows it.
            if (base.Enable() == false)
            {
                return false;
            }
            else
            {
                return isEnable;
            }
        }
    }
}
