/*
 * Opens the new-dataset dialog from a datasource node's context menu, preset to the point dataset
 * type. The command is enabled only when it has one writable datasource to act on.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 资源管理器，数据源节点右键菜单新建数据集
    /// </summary>
    internal class _CtrlActionNewDatasetContextMenu : CtrlAction
    {

        public _CtrlActionNewDatasetContextMenu()
        { }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Exactly one active datasource, and it must not be read-only; any exception while
                // checking leaves the command disabled.
                if (Application.ActiveDatasources.Length == 1 && !Application.ActiveDatasources[0].IsReadOnly)
                {
                    enable = true;
                }
            }
            catch
            { }
            return enable;

        }

        public override void Run()
        {
            try
            {
                _FormNewDataset newDatasetDialog = new _FormNewDataset();
                newDatasetDialog.Text = Properties.DataEditorResources.String_ToolStripMenuItem_NewDataset;
                newDatasetDialog.NewDatasetType = NewDatasetType.Point;
                // The dialog is modal, so Run returns only after it closes.
                newDatasetDialog.ShowDialog();

            }
            catch (Exception ex)
            {
                // Only the stack trace is written out, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
    }
}
