/*
 * Lets a ribbon combo box choose between symbolized and ordinary area boundaries on chart maps.
 * The combo box is the action's Caller. UpdateControl copies ChartSetting.IsSymbolizedAreaBoundary
 * into its text whenever the ribbon tab changes or the form is activated. Run reads the text back,
 * compares it with the symbolized-boundary resource string and writes the flag. Enable needs a
 * current map form with a chart layer.
 */
using System;
using SuperMap.Mapping;
using System.Windows.Forms;
using static SuperMap.Desktop.FormControlEvents;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSymbolizedAreaBoundary : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionSymbolizedAreaBoundary(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Acts only when the active form is a FormMap; other forms leave the combo box text as it
        /// is. Unlike Run, this method has no try/catch, so its exceptions reach the event caller.
        /// </summary>
        private void UpdateControl()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                IComboBox comboBox = this.Caller as IComboBox;
                if (formMap.MapControl.Map.ChartSetting.IsSymbolizedAreaBoundary)
                {
                    comboBox.SelectedText = ChartModuleResources.String_SymbolizedBoundary;
                }
                else
                {
                    comboBox.SelectedText = ChartModuleResources.String_OrdinaryBoundary;
                }
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSymbolizedAreaBoundary);
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                bool isSymbolizedAreaBoundary = false;
                IComboBox comboBox = this.Caller as IComboBox;
                // Any text other than the symbolized-boundary string, including the
                // ordinary-boundary one, counts as false.
                if (comboBox.SelectedText == ChartModuleResources.String_SymbolizedBoundary)
                {
                    isSymbolizedAreaBoundary = true;
                }
                // 符号化区边界显示
                if (iFormMap.MapControl.Map.ChartSetting.IsSymbolizedAreaBoundary != isSymbolizedAreaBoundary)
                {
                    iFormMap.MapControl.Map.ChartSetting.IsSymbolizedAreaBoundary = isSymbolizedAreaBoundary;
                    iFormMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.ChartSymbolizedAreaBoundary);
            }
        }

        public override bool Enable()
        {
            // Starts true. If the checks throw, the empty catch returns true.
            bool isEnable = true;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
                {
                    isEnable = false;
                }
            }
            catch
            {
            }
            return isEnable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // The boundary choice is shown through the combo box text, so this command always
            // reports Unchecked.
            return CheckState.Unchecked;
        }
    }
}
