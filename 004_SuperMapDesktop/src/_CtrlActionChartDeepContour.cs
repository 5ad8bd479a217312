/*
 * Binds a ribbon combo box to the deep contour value in the active map's chart settings. The
 * constructor makes the box take doubles and hooks its text change. Tab changes and form
 * activation copy the map's current value into the box, and text changes roll unparsable input
 * back to that value. Run writes a parsed value to the map and redraws it. Enable ties the control
 * to a current map that holds a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 用于设置海图深水等深线的CtrlAction
	/// </summary>
	internal class _CtrlActionChartDeepContour: CtrlAction
	{
		public _CtrlActionChartDeepContour()
		{}

		public _CtrlActionChartDeepContour(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			// The caller is treated as the combo box here and in every later member, so the action
			// expects to be created by a combo box item.
			IComboBox comboBox = caller as IComboBox;
			comboBox.TextType = TextType.Double;
			comboBox.TextChanged += new EventHandler(comboBox_TextChanged);
		}

		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
			this.UpdateControl();
		}

		public override void Activated(object sender, EventArgs e)
		{
			this.UpdateControl();
		}
		private void UpdateControl()
		{
			FormMap fm = (Application.ActiveForm as FormMap);
			if (fm != null)
			{
				IComboBox comboBox = this.Caller as IComboBox;
				// Shows the map's value as text, so the box follows the map each time the user
				// switches tabs or map windows.
				comboBox.SelectedText = fm.MapControl.Map.ChartSetting.DeepContour.ToString();
			}
		}
		private void comboBox_TextChanged(object sender, EventArgs e)
		{
			IComboBox comboBox = this.Caller as IComboBox;
			FormMap formMap = (Application.ActiveForm as FormMap);
			try
			{
				if (comboBox.SelectedText != null &&
					comboBox.SelectedText != string.Empty)
				{
					// Parsing is only a check and its result is discarded. Text like "12a" throws,
					// and the catch restores the map's value. Empty text is left as it is.
					Convert.ToDouble(comboBox.SelectedText);
				}
			}
			catch
			{
				comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.DeepContour.ToString();
			}

		}

		public override void Run()
		{
			try
			{
				IComboBox comboBox = this.Caller as IComboBox;
				FormMap formMap = (Application.ActiveForm as FormMap);
				try
				{
					Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDeepContour);
					double selectedText = Convert.ToDouble(comboBox.SelectedText);
					// Writing and refreshing only on a change means the map is not redrawn when
					// the user enters the same depth again.
					if (selectedText != formMap.MapControl.Map.ChartSetting.DeepContour)
					{
						formMap.MapControl.Map.ChartSetting.DeepContour = selectedText;
						formMap.MapControl.Map.Refresh();
					}
				}
				catch
				{
					// If the text cannot be parsed, the box is reset to the depth the map still
					// holds.
					comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.DeepContour.ToString();
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.ChartDeepContour);
			}
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null ||
					!formMap.MapControl.Map.ContainLayerChart())
				{
					enable = false;
				}
			}
			catch
			{
			}
			return enable;
		}

        public override System.Windows.Forms.CheckState Check()
        {
            // The control's check state is fixed at unchecked.
            System.Windows.Forms.CheckState check = System.Windows.Forms.CheckState.Unchecked;

            return check;
        }
	}
}
