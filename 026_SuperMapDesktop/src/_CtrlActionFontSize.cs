/*
 * Font size combo box for text. It converts between a text style's map height and a font size with
 * FontWrap, shows that size with two decimals, and applies a typed size to the text style through
 * the base class. While SetUIStyle writes the combo box, it raises m_isSelectedChange, and Run
 * ignores the combo box while that flag is set. This keeps a display refresh from applying the
 * size back to the text. The display is refreshed while a single text is edited, after each map
 * redraw, and whenever typed input does not parse.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFontSize : _CtrlActionTextStyle
    {
        /// <summary>
        /// True only while SetUIStyle is writing the combo box text.
        /// </summary>
        private bool m_isSelectedChange;

        public _CtrlActionFontSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                m_isSelectedChange = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void MapControl_EditHandleMove(object sender, EditHandleEventArgs e)
        {
            try
            {
                // Only one text geometry under edit drives the display. Several geometries, or one
                // that isn't text, leave the combo box as it is.
                if (e.EditGeometries.Length == 1 && e.EditGeometries[0] is GeoText)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    GeoText geoText = e.EditGeometries[0] as GeoText;
                    SuperMap.Data.TextStyle style = geoText.TextStyle;
                    IComboBox comboBox = this.Caller as IComboBox;
                    double height = CommonToolkit.FontWrap.MapHeightToFontSize(style.FontHeight, formMap.MapControl.Map, style.IsSizeFixed);
                    // Shown with two decimals; for example, 12.345 appears as 12.35.
                    comboBox.SelectedText = height.ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Map_Drawn(object sender, MapDrawnEventArgs e)
        {
            if (this.IsEnable)
            {
                // 用来修正地图绘制完成之后文本的大小。
                SetUIStyle();
            }
        }

        protected override void SetUIStyle()
        {
            // Set before the write and cleared after it. Because the catch is empty, the flag is
            // cleared even when the write fails.
            m_isSelectedChange = true;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                IComboBox comboBox = this.Caller as IComboBox;

                double height = CommonToolkit.FontWrap.MapHeightToFontSize(CurrentTextStyle.FontHeight, formMap.MapControl.Map, CurrentTextStyle.IsSizeFixed);
                comboBox.SelectedText = height.ToString("0.00");
            }
            catch { }
            m_isSelectedChange = false;
        }

        public override void Run()
        {
            try
            {
                // Counted on every call, including calls skipped because of the flag.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FontSizeText);

                if (!m_isSelectedChange)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    IComboBox comboBox = this.Caller as IComboBox;

                    double height;
                    // Text that does not parse as a number is overwritten with the current style's
                    // size.
                    if (!double.TryParse(comboBox.SelectedText, out height))
                    {
                        SetUIStyle();
                    }
                    else
                    {
                        // The size travels to the base as changeData and reaches ChangeTextStyle
                        // boxed, where it is unboxed as a double.
                        base.SetTextStyle(height);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FontSizeText);
            }
        }

        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                double size = (double)changeData;
                // Converts the typed size back into a map height for this map, taking fixed-size
                // text into account.
                double height = CommonToolkit.FontWrap.FontSizeToMapHeight(size, formMap.MapControl.Map, style.IsSizeFixed);
                // For fixed-size text, the converted height is capped at 25.5.
                if (style.IsSizeFixed && height > 25.5)
                {
                    height = 25.5;
                }
                style.FontHeight = height;
                //设置字体高度后，宽度要重新设置。
                style.FontWidth = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// Adds nothing to the base class's enable check.
        /// </summary>
        public override bool Enable()
        {
            return base.Enable();
        }
    }
}
