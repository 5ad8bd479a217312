/*
 * Translates between the map's chart colour mode values and their localized display names, and
 * keeps a ribbon combo box in step with the active map's chart colour mode. When the tab changes
 * or the action is activated, the combo box text is set from the active map's mode. Run converts
 * the selected text back to a mode and applies it. A lazily built static table serves the lookups
 * in both directions. The action is disabled when there is no current map form, control or map, or
 * when the map has no chart layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    using Mapping = SuperMap.Mapping;
    internal class _CtrlActionChartColourMode : CtrlAction
    {
        /// <summary>
        /// Static cache shared by all instances. It is filled on first read through
        /// ChartColorModes.
        /// </summary>
        private static Dictionary<Mapping.ColourModeChart, string> m_chartColorModes;

        public _CtrlActionChartColourMode()
        { }
        public _CtrlActionChartColourMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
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
            // If the active form is not a map form, the combo box is left unchanged.
            FormMap activeChildForm = Application.ActiveForm as FormMap;
            if (activeChildForm != null)
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.SelectedText = GetChartColorModeName(activeChildForm.MapControl.Map.ChartSetting.ColourModeChart);
            }
        }

        private static Dictionary<Mapping.ColourModeChart, string> ChartColorModes
        {
            get 
            {
                // The table is filled once with three entries. Later reads return the same
                // instance.
                if (m_chartColorModes == null)
                {
                    m_chartColorModes = new Dictionary<SuperMap.Mapping.ColourModeChart, string>();
                    m_chartColorModes.Add(Mapping.ColourModeChart.DayBright, SuperMap.Desktop.Properties.ChartModuleResources.String_Day_Bright);
                    m_chartColorModes.Add(Mapping.ColourModeChart.Dusk, SuperMap.Desktop.Properties.ChartModuleResources.String_Dusk);
                    m_chartColorModes.Add(Mapping.ColourModeChart.Night, SuperMap.Desktop.Properties.ChartModuleResources.String_Night);
                }

                return m_chartColorModes;
            }
        }

        internal static Mapping.ColourModeChart GetChartColorMode(string name)
        {
            // DayBright is the fallback when no display name equals name, for example for null or
            // unrecognised text.
            Mapping.ColourModeChart mode = Mapping.ColourModeChart.DayBright;
            try
            {
                // The dictionary is keyed by mode, so finding a mode from its name means a linear
                // scan over the values, stopping at the first match.
                foreach (var colorMode in ChartColorModes)
                {
                    if (colorMode.Value.Equals(name))
                    {
                        mode = colorMode.Key;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return mode;
        }

        internal static String GetChartColorModeName(Mapping.ColourModeChart chartColorMode)
        {
            // If the mode is not in the table, the indexer throws KeyNotFoundException. That
            // exception is logged and the DayBright name is returned.
            String colorModeName = SuperMap.Desktop.Properties.ChartModuleResources.String_Day_Bright;
            try
            {
                colorModeName = ChartColorModes[chartColorMode];
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return colorModeName;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartColourMode);
                IComboBox comboBox = this.Caller as IComboBox;
                FormMap mapForm = _PluginMapView.CurrentFormMap;
                // Combo box text that matches no display name maps to DayBright, so that mode gets
                // applied.
                SuperMap.Mapping.ColourModeChart colorMode = GetChartColorMode(comboBox.SelectedText);
                // The map is redrawn only when the mode actually changes, so reselecting the
                // current mode costs nothing. A null current form throws here and is logged.
                if (mapForm.MapControl.Map.ChartSetting.ColourModeChart != colorMode)
                {
                    mapForm.MapControl.Map.ChartSetting.ColourModeChart = colorMode;
                        mapForm.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartColourMode);
            }
        }

        public override bool Enable()
        {
            bool enable = true;
            try
            {
                FormMap mapForm = _PluginMapView.CurrentFormMap;
                // Any exception while checking leaves the action enabled.
                if (mapForm == null || mapForm.MapControl == null || mapForm.MapControl.Map == null || !mapForm.MapControl.Map.ContainLayerChart())
                {
                    enable = false;
                }
            }
            catch
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            // The combo box action never shows a checked state.
            return CheckState.Unchecked;
        }
    }
}
