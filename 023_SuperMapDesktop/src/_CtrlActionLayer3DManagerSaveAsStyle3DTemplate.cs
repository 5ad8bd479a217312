/*
 * Saves the 3D style of the selected vector layer as an XML style template. Run maps the layer's
 * dataset type to a point, line or region geometry kind. That kind picks the template root folder,
 * which is created if needed, and a free default name, and then FormThemeTemplateSave is shown. On
 * OK, Run writes the style's XML to the root folder, an optional location subfolder and the chosen
 * name with ".xml". GetSelectedLayer3D reads the selected node of the active scene form's layer
 * tree. Enable relies on it to allow the action only for vector-styled dataset layers of supported
 * types.
 */
using System;
using System.Text;
using System.IO;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 另存为风格模板
    /// </summary>
    internal class _CtrlActionLayer3DManagerSaveAsStyle3DTemplate : CtrlAction
    {
        public _CtrlActionLayer3DManagerSaveAsStyle3DTemplate()
        {
        }

        public _CtrlActionLayer3DManagerSaveAsStyle3DTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Returns null when the active form is not a FormScene, nothing is selected, or the node's
        /// data is not a Layer3D. The exception in those cases is swallowed.
        /// </summary>
        private SuperMap.Realspace.Layer3D GetSelectedLayer3D()
        {
            Layer3D layer3d = null;
            try
            {
                FormScene form = Application.ActiveForm as FormScene;
                layer3d = (form.Layer3DsTree.SelectedNode as Layer3DsTreeNodeBase).GetData() as Layer3D;
            }
            catch
            {
            }
            return layer3d;
        }

        public override void Run()
        {
            // Declared outside the try so the stream can be closed after the catch.
            FileStream fileStream = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerSaveAsStyle3DTemplate);
                
                Layer3DDataset layer3d = GetSelectedLayer3D() as Layer3DDataset;
                // A non-vector setting gives null here and the later write would throw. Enable
                // admits only Layer3DSettingVector layers.
                Layer3DSettingVector setting3d = layer3d.AdditionalSetting as Layer3DSettingVector;
                // Any type not listed below stays GeoPoint. For example, Network maps to GeoLine,
                // Region3D maps to GeoRegion, and Point3D remains GeoPoint.
                GeometryType datasetTypeFlag = GeometryType.GeoPoint;
                if (layer3d.Dataset.Type == DatasetType.Line || layer3d.Dataset.Type == DatasetType.Line3D ||
                    layer3d.Dataset.Type == DatasetType.LineM ||
                    layer3d.Dataset.Type == DatasetType.Network)
                {
                    datasetTypeFlag = GeometryType.GeoLine;
                }
                else if (layer3d.Dataset.Type == DatasetType.Region || layer3d.Dataset.Type == DatasetType.Region3D)
                {
                    datasetTypeFlag = GeometryType.GeoRegion;
                }

                string folderPath = _Theme3DToolkit.GetTemplateFilePathRoot(datasetTypeFlag);
                // The folder is created up front so that File.Create below has a directory to
                // write into.
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                // 获取合适的模板名称
                string name = _Toolkit.GetSuitableSymbolStyleName(datasetTypeFlag);
                // The default name offered in the dialog comes from this call, which is given the
                // root folder and the ".xml" extension.
                name = CommonToolkit.PathWrap.GetAvailableFileName(folderPath, name, ".xml", 0);

                FormThemeTemplateSave formThemeTemplateSave = new FormThemeTemplateSave();
                string textAs = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_FormThemeTemplateSave_Title, _Toolkit.GetSuitableSymbolStyleName(datasetTypeFlag));
                formThemeTemplateSave.Text = textAs;
                string labelText = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_FormThemeTemplateSave_LabelDescription, _Toolkit.GetSuitableSymbolStyleName(datasetTypeFlag));
                formThemeTemplateSave.Description = labelText;
                formThemeTemplateSave.RootPath = folderPath;
                formThemeTemplateSave.AddTemplateName = name;
                formThemeTemplateSave.RootFolderName = CommonToolkit.UndefinedWrap.GetStyleTemplateString(datasetTypeFlag);
                // Nothing is written and no start or success is reported unless the dialog returns
                // OK.
                if (formThemeTemplateSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DManagerSaveAsStyle3DTemplate);
                    name = formThemeTemplateSave.AddTemplateName;
                    string path = folderPath + "\\" + name;
                    // A non-empty AddLocation becomes a subfolder. For example, root R, location A
                    // and name N give R\A\N.xml. Otherwise the result is R\N.xml.
                    if (formThemeTemplateSave.AddLocation != string.Empty)
                    {
                        path = folderPath + "\\" + formThemeTemplateSave.AddLocation + "\\" + name;
                    }
                    string fileName = path + ".xml";
                    // An empty or null name skips the write, yet success is still reported below.
                    if (name != null && name.Length > 0)
                    {
                        fileStream = File.Create(fileName);
                        byte[] buffer = null;
                        UTF8Encoding utf8 = new UTF8Encoding(true);
                      
                        // The style's XML is encoded as UTF-8 and written to the new file in one
                        // call.
                        buffer = utf8.GetBytes(setting3d.Style.ToXML());
                        fileStream.Write(buffer, 0, buffer.Length);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DManagerSaveAsStyle3DTemplate);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.Layer3DManagerSaveAsStyle3DTemplate);
            }
            // The stream is closed whether the write finished or threw. It remains null when the
            // dialog was cancelled or the name was empty.
            if (fileStream != null)
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// Enabled only for a Layer3DDataset whose AdditionalSetting is Layer3DSettingVector and
        /// whose dataset type is one of those listed below. Any exception leaves it disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3D layer3d = GetSelectedLayer3D();
                if (layer3d != null && layer3d is Layer3DDataset)
                {
                    Layer3DDataset layer3dDataset = layer3d as Layer3DDataset;
                    if (layer3dDataset.AdditionalSetting is Layer3DSettingVector)
                    {
                        // The type is also accepted when its numeric value is 205.
                        enable = layer3dDataset.Dataset.Type == DatasetType.Point ||
                            layer3dDataset.Dataset.Type == DatasetType.Line ||
                            layer3dDataset.Dataset.Type == DatasetType.Region ||
                            layer3dDataset.Dataset.Type == DatasetType.Network ||
                            layer3dDataset.Dataset.Type == DatasetType.LineM ||
                            layer3dDataset.Dataset.Type == DatasetType.Point3D ||
                            layer3dDataset.Dataset.Type == DatasetType.Line3D ||
                            layer3dDataset.Dataset.Type == DatasetType.Region3D ||
                            (int)layer3dDataset.Dataset.Type == 205;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
