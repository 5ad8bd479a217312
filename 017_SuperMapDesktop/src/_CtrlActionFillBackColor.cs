/*
 * Colour-button action that sets the fill background colour of the current geometry style. Run
 * records the use and passes the button's colour to the inherited SetEnableGeoStyle. The
 * ChangeGeoStyle override expects that colour as changeData and writes it into a style. SetUIStyle
 * copies the current style's colour back onto the button, and CheckEnable limits the button to
 * region styles that can show a back colour.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;

	internal class _CtrlActionFillBackColor : _CtrlActionChangedStyleBase
	{
		public _CtrlActionFillBackColor(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			// The enable type is set before RefreshUI so the first refresh already applies the
			// region restriction.
			EnableType = _StyleCtrlAction.EnableType.Region;

			this.RefreshUI();
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GlobalGeoStyleFillBackColor);
				System.Windows.Forms.Form activeForm = Application.ActiveForm as System.Windows.Forms.Form;
				IColorButton c = this.Caller as IColorButton;
				SetEnableGeoStyle(c.Color);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, SuperMap.Desktop.FunctionID.GlobalGeoStyleFillBackColor);
			}
		}

		protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
		{
			try
			{
				// If changeData is not a Color, the cast fails, the error is logged, and the style
				// is returned unchanged.
				style.FillBackColor = (System.Drawing.Color)changeData;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}

			return style;
		}

		protected override void SetUIStyle()
		{
			try
			{
				IColorButton c = this.Caller as IColorButton;
				GeoStyle geoStyle = this.CurrentStyle;
				c.Color = geoStyle.FillBackColor;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Enabled only if the base check passes and the current style either has a gradient fill
		/// mode or an opaque back fill. A plain solid transparent-back style keeps the button
		/// disabled.
		/// </summary>
		protected override bool CheckEnable()
		{
			bool enable = false;
			try
			{
				if (base.CheckEnable() && this.CurrentStyle != null)
				{
					if (CurrentStyle.FillGradientMode != FillGradientMode.None || CurrentStyle.FillBackOpaque)
					{
						enable = true;
					}
				}
			}
			catch
			{
			}
			// The result is stored in IsEnable as well as returned.
			this.IsEnable = enable;
			return enable;
		}
	}
}
