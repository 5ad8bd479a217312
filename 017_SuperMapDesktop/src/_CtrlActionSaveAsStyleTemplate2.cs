/*
 * Saves the style of one selected geometry as an XML style template. GetEnableValue decides
 * whether the command is available. It runs at construction, on the geometry-added,
 * selection-changed and layer-editable-changed events, and on every Enable call. GetEditbleLayers
 * collects map layers whose dataset is CAD or Text and whose selection holds exactly one object.
 * Run and GetEnableValue go on only when exactly one such layer exists; they read that object's
 * geometry and pass over geometries classified as GeoOther. SaveTemplate picks a template folder
 * by geometry type, proposes a file name, shows a save dialog and writes the style XML as UTF-8
 * bytes to the chosen path.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 动作 自定义 符号设置另存为风格模板
    /// </summary>
    class _CtrlActionSaveAsStyleTemplate2 : CtrlAction
    {
        // 当前动作是否可用
        private bool m_enable;

        public _CtrlActionSaveAsStyleTemplate2(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Computes m_enable at once, so it holds a value before any of the map events below
            // have fired.
            this.GetEnableValue();
        }

        /// <summary>
        /// 另存为风格模板
        /// </summary>
        public override void Run()
        {
            // FunctionRun is recorded on every click. FunctionStart and FunctionSuccess are
            // recorded only when exactly one qualifying layer exists, and FunctionSuccess is not
            // reached if an exception is thrown first.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRunningSaveToStyleTemplate);
            Recordset recordset = null;
            try
            {
                // 获取当前可编辑的图层
                List<Layer> layers = this.GetEditbleLayers();

                // With zero qualifying layers, or several, nothing is saved. For example, two CAD
                // layers that each have one selected object give a count of 2.
                if (layers.Count == 1)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionRunningSaveToStyleTemplate);
                    // GetEditbleLayers keeps a layer only when its selection count is 1, so
                    // MoveFirst lands on the single selected record.
                    recordset = layers[0].Selection.ToRecordset();
                    recordset.MoveFirst();
                    Geometry geometry = recordset.GetGeometry();
                    _GeometryType geoType = _GeometryToolkit.GetGeometryType(geometry);
                    if (geoType != _GeometryType.GeoOther)
                    {
                        // 进行风格模板的保存
                        SaveTemplate(geometry);
                    }
                    // The geometry is disposed only after SaveTemplate has finished reading its
                    // style.
                    if (geometry != null)
                    {
                        geometry.Dispose();
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionRunningSaveToStyleTemplate);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionRunningSaveToStyleTemplate);
            }
            // Placed after the catch, so the recordset is released whether or not an exception was
            // logged.
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private void SaveTemplate(Geometry geometry)
        {
            FileStream fs = null;
            try
            {
                // A null geometry makes SaveTemplate do nothing.
                if (geometry != null)
                {
                    //风格模板保存应用程序下
                    // ①获取几何对象类型
                    _GeometryType geoType = _GeometryToolkit.GetGeometryType(geometry);
                    // ②根据几何对象类型获取对应风格模板的存储的根目录
                    string newTemplatePath = _GeometryToolkit.GetTemplateFilePathRoot(geoType);
                    try
                    {
                        // Failures to create the folder are ignored here. A folder that is still
                        // missing makes File.Create below throw, and the outer catch logs that.
                        if (!Directory.Exists(newTemplatePath))
                        {
                            Directory.CreateDirectory(newTemplatePath);
                        }
                    }
                    catch
                    {
                    }
                    // ③设置窗口的默认名称
                    string defautlName = string.Empty;
                    // Text geometries default to the user-template name. Other types default to
                    // the symbol-style name for their type.
                    if (geoType == _GeometryType.GeoText)
                    {
                        defautlName = CoreResources.String_UserTemplet;
                    }
                    else
                    {
                        defautlName = _GeometryToolkit.GetSuitableSymbolStyleName(geoType);
                    }
                    // The proposed name is checked against the template folder with the .xml
                    // extension before it is shown in the dialog.
                    defautlName = CommonToolkit.PathWrap.GetAvailableFileName(newTemplatePath,
                                                                                       defautlName, ".xml", 0);
                    // ④弹出对话框设置窗口
                    FormThemeTemplateSave formThemeTemplateSave = new FormThemeTemplateSave();
                    string title = string.Format(ControlsResources.String_FormThemeTemplateSave_Title,
                                                     _GeometryToolkit.GetSuitableSymbolStyleName(geoType));
                    formThemeTemplateSave.Text = title;

                    string description = string.Format(ControlsResources.String_FormThemeTemplateSave_LabelDescription,
                                                        _GeometryToolkit.GetSuitableSymbolStyleName(geoType));
                    formThemeTemplateSave.Description = description;
                    formThemeTemplateSave.RootPath = newTemplatePath;

                    formThemeTemplateSave.AddTemplateName = defautlName;

                    if (geoType == _GeometryType.GeoText)
                    {
                        formThemeTemplateSave.RootFolderName = CoreResources.String_UserTemplet;
                    }
                    else
                    {
                        formThemeTemplateSave.RootFolderName = _GeometryToolkit.GetSuitableTitle(geoType);
                    }

                    // When the dialog is cancelled, no file is created and fs stays null.
                    if (formThemeTemplateSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        defautlName = formThemeTemplateSave.AddTemplateName;
                        // The dialog returns the name without an extension. For example, root
                        // C:\T, name Line1 and location Sub give C:\T\Sub\Line1 here, and
                        // C:\T\Sub\Line1.xml after .xml is appended below.
                        string fileName = newTemplatePath + "\\" + defautlName;
                        // 指定了子目录时，保存到子目录下
                        if (formThemeTemplateSave.AddLocation != string.Empty)
                        {
                            fileName = newTemplatePath + "\\" + formThemeTemplateSave.AddLocation + "\\" + defautlName;
                        }
                        string fileName2 = (fileName + ".xml"); // 风格保存文件的路径全名
                        // If the dialog returns an empty name, no file is created.
                        if (null != defautlName && defautlName.Length > 0)
                        {
                            fs = File.Create(fileName2);
                            byte[] w = null;
                            // Text and 3D text geometries serialize their TextStyle. Every other
                            // type serializes Style, and only when it is non-null.
                            if (geometry.Type == GeometryType.GeoText)
                            {
                                w =
                                    new UTF8Encoding(true).GetBytes((geometry as GeoText).TextStyle.ToXML());
                            }
                            else if (geometry.Type == GeometryType.GeoText3D)
                            {
                                w =
                                    new UTF8Encoding(true).GetBytes(((GeoText3D)geometry).TextStyle.ToXML());
                            }
                            else
                            {
                                if (null != geometry.Style)
                                {
                                    w = new UTF8Encoding(true).GetBytes(geometry.Style.ToXML());
                                }
                            }
                            // If no XML was produced, the file just created keeps no content and a
                            // no-style message is written to the output.
                            if (null != w)
                            {
                                fs.Write(w, 0, w.Length);
                                fs.Close();
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(MapViewResources.String_Geometry_NoStyle);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Closes the stream on the paths where the write branch did not close it, such as a
            // missing style or an exception during Write.
            if (null != fs)
            {
                fs.Close();
            }
        }

        #region 状态变更触发条件

        /// <summary>
        ///  当添加几何对象时
        /// </summary>
        public override void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            // All three handlers recompute the cached enable state from the current selection.
            this.GetEnableValue();
        }

        /// <summary>
        ///  当几何对象选择改变时
        /// </summary>
        public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            this.GetEnableValue();
        }

        public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            this.GetEnableValue();
        }

        #endregion 状态变更触发条件

        /// <summary>
        /// 获取可编辑的图层
        /// </summary>
        /// <returns>存放可编辑的图层的结合</returns>
        private List<Layer> GetEditbleLayers()
        {
            // Returns an empty list, never null, even when an exception is logged.
            List<Layer> layers = new List<Layer>();
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<Layer> tempLayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    layers = new List<Layer>();
                    // 过滤掉不能保存成风格模板的图层,结果保存在layers中
                    for (int i = 0; i < tempLayers.Count; i++)
                    {
                        Layer layer = tempLayers[i];
                        // Layers without a dataset, datasets other than CAD or Text, and
                        // selections that are null or hold more or fewer than one object are all
                        // skipped.
                        if (layer.Dataset != null)
                        {
                            if (layer.Dataset.Type == DatasetType.CAD || layer.Dataset.Type == DatasetType.Text)
                            {
                                if (layer.Selection != null)
                                {
                                    if (layer.Selection.Count == 1)
                                    {
                                        layers.Add(layer);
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
            return layers;
        }

        private void GetEnableValue()
        {
            // Reset first, so an early exit or an exception leaves the command disabled.
            this.m_enable = false;
            Recordset recordset = null;
            try
            {
                List<Layer> layers = this.GetEditbleLayers();
                if (layers.Count == 1)
                {
                    recordset = layers[0].Selection.ToRecordset();
                    recordset.MoveFirst();
                    Geometry geometry = recordset.GetGeometry();
                    // Enabled only when the single selected object yields a non-null geometry that
                    // is not classified as GeoOther, which matches the condition Run uses before
                    // saving.
                    if (geometry != null && _GeometryToolkit.GetGeometryType(geometry) != _GeometryType.GeoOther)
                    {
                        this.m_enable = true;
                    }

                    if (geometry != null)
                    {
                        geometry.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        public override bool Enable()
        {
            // Recomputes on each query rather than trusting the value cached by the events, so
            // each Enable call opens and releases a recordset.
            this.GetEnableValue();
            return this.m_enable;
        }
    }
}
