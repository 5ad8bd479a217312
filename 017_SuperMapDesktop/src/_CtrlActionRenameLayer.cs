/*
 * Puts the selected node of the layers tree into in-place text editing so the user can rename the
 * layer. The item is enabled only in a map form with exactly one selected layer node that is not a
 * ThemeUniform node, and it always reports itself unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRenameLayer : CtrlAction
    {
        public _CtrlActionRenameLayer()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RENAME);
                LayersTree tree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Run relies on Enable having ensured exactly one selection; with none, the index
                // throws and the error is reported under RENAME.
                LayersTreeNodeBase LayersNode = tree.SelectedNodes[0] as LayersTreeNodeBase;
                // Label editing is switched on for the tree before BeginEdit starts editing the
                // node's text.
                tree.LabelEdit = true;
                LayersNode.BeginEdit();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RENAME);
            }

        }

        public override bool Enable() 
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    LayersTree tree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (tree != null && tree.SelectedNodes.Length == 1)
                    {
                        LayersTreeNodeBase layersNode = tree.SelectedNodes[0] as LayersTreeNodeBase;
                        return (layersNode.Type != LayersTreeNodeDataType.ThemeUniform);
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 返回值设置菜单项选中状态
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
