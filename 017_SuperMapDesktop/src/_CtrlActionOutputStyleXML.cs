/*
 * Exports the vector style of the one selected layer in the layer tree to an XML file.
 * GetSelectedLayer returns the first selected node's layer only when its dataset is point, line,
 * region, network or LineM. Run then asks for a file name, defaulting to the layer caption,
 * replaces any existing file, and writes the style's XML as UTF-8 bytes. Enable needs exactly one
 * selected node and a non-null result from GetSelectedLayer.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionOutputStyleXML : CtrlAction
    {
        /// <summary>
        /// A static counter shared by all instances. It is raised once for each confirmed save
        /// dialog.
        /// </summary>
        static int OUTPUTCOUNT = 0;
        public _CtrlActionOutputStyleXML()
        {
        }

        public override void Run()
        {

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.cus140);//2009-12-28 cus140 用户行为量化
                Form form = Application.ActiveForm as Form;
                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                LayersTreeNodeBase node = layersTree.SelectedNodes[0] as LayersTreeNodeBase;
                Layer layer = GetSelectedLayer();

                // A layer whose additional setting is not LayerSettingVector leads to no dialog
                // and no file.
                if (layer != null && layer.AdditionalSetting is LayerSettingVector)
                {
                    LayerSettingVector settingVector = layer.AdditionalSetting as LayerSettingVector;
                    SaveFileDialog saveDlg = new SaveFileDialog();
                    saveDlg.Title = CoreResources.String_SaveFileDialogTitle_OutputTemplet; ;
                    saveDlg.FileName = layer.Caption;
                    saveDlg.Filter = MapViewResources.String_SytleFile;

                    if (saveDlg.ShowDialog() == DialogResult.OK)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.cus140);//2009-12-28 cus140 用户行为量化
                        // The count is raised before the file is written, so it also counts saves
                        // that later fail.
                        OUTPUTCOUNT++;
                        string fileName = saveDlg.FileName;

                        // Any file already at the chosen path is deleted before a new one is
                        // created.
                        if (System.IO.File.Exists(fileName))
                        {
                            System.IO.File.Delete(fileName);
                        }

                        using (FileStream fs = System.IO.File.Create(fileName))
                        {
                            // The style is turned into its XML text and encoded with UTF8Encoding.
                            // The resulting bytes are written in a single call.
                            byte[] info = new UTF8Encoding(true).GetBytes(settingVector.Style.ToXML());
                            fs.Write(info, 0, info.Length);
                            fs.Close();
                        }

                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.cus140);//2009-12-28 cus140 用户行为量化
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures from the dialog, the delete or the write are reported under cus140.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.cus140);//2009-12-28 cus140 用户行为量化
            }
        }

        private Layer GetSelectedLayer()
        {
            Layer layer = null;

            try
            {
                Form activeForm = Application.ActiveForm as Form;
                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Only the first selected node is looked at, even when more are selected.
                LayersTreeNodeLayer layerNode = layersTree.SelectedNodes[0] as LayersTreeNodeLayer;
                layer = (layerNode.GetData() as Layer);

                // Example: an image or CAD layer falls outside the five accepted types and gives
                // null.
                if (layer.Dataset.Type != DatasetType.Point && layer.Dataset.Type != DatasetType.Line && layer.Dataset.Type != DatasetType.Region
                    && layer.Dataset.Type != DatasetType.Network && layer.Dataset.Type != DatasetType.LineM)
                {
                    layer = null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the output as a stack trace. Because Enable calls this
                // method, a failed check during Enable also writes to the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return layer;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Exactly one selected node is required, and that node's layer must pass the type
                // check in GetSelectedLayer.
                enable = ((layersTree.SelectedNodes.Length == 1 && GetSelectedLayer() != null));
            }
            catch
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            // The command is never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
