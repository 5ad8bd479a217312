/*
 * Toggle button that keeps a fixed-source flag for parallel copying. Each Run flips the flag, and
 * Check shows it as the checked state. Enable allows the button only while the active map form's
 * edit action is Offset.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Core.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  平行复制时 来源对象固定
    /// </summary>
    internal class _CtrlActionOffsetFixed : CtrlAction
    {
        /// <summary>
        /// Starts false and is not reset when the button becomes disabled, so the choice carries
        /// over into later offset sessions.
        /// </summary>
        private bool m_bFixed;
        public bool Fixed
        {
            get
            {
                return m_bFixed;
            }
        }
        
        public _CtrlActionOffsetFixed()
            : base()
        {
        }

        public _CtrlActionOffsetFixed(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Toggles regardless of Enable; a first run sets it to true, and a second run sets
                // it back to false.
                m_bFixed = !m_bFixed;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可用。
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveForm is FormMap)
                {
                    if ((Application.ActiveForm as FormMap).EditState.EditAction == EditStateAction.Offset)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            // A non-map form or any exception leaves the button disabled.
            return enable;
        }
       
        /// <summary>
        /// 选中状态。
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                if (m_bFixed)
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
