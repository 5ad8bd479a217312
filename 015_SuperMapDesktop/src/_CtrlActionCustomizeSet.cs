/*
 * Opens the customize dialog for the active work environment, after a license check and after all
 * open forms close. The main form is hidden while the modal dialog is up. On OK, the dialog's work
 * environment becomes active and the work environment combo box is rebuilt. On Cancel, an
 * environment applied during the dialog, if any, still becomes active. Cleanup in finally shows
 * the main form again and resets the cursor.
 */
using System;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCustomizeSet : CtrlAction
    {
        public _CtrlActionCustomizeSet(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            // Flag tests on DesktopType: either desktop bit lets the customize dialog open.
            // Neither bit shows the license error and returns.
            bool isDesktop = ((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.SuperMapDesktop) == DesktopType.SuperMapDesktop;
            bool isMultiply = ((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.SuperMapDesktopMultiply) == DesktopType.SuperMapDesktopMultiply;
            if (!isDesktop && !isMultiply)
            {
                System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // A refusal from any form to close skips the dialog entirely.
            if (Application.ActiveApplication.MainForm.FormManager.CloseAll(true))
            {
                FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                _FormCustomize formCustomize = null;
                // The wait cursor covers the dialog's construction and environment loading. It is
                // reset before ShowDialog because the main form is hidden while the dialog is
                // open.
                mainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Ribbon_Customize_Customize);

                    formCustomize = new _FormCustomize();
                    formCustomize.SetFormState(mainForm);
                    formCustomize.LoadWorkEnvironment(Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment);
                    mainForm.Visible = false;
                    mainForm.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.DialogResult result = formCustomize.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // Design mode is turned off before the environment is activated.
                        formCustomize.WorkEnvironment.IsDesigning = false;
                        Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment = formCustomize.WorkEnvironment;

                        //设置工作环境列表以及激活当前工作环境
                        IBaseItem ctrlActionWorkEnvironment = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionWorkEnvironment)];
                        (ctrlActionWorkEnvironment.CtrlAction as _CtrlActionWorkEnvironment).InitializeComboBox();                       
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // A null AppliedWorkEnvironment means nothing was applied before Cancel,
                        // so the previous environment stays active.
                        if (formCustomize.AppliedWorkEnvironment != null)
                        {
                            formCustomize.AppliedWorkEnvironment.IsDesigning = false;
                            Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment = formCustomize.AppliedWorkEnvironment;

                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged with the customize function ID and do not propagate.
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Ribbon_Customize_Customize);
                }
                finally
                {
                    // This cleanup runs for OK, Cancel, any other result, and exceptions, so the
                    // main form reappears once the dialog path has started.
                    mainForm.Visible = true;
                    System.GC.Collect();
                    mainForm.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }

        }
    }
}
