/*
 * Combo-box command tied to the shared MapMeasure.DistanceUnit. On ribbon tab changes and form
 * activation, UpdateControl shows the current unit name, or the meter name when no map window is
 * active. Run maps the selected text back to a unit through UnitWrap and stores it in MapMeasure,
 * logging any failure. The command is enabled only when the active form is a map form.
 */
using System;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 获取或设置当前地图的距离单位（动态控件）
    /// </summary>
    class _CtrlActionMapDistanceUnit : _CtrlActionMeasure
    {
        public _CtrlActionMapDistanceUnit(IBaseItem caller, IForm formClass)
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

        /// <summary>
        /// 更新控件的显示
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IComboBox dco = this.Caller as IComboBox;
                FormMap frmMap = Application.ActiveForm as FormMap;
                if (frmMap != null)
                {
                    // The name shown reflects the shared MapMeasure unit, which is the same for
                    // every map window.
                    dco.SelectedText = CommonToolkit.UnitWrap.GetDistanceUnitName(MapMeasure.DistanceUnit);
                }
                else
                {
                    // With no FormMap active, Meter is displayed, but MapMeasure.DistanceUnit is
                    // left as it was.
                    dco.SelectedText = CommonToolkit.UnitWrap.GetDistanceUnitName(Data.Unit.Meter);
                }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapMeasureDistanceUnitAction_UpdateControl);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapMeasureDistanceUnitAction_Run);
                IComboBox dco = this.Caller as IComboBox;
                // The selected text is passed to the lookup without trimming.
                string unitName = dco.SelectedText;
                // Setting MapMeasure.DistanceUnit changes the unit for later measurements, not
                // just for this window.
                MapMeasure.DistanceUnit = CommonToolkit.UnitWrap.GetDistanceUnitType(unitName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapMeasureDistanceUnitAction_Run);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The cast throws for a non-map form, which is caught and leaves enable false; a
                // null form passes the cast but fails the null test.
                if ((IFormMap)Application.ActiveForm != null && (IFormMap)Application.ActiveForm is IFormMap)
                {
                    enable = true;
                }
            }
            catch
            { }
            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
