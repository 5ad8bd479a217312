/*
 * Menu command that shows the model cache upgrade form modally and keeps a reference to that form
 * only while it is open. The command is always enabled.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    internal class _CtrlActionModelUpgrade  : CtrlAction
    {
        /// <summary>
        /// Set in Run and set back to null by the FormClosed handler, so it refers to a form only
        /// while that dialog is showing.
        /// </summary>
        private FormModelCacheUpgrade m_formCacheUpgrade;
        public _CtrlActionModelUpgrade()
        {

        }

        public _CtrlActionModelUpgrade(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        // Opens the upgrade form, as the model convert command opens its own; nothing else opened it.
        public override void Run()
        {
            try
            {
                m_formCacheUpgrade = new FormModelCacheUpgrade();
                // The handler must be attached before ShowDialog, because ShowDialog blocks until
                // the form has closed and FormClosed has already fired by then.
                m_formCacheUpgrade.FormClosed += new FormClosedEventHandler(m_formCacheUpgrade_FormClosed);
                m_formCacheUpgrade.ShowDialog();
            }
            catch (Exception ex)
            {
                // Exceptions go to the output window as stack traces tagged as exceptions, so the
                // command itself never throws.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 模型缓存升级界面关闭事件
        /// </summary>
        private void m_formCacheUpgrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_formCacheUpgrade = null;    
            }
            catch(System.Exception ex) {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception );                
            }
          
            
        }
        public override bool Enable()
        {
            return true;
        }
    }
}
