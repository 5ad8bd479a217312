/*
 * Toggle command bound to the IsAutoSplitRegion flag of the active map form's draw state. Check
 * reports the flag, and Run sets it to the opposite of what Check reports. Enable follows
 * IsRegionOptionEnabled. Each method re-reads the draw state from the active form. When no FormMap
 * is active, Run does nothing, Check returns Unchecked and Enable returns false.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;

    /// <summary>
    /// 区域自动补充
    /// </summary>
    internal class _CtrlActionAutoCompleteRegion : CtrlAction
    {
        /// <summary>
        /// Overwritten from the active FormMap at the start of every call. Nothing stored here is
        /// relied on between calls.
        /// </summary>
        private _DrawState m_drawState;

        public _CtrlActionAutoCompleteRegion(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
        { }

        /// <summary>
        /// 设置参数并在事件触发后执行相应操作
        /// </summary>
        public override void Run()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                this.m_drawState = formMap.DrawState;
                // Check re-reads the flag, so Checked means the flag is currently true. For
                // example, true becomes false after Run.
                bool isChecked = Check() == CheckState.Checked;

                if (isChecked)
                {
                    this.m_drawState.IsAutoSplitRegion = false;
                }
                else
                {
                    this.m_drawState.IsAutoSplitRegion = true;
                }
            }
        }

        /// <summary>
        /// 获取控件选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                this.m_drawState = formMap.DrawState;
                if (this.m_drawState.IsAutoSplitRegion)
                {
                    check = CheckState.Checked;
                }
            }

            return check;
        }

        /// <summary>
        /// 获取控件可用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;

            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                this.m_drawState = formMap.DrawState;
                enable = this.m_drawState.IsRegionOptionEnabled();
            }

            return enable;
        }
    }
}
