/*
 * Combo-box action that sets the line width of the current style from typed text. Run validates
 * the text, applies it through the inherited SetEnableGeoStyle and ChangeGeoStyle, and writes the
 * final width back into the box. SetUIStyle shows the current style's width.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;

	internal class _CtrlActionLineWidth : _CtrlActionChangedStyleBase
	{
		public _CtrlActionLineWidth(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			try
			{
				IComboBox combo = this.Caller as IComboBox;
				// Double text type restricts the combo to numeric input.
				combo.TextType = TextType.DoubleText;

				EnableType = _StyleCtrlAction.EnableType.Line;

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
				combo.SelectedText = this.CurrentStyle.LineWidth.ToString();
			}
			catch
			{
			}
		}

		protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
		{
			try
			{
				style.LineWidth = (double)changeData;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}

			return style;
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GlobalGeoStyleLineWidth);
				IComboBox combo = this.Caller as IComboBox;
				// -1 marks "not parsed yet". Both fallbacks below replace unusable values with
				// CurrentStyle.LineWidth. For example, "abc" fails to parse and falls back; "-2"
				// or "0" falls back in the finally block. "0.05" passes both checks but is below
				// 0.1, so no style changes and the box shows 0.05.
				double width = -1.0;
				try
				{
					try
					{
						width = Convert.ToDouble(combo.SelectedText);
					}
					catch
					{
						width = this.CurrentStyle.LineWidth;
					}
				}
				finally
				{
					// The finally block runs even if reading CurrentStyle in the catch throws, and
					// then the outer catch logs the error.
					if (width < 0 || _Toolkit.IsZero(width))
					{
						width = this.CurrentStyle.LineWidth;
					}
				}

				if (width >= 0.1)
				{
					this.SetEnableGeoStyle(width);
				}

				combo.SelectedText = width.ToString();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, SuperMap.Desktop.FunctionID.GlobalGeoStyleLineWidth);
			}
		}
	}
}
