using SuperMap.Data;
using SuperMap.Data.Processing;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Cache builder command for SuperMap Desktop
    /// </summary>
    internal class _CtrlActionWindowMapCacheBuilder : CtrlAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="_CtrlActionWindowMapCacheBuilder"/> class.
        /// </summary>
        public _CtrlActionWindowMapCacheBuilder()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_CtrlActionWindowMapCacheBuilder"/> class.
        /// </summary>
        /// <param name="caller">The caller.</param>
        /// <param name="formClass">The form class.</param>
        public _CtrlActionWindowMapCacheBuilder(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// The method called when tile builder form closed 
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void _CtrlActionWindowMapCacheBuilder_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The dialog is held in a static field on _CtrlActionCacheBuilderMap, so the check
                // keeps a second close, or a close after the other handler has cleared the field,
                // from touching a null reference.
                if (null != _CtrlActionCacheBuilderMap.m_formCacheBuilderMap)
                {
                    _CtrlActionCacheBuilderMap.m_formCacheBuilderMap.Dispose();
                    // Clearing the shared field means the next opening of the command builds a
                    // fresh dialog instead of reusing the disposed one.
                    _CtrlActionCacheBuilderMap.m_formCacheBuilderMap = null;
                }
            }
            catch
            {
                // Any failure while disposing is swallowed, so closing the dialog never raises an
                // error to the user.
                return;
            }
        }

        /// <summary>
        /// Handles the FormClosed event of the m_formCacheBuilderMap control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void m_formCacheBuilderMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Only drops the shared reference and leaves disposal to the form's own closing,
                // so the field never points at a closed dialog.
                _CtrlActionCacheBuilderMap.m_formCacheBuilderMap = null;
            }
            catch (Exception exc)
            {
                // Only the stack trace is written to the application output, marked as an
                // exception.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables this instance.
        /// </summary>
        /// <returns>会返回一个布尔的值  </returns>
        public override bool Enable()
        {
            //首先激活窗口并且当前窗口不为空
            bool enabled = Application.ActiveForm is IFormMap;
            // The command is enabled only while the active form is a map window, and disabled when
            // no form is active.
            return enabled;
        }

        /// <summary>
        /// Opens the map cache window on the active map window's map; it stays in the shared field until it closes.
        /// </summary>
        public override void Run()
        {
            try
            {
                FormMapCacheBuilder form = new FormMapCacheBuilder((Application.ActiveForm as IFormMap).MapControl.Map.Name);
                form.FormClosed += new FormClosedEventHandler(m_formCacheBuilderMap_FormClosed);
                _CtrlActionCacheBuilderMap.m_formCacheBuilderMap = form;
                form.Show();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 目前不需要被选中方法，写了空方法 
        /// </summary>
        /// <returns>没有返回值</returns>
        public override CheckState Check()
        {
            // The command is never shown as checked, whatever the map state.
            return CheckState.Unchecked;
        }
    }
}
