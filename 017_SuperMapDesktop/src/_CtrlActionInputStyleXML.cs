/*
 * Loads a vector style from an XML file chosen by the user and applies it to the single selected
 * layer in the layers tree. Run opens a file dialog and reads the whole file as text. If
 * GetSelectedLayer returns a point, line, region, network or LineM layer with vector settings, Run
 * parses the text into that layer's style, refreshes the map, marks it modified and updates the
 * tree node and style UI. Enable uses the same GetSelectedLayer check plus a selection of exactly
 * one node. Usage is reported as run, start and success around the import.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using System.IO;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using System.Diagnostics;

namespace SuperMap.Desktop
{
	class _CtrlActionInputStyleXML:CtrlAction
	{
		public _CtrlActionInputStyleXML()
            : base()
        {
        }

        public override void Run()
        {
            // Declared outside the try so it can be closed after the catch, whether reading and
            // applying the style worked or threw.
            StreamReader myStreamReader = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DV_StyleXMLInput);

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                openFileDialog.Filter = MapViewResources.String_SytleFile;
                // Cancelling the dialog ends the command with only the initial run report.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DV_StyleXMLInput);

                    FormMap formMap = Application.ActiveForm as FormMap;
                    LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    // Only the first selected node is used; Enable allows the command only when
                    // exactly one node is selected.
                    LayersTreeNodeLayer layerNode = layerTree.SelectedNodes[0] as LayersTreeNodeLayer;

                    myStreamReader = new StreamReader(openFileDialog.FileName);
                    string strXML = myStreamReader.ReadToEnd();

                    SuperMap.Mapping.Layer layer = GetSelectedLayer();
                    if (layer != null
                        && layer.AdditionalSetting is SuperMap.Mapping.LayerSettingVector)
                    {
                        SuperMap.Mapping.LayerSettingVector setting = layer.AdditionalSetting as SuperMap.Mapping.LayerSettingVector;
                        // FromXML replaces the layer's vector style in place from the file text.
                        setting.Style.FromXML(strXML);

                        formMap.MapControl.Map.Refresh();
                        // After the redraw, the map is flagged as changed.
                        formMap.MapControl.Map.IsModified = true;
                        layerTree.RefreshNode(layerNode);
                        _StyleCtrlAction.RefreshStyleUI(formMap);
                    }
                    // Success is reported whenever nothing threw, including when the layer check
                    // fails and no style was applied.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DV_StyleXMLInput);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DV_StyleXMLInput);
            }
            // Close runs after the catch, so the file is released on both the normal and the
            // exception path.
            if (myStreamReader != null)
            {
                myStreamReader.Close();
            }
        }

        /// <summary>
        /// Returns the first selected node's layer only when its dataset is Point, Line, Region,
        /// Network or LineM, and null for any other type; on an exception it logs the stack trace
        /// and returns whatever was assigned before the throw.
        /// </summary>
        private SuperMap.Mapping.Layer GetSelectedLayer()
        {
            SuperMap.Mapping.Layer layer = null;
            try
            {
                LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                LayersTreeNodeLayer layerNode = layerTree.SelectedNodes[0] as LayersTreeNodeLayer;
                layer = layerNode.GetData() as SuperMap.Mapping.Layer;
                if (layer.Dataset.Type != DatasetType.Point
                    && layer.Dataset.Type != DatasetType.Line
                    && layer.Dataset.Type != DatasetType.Region
                    && layer.Dataset.Type != DatasetType.Network
                    && layer.Dataset.Type != DatasetType.LineM)
                {
                    layer = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return layer;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                
                // Exactly one selected node is required; with two nodes the command is off even if
                // the first is a valid layer.
                enable = layerTree.SelectedNodes.Length == 1 && GetSelectedLayer() != null;
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Reports unchecked unconditionally, so the command never shows a toggled state.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }

	}
}
