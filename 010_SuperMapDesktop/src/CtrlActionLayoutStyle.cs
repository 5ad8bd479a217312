/*
 * Three ribbon actions that edit the style of selected layout elements: fill colour, fill
 * background opacity and line width. Each action gets a value from its ribbon control in Run,
 * records the function ID with UserInfoManage and hands the value to SetEnableGeoStyle in
 * _CtrlActionLayoutStyleBase. Its ChangeGeoStyle override casts the changeData object back to the
 * type that Run passed. SetUIStyle does the reverse, copying CurrentStyle into the control or into
 * a cached field. Exceptions are written to the application output or swallowed, so a failure
 * never leaves these methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 填充色
    /// 依赖选择集，没有选择集不可用
    /// </summary>
    internal class _CtrlActionFillColor : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">工具条项</param>
        /// <param name="formClass">窗口类型</param>
        public _CtrlActionFillColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Region is given to the base's EnableType. The line-width action below sets Line
            // instead.
            EnableType = _StyleCtrlAction.EnableType.Region;

            // Run passes m_funID to UserInfoManage.FunctionRun.
            m_funID = FunctionID.LayoutFillColor;
        }

        /// <summary>
        /// 设置工具条项按钮的颜色
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                // If the caller is not an IColorButton, the as cast gives null and the next line
                // throws. The empty catch swallows this, so the button keeps its old colour.
                IColorButton colorButton = Caller as IColorButton;
                colorButton.Color = CurrentStyle.FillForeColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 改变风格
        /// </summary>
        /// <param name="style">地理风格</param>
        /// <param name="changeData">改变数据</param>
        /// <returns></returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed Color, which is what Run sends. Any other type throws
                // InvalidCastException, which is logged, and the style is returned unchanged.
                style.FillForeColor = (Color)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                IColorButton colorButton = Caller as IColorButton;
                // The colour currently shown on the button becomes the new fill foreground colour.
                SetEnableGeoStyle(colorButton.Color);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// 填充颜色背景是否显示
    /// 依赖选择集，没有选择集不可用
    /// </summary>
    internal class _CtrlActionFillBackOpaque : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// 背景透明度
        /// </summary>
        private bool m_backOpaque;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">工具条项</param>
        /// <param name="formClass">窗口类型</param>
        public _CtrlActionFillBackOpaque(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Region;

            m_funID = FunctionID.LayoutFillBackOpaque;
        }

        /// <summary>
        /// 设置用户界面风格
        /// </summary>
        protected override void SetUIStyle()
        {
            // The cached flag is the inverse of FillBackOpaque. For example, an opaque background
            // (true) caches false, and Check then reports Unchecked.
            m_backOpaque = !CurrentStyle.FillBackOpaque;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                // Sends the negation of the current value, so each run toggles it. For example,
                // FillBackOpaque true sends false.
                SetEnableGeoStyle(!CurrentStyle.FillBackOpaque);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变地理风格
        /// </summary>
        /// <param name="style">地理风格</param>
        /// <param name="changeData">改变的数据</param>
        /// <returns>改变之后的地理风格</returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // Unboxes the bool that Run passed. A non-bool value is logged and the style is
                // left as it was.
                style.FillBackOpaque = (bool)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 复选框的选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                // Check reads the field cached by the last SetUIStyle call, not CurrentStyle
                // directly.
                if (m_backOpaque == true)
                {
                    result = CheckState.Checked;
                }
            }
            
            catch
            {
            }

            return result;

        }
    }

    /// <summary>
    /// 线宽算法
    /// 依赖选择集，没有选择集不可用
    /// </summary>
    internal class _CtrlActionLineWidth : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">工具条项</param>
        /// <param name="formClass">窗口类型</param>
        public _CtrlActionLineWidth(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                IComboBox combobox = Caller as IComboBox;
                combobox.TextType = TextType.Double;
                EnableType = _StyleCtrlAction.EnableType.Line;

                m_funID = FunctionID.LayoutLineWidth;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置用户界面风格
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                IComboBox comboBox = Caller as IComboBox;
                // Shows the current style's line width as the combo box text.
                comboBox.SelectedText = CurrentStyle.LineWidth.ToString();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 改变地理风格
        /// </summary>
        /// <param name="style">地理风格</param>
        /// <param name="changeData">改变的数据</param>
        /// <returns>改变之后的地理风格</returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // Expects the boxed double that Run sends.
                style.LineWidth = (double)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                IComboBox comboBox = Caller as IComboBox;
                // -1 is the starting value, which the 0.1 check below would reject.
                double dNewWidth = -1;
                try
                {
                    // Non-numeric text throws here. The catch restores the current width in the
                    // box and returns without changing any style.
                    dNewWidth = Convert.ToDouble(comboBox.SelectedText);
                }
                catch
                {
                    comboBox.SelectedText = CurrentStyle.LineWidth.ToString();
                    return;
                }
                finally
                {
                    // Caps the width at 10, so 25 becomes 10. This finally block also runs on the
                    // early return above, where it changes nothing visible.
                    dNewWidth = dNewWidth > 10 ? 10 : dNewWidth;
                }

                // Widths under 0.1, negatives included, do not call SetEnableGeoStyle. The next
                // line still writes the value back to the box.
                if (dNewWidth >= 0.1)
                {
                    SetEnableGeoStyle(dNewWidth);
                }
                // Shows the capped value, so an entry of 25 is displayed as 10.
                comboBox.SelectedText = dNewWidth.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
        }
    }
}
