/*
 * Implements the ribbon combo box that edits the line width of the current 3D geometry style.
 * UpdateControl writes the current width into the box, or clears the box when the action is
 * disabled. Run reads the box and, when the value is a valid new positive width, stores it. The
 * base Run then pushes the change when m_needUpdateData is set. ChangeCADGeoStyle copies only the
 * line width from the change data, and Enable decides which layer style types may be edited.
 */
namespace SuperMap.Desktop
{
	using System;
	using SuperMap.Data;

	/// <summary>
	/// 三维矢量图层编辑面板的线宽设置按钮
	/// </summary>
	internal class _CtrlActionLine3DWidth : _CtrlActionGeoStyle3D
	{
		public _CtrlActionLine3DWidth(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// 更新控件，比如enable，check
		/// </summary>
		internal override void UpdateControl()
		{
			string widthString;
			IComboBox combobox;
			try
			{
				combobox = this.Caller as IComboBox;
				// The text is cleared first, so a disabled action leaves the box empty rather than
				// showing an old width.
				combobox.SelectedText = string.Empty;
				if (base.Enable())
				{
					widthString = this.CurrentGeoStyle3D.LineWidth.ToString();
					combobox.SelectedText = widthString;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Run()
		{
			double sizeDouble;
			IComboBox combobox = null;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_SceneLine3DWidth);
				combobox = this.Caller as IComboBox;
				sizeDouble = this.CurrentGeoStyle3D.LineWidth;
				try
				{
					// The box text is parsed here. If parsing fails, the catch falls back to the
					// current width.
					sizeDouble = double.Parse(combobox.SelectedText);
				}
				catch
				{
					sizeDouble = this.CurrentGeoStyle3D.LineWidth;
				}
				finally
				{
					// The finally block runs after a good parse too, so zero or negative input is
					// also replaced by the current width. For example, "-3" becomes the current
					// width, while "2.5" stays 2.5.
					if (sizeDouble < 0 || _Toolkit.IsZero(sizeDouble))
					{
						sizeDouble = this.CurrentGeoStyle3D.LineWidth;
					}
				}

				// A width equal to the current one causes no change and no data update.
				if (sizeDouble > 0 && this.CurrentGeoStyle3D.LineWidth != sizeDouble)
				{
					this.CurrentGeoStyle3D.LineWidth = sizeDouble;
					if (this.m_needUpdateData)
					{
						base.Run();
					}
				}
				// The box is always rewritten with the value that was used. Invalid text such as
				// "abc" is replaced by the current width.
				combobox.SelectedText = sizeDouble.ToString();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneLine3DWidth);
			}
		}

		protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
		{
			style.LineWidth = ((GeoStyle3D)changeData).LineWidth;
			return style;
		}

		public override bool Enable()
		{
			bool enable = false;
			if (!this.IsThemeLayer)
			{
				// Line and fill styles are always editable. Point styles are editable only when
				// they are not clamped to the ground.
				if (this.CurrentLayerStyleType == LayerStyleType.LineStyle || this.CurrentLayerStyleType == LayerStyleType.FillStyle)
				{
					enable = true;
				}
				else if (this.CurrentLayerStyleType == LayerStyleType.PointStyle && this.CurrentGeoStyle3D.AltitudeMode != AltitudeMode.ClampToGround)
				{
					enable = true;
				}
			}

			// Both this check and the base check must pass.
			return enable && base.Enable();
		}
	}
}
