/*
 * Menu action that opens the modal form for building a 3D network, after checking the license. The
 * action is enabled only while the workspace has at least one datasource.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建
    /// </summary>
    internal class _CtrlActionBuild3DNetwork : CtrlAction
    {
        public _CtrlActionBuild3DNetwork(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                // The AND keeps only the network-editing bits of the desktop license. The check
                // passes only when every one of those bits is set.
                LicenseType type = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.GEOEDITNetType;
                if ((LicenseType.GEOEDITNetType != type))
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _FormBuild3DNetWork formBuildNetwork = new _FormBuild3DNetWork();
                    // The form is shown modally, so Run does not return until it is closed.
                    formBuildNetwork.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // Any exception is written to the output window with its stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                // Any exception while reading the workspace leaves the action disabled.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    isEnable = true;
                }
            }
            catch
            {
            }
            return isEnable;
        }
    }
}
