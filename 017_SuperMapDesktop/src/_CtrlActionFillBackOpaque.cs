/*
 * Menu action that toggles the opaque-background flag of the current fill style. Run flips the
 * flag and hands the new value to the base class, ChangeGeoStyle writes that value into each style
 * it is given, and Check reports its state from a field that SetUIStyle refreshes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 填充不透明背景的控件
    /// </summary>
    internal class _CtrlActionFillBackOpaque : _CtrlActionChangedStyleBase
    {
        /// <summary>
        /// Holds the inverse of CurrentStyle.FillBackOpaque as of the last SetUIStyle call, and
        /// Check reads only this field.
        /// </summary>
        private bool m_backOpaque = false;
       
        public _CtrlActionFillBackOpaque(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Region;
            RefreshUI();
        }

        protected override void SetUIStyle()
        {
            this.m_backOpaque = !CurrentStyle.FillBackOpaque;
        }

        public override void Run()
        {
            try
            {
                //记录功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SymbolFillOpaque);

                // The negated flag is passed, so each run toggles: a style with FillBackOpaque
                // true is set to false, and the reverse.
                this.SetEnableGeoStyle(!CurrentStyle.FillBackOpaque);
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.SymbolFillOpaque);
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed bool; anything else throws, is logged, and the style
                // is returned unchanged.
                style.FillBackOpaque = (bool)changeData;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                // True here means the style's flag was false at the last SetUIStyle, so the item
                // then shows Checked.
                if (this.m_backOpaque)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
    }

}
