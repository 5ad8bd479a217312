/*
 * Exports the drawing style of one selected object to an XML style template file chosen in a save
 * dialog. The action is enabled only when the active map window has exactly one layer over a CAD
 * or Text dataset with exactly one selected object, and _GeometryToolkit classifies that object's
 * geometry as something other than GeoOther. GetEditbleLayers finds the candidate layers, and
 * GetEnableValue turns them into the m_enable flag. Run repeats the same checks and then passes
 * the geometry to SaveStyleFile, which picks a filter, proposes a free file name through
 * GetAvailableFileName and writes the style XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Desktop;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using System.IO;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionOutputStyleTemplate : CtrlAction
    {
        /// <summary>
        /// Cached result of the last GetEnableValue call; it is recomputed on construction, on the
        /// map selection, geometry and layer-editability events, and on every Enable query.
        /// </summary>
        private bool m_enable;

        public _CtrlActionOutputStyleTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Computes the initial state, so the action reports the right enablement before any
            // map event arrives.
            GetEnableValue();
        }

        public override void Run()
        {
            // FunctionRun is reported on every invocation, while FunctionStart and FunctionSuccess
            // are reported only when the single-layer check below passes and nothing throws before
            // them.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SymbolStyleExport);

            Recordset recordset = null;

            try
            {
                List<Layer> layers = GetEditbleLayers();
                // Uses the same condition as GetEnableValue: for example, two CAD layers that each
                // have one selected object give a count of 2, so nothing is exported.
                if (layers.Count == 1)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SymbolStyleExport);
                    // The layer was chosen because its selection holds exactly one object, so the
                    // first record after MoveFirst is that object.
                    recordset = layers[0].Selection.ToRecordset();
                    recordset.MoveFirst(); 
                    Geometry geometry = recordset.GetGeometry();
                    _GeometryType geoType = _GeometryToolkit.GetGeometryType(geometry);

                    // Geometries classified as GeoOther never reach the save dialog; the geometry
                    // is still disposed below.
                    if (geoType != _GeometryType.GeoOther)
                    {
                        SaveStyleFile(geometry);
                    }

                    if (geometry != null)
                    {
                        geometry.Dispose();
                    }

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SymbolStyleExport);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the export function id and not rethrown, so the
                // recordset release after the catch is always reached.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SymbolStyleExport);
            }

            // Releases the recordset whether or not the export ran; it stays null when no single
            // layer qualified.
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// Asks the user for a target path and writes the geometry's style as UTF-8 encoded XML.
        /// Text and 3D text geometries contribute their TextStyle, and all other geometries
        /// contribute their Style. Any exception is reported as a stack trace and swallowed.
        /// </summary>
        private void SaveStyleFile(Geometry geometry)
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Title = Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;

                _GeometryType geoType = _GeometryToolkit.GetGeometryType(geometry);
                string tempFileName = _GeometryToolkit.GetSuitableSymbolStyleName(geoType);

                // Text geometries get the text-style filter; everything else gets the general
                // style-template filter.
                if (geoType == _GeometryType.GeoText)
                {
                    saveDialog.Filter = Properties.MapViewResources.String_TextStyleFilter;
                }
                else
                {
                    saveDialog.Filter = Properties.CoreResources.String_FilterStyleTemplate;
                }

                // Pre-fills the dialog with the first name that does not exist yet; the path the
                // user picks in the dialog is what is actually written.
                string fileName = GetAvailableFileName(saveDialog, tempFileName, ".xml", 0);

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = saveDialog.FileName;

                    // An existing file at the chosen path is removed before File.Create opens a
                    // new one.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    using (FileStream fsSave = File.Create(fileName))
                    {
                        byte[] data = null;
                        // Branches on the geometry's own Type rather than the toolkit
                        // classification, because text styles come from TextStyle instead of
                        // Style.
                        if (geometry.Type == GeometryType.GeoText)//文本也有XMl格式
                        {
                            data = new System.Text.UTF8Encoding(true).GetBytes((geometry as GeoText).TextStyle.ToXML());
                        }
                        else if (geometry.Type == GeometryType.GeoText3D)
                        {
                            data = new System.Text.UTF8Encoding(true).GetBytes((geometry as GeoText3D).TextStyle.ToXML());
                        }
                        else if (geometry.Style != null)
                        {
                            data = new System.Text.UTF8Encoding(true).GetBytes(geometry.Style.ToXML());
                        }

                        // data stays null when a non-text geometry has no Style; nothing is
                        // written then, and a message is output instead.
                        if (data != null)
                        {
                            fsSave.Write(data, 0, data.Length);
                            fsSave.Close();
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(Properties.MapViewResources.String_Geometry_NoStyle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Recursively tries fileName + postfix, then fileName + index + postfix for index 1, 2 and
        /// so on, until File.Exists reports no such file, and leaves that name in
        /// saveDialog.FileName. For example, with "Style" and ".xml", if Style.xml and Style1.xml
        /// exist, the result is Style2.xml. On an exception the stack trace is logged and the
        /// method returns whatever name it had reached, possibly an empty string.
        /// </summary>
        private string GetAvailableFileName(SaveFileDialog saveDialog, string fileName, string postfix, int index)
        {
            string availableFile = string.Empty;
            try
            {
                if (index == 0)
                {
                    saveDialog.FileName = fileName + postfix;
                }
                else
                {
                    saveDialog.FileName = fileName + index + postfix;
                }
                availableFile = saveDialog.FileName;

                if (File.Exists(availableFile))
                {
                    index++;
                    availableFile = GetAvailableFileName(saveDialog, fileName, postfix, index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return availableFile;
        }

        /// <summary>
        /// The three map and layer event overrides only recompute m_enable, since each event can
        /// change which object is selected or which layers qualify.
        /// </summary>
        public override void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            GetEnableValue();
        }

        public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            GetEnableValue();
        }

        public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            GetEnableValue();
        }

        /// <summary>
        /// Collects the layers of the active map window whose dataset is CAD or Text and whose
        /// selection holds exactly one object; layer editability is not checked. Returns an empty
        /// list when the active form is not a map window or when any exception occurs.
        /// </summary>
        private List<Layer> GetEditbleLayers()
        {
            List<Layer> layers = new List<Layer>();

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<Layer> findlayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    layers = new List<Layer>();
                    for (int i = 0; i < findlayers.Count; i++)
                    {
                        Layer layer = findlayers[i];
                        if (layer.Dataset != null)
                        {
                            if (layer.Dataset.Type == DatasetType.CAD ||
                                layer.Dataset.Type == DatasetType.Text)
                            {
                                if (layer.Selection != null && layer.Selection.Count == 1)
                                {
                                    layers.Add(layer);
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

        /// <summary>
        /// Resets m_enable to false first, so it stays false when no single layer qualifies, the
        /// geometry is null or GeoOther, or any step throws. Opens and releases its own recordset
        /// on each call.
        /// </summary>
        private void GetEnableValue()
        {
            m_enable = false;
            Recordset recordset = null;
            try
            {
                List<Layer> layers = GetEditbleLayers();
                if (layers.Count == 1)
                {
                    recordset = layers[0].Selection.ToRecordset();
                    recordset.MoveFirst();
                    Geometry geometry = recordset.GetGeometry();
                    if (geometry != null)
                    {
                        _GeometryType geoType = _GeometryToolkit.GetGeometryType(geometry);

                        if (geoType != _GeometryType.GeoOther)
                        {
                            m_enable = true;
                        }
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

        /// <summary>
        /// Re-evaluates on every query instead of trusting the cached flag, so the result follows
        /// the current selection even if no event fired.
        /// </summary>
        public override bool Enable()
        {
            GetEnableValue();
            return m_enable;
        }
    }
}
