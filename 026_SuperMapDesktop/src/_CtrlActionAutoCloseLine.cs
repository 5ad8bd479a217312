/*
 * Toggles automatic closing of drawn lines on the active map window's draw state, and reports that
 * setting back as the button's check state. Run reads the current value through Check and writes
 * its opposite. Every method re-reads the draw state from the active FormMap, so nothing happens
 * when the active form is not a map window.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自动闭合线
    /// </summary>
    internal class _CtrlActionAutoCloseLine : CtrlAction
    {
        public _CtrlActionAutoCloseLine(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
        {
        }

        /// <summary>
        /// Cached from the active map window on each call, and read only right after it is
        /// refreshed.
        /// </summary>
        private _DrawState m_drawState;
        public override void Run()
        {
            FormMap fromMap = Application.ActiveForm as FormMap;
            if (fromMap != null)
            {
                m_drawState = fromMap.DrawState;
                bool isCheck = this.Check() == CheckState.Checked ? true : false;
                if (isCheck)
                {
                    m_drawState.IsAutoCloseLine = false;
                }
                else
                {
                    m_drawState.IsAutoCloseLine = true;
                }
            }
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            FormMap fromMap = Application.ActiveForm as FormMap;
            if (fromMap != null)
            {
                m_drawState = fromMap.DrawState;
                if (m_drawState.IsAutoCloseLine)
                {
                    state = CheckState.Checked;
                }
            }

            return state;
        }

        public override bool Enable()
        {
            bool isEnable = false;
            FormMap fromMap = Application.ActiveForm as FormMap;
            if (fromMap != null)
            {
                m_drawState = fromMap.DrawState;
                isEnable = m_drawState.IsLineOptionEnabled();
            }

            return isEnable;
        }
    }
}
