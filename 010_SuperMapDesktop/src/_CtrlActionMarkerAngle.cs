/*
 * Combo box that edits the marker angle of the selected point elements. The constructor switches
 * the box to double input. Run parses the text, reduces it modulo 360, applies it through
 * SetEnableGeoStyle, which calls ChangeGeoStyle, and writes the reduced value back.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 标注角度动作类
    /// </summary>
    internal class _CtrlActionMarkerAngle : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionMarkerAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                IComboBox combobox = this.Caller as IComboBox;
                combobox.TextType = TextType.Double;
                this.EnableType = _StyleCtrlAction.EnableType.Point;
                this.m_funID = FunctionID.LayoutViewMarkerAngle;
            }
            catch
            {
            }
        }

        protected override void SetUIStyle()
        {
            try
            {
                IComboBox combobox = this.Caller as IComboBox;
                // Shows the angle of CurrentStyle; this method is also used by Run to restore the
                // box after bad input.
                combobox.SelectedText = this.CurrentStyle.MarkerAngle.ToString();
            }
            catch
            {
            }
        }

        protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed double; any other type throws, the exception is
                // logged, and the style is returned unchanged.
                style.MarkerAngle=(double)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override void Run()
        {
            IComboBox combobox = this.Caller as IComboBox;
            double angle = 0;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
                angle = Convert.ToDouble(combobox.SelectedText);
                // C# % keeps the sign of the dividend: 450 becomes 90, 720 becomes 0, and -30
                // stays -30.
                angle = angle % 360;
                this.SetEnableGeoStyle(angle);
                combobox.SelectedText = angle.ToString();
            }
            catch
            {
                // Unparsable text, or any failure while applying, resets the box to the current
                // style's angle.
                this.SetUIStyle();
            }
        }
    }
}
