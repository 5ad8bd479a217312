/*
 * Keeps a ribbon combo box in step with the chart display type of the map in the active map
 * window, and applies the user's choice back to that map. Tab changes and window activation call
 * UpdateControl, which copies the map's DisplayTypeName into the box. Run writes the box's text
 * into the current map's chart setting and refreshes the map only when the value differs. Enable
 * offers the command only while the current map contains chart layers.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionChartDisplayType:CtrlAction
    {
        public _CtrlActionChartDisplayType()
        {
        }

        public _CtrlActionChartDisplayType(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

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
            // When the active form is not a map window, the box keeps whatever text it had before.
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.DisplayTypeName;
            }
        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayType);
                IComboBox comboBox = this.Caller as IComboBox;
                FormMap formMap =  _PluginMapView.CurrentFormMap;
                // Comparing first avoids a needless map refresh when the box already matches the
                // map, such as right after UpdateControl has filled it.
                if (formMap.MapControl.Map.ChartSetting.DisplayTypeName != comboBox.SelectedText)
                {
                    formMap.MapControl.Map.ChartSetting.DisplayTypeName = comboBox.SelectedText;
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.ChartDisplayType);
            }
        }

        public override bool Enable()
        {
            bool bRet = true;
            // An exception during the checks is swallowed and leaves bRet true, so the command
            // stays enabled.
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
                {
                    bRet = false;
                }
            }
            catch
            {
            }
            return bRet;
        }

        public override System.Windows.Forms.CheckState Check()
        {
          // This command's combo box never shows a checked state.
          return System.Windows.Forms.CheckState.Unchecked;
        }

    }
}
