/*
 * Binds a combo box to the distance unit of the scene measurement that the base class provides.
 * Ribbon tab changes and activation refresh the box from the measurement's unit, or show meters
 * when the active form isn't a FormScene. Run reads the selected text back into a unit and sets it
 * on the measurement. The action is enabled only when the active form is an IFormScene, and it
 * never reports a checked state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;



namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景测量距离单位
    /// </summary>
    internal class _CtrlActionSceneDistanceUnit : _CtrlActionSceneMeasure
    {
        public _CtrlActionSceneDistanceUnit(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Switching ribbon tabs refreshes the box so it shows the unit of the scene that is active
        /// now.
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
            return;
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 更新此Action的状态
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IComboBox resultStatistics = this.Caller as IComboBox;
                // This test uses the concrete FormScene type, while Enable tests the IFormScene
                // interface.
                FormScene formScene = Application.ActiveForm as FormScene;
                if (formScene != null)
                {
                    resultStatistics.SelectedText = CommonToolkit.UnitWrap.GetDistanceUnitName(this.SceneMeasure.DistanceUnit);
                }
                else
                {
                    // With no scene window the box falls back to the name for meters.
                    resultStatistics.SelectedText = CommonToolkit.UnitWrap.GetDistanceUnitName(Unit.Meter);
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.ResultStatistics);
            }
        }

        public override void Run()
        {
            try
            {
                // The run is recorded under MeasureScene before the unit changes.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MeasureScene);
                // The text is trimmed before lookup, so surrounding spaces don't change which unit
                // is found.
                string selectedText = (this.Caller as IComboBox).SelectedText.Trim();
                this.SceneMeasure.DistanceUnit = CommonToolkit.UnitWrap.GetDistanceUnitType(selectedText);
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.MeasureScene);
            }
        }

        public override CheckState Check()
        {
            // The combo box never shows a checked state.
            return CheckState.Unchecked;
        }


        public override bool Enable()
        {
            bool enabled = false;
            IFormScene formScene = Application.ActiveForm as IFormScene;
            if (formScene != null)
            {
                enabled = true;
            }
            return enabled;
        }
    }
}
