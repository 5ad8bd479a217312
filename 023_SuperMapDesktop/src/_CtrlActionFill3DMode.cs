/*
 * Shows the 3D fill mode of the current style as a combo box with three named modes. The
 * constructor fills the list, and UpdateControl selects the name that _RealspaceToolkit gives for
 * the style's FillMode. Run maps the selected name back to a mode and writes it only when it
 * differs from the current one, then calls base.Run if m_needUpdateData is set. ChangeCADGeoStyle
 * copies just the fill mode, and Enable uses the same line/fill rule as the fill-color action.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class _CtrlActionFill3DMode : _CtrlActionGeoStyle3D
	{
		public _CtrlActionFill3DMode(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			IComboBox comboBox = (IComboBox)this.Caller;
			// Clearing first means the list holds exactly these three entries even if the combo
			// box already had items.
			comboBox.Items.Clear();
			comboBox.Items.Add(RealspaceViewResources.String_FillMode3D_Line);
			comboBox.Items.Add(RealspaceViewResources.String_FillMode3D_Fill);
			comboBox.Items.Add(RealspaceViewResources.String_FillMode3D_LineAndFill);
		}

		internal override void UpdateControl()
		{
			try
			{
				IComboBox comboBox = (IComboBox)this.Caller;
				// When base.Enable() is false, the current selection is left unchanged.
				if (base.Enable())
				{
					comboBox.SelectedText = _RealspaceToolkit.GetFillMode3DName(this.CurrentGeoStyle3D.FillMode);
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
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.scene_FillMode);

				IComboBox comboBox = (IComboBox)this.Caller;
				// Comparing first skips the write and base.Run when the user picks the mode the
				// style already has.
				if (this.CurrentGeoStyle3D.FillMode != _RealspaceToolkit.GetFillMode3D(comboBox.SelectedText))
				{
					this.CurrentGeoStyle3D.FillMode = _RealspaceToolkit.GetFillMode3D(comboBox.SelectedText);
					if (m_needUpdateData)
					{
						base.Run();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.scene_FillMode);
			}
		}

		protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
		{
			// Only FillMode is taken from the change data; every other member of the target style
			// is kept.
			style.FillMode = (changeData as SuperMap.Data.GeoStyle3D).FillMode;
			return style;
		}

		public override bool Enable()
		{
			bool enable = false;
			// A line style qualifies only with a non-None altitude mode, and a fill style always
			// qualifies. Unlike the fill-color action, this check does not exclude theme layers.
			if (this.CurrentLayerStyleType == LayerStyleType.LineStyle && this.CurrentGeoStyle3D.AltitudeMode != SuperMap.Data.AltitudeMode.None)
			{
				enable = true;
			}
			else if (this.CurrentLayerStyleType == LayerStyleType.FillStyle)
			{
				enable = true;
			}
			return enable && base.Enable();
		}
	}
}
