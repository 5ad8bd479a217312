/*
 * Keeps an area-unit combo box in step with the scene measurement's area unit and writes the
 * user's choice back to it. UpdateControl runs whenever the ribbon tab changes or the form is
 * activated. It shows the name of SceneMeasure.AreaUnit when a FormScene is active, and the
 * square-meter name otherwise. Run turns the trimmed combo text back into a unit and assigns it.
 */
using System;
using System.Windows.Forms;
using FormControlEvents = SuperMap.Desktop.FormControlEvents;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneAreaUnit : _CtrlActionSceneMeasure
    {
        public _CtrlActionSceneAreaUnit(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #region 重写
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
            try
            {
                // Caller is the ribbon item that owns this action and is used here as a combo box.
                IComboBox comboBox = Caller as IComboBox;
                FormScene formScene = Application.ActiveForm as FormScene;
                if (formScene != null)
                {
                    comboBox.SelectedText = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitName(SceneMeasure.AreaUnit);
                }
                else
                {
                    // With no scene form active, the box falls back to the name built from
                    // Unit.Meter.
                    comboBox.SelectedText = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitName(Unit.Meter);
                }
            }
            catch (Exception ex)
            {
                // Failures while syncing the box are logged under the area-measurement function
                // id.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.O_3DMeasureArea);
            }
        }

        public override void Run()
        {
            try
            {
                //统计功能使用情况
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.C_RecordFunctionSceneAreaUnit);

                // Trim ensures that stray spaces around the displayed text do not change the unit
                // lookup.
                string strselection = (Caller as IComboBox).SelectedText.Trim();
                SceneMeasure.AreaUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitType(strselection);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.C_RecordFunctionSceneAreaUnit);
            }
        }
        public override CheckState Check()
        {
            // A combo box has no toggle state, so it is always reported unchecked.
            return CheckState.Unchecked;
        }
        public override bool Enable()
        {
            bool enable = false;
            // Enabled for any form implementing IFormScene, while UpdateControl tests the concrete
            // FormScene class.
            IFormScene formScene = Application.ActiveForm as IFormScene;
            if (formScene != null)
            {
                enable = true;
            }
            return enable;
        }
        #endregion
    }
}
