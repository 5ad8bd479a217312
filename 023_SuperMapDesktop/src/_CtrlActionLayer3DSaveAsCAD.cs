/*
 * Offers a command that opens the CAD export dialog for a selected 3D dataset layer in the scene
 * layer tree. Enable checks the current tree selection and stores a qualifying layer in
 * m_ly3DDataset. Run then passes that stored layer to _FormLayer3DSaveAsCAD, so Run relies on an
 * earlier Enable call that returned true. Both methods write an exception's stack trace to the
 * output window instead of letting it propagate.
 */
using System;

using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Core;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    ///  导出为cad
    /// </summary>
    internal class _CtrlActionLayer3DSaveAsCAD : CtrlAction
    {
        /// <summary>
        /// Set only by Enable when it returns true; a later Enable that returns false leaves the
        /// earlier value in place.
        /// </summary>
        private Layer3DDataset m_ly3DDataset;

        public _CtrlActionLayer3DSaveAsCAD()
            : base()
        {
         
        }

        public override void Run()
        {
            try
            {

                Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();



                Layer3DsTreeNodeBase nodeBase = tree.SelectedNode as Layer3DsTreeNodeBase;

                SuperMap.Realspace.Layer3D layer = nodeBase.GetLayer3D();

                // The dialog receives the layer stored by the last successful Enable, not the node
                // just read from the tree.
                _FormLayer3DSaveAsCAD dlg = new _FormLayer3DSaveAsCAD(m_ly3DDataset);

                dlg.ShowDialog();

            }
            catch (Exception ex)
            {

                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layertree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();

                //取得选择的节点
                if (layertree != null)
                {
                    Layer3DsTreeNodeBase selectNode = layertree.SelectedNode as Layer3DsTreeNodeBase;
                    // A node that is not a Layer3DsTreeNodeBase, or none, gives null here, and the command stays
                    // disabled (an exception written on every ribbon check would refill the output window at once).
                    if (selectNode != null && selectNode.Type == Layer3DsTreeNodeDataType.LAYER)
                    {
                        // Selecting several nodes disables the command even if the focused node
                        // would qualify.
                        if (layertree.SelectedNodes.Length == 1)
                        {
                            Layer3D layer = selectNode.GetLayer3D();
                            Layer3DDataset Layer3Dset = layer as Layer3DDataset;

                            if (Layer3Dset != null)
                            {
                                // Only point, line and region datasets, 2D or 3D, qualify; a
                                // dataset of any other type leaves enable false.
                                if (Layer3Dset.Dataset.Type == DatasetType.Region ||
                                    Layer3Dset.Dataset.Type == DatasetType.Region3D ||
                                    Layer3Dset.Dataset.Type == DatasetType.Line ||
                                    Layer3Dset.Dataset.Type == DatasetType.Line3D ||
                                    Layer3Dset.Dataset.Type == DatasetType.Point ||
                                    Layer3Dset.Dataset.Type == DatasetType.Point3D)
                                {


                                    // A themed layer qualifies only with a unique-values or range
                                    // theme; any other theme type falls through, and the null
                                    // check below is also false, so enable stays false.
                                    if (Layer3Dset.Theme != null)
                                    {
                                        if (Layer3Dset.Theme.Type == Theme3DType.Unique || Layer3Dset.Theme.Type == Theme3DType.Range)
                                        {
                                            enable = true;
                                            this.m_ly3DDataset = Layer3Dset;
                                            return enable;
                                        }


                                    }

                                    // An unthemed layer of a qualifying type is always enabled.
                                    if (Layer3Dset.Theme == null)
                                    {
                                        enable = true;
                                        this.m_ly3DDataset = Layer3Dset;
                                    }
                                }


                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }

    }
}
