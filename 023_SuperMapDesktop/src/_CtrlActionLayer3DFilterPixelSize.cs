/*
 * Drives a ribbon combo box that sets the filter pixel size of 3D layers in the active scene.
 * Enable decides whether the command applies. With one selected tree node, the current layer must
 * be a CAD dataset layer or a vector file layer; with several selected nodes, every one of them
 * must be such a layer. UpdateControl shows the shared value in the combo box. Run parses the
 * combo box choice, writes it to the layer or to all selected layers, then calls UpdateControl and
 * refreshes the scene. The single-node case relies on CurrentLayer3D, which the base class fills
 * when the scene's active layers change.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System;
using SuperMap.Desktop.Enum;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DFilterPixelSize : _CtrlActionCurrentLayer3D
    {
        public _CtrlActionLayer3DFilterPixelSize(IBaseItem caller, IForm form)
            : base(caller, form)
        {
        }

        private bool IsSamePropertyRestults()
        {
            bool isSamePropertyRestults = true;
            try
            {
                if (this.Enable())
                {
                    Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (layer3DsTree != null)
                    {
                        TreeNode[] tvns = layer3DsTree.SelectedNodes;
                        if (tvns.Length > 1)
                        {
                            Layer3D layer3D = (tvns[0] as Layer3DsTreeNodeBase).GetData() as Layer3D;
                            for (int i = 1; i < tvns.Length; i++)
                            {
                                Layer3D tmpLayer = (tvns[i] as Layer3DsTreeNodeBase).GetData() as Layer3D;
                                if (tmpLayer.FilterPixelSize != layer3D.FilterPixelSize)
                                {
                                    isSamePropertyRestults = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    isSamePropertyRestults = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isSamePropertyRestults;
        }

        /// <summary>
        /// Shows the current filter pixel size; when Enable returns false nothing is written, so
        /// the combo box keeps its old text.
        /// </summary>
        internal override void UpdateControl()
        {
            try
            {
                if (this.Enable())
                {
                    IComboBox theComboBox = Caller as IComboBox;

                    Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (layer3DsTree != null)
                    {
                        TreeNode[] tvns = layer3DsTree.SelectedNodes;
                        if (tvns.Length == 1)
                        {
                            // With one selected node the value comes from CurrentLayer3D rather
                            // than from the tree node, so it depends on the base class having
                            // recorded exactly one active scene layer.
                            if (this.CurrentLayer3D != null)
                            {
                                Layer3DDataset layerDt = this.CurrentLayer3D as Layer3DDataset;
                                Layer3DVectorFile layerVF = this.CurrentLayer3D as Layer3DVectorFile;

                                // Same layer-type test as in Enable; other layer types leave the
                                // combo box unchanged.
                                if ((layerDt != null && layerDt.Dataset.Type == DatasetType.CAD) || layerVF != null)
                                {
                                    theComboBox.SelectedText = CurrentLayer3D.FilterPixelSize.ToString();
                                }
                            }
                        }
                        else if (tvns.Length > 1)
                        {
                            // Compares every selected layer against the first. For sizes 4, 4, 4
                            // the box shows 4; for 4 and 6 the loop stops at the second layer and
                            // the box is cleared.
                            bool isSame = true;
                            Layer3D layer3D = ((tvns[0] as Layer3DsTreeNodeBase).GetData() as Layer3D);
                            for (int i = 1; i < tvns.Length; i++)
                            {
                                Layer3D tmpLayer = (tvns[i] as Layer3DsTreeNodeBase).GetData() as Layer3D;
                                if (tmpLayer.FilterPixelSize != layer3D.FilterPixelSize)
                                {
                                    isSame = false;
                                    break;
                                }
                            }

                            if (isSame)
                            {
                                theComboBox.SelectedText = layer3D.FilterPixelSize.ToString();
                            }
                            else
                            {
                                theComboBox.SelectedText = string.Empty;
                            }
                        }
                    }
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
                // Reports the use of SetLayer3DFilterPixelSize to UserInfoManage before any layer
                // is changed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetLayer3DFilterPixelSize);

                IFormScene formScene = Application.ActiveForm as IFormScene;

                IComboBox theComboBox = (Caller as IComboBox);

                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                TreeNode[] tvns = layer3DsTree.SelectedNodes;
                if (tvns.Length == 1)
                {
                    if (this.CurrentLayer3D != null)
                    {
                        Layer3DDataset layerDt = this.CurrentLayer3D as Layer3DDataset;
                        Layer3DVectorFile layerVF = this.CurrentLayer3D as Layer3DVectorFile;

                        if ((layerDt != null && layerDt.Dataset.Type == DatasetType.CAD) || layerVF != null)
                        {
                            // Starts from the layer's present size, so text that fails to parse
                            // writes the same value back and leaves the layer as it was.
                            int pixelsize = CurrentLayer3D.FilterPixelSize;
                            // The first combo box entry is mapped to 0 instead of being parsed.
                            if (theComboBox.SelectedIndex == 0)
                            {
                                pixelsize = 0;
                            }
                            else
                            {
                                try
                                {
                                    // A parse error is swallowed here. For the text 12 the size
                                    // becomes 12; for text that is not a number it stays at the
                                    // value read above.
                                    pixelsize = int.Parse(theComboBox.SelectedText);
                                }
                                catch
                                { }
                            }

                            CurrentLayer3D.FilterPixelSize = pixelsize;

                            this.UpdateControl();
                            formScene.SceneControl.Scene.Refresh();
                        }
                    }
                }
                else if (tvns.Length > 1)
                {
                    // -9999 marks that no valid size was obtained. It remains only if the text
                    // does not parse, and then no layer is touched.
                    int pixelsize = -9999;
                    if (theComboBox.SelectedIndex == 0)
                    {
                        pixelsize = 0;
                    }
                    else
                    {
                        try
                        {
                            pixelsize = int.Parse(theComboBox.SelectedText);
                        }
                        catch
                        { }
                    }

                    if (pixelsize != -9999)
                    {
                        // Every selected node gets the same size, so layers that held different
                        // values all end up with one value.
                        foreach(TreeNode tvn in tvns)
                        {
                            Layer3DsTreeNodeBase node = tvn as Layer3DsTreeNodeBase;
                            Layer3D layer3D = node.GetData() as Layer3D;
                            layer3D.FilterPixelSize = pixelsize;
                        }
                    }

                    // The control is refreshed even when no layer changed, so the box again
                    // reflects the layers' actual values.
                    this.UpdateControl();
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SetLayer3DFilterPixelSize);
            }
        }

        public override bool Enable()
        {
            // Starts false, so a tree that is missing, an empty selection or any exception caught
            // below all leave the command disabled.
            bool enable = false;
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    TreeNode[] tns = layer3DsTree.SelectedNodes;
                    if (tns.Length == 1)
                    {
                        if (this.CurrentLayer3D != null)
                        {
                            Layer3DDataset layerDt = this.CurrentLayer3D as Layer3DDataset;
                            Layer3DVectorFile layerVF = this.CurrentLayer3D as Layer3DVectorFile;

                            if ((layerDt != null && layerDt.Dataset.Type == DatasetType.CAD) || layerVF != null)
                            {
                                enable = true;
                            }
                        }
                    }
                    else if (tns.Length > 1)
                    {
                        // A single selected layer that is neither a CAD dataset layer nor a vector
                        // file layer disables the command for the whole selection.
                        foreach (TreeNode tn in tns)
                        {
                            Layer3DsTreeNodeBase node = tn as Layer3DsTreeNodeBase;
                            Layer3D layer3D = node.GetData() as Layer3D;

                            Layer3DDataset layerDt = layer3D as Layer3DDataset;
                            Layer3DVectorFile layerVF = layer3D as Layer3DVectorFile;

                            if ((layerDt != null && layerDt.Dataset.Type == DatasetType.CAD) || layerVF != null)
                            {
                                enable = true;
                            }
                            else
                            {
                                enable = false;
                                break;
                            }
                        }

                    }
                }
            }
            catch (System.Exception)
            {
            }

            return enable;
        }

    }
}
