/*
 * Combo-box command tied to the shared MapMeasure.DegreeFormat. UpdateControl runs on ribbon tab
 * changes and form activation and shows the current format name, or selects the first entry when
 * no map window is active. Run reads the chosen text, turns it into a format through UnitWrap, and
 * writes it back to MapMeasure. The command is enabled whenever the active form is a map form.
 */
using System;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 获取或设置当前的角度单位（动态控件）
    /// </summary>
    class _CtrlActionMapAngleUnit : _CtrlActionMeasure
    {
        public _CtrlActionMapAngleUnit(IBaseItem caller, IForm formClass)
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
                    // The displayed name comes from the shared MapMeasure setting, not from the
                    // particular map window.
                    dco.SelectedText = CommonToolkit.UnitWrap.GetDegreeFormatName(MapMeasure.DegreeFormat);
                }
                else
                {
                    // Without an active FormMap, the first entry is selected instead of showing
                    // the stored format.
                    dco.SelectedIndex = 0;
                }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapMeasureDistanceUnitAction_UpdateControl);
            }
        }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapMeasureAngleUnitAction_Run);
            IComboBox dco = this.Caller as IComboBox;
            // The text is trimmed before lookup. Run has no try block, so a non-combo Caller or a
            // failed lookup reaches the caller.
            string unitName = dco.SelectedText.Trim();
            MapMeasure.DegreeFormat = CommonToolkit.UnitWrap.GetDegreeFormatType(unitName);
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // A non-map active form makes the cast throw, which is caught and leaves enable
                // false; a null form passes the cast but fails the null test.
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
            // The combo box never shows a checked state.
            return CheckState.Unchecked;
        }
    }
}
