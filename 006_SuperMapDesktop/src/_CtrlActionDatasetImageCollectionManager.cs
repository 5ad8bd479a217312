/*
 * Opens the settings dialog for the image collection selected in the workspace tree. Run takes the
 * first selected node and checks that it is an image-collection node. It then shows the dialog
 * modally with that dataset. Any exception is written to the output window as a stack trace, for
 * example when the first selected item is not a workspace tree node.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetImageCollectionManager : CtrlAction
    {
        public _CtrlActionDatasetImageCollectionManager()
        {
        }

        public override void Run()
        {
            try
            {
                // 获取数据集。
                WorkspaceControl spaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (spaceControl != null)
                {
                    WorkspaceTreeNodeBase node = spaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    if (node.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollection)
                    {
                        DatasetImageCollection imageCollection = node.GetData() as DatasetImageCollection;
                        if (imageCollection != null)
                        {
                            FormDatasetImageCollectionSetting fmDatasetImageCollectionSetting = new FormDatasetImageCollectionSetting();
                            // The dataset is assigned before ShowDialog, which blocks until the
                            // user closes the dialog.
                            fmDatasetImageCollectionSetting.Dataset = imageCollection;
                            fmDatasetImageCollectionSetting.ShowDialog();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            // Always enabled. Run checks the selected node's type itself and does nothing for
            // other node types.
            return true;
        }
    }
}
