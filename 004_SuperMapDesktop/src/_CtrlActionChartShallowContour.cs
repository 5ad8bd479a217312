/*
 * Ties a ribbon combo box to the chart shallow contour setting of the active map. The constructor
 * limits the box to integer text and watches its edits. Tab switches and form activation load the
 * map's value into the box, and Run converts the box text and stores it on the map. Enable turns
 * the control on only when the current map contains a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionChartShallowContour : CtrlAction
	{
        public _CtrlActionChartShallowContour()
            : base()
        {
		}

        public _CtrlActionChartShallowContour(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The caller is cast to a combo box. Integer text typing is enforced here, and
            // conversion failures are handled in comboBox_TextChanged.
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
                // Refreshes the box from the active map each time the tab or form changes. If the
                // active form is not a map, the box is left unchanged.
                comboBox.SelectedText = mapForm.MapControl.Map.ChartSetting.ShallowContour.ToString();
            }
        }

        private void comboBox_TextChanged(object sender, EventArgs e)
        {
            IComboBox comboBox = Caller as IComboBox;

            FormMap mapForm = Application.ActiveForm as FormMap;
            try
            {
                // A cleared box is tolerated while editing. Unconvertible text such as "abc" falls
                // into the catch, which restores the map's current shallow contour.
                if (comboBox.SelectedText != null && comboBox.SelectedText != string.Empty)
                {
                    double newValue = Convert.ToDouble(comboBox.SelectedText);
                }
            }
            catch
            {
                comboBox.SelectedText = mapForm.MapControl.Map.ChartSetting.ShallowContour.ToString();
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
                    // Logged before conversion, so a rejected entry still counts as a run.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartShallowContour);
                    double newValue = Convert.ToDouble(comboBox.SelectedText);
                    // Writes and refreshes only on a real change. For example, text "5" when the
                    // contour is already 5 does nothing.
                    if (newValue != mapForm.MapControl.Map.ChartSetting.ShallowContour)
                    {
                        mapForm.MapControl.Map.ChartSetting.ShallowContour = newValue;
                        mapForm.MapControl.Map.Refresh();
                    }
                }
                catch
                {
                    // A bad entry makes the box show the stored value again. Failures that escape
                    // this handler are reported to the output window by the outer catch.
                    comboBox.SelectedText = mapForm.MapControl.Map.ChartSetting.ShallowContour.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartShallowContour);
            }
        }

		public override bool Enable()
		{

            bool enable = true;
            try
            {
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // Requires a current map form with a control, a map and a chart layer. If the
                // check throws, the result stays true.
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
            // This control never reports a checked state.
            return CheckState.Unchecked;
		}
	}
}
