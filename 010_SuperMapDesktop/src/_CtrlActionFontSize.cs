/*
 * Keeps a font-size combo box in step with the text style of the selected layout text. SetUIStyle
 * and the two layout event handlers turn the style's FontHeight into a font size for display. Run
 * parses the combo box text and hands the number to the base SetTextStyle, and the ChangeTextStyle
 * override turns it back into a map height. The m_isSelectedChange flag is raised while SetUIStyle
 * writes the combo box, and Run does nothing while it is raised, so a display update is not
 * written back to the style as if the user had edited it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置字体大小 
    /// </summary>
    internal class _CtrlActionFontSize : _CtrlActionTextStyle
    {
        /// <summary>
        /// 是否空间树选择项发生变化
        /// </summary>
        private bool m_isSelectedChange;


        public _CtrlActionFontSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_isSelectedChange = false;
        }


        public override void MapLayoutControl_EditHandleMove(object sender, EditHandleEventArgs e)
        {
            try
            {
                // Only a single GeoText being dragged is handled; with several geometries or a
                // non-text geometry the combo box keeps its current text.
                if (e.EditGeometries.Length == 1 && e.EditGeometries[0] is GeoText)
                {
                    FormLayout formLayout = Application.ActiveForm as FormLayout;
                    GeoText geoText = e.EditGeometries[0] as GeoText;
                    TextStyle style = geoText.TextStyle;
                    IComboBox combox = this.Caller as IComboBox;
                    double fontSize = CommonToolkit.FontWrap.MapHeightToFontSize(style.FontHeight, formLayout.MapLayoutControl, style.IsSizeFixed);
                    // Shown with two decimals here, so 10.456 becomes "10.46", whereas SetUIStyle
                    // shows one decimal.
                    combox.SelectedText = fontSize.ToString("0.00");
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void MapLayout_Drawn(object sender, MapLayoutDrawnEventArgs e)
        {
            try
            {
                // Refreshes only while the action is enabled, so drawing a layout that has no
                // editable text leaves the combo box alone.
                if (IsEnable)
                {
                    this.SetUIStyle();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void SetUIStyle()
        {
            // Raised before the combo box is written, so a Run call made during this update skips
            // applying the value.
            m_isSelectedChange = true;
            try
            {
                FormLayout form = Application.ActiveForm as FormLayout;
                double fontSize = CommonToolkit.FontWrap.MapHeightToFontSize(CurrentTextStyle.FontHeight,
                    form.MapLayoutControl.MapLayout, CurrentTextStyle.IsSizeFixed);
                IComboBox comboBox = this.Caller as IComboBox;
                // "F01" gives one decimal, so a computed 10.456 shows as "10.5".
                comboBox.SelectedText = fontSize.ToString("F01");
                m_isSelectedChange = false;
            }
            catch
            {
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutTextSize);
                if (!this.m_isSelectedChange)
                {
                    IComboBox comboBox = this.Caller as IComboBox;
                    double value;
                    FormLayout form = _PluginLayoutView.CurrentFormLayout;
                    // Text that is not a number, such as an empty box, restores the displayed size
                    // from the current style and changes nothing.
                    if (!double.TryParse(comboBox.SelectedText, out value))
                    {
                        this.SetUIStyle();
                    }
                    else
                    {
                        this.SetTextStyle(value);
                    }
                    value = CommonToolkit.FontWrap.MapHeightToFontSize(CurrentTextStyle.FontHeight, form.MapLayoutControl.MapLayout, CurrentTextStyle.IsSizeFixed);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutTextSize);
            }
        }

        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                FormLayout form = Application.ActiveForm as FormLayout;
                // changeData must be a boxed double; any other type throws here, the exception is
                // logged, and the style is returned without changes.
                double fontSize = (double)changeData;
                double fontHeight = CommonToolkit.FontWrap.FontSizeToMapHeight(fontSize, form.MapLayoutControl.MapLayout, style.IsSizeFixed);
                // For fixed-size text the height is capped at 25.5, so a computed 30.0 is stored
                // as 25.5; text that is not fixed-size has no cap.
                if (style.IsSizeFixed && fontHeight > 25.5)
                {
                    fontHeight = 25.5;
                }
                style.FontHeight = fontHeight;
                // Width is reset to 0 each time the height is set.
                style.FontWidth = 0;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override bool Enable()
        {
            // Adds no conditions, so availability is exactly what the base text-style action
            // reports.
            bool isEnable = base.Enable();
            return isEnable;
        }
    }
}
