/*
 * Toggles whether text styles keep a fixed size, converting the font height so the text starts
 * from the same font size across the switch. ChangeTextStyle builds the new style from the
 * button's current check state. SetUIStyle caches the current style's flag, and Check reports that
 * cached value.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 改控件操作类
    /// </summary>
    internal class _CtrlActionTextStyleIsSizeFixed : _CtrlActionTextStyle
    {
        /// <summary>
        /// Mirrors the last style seen by SetUIStyle, and starts as Unchecked.
        /// </summary>
        private CheckState m_checkState;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionTextStyleIsSizeFixed(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                m_checkState = CheckState.Unchecked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变文本风格
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                IButton button = this.Caller as IButton;

                IFormMap formMap = Application.ActiveForm as IFormMap;
                SuperMap.UI.MapControl mapControl = formMap.MapControl as SuperMap.UI.MapControl;

                SuperMap.Mapping.Map map = mapControl.Map;

                //先转换
                double dFontSize = CommonToolkit.FontWrap.MapHeightToFontSize(style.FontHeight, map, style.IsSizeFixed);

                // Example: a font size of 10 gives 10 / 0.283 ≈ 35.34 here, and the fixed branch
                // then stores 3.534 after dividing by 10.
                double dMapHeight = dFontSize / 0.283;

                // The new flag is the inverse of the button, so a checked button turns fixed size
                // off.
                bool bIsSizeFixed = button.CheckState == CheckState.Checked ? false : true;
                if (bIsSizeFixed)
                {
                    style.FontHeight = dMapHeight / 10;
                }
                else
                {
                    // For non-fixed text the map height is recomputed from the font size against
                    // the current map.
                    dMapHeight = CommonToolkit.FontWrap.FontSizeToMapHeight(dFontSize, map, bIsSizeFixed);
                    style.FontHeight = dMapHeight;
                }


                style.IsSizeFixed = bIsSizeFixed;
            }
            catch (System.Exception ex)
            {
                // On failure the style is still returned, possibly with only some of the changes
                // applied.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 设置UI控件的状态
        /// </summary>
        protected override void SetUIStyle()
        {

            if (this.CurrentTextStyle.IsSizeFixed == true)
            {
                m_checkState = CheckState.Checked;
            }
            else
            {
                m_checkState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 返回单选组 check 状态
        /// </summary>
        /// <returns>返回check状态，注意可否多选。</returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                state = m_checkState;
            }
            catch
            {          
            }
            return state;
        }
    }
}
