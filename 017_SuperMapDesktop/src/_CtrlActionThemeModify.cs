/*
 * Map command that opens the theme property editor for a themed layer. Run takes the layer from
 * the node selected in the layers tree, not from the map's active layers. It passes that layer,
 * with the active map window and its function ID, to the theme toolkit. Enable instead checks the
 * active map window's first active layer, which must exist, not be disposed, and have both a theme
 * and a dataset.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using UICommonToolkit = SuperMap.Desktop.UI.CommonToolkit;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题地图修改
    /// </summary>
    internal class _CtrlActionThemeModify : CtrlAction
    {
        /// <summary>
        ///专题地图更改内容
        /// </summary>
        public _CtrlActionThemeModify()
        {
        }
        /// <summary>
        /// 专题地图更改内容
        /// </summary>
        public _CtrlActionThemeModify(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { 
        
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.thememodify_id);
                LayersTree layerTree = UICommonToolkit.LayersTreeWarp.GetLayersTree();
                // The selected node must be a layer node; any other node makes the cast throw, and
                // the exception is written to the output.
                Layer currentLayer = ((LayersTreeNodeLayer)layerTree.SelectedNode).Layer;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                _ThemeToolkit.ShowThemeProperty(formMap, currentLayer, FunctionID.thememodify_id);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // Each condition guards the next through short-circuit evaluation, so no member of
                // a null or disposed layer is read.
                if (formMap != null && formMap.ActiveLayers != null && formMap.ActiveLayers.Length > 0 && formMap.ActiveLayers[0] != null && !formMap.ActiveLayers[0].IsDisposed && formMap.ActiveLayers[0].Theme != null && formMap.ActiveLayers[0].Dataset != null)
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are written to the output and leave the command disabled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
