/*
 * Opens a modal dialog showing the band indexes of the layer selected in the layers tree, drawn on
 * the current map form's map. Enable gates the command: it turns on only when exactly one node is
 * selected and that node holds a layer whose dataset is an image with more than one band. Run then
 * relies on that state and reads the first selected node.
 */
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionDisplayBandIndexes : CtrlAction
    {
        public _CtrlActionDisplayBandIndexes()
            : base()
        {
        }

        public _CtrlActionDisplayBandIndexes(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();

                if (layerTree != null)
                {
                    // Run trusts the selection state that Enable checked; any exception from a
                    // missing node, layer or map form is swallowed and no dialog appears.
                    LayersTreeNodeBase layerTreeNodeBase = layerTree.SelectedNodes[0] as LayersTreeNodeBase;
                    Layer layer = layerTreeNodeBase.GetData() as Layer;
                    _FormDisplayBandIndexes formDisplayBandIndexes = new _FormDisplayBandIndexes(formMap.MapControl.Map, layer);
                    formDisplayBandIndexes.ShowDialog();
                }
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool result = false;

            try
            {
                LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                if (layerTree != null)
                {
                    LayersTreeNodeBase layerTreeNodeBase = layerTree.SelectedNode as LayersTreeNodeBase;

                    if (layerTreeNodeBase != null)
                    {
                        if (layerTreeNodeBase.GetData() is Layer)
                        {
                            // A layer whose dataset is not a DatasetImage casts to null and leaves
                            // the command disabled.
                            DatasetImage dataImage = (layerTreeNodeBase.GetData() as Layer).Dataset as DatasetImage;

                            if (dataImage != null)
                            {
                                // For example, a three-band image with one selected node enables
                                // the command, while a single-band image or two selected nodes
                                // keep it off.
                                if (dataImage.BandCount > 1 && layerTree.SelectedNodes.Length == 1)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
