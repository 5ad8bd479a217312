/*
 * Ribbon combo box action that shows and sets the minimum object visible distance of 3D layers.
 * Enable decides which selections qualify: with one node, the current layer must be a CAD dataset
 * layer or a vector file layer; with several nodes, every selected layer must pass that same test.
 * Run reads the combo text and writes it to the current layer or to every selected layer. It then
 * calls UpdateControl to echo the value back and refreshes the scene.
 * FormScene_ActiveLayer3DsChanged and IsSamePropertyRestults keep the combo in step with the
 * selection, and blank it when a multi-selection holds differing values.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DMinVisibleDistance : _CtrlActionCurrentLayer3D
    {
        public _CtrlActionLayer3DMinVisibleDistance(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm form)
            : base(caller, form)
        {
        }
        /// <summary>
        /// A selection change only repaints the combo: one eligible layer shows its own value,
        /// several layers show the shared value or an empty box, and an empty selection leaves the
        /// text as it was.
        /// </summary>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            IComboBox currentComboBox = this.Caller as IComboBox;
            SuperMap.UI.Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            TreeNode[] nodes = (layer3dsTree).SelectedNodes;
            if (nodes.Length == 1)
            {
                if (this.CurrentLayer3D != null)
                {
                    SuperMap.Realspace.Layer3DDataset layer3DDataset = this.CurrentLayer3D as SuperMap.Realspace.Layer3DDataset;
                    SuperMap.Realspace.Layer3DVectorFile layer3DFile = this.CurrentLayer3D as SuperMap.Realspace.Layer3DVectorFile;
                    // Only CAD dataset layers and vector file layers show a value here, and Run
                    // and Enable use the same test.
                    if ((layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.CAD) || layer3DFile != null)
                    {
                        currentComboBox.SelectedText = this.CurrentLayer3D.MinObjectVisibleDistance.ToString();
                    }
                }
            }
            else if (nodes.Length > 1)
            {
                if (IsSamePropertyRestults())
                {
                    currentComboBox.SelectedText = this.CurrentLayer3D.MinObjectVisibleDistance.ToString();
                }
                else
                {
                    currentComboBox.SelectedText = string.Empty;
                }
            }
        }
        /// <summary>
        /// Compares every selected layer with the first one, so with distances 100, 100, 250 the
        /// loop stops at the third layer and returns false. It also returns false when Enable
        /// rejects the selection, and a single selection passes without any comparison.
        /// </summary>
        private bool IsSamePropertyRestults()
        {
            bool result = true;
            try
            {
                if (Enable())
                {
                    IFormScene iFormScene = Application.ActiveForm as IFormScene;
                    SuperMap.UI.Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    TreeNode[] nodes = (layer3dsTree).SelectedNodes;
                    if (nodes.Length > 1)
                    {
                        SuperMap.Realspace.Layer3D layerLast = (nodes[0] as Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Layer3D;
                        for (int i = 1; i < nodes.Length; i++)
                        {
                            SuperMap.Realspace.Layer3D layerCurrent = (nodes[i] as Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Layer3D;
                            if (layerCurrent.MinObjectVisibleDistance != layerLast.MinObjectVisibleDistance)
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, and result keeps whatever value it had when the
                // exception was thrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// Pushes the current layer's distance into the combo; the step is skipped when the action
        /// is disabled, so an ineligible layer never overwrites the text.
        /// </summary>
        internal override void UpdateControl()
        {
            try
            {
                IComboBox currentComboBox = this.Caller as IComboBox;
                if (Enable() && this.CurrentLayer3D != null)
                {
                    currentComboBox.SelectedText = this.CurrentLayer3D.MinObjectVisibleDistance.ToString();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DMenu_Property_MinVisibleDistance);
                IFormScene iFormScene = Application.ActiveForm as IFormScene;
                IComboBox currentComboBox = this.Caller as IComboBox;
                // Restricts the combo to numeric input before its text is read below.
                currentComboBox.TextType = TextType.Double;
                SuperMap.UI.Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                TreeNode[] nodes = (layer3dsTree).SelectedNodes;
                if (nodes.Length == 1)
                {
                    if (this.CurrentLayer3D != null)
                    {
                        SuperMap.Realspace.Layer3DDataset layer3DDataset = this.CurrentLayer3D as SuperMap.Realspace.Layer3DDataset;
                        SuperMap.Realspace.Layer3DVectorFile layer3DFile = this.CurrentLayer3D as SuperMap.Realspace.Layer3DVectorFile;
                        if ((layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.CAD) || layer3DFile != null)
                        {
                            double minDistance = this.CurrentLayer3D.MinObjectVisibleDistance;
                            // The first list entry always means 0; any other choice or typed text
                            // is converted to a number.
                            if (currentComboBox.SelectedIndex == 0)
                            {
                                minDistance = 0;
                            }
                            else
                            {
                                // If the text does not convert, the empty catch keeps the layer's
                                // existing distance, so the assignment below writes the old value
                                // back unchanged.
                                try
                                {
                                    minDistance = System.Convert.ToDouble(currentComboBox.SelectedText);
                                }
                                catch
                                {
                                }
                            }
                            // Writing the value and then calling UpdateControl makes the combo
                            // show the value now stored on the layer.
                            this.CurrentLayer3D.MinObjectVisibleDistance = minDistance;
                            UpdateControl();
                            iFormScene.SceneControl.Scene.Refresh();
                        }
                    }
                }
                else if (nodes.Length > 1)
                {
                    // -9999 marks that no valid number was entered. For example, text "abc" makes
                    // Parse throw, the marker survives and no layer is changed, while the control
                    // update and scene refresh still run. An entered value of exactly -9999 is
                    // handled the same way.
                    double minDistance = -9999;
                    if (currentComboBox.SelectedIndex == 0)
                    {
                        minDistance = 0;
                    }
                    else
                    {
                        try
                        {
                            minDistance = double.Parse(currentComboBox.SelectedText);
                        }
                        catch 
                        {
                        }
                    }
                    if (minDistance != -9999)
                    {
                        // Applies one value to every selected node; the direct cast requires each
                        // selected node to be a Layer3DsTreeNodeBase.
                        foreach (TreeNode node in nodes)
                        {
                            SuperMap.UI.Layer3DsTreeNodeBase nodeBase = (SuperMap.UI.Layer3DsTreeNodeBase)node;
                            SuperMap.Realspace.Layer3D layer3d = nodeBase.GetData() as SuperMap.Realspace.Layer3D;
                            layer3d.MinObjectVisibleDistance = minDistance;
                        }
                    }
                    UpdateControl();
                    iFormScene.SceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DMenu_Property_MinVisibleDistance);
            }  
        }
        /// <summary>
        /// Any exception during the checks leaves the action disabled.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                SuperMap.UI.Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3dsTree != null)
                {
                    TreeNode[] nodes = (layer3dsTree).SelectedNodes;
                    if (nodes.Length == 1)
                    {
                        if (this.CurrentLayer3D != null)
                        {
                            SuperMap.Realspace.Layer3DDataset layer3DDataset = this.CurrentLayer3D as SuperMap.Realspace.Layer3DDataset;
                            SuperMap.Realspace.Layer3DVectorFile layer3DFile = this.CurrentLayer3D as SuperMap.Realspace.Layer3DVectorFile;
                            if ((layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.CAD) || layer3DFile != null)
                            {
                                result = true;
                            }
                        }
                    }
                    else if (nodes.Length > 1)
                    {
                        // Every selected layer must be a CAD dataset layer or a vector file layer;
                        // the first one that is not sets false and ends the loop, so a mixed
                        // selection disables the control.
                        foreach (TreeNode node in nodes)
                        {
                            SuperMap.UI.Layer3DsTreeNodeBase nodeBase = (SuperMap.UI.Layer3DsTreeNodeBase)node;
                            SuperMap.Realspace.Layer3D layer3d = nodeBase.GetData() as SuperMap.Realspace.Layer3D;

                            SuperMap.Realspace.Layer3DDataset layer3DDataset = layer3d as SuperMap.Realspace.Layer3DDataset;
                            SuperMap.Realspace.Layer3DVectorFile layer3DFile = layer3d as SuperMap.Realspace.Layer3DVectorFile;
                            if ((layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.CAD) || layer3DFile != null)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            { }
            return result;
        }
    }

}
