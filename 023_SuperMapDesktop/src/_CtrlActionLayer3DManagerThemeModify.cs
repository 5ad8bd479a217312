/*
 * Opens the 3D theme property dialog for the dataset layer on the selected layer-tree node in the
 * active scene window. Run records the function run and start first, and records success only
 * after the dialog call returns. Any exception is written to output with the function ID.
 */
using System;
using SuperMap.Realspace;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerThemeModify : CtrlAction
    {
        public _CtrlActionLayer3DManagerThemeModify()
            : base()
        { 
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerThemeModify);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DManagerThemeModify);

                //先获取Layer3DsTree
                Layer3DsTree layer3DsTree = LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase node = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                // If the node's data is not a Layer3DDataset, this cast yields null, and that null
                // is passed on as is.
                Layer3DDataset datasetLayer3D = node.GetData() as Layer3DDataset;

                //弹出模态框
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // If this throws, the catch below runs and FunctionSuccess is skipped.
                _Theme3DToolkit.ShowTheme3DProperty(formScene, datasetLayer3D, FunctionID.Layer3DManagerThemeModify);

                //功能调用成功
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DManagerThemeModify);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerThemeModify);
            }
        }

    }
}
