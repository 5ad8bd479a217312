/*
 * Keeps a combo box and the sketch-mode flag of 3D layers in step, in both directions. When the
 * scene's active layers change, the first active layer sets the combo's index: 1 for sketch mode,
 * 0 otherwise. Run goes the other way: it sets IsSketchMode on each selected tree layer whose flag
 * differs from the combo, then refreshes the scene once if anything changed. Enable offers the
 * command only when at least one selected node is a CAD dataset layer or a model vector-file
 * layer, and the base action also allows it.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.UI;
    using SuperMap.Realspace;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System.Windows.Forms;

    internal class _CtrlActionLayer3DDisplayMode : CtrlAction
    {
        public _CtrlActionLayer3DDisplayMode(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                IFormScene activeForm = Application.ActiveForm as IFormScene;
                Layer3D layer3D = null;
                // With no active layers the combo keeps its current index, because UpdateControl
                // is not called.
                if (activeForm.ActiveLayer3Ds.Length > 0)
                {
                    layer3D = activeForm.ActiveLayer3Ds[0];
                    this.UpdateControl(layer3D);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        internal void UpdateControl(Layer3D layer3D)
        {
            try
            {
                IComboBox caller = base.Caller as IComboBox;
                // A null layer, or one not in sketch mode, maps to index 0, so only index 1 stands
                // for sketch mode.
                if ((layer3D != null) && layer3D.IsSketchMode)
                {
                    caller.SelectedIndex = 1;
                }
                else
                {
                    caller.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                // Usage is recorded only when Enable passes, but the mode change below runs either
                // way.
                if (this.Enable())
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.fidLayer3DDisplayMode);
                }
                IComboBox caller = base.Caller as IComboBox;
                // Any index other than 1 counts as normal mode; for example, index 0 sets
                // IsSketchMode to false on each selected layer that has it true.
                bool selectedSketchMode = caller.SelectedIndex == 1;
                bool needRefresh = false;
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    TreeNode[] selectedNodes = layer3DsTree.SelectedNodes;
                    foreach (TreeNode treeNode in selectedNodes)
                    {
                        // This is a direct cast, so a selected node of another type throws into
                        // the catch and stops the loop. Layers already changed keep their new
                        // mode, but the scene is not refreshed.
                        Layer3DsTreeNodeBase nodeBase = (Layer3DsTreeNodeBase) treeNode;
                        Layer3D data = nodeBase.GetData() as Layer3D;
                        // Nodes whose data is not a Layer3D are skipped. Layers already in the
                        // wanted mode are left alone, so they do not trigger a refresh.
                        if ((data != null) && (data.IsSketchMode != selectedSketchMode))
                        {
                            data.IsSketchMode = selectedSketchMode;
                            needRefresh = true;
                        }
                    }
                    // The scene is refreshed once after the loop rather than once per changed
                    // layer.
                    if (needRefresh)
                    {
                        ((Application.ActiveForm as FormScene).SceneControl.Scene).Refresh();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.fidLayer3DDisplayMode);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    foreach (TreeNode node in layer3DsTree.SelectedNodes)
                    {
                        Layer3DsTreeNodeBase nodeBase = (Layer3DsTreeNodeBase) node;
                        Layer3D data = nodeBase.GetData() as Layer3D;
                        Layer3DDataset dataset = data as Layer3DDataset;
                        Layer3DVectorFile file = data as Layer3DVectorFile;
                        // The first matching node ends the search, so a selection that mixes one
                        // CAD or model layer with other layers still enables the command.
                        if ((dataset != null) && (dataset.Dataset.Type == DatasetType.CAD))
                        {
                            enable = true;
                            break;
                        }
                        if ((file != null) && (file.DataType == Layer3DVectorFileDataType.MODEL))
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception while scanning leaves enable false, and the base action's Enable must
            // agree as well.
            return (enable && base.Enable());
        }
    }
}
