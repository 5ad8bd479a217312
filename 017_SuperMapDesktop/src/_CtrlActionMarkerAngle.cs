/*
 * Combo-box action that sets the marker angle of point styles from typed text. Run parses the
 * text, normalises it with % 360, applies it through the inherited SetEnableGeoStyle and
 * ChangeGeoStyle, and echoes the result. SetUIStyle restores the box from the current style.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;

	internal class _CtrlActionMarkerAngle : _CtrlActionChangedStyleBase
	{
		public _CtrlActionMarkerAngle(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			try
			{
				IComboBox combo = this.Caller as IComboBox;
				combo.TextType = TextType.DoubleText;

				EnableType = _StyleCtrlAction.EnableType.Point;

				this.RefreshUI();
			}
			catch
			{
			}
		}

		protected override void SetUIStyle()
		{
			try
			{
				IComboBox combo = this.Caller as IComboBox;
				combo.SelectedText = this.CurrentStyle.MarkerAngle.ToString();
			}
			catch
			{
			}
		}

		protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
		{
			try
			{
				style.MarkerAngle = (double)changeData;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}

			return style;
		}

		public override void Run()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GlobalGeoStyleMarkerAngle);
			IComboBox combo = this.Caller as IComboBox;
			double angle = 0;
			try
			{
				angle = Convert.ToDouble(combo.SelectedText);
				// C# % keeps the sign of the dividend. So 370 becomes 10, 720 becomes 0, and -30
				// stays -30.
				angle = angle % 360;
				SetEnableGeoStyle(angle);
				combo.SelectedText = angle.ToString();
			}
			catch (System.Exception ex)
			{
				// On unparsable text, the box is reset to the current style's angle before the
				// error is logged.
				SetUIStyle();
				Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, SuperMap.Desktop.FunctionID.GlobalGeoStyleMarkerAngle);
			}
		}
	}
}
