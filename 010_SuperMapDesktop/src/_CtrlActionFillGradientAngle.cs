using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 填渐变角度
    /// </summary>
    internal class _CtrlActionFillGradientAngle : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionFillGradientAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            this.m_funID = FunctionID.mapLayout_Style_FillGradientAngle;
        }

        /// <summary>
        /// Shows the current gradient angle in the integer spin box. Convert.ToInt32 rounds a
        /// fractional angle, e.g. 30.6 becomes 31.
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                (this.Caller as IIntegerUpDown).Value = Convert.ToInt32(this.CurrentStyle.FillGradientAngle);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown integerDown = this.Caller as IIntegerUpDown;

                double angle = Convert.ToDouble(integerDown.Value);
                // Only values beyond plus or minus 360 are reduced, and the remainder keeps its
                // sign. For example, 370 gives 10 and -400 gives -40, while 360 and -360 pass
                // unchanged.
                if (angle > 360 || angle < -360)
                {
                    angle %= 360;
                }
                this.SetEnableGeoStyle(angle);
            }
            catch (Exception ex)
            {

                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed double. Anything else fails the cast, and the style
                // is returned unchanged.
                style.FillGradientAngle = (double)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        protected override bool CheckEnable()
        {
            bool enable = base.CheckEnable();
            if (enable && this.CurrentStyle != null)
            {
                if (this.CurrentStyle.FillGradientMode != FillGradientMode.None && this.CurrentStyle.FillGradientMode != FillGradientMode.Radial)
                {
                    enable = true;
                }
            }

            return enable;
        }
    }
}
