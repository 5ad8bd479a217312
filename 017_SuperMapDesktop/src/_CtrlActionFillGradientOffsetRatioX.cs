/*
 * Edits the horizontal fill-gradient offset ratio of region styles through an integer up-down
 * control. SetUIStyle copies the current style's ratio into the control. Run hands the control's
 * value to the base class's SetEnableGeoStyle. ChangeGeoStyle writes a value into a given style.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFillGradientOffsetRatioX : _CtrlActionChangedStyleBase
    {
        public _CtrlActionFillGradientOffsetRatioX(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            this.RefreshUI();
        }

        protected override void SetUIStyle()
        {
            // The ratio is truncated to int for display. If Caller is not an IIntegerUpDown or
            // CurrentStyle is null, the exception is swallowed and the control keeps its old
            // value.
            try
            {
                (this.Caller as IIntegerUpDown).Value = (int)this.CurrentStyle.FillGradientOffsetRatioX;
            }
            catch
            {
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed int, such as the up-down Value. Any other type throws
                // before the assignment, and the style is returned unchanged.
                style.FillGradientOffsetRatioX = (int)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown nud = this.Caller as IIntegerUpDown;
                this.SetEnableGeoStyle(nud.Value);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override bool CheckEnable()
        {
            bool isEnable = base.CheckEnable();
            if (isEnable)
            {
                // A non-gradient fill has no offset to edit, so the control is disabled when
                // FillGradientMode is None even if the base check passed.
                isEnable = this.CurrentStyle.FillGradientMode != FillGradientMode.None ? true : false;
            }
            this.IsEnable = isEnable;
            return isEnable;
        }
    }
}
