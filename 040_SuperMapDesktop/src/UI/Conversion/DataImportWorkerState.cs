using System.Windows.Forms;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 数据导入线程的数据管理
    /// </summary>
    internal class DataImportWorkerState
    {
        /// <summary>
        /// 批量导入Panel当中正在导入的数据行
        /// </summary>
        private DataGridViewRow m_row;
        /// <summary>
        /// 导入状态
        /// </summary>
        private ImportState m_state;

        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="state"></param>
        public DataImportWorkerState(DataGridViewRow row, ImportState state)
        {
            // The row and state are fixed at construction; both properties are read-only, so each
            // state change needs a new instance.
            this.m_row = row;
            this.m_state = state;
        }

        /// <summary>
        /// 批量导入Panel当中正在导入的数据行
        /// </summary>
        public DataGridViewRow Row
        {
            get
            {
                return this.m_row;
            }
        }

        /// <summary>
        /// 导入状态
        /// </summary>
        public ImportState State
        {
            get
            {
                return this.m_state;
            }
        }
    }
}
