/*
 * Opens the cut/fill altitude dialog as a modal window, and enables the command only while the
 * workspace holds at least one data source that is not read-only.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 挖填方区域的分析。
    /// 挖方高度表示用于开挖的高度
    /// 填方高度表示你想要覆盖（或填入）到区域上的高度
    /// 挖填方区域的分析:如果一个单元的挖填方高度有效并且非零，那么就可以确定挖填方区域
    /// 挖填方体积表示被计算地表的体积
    /// 挖填方面积代表被计算的地表区域
    /// </summary>
    public class _CtrlActionCutFillAltitude : CtrlAction
    {
        public _CtrlActionCutFillAltitude(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            _FormCutFillAltitude frmAltitude = new _FormCutFillAltitude();
            // ShowDialog blocks until the dialog closes, so Run returns only after the user is
            // done with it.
            frmAltitude.ShowDialog();
        }

        /// <summary>
        /// 只要有一个可读写的数据源就激活
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool success = false;
            try
            {
                // The loop stops at the first writable data source. Any exception while walking
                // the data sources is swallowed and leaves the command disabled.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        success = true;
                        break;
                    }
                }
            }
            catch (Exception)
            { }

            return success;
        }
    }
}
