/*
 * Opens the network-building dialog from a desktop action after checking that the license includes
 * one of two product flags. The action is enabled only when the workspace has at least one
 * datasource open.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>
    /// 建立网络数据集的实例化类，为网络分析工具提供要进行网络分析的数据集。
    /// </para>
    /// </summary>
    internal class _CtrlActionTopoBuildNetwork : CtrlAction
    {
          /// <summary>
        /// 建立网络的实例化类构造参数
        /// </summary>
        /// <param name="caller">IBaseItem接口的对象。</param>
        /// <param name="formClass">IForm接口的对象。</param>
        public _CtrlActionTopoBuildNetwork(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 定义建立网络数据集的实现
        /// </summary>
        public override void Run()
        {
            try
            {             
                // 网络分析模块的产品ID
                var aerialLicense = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.ProductAerial;
                // Each flag is tested with a bitwise AND whose result equals the flag only when
                // that bit is present. Example: a DesktopType holding ProductComplete gives
                // completeLicense equal to ProductComplete, so the dialog opens even without
                // ProductAerial.
                var completeLicense = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.ProductComplete;
                if (aerialLicense != LicenseType.ProductAerial && completeLicense != LicenseType.ProductComplete)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    // The function use is recorded before the dialog is created, and ShowDialog
                    // blocks until the user closes it.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.topoBuildNetwork);
                    var form = new _FormTopoBuildNetwork();
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported only by its stack trace in the output window; the
                // exception message is not written.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary> 实现IBaseItem的Enable接口属性。
        /// 判断是否有打开的数据源.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Any exception while reading the workspace leaves the result false, so the action
                // is shown disabled instead of failing.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    result = true;
                }
            }
            catch
            {
            } 
            return result;
        }
    }
}
