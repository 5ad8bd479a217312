/*
 * Template dataset command that reports Template as its new dataset type and enables itself only
 * while the workspace holds at least one datasource.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建模板数据集
    /// </summary>
    class _CtrlActionNewDatasetTemplate : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetTemplate()
            : base()
        { }

        /// <summary>
        /// 当控件内部条件发生改变时<br></br>
        /// 动态确定控件是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception while reading the datasource count leaves the command disabled, as
                // does an empty workspace.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }

        public override NewDatasetType newDatasetType
        {
            get
            {
                return NewDatasetType.Template;
            }
        }
    }
}
