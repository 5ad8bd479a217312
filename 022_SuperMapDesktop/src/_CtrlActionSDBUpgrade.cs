/*
 * Command for upgrading SDB datasources. It is available only when the upgrade executable is
 * installed next to the application.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using System.Diagnostics;
using System.IO;
namespace SuperMap.Desktop
{
    using System.Diagnostics;
    using SuperMap.Data;
    using System.Windows.Forms;
    using SuperMap.UI;

    /// <summary>
    /// 升级sdb数据源
    /// </summary>
    internal class _CtrlActionSDBUpgrade : CtrlAction
    {
        private _FormUpGradeSDB m_formCacheUpgrade = null;

        public _CtrlActionSDBUpgrade()
        {
        }
        public _CtrlActionSDBUpgrade(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        private void m_formCacheUpgrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_formCacheUpgrade = null;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            string upgradeToolpath = "../Tools/UpGradeSDB/SDBtoUDBwithDefault/SDBToUDBDefault.exe";
            // GetFullPath resolves the leading "..". With a base directory of C:\App\Bin\, the
            // file checked is C:\App\Tools\UpGradeSDB\SDBtoUDBwithDefault\SDBToUDBDefault.exe.
            upgradeToolpath = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, upgradeToolpath));

            // Enabled only when that executable exists; File.Exists returns false for a missing
            // file rather than throwing.
            return System.IO.File.Exists(upgradeToolpath);

        }
    }
}
