/*
 * Edits the line color of the current 3D style from a color button while keeping the style's
 * existing alpha. UpdateControl shows the color, and Run writes it back, pushing it through the
 * base Run only when m_needUpdateData is set. ChangeCADGeoStyle copies only the line color from
 * the change data onto the given style.
 */
namespace SuperMap.Desktop
{
	using System;
    using System.Drawing;
	using SuperMap.Data;

	/// <summary>
    /// 射线颜色
	/// </summary>
    internal class _CtrlActionLine3DColor : _CtrlActionGeoStyle3D
    {
        public _CtrlActionLine3DColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

        /// <summary>
        /// 更新控件状态
        /// </summary>
        internal override void UpdateControl()
        {
            try
            {
                SuperMap.Desktop.IColorButton color = this.Caller as SuperMap.Desktop.IColorButton;
                // Black is shown whenever the inherited Enable check fails or throws.
                color.Color = System.Drawing.Color.Black;
                if (base.Enable())
                {
                    color.Color = this.CurrentGeoStyle3D.LineColor;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 执行控件操作
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LineSymbolSetting);
                SuperMap.Desktop.IColorButton dialog = this.Caller as SuperMap.Desktop.IColorButton;
                // Only the RGB part is taken from the button, and the old alpha is kept. Example:
                // alpha 128 with red picked gives red at alpha 128.
                this.CurrentGeoStyle3D.LineColor = Color.FromArgb(this.CurrentGeoStyle3D.LineColor.A, dialog.Color);

                // Without m_needUpdateData the style object is changed, but the base Run is not
                // called.
                if (this.m_needUpdateData)
                {
                    base.Run();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LineSymbolSetting);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            // Theme layers never enable this. Point styles enable it only when the altitude mode
            // is not None.
            if (!this.IsThemeLayer)
            {
                if (this.CurrentLayerStyleType == LayerStyleType.LineStyle || this.CurrentLayerStyleType == LayerStyleType.FillStyle)
                {
                    enable = true;
                }
                else if (this.CurrentLayerStyleType == LayerStyleType.PointStyle && this.CurrentGeoStyle3D.AltitudeMode != AltitudeMode.None)
                {
                    enable = true;
                }
            }
            return enable && base.Enable();
        }

        protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
        {
            // changeData must be a GeoStyle3D. Only its LineColor is copied, and the other
            // properties of style stay as they were.
            style.LineColor = ((GeoStyle3D)changeData).LineColor;
            return style;
        }
	}
}
