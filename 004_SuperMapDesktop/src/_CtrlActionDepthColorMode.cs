/*
 * Ties a ribbon combo box to the two-shade or four-shade depth colouring of the active map's chart
 * display. On tab switches and form activation the box shows the label matching the map's
 * DisplayTwoShades flag, and Run turns the selected label back into that flag. The control is
 * enabled only for a map that contains a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionDepthColorMode : CtrlAction
	{
        public _CtrlActionDepthColorMode()
            : base()
		{
		}

        public _CtrlActionDepthColorMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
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
                // Maps the flag to one of two resource labels: true shows the two-shades text,
                // false shows the four-shades text.
                if (mapForm.MapControl.Map.ChartSetting.DisplayTwoShades)
                {
                    comboBox.SelectedText = ChartModuleResources.String_TwoShades;
                }
                else
                {
                    comboBox.SelectedText = ChartModuleResources.String_FoureShades;
                }
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDepthColorMode);
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                bool istwoshades = false;
                IComboBox comboBox = Caller as IComboBox;
                // Exact string comparison against the two-shades label. Any other text, including
                // the four-shades label or an empty selection, sets the flag to false.
                if (comboBox.SelectedText == ChartModuleResources.String_TwoShades)
                {
                    istwoshades = true;
                }

                // The map is updated and redrawn only when the flag actually changes.
                if (mapForm.MapControl.Map.ChartSetting.DisplayTwoShades != istwoshades)
                {
                    mapForm.MapControl.Map.ChartSetting.DisplayTwoShades = istwoshades;
                    mapForm.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDepthColorMode);
            }
		}

		public override bool Enable()
		{

            bool enable = true;
            try
            {
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // Requires a current map form whose map holds a chart layer. If the check throws,
                // the default true is returned.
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
