/*
 * Command behind the datasource compaction item; it is always enabled and keeps a reference to a
 * compaction dialog that is cleared once that dialog closes.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 压缩数据源
    /// </summary>
    internal class _CtrlActionCompactDatasource : CtrlAction
    {
        private _FormCompactDatasource m_formCompactDatasource;

        public _CtrlActionCompactDatasource()
        {
        }

        public _CtrlActionCompactDatasource(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Dropping the reference on close lets a later open create a fresh dialog. An exception
        /// here is only reported to the output window as its stack trace.
        /// </summary>
        private void m_formCompactDatasource_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_formCompactDatasource = null;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件可用性
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            return true;
        }
    }
}
