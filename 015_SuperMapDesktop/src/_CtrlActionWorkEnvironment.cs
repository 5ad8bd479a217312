/*
 * Drives the work-environment combo box. The constructor fills it with every work environment name
 * and selects the active one. Run switches the application to the entry the user picked. A switch
 * needs the Super or Basic desktop flag and a successful close of all open forms; if closing
 * fails, the selection is reset to the environment still active. Errors are caught, and their
 * stack traces go to the application output.
 */
using System;
using static SuperMap.Desktop.CommonToolkit;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作环境下下拉框事件
    /// </summary>
    internal class _CtrlActionWorkEnvironment : CtrlAction
    {

        /// <summary>
        /// _CtrlActionWorkEnvironment构造函数
        /// </summary>
        /// <param name="caller">The Caller.</param>
        /// <param name="formClass">The FormClass.</param>
        public _CtrlActionWorkEnvironment(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Filling happens at construction, so the combo box lists environments before the
            // first Run; the returned bool is ignored here.
            InitializeComboBox();
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // DesktopType is tested as a flag set, with each check masking one flag. isSuper
                // is true whenever the Super bit is present, whatever other bits are set.
                bool isSuper = ((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Super) == DesktopType.Super;
                bool isBasic = ((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Basic) == DesktopType.Basic;
                if (!isSuper && !isBasic)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                IComboBox comboBox = this.Caller as IComboBox;
                // Picking the text equal to _XMLTag.g_strWorkEnvironment, compared without regard
                // to case, causes no switch.
                if (!comboBox.SelectedText.Equals(_XMLTag.g_strWorkEnvironment, StringComparison.InvariantCultureIgnoreCase))
                {
                    // All forms must close before switching. After setting the name, the combo box
                    // is refilled from the manager so it shows the name the manager actually
                    // holds.
                    if (Application.ActiveApplication.MainForm.FormManager.CloseAll(true))
                    {
                        Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironmentName = comboBox.SelectedText;
                        comboBox.SelectedText = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironmentName;
                    }
                    else
                    {
                        // Closing was refused, so the selection is put back to the environment
                        // that is still active.
                        comboBox.SelectedText = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironmentName;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取选中的工作环境名称
        /// </summary>
        /// <returns></returns>
        internal string GetSelectWorkEnvironment()
        {
            IComboBox comboBox = this.Caller as IComboBox;
            return comboBox.SelectedText;
        }

        /// <summary>
        /// 初始化下拉项，返回值表示是否有选项
        /// </summary>
        /// <returns>bool</returns>
        internal bool InitializeComboBox()
        {
            bool result = false;
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.Items.Clear();
                // Runs before WorkEnvironmentManager.Items is read; its return value is not used.
                _PluginCustomize.GetPluginCustomize();
                for (int i = 0; i < Application.ActiveApplication.WorkEnvironmentManager.Items.Count; i++)
                {
                    WorkEnvironment item = Application.ActiveApplication.WorkEnvironmentManager.Items[i];
                    comboBox.Items.Add(item.Name);
                }
                // With no active environment, nothing is selected after the Clear above.
                if (Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment != null)
                {
                    comboBox.SelectedText = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.Name;
                }
                // True only when at least one name was added; an exception anywhere above leaves
                // it false.
                result = comboBox.Items.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
