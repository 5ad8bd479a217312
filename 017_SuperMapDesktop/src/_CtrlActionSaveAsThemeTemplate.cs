/*
 * Saves the theme of the layer selected in the layers tree as a template: an XML file of the theme
 * plus a PNG preview of the map, under a root folder that depends on the theme type. Enable allows
 * the action only when exactly one node is selected and GetSelectedThemeLayer finds a themed layer
 * there. Run opens FormThemeTemplateSave with the root path, the layer caption as the default name
 * and a folder title from GetAvailableTitle, then writes both files on OK. Usage tracking follows
 * the order FunctionRun, then FunctionStart, then FunctionSuccess or FunctionFailed, and the PNG
 * output alone decides which of the last two is called. Exceptions are logged to the output window
 * as stack traces.
 */
using System;
using System.Text;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using System.IO;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using ImageType = SuperMap.Mapping.ImageType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 制图模板另存为-主题图的制图模板保存操作类SaveAsThemeTemplate
    /// </summary>
    internal class _CtrlActionSaveAsThemeTemplate : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// 初始化 _CtrlActionSaveAsThemeTemplate 类的新实例。
        /// </summary>
        public _CtrlActionSaveAsThemeTemplate()
        {
        }
        /// <summary>
        /// 初始化 _CtrlActionSaveAsThemeTemplate 类的新实例。
        /// </summary>
        /// <param name="caller">命令的调用者。</param>
        /// <param name="formClass">命令所作用的窗体类型。</param>
        public _CtrlActionSaveAsThemeTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary> 获取当前选择的主题图图层 </summary>
        private Layer GetSelectedThemeLayer()
        {
            // Null is returned whenever anything fails, and the empty catch swallows each case: no
            // tree, no selected node (index 0 throws), a node that is not a layer node (the cast
            // gives null and GetData throws), or a layer with no theme.
            Layer layer = null;
            try
            {
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Only the first selected node is examined; Enable adds the check that exactly one
                // node is selected.
                LayersTreeNodeLayer layerNode = layersTree.SelectedNodes[0] as LayersTreeNodeLayer;
                layer = layerNode.GetData() as Layer;
                if (layer.Theme == null)
                {
                    layer = null;
                }
            }
            catch
            {
            }

            return layer;
        }

        /// <summary> 执行 </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SaveAsThemeTemplate);
                IFormMap fromMap = Application.ActiveForm as IFormMap;
                Map map = fromMap.MapControl.Map;
                // If no themed layer is selected, layer is null and the next line throws into the
                // outer catch, where it is logged.
                Layer layer = GetSelectedThemeLayer();
                string path = _ThemeToolkit.GetTemplateFilePathRoot(layer.Theme.Type);
                // A failure to create the folder is ignored here; File.Create below would then
                // throw and reach the outer catch.
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch
                {
                }
                // The layer caption is offered as the default template name, and the dialog may
                // replace it.
                string addName = layer.Caption;
                FormThemeTemplateSave formThemeTemplateSave = new FormThemeTemplateSave();
                formThemeTemplateSave.RootPath = path;
                formThemeTemplateSave.AddTemplateName = addName;
                formThemeTemplateSave.RootFolderName = GetAvailableTitle(layer.Theme.Type);
                if (formThemeTemplateSave.ShowDialog() == DialogResult.OK)
                {
                    addName = formThemeTemplateSave.AddTemplateName;
                    // For example, root "R", location "Sub" and name "A" give "R\Sub\A"; with an
                    // empty location the result is "R\A". ".xml" and ".png" are appended to this
                    // base path.
                    string startPath = path + "\\" + addName;
                    if (formThemeTemplateSave.AddLocation != string.Empty)
                    {
                        startPath = path + "\\" + formThemeTemplateSave.AddLocation + "\\" + addName;
                    }
                    string xmlPath = startPath + ".xml";
                    // A null or empty name skips writing, so no files are created and no start,
                    // success or failure is recorded.
                    if (addName != null && addName.Length > 0)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SaveAsThemeTemplate);
                        // File.Create overwrites an existing template that has the same name.
                        FileStream fs = File.Create(xmlPath);
                        // The theme's XML text is encoded as UTF-8 and written in one block.
                        byte[] data = new System.Text.UTF8Encoding(true).GetBytes(layer.Theme.ToXML());
                        fs.Write(data, 0, data.Length);
                        fs.Close();
                        string pngPath = startPath + ".png";
                        // The map's whole Bounds is rendered to a PNG that shares the XML file's
                        // base name. Only this result decides between success and failure.
                        bool isOutputSucceed = map.OutputMapToFile(pngPath, ImageType.PNG, 48, map.Bounds, false);
                        if (isOutputSucceed)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SaveAsThemeTemplate);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SaveAsThemeTemplate);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged, not the exception message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps a theme type to its localized template root folder name. Types not listed, and any
        /// exception, give an empty string.
        /// </summary>
        private string GetAvailableTitle(ThemeType type)
        {
            string title = string.Empty;
            try
            {
                switch (type)
                {
                    case ThemeType.Unique:
                        title = MapViewResources.String_ThemeUniqueTemplateRootName;
                        break;
                    case ThemeType.Range:
                        title = MapViewResources.String_ThemeRangeTemplateRootName;
                        break;
                    case ThemeType.Label:
                        title = MapViewResources.String_ThemeLabelTemplateRootName;
                        break;
                    case ThemeType.Graph:
                        title = MapViewResources.String_ThemeGraphTemplateRootName;
                        break;
                    case ThemeType.GraduatedSymbol:
                        title = MapViewResources.String_ThemeGraduatedSymbolTemplateRootName;
                        break;
                    case ThemeType.DotDensity:
                        title = MapViewResources.String_ThemeDotDensityTemplateRootName;
                        break;
                    case ThemeType.Custom:
                        title = MapViewResources.String_ThemeCustomTemplateRootName;
                        break;
                    case ThemeType.GridUnique:
                        title = MapViewResources.String_ThemeGridUniqueTemplateRootName;
                        break;
                    case ThemeType.GridRange:
                        title = MapViewResources.String_ThemeGridRangeTemplateRootName;
                        break;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return title;
        }

        /// <summary> 根据图层树中选中的主题图图层，判断该动作是否可用 </summary>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Stays false if anything throws, so the action is disabled whenever the tree or
                // selection cannot be read.
                enabled = GetSelectedThemeLayer() != null && layersTree.SelectedNodes.Length == 1;
            }
            catch
            {
            }

            return enabled;
        }
    }
}
