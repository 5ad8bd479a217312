/*
 * A layer-tree context action that edits the color table of a 3D layer over a grid dataset. Enable
 * is true only when exactly one node is selected and its data is a Layer3DDataset whose dataset
 * type is Grid; Run repeats that check before doing anything. Run seeds a FormColorTable with the
 * grid's minimum and maximum and with the layer's current colors and grid values merged into one
 * ColorDictionary. On OK it splits the edited table back into a color list and a value list,
 * stores both on the layer's grid setting, reloads the layer and redraws the scene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层管理器中栅格影像文件，右键菜单显示的设置颜色映射
    /// </summary>
    internal class _CtrlActionLayer3DManagerSetColorTable:CtrlAction
    {
        public _CtrlActionLayer3DManagerSetColorTable()
        {
        }

        public _CtrlActionLayer3DManagerSetColorTable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null && layer3DsTree.SelectedNodes.Length == 1)
                {
                    Layer3DsTreeNodeBase layer3DsTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    Layer3DDataset layer3DDataset = layer3DsTreeNode.GetData() as Layer3DDataset;
                    if (layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.Grid)
                    {
                        FormColorTable formColorTable = new FormColorTable();
                        DatasetGrid datasetGrid = layer3DDataset.Dataset as DatasetGrid;
                        // The dialog's range comes from the grid's minimum and maximum values.
                        formColorTable.Initialize(datasetGrid.MinValue, datasetGrid.MaxValue);

                        // The grid setting is read before the dialog so the current color and
                        // value tables pre-fill the editor.
                        Layer3DSettingGrid setting = layer3DDataset.AdditionalSetting as Layer3DSettingGrid;
                         ColorDictionary colortable = _PluginRealspaceView.ToColorDictionary(datasetGrid.MinValue, datasetGrid.MaxValue, setting.ColorTable, setting.GridValueTable);
                         formColorTable.ColorTable.Add(colortable);
                        if (formColorTable.ShowDialog() == DialogResult.OK)
                        {
                            Colors colors = null;
                            List<double> grids = null;
                            // Splits the edited dictionary into a Colors object and a matching
                            // list of grid values, assigned to the setting as a pair.
                            _PluginRealspaceView.ToColorsAndGrids(formColorTable.ColorTable, out colors, out grids);
                            setting.ColorTable = colors;
                            setting.GridValueTable = grids;
                            // Reloads the layer before refreshing so the redraw uses the new
                            // tables.
                            layer3DDataset.UpdateData();
                            layer3DsTree.Scene.Refresh();
                        }

                    }
                }
            }
            catch(System.Exception ex)
            {
                // Logs only the stack trace, with no info type given.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null && layer3DsTree.SelectedNodes.Length == 1)
                {
                    Layer3DsTreeNodeBase layer3DsTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    Layer3DDataset layer3DDataset = layer3DsTreeNode.GetData() as Layer3DDataset;
                    if (layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.Grid)
                    {
                     // Any exception in the checks above is swallowed and leaves the action
                     // disabled.
                     enable = true;
                    }      
                }
            }
            catch
            {
            }

            return enable;
        }

        /// <summary>
        /// Always Unchecked; the action has no toggle state.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;

            return checkState;
        }
    }
}
