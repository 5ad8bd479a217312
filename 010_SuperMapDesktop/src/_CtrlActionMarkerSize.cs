using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点符号大小
    /// </summary>
    internal class _CtrlActionMarkerSize : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionMarkerSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Point;
            IComboBox comboBox = this.Caller as IComboBox;
            // The combo box accepts doubles, matching the parse in Run.
            comboBox.TextType = TextType.Double;
            this.m_funID = FunctionID.mapLayout_Style_MarkerSize;
        }

        protected override void SetUIStyle()
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.SelectedText = this.CurrentStyle.MarkerSize.Width.ToString();
            }
            catch
            {

            }

        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                style.MarkerSize = (Size2D)changeData;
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
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
                IComboBox comboBox = this.Caller as IComboBox;

                // -1 marks "no valid input". A parse failure leaves it in place, resets the combo
                // box to the current size and applies nothing.
                double size_x = -1;
                double size_y = 3;
                try
                {
                    size_x = Convert.ToDouble(comboBox.SelectedText);
                }
                catch
                {
                    this.SetUIStyle();
                }

                // Markers are kept square: height always equals width, e.g. "2.5" gives
                // Size2D(2.5, 2.5).
                size_y = size_x;

                // Zero is accepted. Any negative width, whether typed or the sentinel, is skipped.
                if (size_x >= 0)
                {
                    this.SetEnableGeoStyle(new Size2D(size_x, size_y));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
        }

        public override bool Enable()
        {
            (Application.ActiveForm as FormLayout).StyleCtrlAction.CheckCurrentStyle();
            return base.Enable();
        }
    }
}
