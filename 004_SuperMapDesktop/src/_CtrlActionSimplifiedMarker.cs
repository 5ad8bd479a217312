/*
 * Ties a ribbon combo box to the choice between simplified and traditional chart markers on the
 * active map. Tab switches and form activation set the box to the label matching
 * IsSimplifiedMarker, and Run converts the chosen label back into that flag. Enable allows the
 * control only for a map that contains a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionSimplifiedMarker : CtrlAction
	{
        public _CtrlActionSimplifiedMarker(IBaseItem caller, IForm formClass)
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
                // True shows the simplified-marker label and false shows the traditional-marker
                // label. These are the only two values the box is given here.
                if (mapForm.MapControl.Map.ChartSetting.IsSimplifiedMarker)
                {
                    comboBox.SelectedText = ChartModuleResources.String_SimplifiedMarker;
                }
                else
                {
                    comboBox.SelectedText = ChartModuleResources.String_TraditonMarker;
                }
            }
        }

        public override void Run()
        {
            try
            {

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSimplifiedMarker);
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                bool issetsimplifed = false;
                IComboBox comboBox = Caller as IComboBox;
                // Only an exact match with the simplified label sets the flag. Every other text,
                // including an empty one, selects traditional markers.
                if (comboBox.SelectedText == ChartModuleResources.String_SimplifiedMarker)
                {
                    issetsimplifed = true;
                }

                // The setting is written and the map redrawn only when the choice differs from the
                // map's current state.
                if (mapForm.MapControl.Map.ChartSetting.IsSimplifiedMarker != issetsimplifed)
                {
                    mapForm.MapControl.Map.ChartSetting.IsSimplifiedMarker = issetsimplifed;
                    mapForm.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSimplifiedMarker);
            }
		}

		public override bool Enable()
		{

            bool enable = true;
            try
            {
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // Needs a current map form with a control, a map and a chart layer. An exception
                // keeps the default true.
                if (activeMapForm == null || activeMapForm.MapControl == null || activeMapForm.MapControl.Map == null|| !activeMapForm.MapControl.Map.ContainLayerChart())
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
            // The combo box is never reported as checked.
            return CheckState.Unchecked;
		}
	}
}
