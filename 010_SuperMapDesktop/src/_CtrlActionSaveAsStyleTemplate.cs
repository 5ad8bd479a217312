/*
 * Saves the style of a selected layout element as a named template under a per-type template
 * folder. It uses FormThemeTemplateSave instead of a file dialog. Run seeks the first selected
 * element, passes its geometry to SaveTemplate, and disposes it. SaveTemplate makes sure the
 * type's root folder exists, fills the dialog with a title, description, suggested name and root
 * folder label, and on OK writes the text style XML or GeoStyle XML to the chosen subfolder and
 * name with a .xml extension. Enable uses the same single-selection, non-GeoOther rule as the
 * style export command.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存为模板动作处理类
    /// 在地图制作 - 地图模板 - 右键 - 另存为地图模板
    /// </summary>
    internal class _CtrlActionSaveAsStyleTemplate : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSaveAsStyleTemplate()
            : base()
        {

        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionSaveAsStyleTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #region 重写方法
        public override void Run()
        {
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                LayoutSelection selection = layoutForm.MapLayoutControl.MapLayout.Selection;

                if (selection != null)
                {
                    if (selection.Count > 0)
                    {
                        // Only selection[0] is saved; Enable limits the command to exactly one
                        // selected element.
                        layoutForm.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                        Geometry geometry = layoutForm.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        this.SaveTemplate(geometry);
                        if (geometry != null)
                        {
                            // SaveTemplate does not dispose the geometry, so Run does it here.
                            geometry.Dispose();
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void SaveTemplate(Geometry geometry)
        {
            try
            {
                // A null geometry is skipped silently and no dialog is shown.
                if (geometry != null)
                {
                    _GeometryType geometryType = _GeometryToolkit.GetGeometryType(geometry);
                    // The root folder depends on the toolkit's geometry type, so each kind of
                    // element has its own template folder.
                    string rootPath = _GeometryToolkit.GetTemplateFilePathRoot(geometryType);
                    try
                    {
                        // Any failure to create the folder is swallowed and the dialog still opens
                        // with this root path; a later File.Create failure would then be logged by
                        // the outer catch.
                        if (!Directory.Exists(rootPath))
                        {
                            Directory.CreateDirectory(rootPath);
                        }
                    }
                    catch
                    {
                    }
                    //默认文件名
                    string templateName = string.Empty;

                    // Text templates default to the user-template name from CoreResources, while
                    // other types use the symbol style name for their type.
                    if (geometryType == _GeometryType.GeoText)
                    {
                        templateName = CoreResources.String_UserTemplet;
                    }
                    else
                    {
                        templateName = _GeometryToolkit.GetSuitableSymbolStyleName(geometryType);
                    }
                    // The result is offered in the dialog as the proposed template name.
                    templateName = CommonToolkit.PathWrap.GetAvailableFileName(rootPath, templateName, ".xml", 0);
                    FormThemeTemplateSave formSave = new FormThemeTemplateSave();
                    string titlestring = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_FormThemeTemplateSave_Title, _GeometryToolkit.GetSuitableSymbolStyleName(geometryType));
                    formSave.Text = titlestring;
                    string desstring = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_FormThemeTemplateSave_LabelDescription, _GeometryToolkit.GetSuitableSymbolStyleName(geometryType));
                    formSave.Description = desstring;
                    formSave.RootPath = rootPath;
                    formSave.AddTemplateName = templateName;
                    // The label shown for the root folder follows the same text versus other-type
                    // split as the default name.
                    if (geometryType == _GeometryType.GeoText)
                    {
                        formSave.RootFolderName = CoreResources.String_UserTemplet;
                    }
                    else
                    {
                        formSave.RootFolderName = _GeometryToolkit.GetSuitableTitle(geometryType);
                    }
                    if (formSave.ShowDialog() == DialogResult.OK)
                    {
                        templateName = formSave.AddTemplateName;
                        // For example, root R, location "Sub" and name "A" give R\Sub\A.xml; an
                        // empty location gives R\A.xml.
                        string path = rootPath + @"\" + templateName;
                        if (formSave.AddLocation != string.Empty)
                        {
                            path = rootPath + @"\" + formSave.AddLocation + @"\" + templateName;
                        }
                        string fileName = path + ".xml";
                        // A null or empty name means nothing is written, even though the dialog
                        // returned OK.
                        if (templateName != null && templateName.Length > 0)
                        {
                            // File.Create overwrites an existing template of the same name without
                            // asking.
                            FileStream fileStream = File.Create(fileName);
                            byte[] buffer = null;
                            // 2D and 3D text keep their look in TextStyle; all other geometries
                            // serialize Style.
                            if (geometry.Type == GeometryType.GeoText)
                            {
                                buffer = new UTF8Encoding(true).GetBytes((geometry as GeoText).TextStyle.ToXML());
                            }
                            else if (geometry.Type == GeometryType.GeoText3D)
                            {
                                buffer = new UTF8Encoding(true).GetBytes((geometry as GeoText3D).TextStyle.ToXML());
                            }
                            else
                            {
                                buffer = new UTF8Encoding(true).GetBytes(geometry.Style.ToXML());
                            }
                            
                            fileStream.Write(buffer, 0, buffer.Length);
                            fileStream.Close();
                        }
                        
                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                LayoutSelection selection = layoutForm.MapLayoutControl.MapLayout.Selection;

                if (selection != null)
                {
                    if (selection.Count == 1)
                    {
                        layoutForm.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                        Geometry geoemtry = layoutForm.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        // Only a single selected element whose toolkit type is not GeoOther
                        // enables the command; the probe geometry is disposed either way.
                        if (geoemtry != null && _GeometryToolkit.GetGeometryType(geoemtry) != _GeometryType.GeoOther)
                        {
                            enable = true;
                        }
                        if (geoemtry != null)
                        {
                            geoemtry.Dispose();
                        }
                    }

                }
            }
            catch { }
            return enable;
        }
        #endregion
    }
}
