/*
 * Keeps a ribbon combo box and the active map's chart display mode in step. A lazily built static
 * table pairs each DisplayModeChart value with its localized name. UpdateControl turns the map's
 * mode into text for the box when the tab changes or the form is activated, and Run turns the
 * chosen text back into a mode and applies it. Both lookups fall back to Basic when no entry
 * matches.
 */
using System;
using System.Collections.Generic;
using static SuperMap.Desktop.FormControlEvents;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 当前图层显示类型按钮
	/// </summary>
	internal class _CtrlActionChartDisplayMode : CtrlAction
	{
		/// <summary>
		/// Shared by all instances and filled on first access to ChartDisplayModes, which reads the
		/// names from resources at that moment.
		/// </summary>
		private static Dictionary<DisplayModeChart, string> m_chartDisplayModes;
		public _CtrlActionChartDisplayMode()
		{

		}

		public _CtrlActionChartDisplayMode(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{

		}

		/// <summary>
		/// 切换选项卡时，更新下拉框中的显示模式。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
		{
			UpdateControl();
		}

		public override void Activated(object sender, EventArgs e)
		{
			UpdateControl();
		}

		private void UpdateControl()
		{
			FormMap formMap = Application.ActiveForm as FormMap;
			if (formMap != null)
			{
				IComboBox comboBox = Caller as IComboBox;
				// A mode missing from the table shows as the Basic name, through the fallback in
				// GetChartDisplayModeName.
				comboBox.SelectedText = GetChartDisplayModeName(formMap.MapControl.Map.ChartSetting.DisplayModeChart);
			}
		}

		private static Dictionary<DisplayModeChart, string> ChartDisplayModes
		{
			get
			{
				if (m_chartDisplayModes == null)
				{
					m_chartDisplayModes = new Dictionary<DisplayModeChart, string>();

					m_chartDisplayModes.Add(DisplayModeChart.Basic, ChartModuleResources.String_Basic);
					m_chartDisplayModes.Add(DisplayModeChart.Standard, ChartModuleResources.String_Standard);
					m_chartDisplayModes.Add(DisplayModeChart.Other, ChartModuleResources.String_Other);
				}
				return m_chartDisplayModes;
			}
		}

		internal static DisplayModeChart GetChartDisplayMode(string name)
		{
			// Matching uses exact, case-sensitive string equality. A name not in the table, such
			// as empty text, yields Basic.
			DisplayModeChart chartDisplayMode = DisplayModeChart.Basic;
			try
			{
				foreach (KeyValuePair<DisplayModeChart, string> pair in ChartDisplayModes)
				{
					if (pair.Value.Equals(name))
					{
						chartDisplayMode = pair.Key;
						break;
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return chartDisplayMode;
		}

		internal static string GetChartDisplayModeName(DisplayModeChart chartDisplayMode)
		{
			// An unmapped mode makes the indexer throw KeyNotFoundException, which is logged, and
			// the Basic name is returned instead.
			string displayMode = ChartModuleResources.String_Basic;
			try
			{
				displayMode = ChartDisplayModes[chartDisplayMode];

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return displayMode;
		}

		public override void Run()
		{
			try
			{
				IComboBox comboBox = Caller as IComboBox;

				FormMap formMap = _PluginMapView.CurrentFormMap;
				DisplayModeChart chartDisplayMode = _CtrlActionChartDisplayMode.GetChartDisplayMode(comboBox.SelectedText);
				// The mode is written and the map redrawn only when the mode actually changes, so
				// reselecting the current entry causes no refresh.
				if (formMap.MapControl.Map.ChartSetting.DisplayModeChart != chartDisplayMode)
				{
					formMap.MapControl.Map.ChartSetting.DisplayModeChart = chartDisplayMode;
					formMap.MapControl.Map.Refresh();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				// Disabled unless the current map form has a map holding at least one chart layer.
				// Any exception leaves the item enabled.
				if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
				{
					enable = false;
				}
			}
			catch
			{
			}
			return enable;
		}

        /// <summary>
        /// The item acts as a drop-down, not a toggle, so it reports Unchecked unconditionally.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
	}
}
