/*
 * Creates a new grid dataset. The action reports Grid as its dataset type and, when run, records
 * the function use and opens the new-grid dialog modally.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建Grid类型数据集的CtrlAction子类
    /// </summary>
    internal class _CtrlActionNewDatasetGrid : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetGrid()
            : base()
        {
        }

        public override DatasetType DatasetType
        {
            get
            {
                return DatasetType.Grid;
            }
        }

        public override void Run()
        {
            // Any exception from the usage record or from the dialog is caught, and its stack
            // trace is written to the output window.
            try
            {
                //新建栅格数据集
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataConvert_NewGridLayer);
                var frmBase = new _FormNewDatasetGrid();
                frmBase.ShowDialog();
            }
            catch (Exception ex)
            {
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
