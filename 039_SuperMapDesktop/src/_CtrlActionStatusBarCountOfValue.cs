/*
 * Drives a status-bar text box for the attribute table. Each selection change clears the caller's
 * text, which requires the caller to be an ITextBox; otherwise the failure is logged. Run does
 * nothing, and Enable is true only while the active form is a tabular form.
 */
using System;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性表状态栏列数量
    /// </summary>
    internal class _CtrlActionStatusBarCountOfValue : CtrlAction
    {
        public _CtrlActionStatusBarCountOfValue(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void SuperTabular_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                ITextBox ctrlCountOfValue = this.Caller as ITextBox;
                ctrlCountOfValue.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            

        }

        public override void Run()
        {

        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                enable = superTabular != null;
            }
            catch
            {
                // ignored
            }
            return enable;
        }
    } 
}
