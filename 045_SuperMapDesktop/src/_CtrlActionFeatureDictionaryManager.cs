/*
 * Shows the feature dictionary manager as a modal dialog. The command always reports itself
 * enabled and never checked. Any exception from opening the dialog is written to the output window
 * as a stack trace.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFeatureDictionaryManager : CtrlAction
    {
        public _CtrlActionFeatureDictionaryManager()
        {
        }

        public _CtrlActionFeatureDictionaryManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FeatureDictionaryManager f = new FeatureDictionaryManager();
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // This assignment cannot throw, so the command is always enabled.
                enable = true;
            }
            catch
            {
            	// 不响应异常
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // Unchecked is returned unconditionally, so the item never shows a checked state.
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            return state;
        }
    }
}
