/*
 * Keeps a color button in step with the fill foreground color of the current 3D style and writes
 * the chosen color back to it. UpdateControl shows black, then shows the style's color when the
 * base class enables the action. Run copies the chosen RGB onto the style, keeps its existing
 * alpha, and pushes the change through base.Run when m_needUpdateData is set. ChangeCADGeoStyle
 * copies only that fill color onto a given style.
 */
using System;
using System.Drawing;

namespace SuperMap.Desktop
{
	internal class _CtrlActionFill3DColor : _CtrlActionGeoStyle3D
	{
		public _CtrlActionFill3DColor(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		internal override void UpdateControl()
		{
			try
			{
				IColorButton colorButton = (IColorButton)this.Caller;
				// Black is set first, so the button stays black when base.Enable() is false or
				// reading the style throws.
				colorButton.Color = Color.Black;
				// This calls base.Enable rather than this.Enable, so the theme-layer and
				// line/altitude checks below don't affect what the button shows.
				if (base.Enable())
				{
					colorButton.Color = this.CurrentGeoStyle3D.FillForeColor;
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
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.scene_FillColor);
				IColorButton colorButton = (IColorButton)this.Caller;
				// Color.FromArgb(alpha, color) keeps the style's transparency and takes only red,
				// green and blue from the button. For example, an existing alpha of 128 and a
				// chosen opaque red give (128, 255, 0, 0).
				this.CurrentGeoStyle3D.FillForeColor = Color.FromArgb(this.CurrentGeoStyle3D.FillForeColor.A, colorButton.Color);

				if (m_needUpdateData)
				{
					base.Run();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.scene_FillColor);
			}
		}

		protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
		{
			style.FillForeColor = (changeData as SuperMap.Data.GeoStyle3D).FillForeColor;
			return style;
		}

		public override bool Enable()
		{
			bool enable = false;

			if (!this.IsThemeLayer)
			{
				// A line style qualifies only when its altitude mode is not None. A fill style
				// always qualifies, and a theme layer never does.
				if (this.CurrentLayerStyleType == LayerStyleType.LineStyle && this.CurrentGeoStyle3D.AltitudeMode != SuperMap.Data.AltitudeMode.None)
				{
					enable = true;
				}
				else if (this.CurrentLayerStyleType == LayerStyleType.FillStyle)
				{
					enable = true;
				}
			}
			return enable && base.Enable();
		}
	}
}
