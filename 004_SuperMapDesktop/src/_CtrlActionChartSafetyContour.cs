/*
 * Ties a ribbon combo box to the chart safety contour setting of the active map. The constructor
 * limits the box to integer text and hooks its text changes. Switching tabs or activating a form
 * copies the map's current value into the box, and Run parses the box text and writes it back to
 * the map. Enable allows all of this only when the current map holds a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionChartSafetyContour : CtrlAction
	{
        public _CtrlActionChartSafetyContour()
            : base()
		{
		}

        public _CtrlActionChartSafetyContour(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The caller is assumed to be a combo box. TextType.Integer limits typing, and
            // comboBox_TextChanged catches any text that still fails to convert.
            IComboBox comboBox = caller as IComboBox;
            comboBox.TextType = TextType.Integer;
            comboBox.TextChanged += new EventHandler(comboBox_TextChanged);
		}

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            FormMap mapForm = Application.ActiveForm as FormMap;
            if (mapForm != null)
            {
                IComboBox comboBox = Caller as IComboBox;
                // Keeps the box showing the setting of whichever map form is active. When the
                // active form is not a map, the box is left unchanged.
                comboBox.SelectedText = mapForm.MapControl.Map.ChartSetting.SafetyContour.ToString();
            }
        }

        private void comboBox_TextChanged(object sender, EventArgs e)
        {
            IComboBox comboBox = Caller as IComboBox;

            FormMap mapForm = Application.ActiveForm as FormMap;

            try
            {
                if (comboBox.SelectedText != null && comboBox.SelectedText != string.Empty)
                {
                    double newValue = Convert.ToDouble(comboBox.SelectedText);
                }
            }
            catch
            {
                comboBox.SelectedText = mapForm.MapControl.Map.ChartSetting.SafetyContour.ToString();
            }
        }

        public override void Run()
        {
            try
            {
                IComboBox comboBox = Caller as IComboBox;
                FormMap mapForm = Application.ActiveForm as FormMap;
                try
                {
                    // The use is recorded before parsing, so it is logged even when the text is
                    // rejected.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSafetyContour);
                    double newValue = Convert.ToDouble(comboBox.SelectedText);
                    // Only a changed value is written and redrawn. For example, text "10" with a
                    // current contour of 10 skips the refresh.
                    if (newValue != mapForm.MapControl.Map.ChartSetting.SafetyContour)
                    {
                        mapForm.MapControl.Map.ChartSetting.SafetyContour = newValue;
                        mapForm.MapControl.Map.Refresh();
                    }
                }
                catch
                {
                    // On a parse or map failure the box reverts to the map's value. Anything that
                    // fails here as well reaches the outer catch and is reported to the output
                    // window.
                    comboBox.SelectedText = mapForm.MapControl.Map.ChartSetting.SafetyContour.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSafetyContour);
            }
        }

		public override bool Enable()
		{

            bool enable = true;
            try
            {
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // Disabled when there is no current map form, control or map, or when the map has
                // no chart layer. An exception leaves the default of true.
                if (activeMapForm == null || activeMapForm.MapControl == null || activeMapForm.MapControl.Map == null || !activeMapForm.MapControl.Map.ContainLayerChart())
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
            // Never shown as checked.
            return CheckState.Unchecked;
		}
	}
}
