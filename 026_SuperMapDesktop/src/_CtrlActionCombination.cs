/*
 * Merges the selected geometries of a map window into one new record. Run derives a default
 * dataset type, shows the combination dialog, and on OK passes the chosen layer and field values
 * to CombinationObjects. Inside one edit-history batch, that method gathers every layer's selected
 * geometries, deletes the sources that lie in the target layer, and builds a single geometry that
 * matches the target dataset type. It then appends that geometry with the dialog's field values.
 * On failure the batch is closed and any deletions are undone. Enable ties availability to the
 * map's edit state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCombination : CtrlAction
    {
        public _CtrlActionCombination()
        {
        }

        public _CtrlActionCombination(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// Any failure here is caught and reported under the combination function ID instead of
        /// being thrown on; this includes a null map form when the active window is not a map.
        /// </summary>
        public override void Run()
        {
            try
            {
                FormMap activeFormMap = Application.ActiveForm as FormMap;
                // CAD is the fallback when the edit state reports zero or several selected dataset
                // types; a type is used as the filter only when exactly one is selected.
                DatasetType currentLayerDatasetType = DatasetType.CAD;
                if (activeFormMap.EditState.SelectedDatasetTypes.Count == 1)
                {
                    currentLayerDatasetType = activeFormMap.EditState.SelectedDatasetTypes[0];
                }

                // defect: 保存的数据集选择变化导致新结果无法保存在原来的数据集
                Layer currentLayer = null;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeFormMap.MapControl.Map);
                // The loop does not break, so when two editable layers match the type, the later
                // one in the list wins; on OK this choice is replaced by the layer picked in the
                // dialog.
                foreach (Layer layer in layers)
                {
                    if (layer.IsEditable && layer.Dataset.Type == currentLayerDatasetType)
                    {
                        currentLayer = layer;
                    }
                }

                Dictionary<string, object> propertyData = new Dictionary<string, object>();
                // After OK, the dialog's layer combo box supplies the result layer, and
                // PropertyData supplies the field values written to the new record.
                _FormGeomotryOperationCombination formCmbRec = new _FormGeomotryOperationCombination(activeFormMap, _FormGeometryOperationBase._OperationType.Combination, currentLayerDatasetType);
                if (formCmbRec.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    currentLayer = formCmbRec.m_comboBoxEditLayer.SelectedLayer;
                    propertyData = formCmbRec.PropertyData;
                    CombinationObjects(activeFormMap, currentLayer, propertyData);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Combination);
            }
        }

        /// <summary>
        /// The sources are read and deleted before the new record is written. All of it is grouped
        /// in one edit-history batch, so deletions and addition are recorded together.
        /// </summary>
        private void CombinationObjects(FormMap formMap, Layer resultLayer, Dictionary<string, object> propertyData)
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Combination);    
            Recordset recordset = null;
            Geometry geo = null;
            MapControl mapControl = formMap.MapControl;
            bool batchBegun = false;
            bool sourcesDeleted = false;
            try
            {
                // If an exception is thrown, the catch below closes the batch and undoes any
                // deletions already made.
                mapControl.EditHistory.BatchBegin();
                batchBegun = true;
                //记载聚合前的对象
                List<Geometry> geometryList = new List<Geometry>();
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                foreach (Layer layer in layers)
                {
                    // Geometries come from every layer that has a selection, not only from the
                    // result layer. Objects from other layers therefore join the merged result
                    // while staying in their own layer.
                    if (layer.Selection != null )
                    {
                        recordset = layer.Selection.ToRecordset();
                        while (!recordset.IsEOF)
                        {
                            geo = recordset.GetGeometry();
                            geometryList.Add(geo);
                            recordset.MoveNext();
                        }

                        // 删除对象
                        if (layer.Name == resultLayer.Name)
                        {
                            RecordsetDelete re = new RecordsetDelete(recordset, mapControl.EditHistory);
                            re.Begin();
                            for (int j = 0; j < layer.Selection.Count; j++)
                            {
                                re.Delete(layer.Selection[j]);
                            }
                            sourcesDeleted = layer.Selection.Count > 0;
                            re.Update();
                        }
                        // The selection recordset is disposed here, and the same variable is then
                        // reused for the result dataset's recordset.
                        recordset.Dispose();
                    }
                }
                DatasetVector datasetVector = resultLayer.Dataset as DatasetVector;
                recordset = datasetVector.GetRecordset(false, CursorType.Static);
                // Each branch starts from one empty geometry of the dataset's kind and copies
                // every part of each collected geometry into it. CAD instead adds whole geometries
                // as parts of a compound. Example: two regions with one and two rings give one
                // region of three parts.
                if (datasetVector.Type == DatasetType.CAD)
                {
                    GeoCompound geoCompound = new GeoCompound();
                    foreach (Geometry geometry in geometryList)
                    {
                        geoCompound.AddPart(geometry);
                    }

                    recordset.AddNew((Geometry)geoCompound, propertyData);
                    recordset.Update();
                    geoCompound.Dispose();
                }
                else if (datasetVector.Type == DatasetType.Line)
                {
                    GeoLine geoLine = new GeoLine();
                    // The foreach casts each collected geometry to GeoLine. A selection that holds
                    // another geometry kind raises InvalidCastException, which reaches the catch
                    // that undoes the deletions.
                    foreach (GeoLine geometry in geometryList)
                    {
                        for (int i = 0; i < geometry.PartCount; i++)
                        {
                            geoLine.AddPart(geometry[i]);
                        }
                    }
                    recordset.AddNew((Geometry)geoLine, propertyData);
                    recordset.Update();
                    geoLine.Dispose();
                }
                else if (datasetVector.Type == DatasetType.Line3D)
                {
                    GeoLine3D geoLine = new GeoLine3D();
                    foreach (GeoLine3D geometry in geometryList)
                    {
                        for (int i = 0; i < geometry.PartCount; i++)
                        {
                            geoLine.AddPart(geometry[i]);
                        }
                    }
                    recordset.AddNew((Geometry)geoLine, propertyData);
                    recordset.Update();
                    geoLine.Dispose();
                }
                else if (datasetVector.Type == DatasetType.Region)
                {
                    GeoRegion geoRegion = new GeoRegion();
                    foreach (GeoRegion geometry in geometryList)
                    {
                        for (int i = 0; i < geometry.PartCount; i++)
                        {
                            geoRegion.AddPart(geometry[i]);
                        }
                    }
                    recordset.AddNew((Geometry)geoRegion, propertyData);
                    recordset.Update();
                    geoRegion.Dispose();
                }
                else if (datasetVector.Type == DatasetType.Region3D)
                {
                    GeoRegion3D geoRegion = new GeoRegion3D();
                    foreach (GeoRegion3D geometry in geometryList)
                    {
                        for (int i = 0; i < geometry.PartCount; i++)
                        {
                            geoRegion.AddPart(geometry[i]);
                        }
                    }
                    recordset.AddNew((Geometry)geoRegion, propertyData);
                    recordset.Update();
                    geoRegion.Dispose();
                }
                else if (datasetVector.Type == DatasetType.LineM)
                {
                    GeoLineM geoLine = new GeoLineM();
                    foreach (GeoLineM geometry in geometryList)
                    {
                        for (int i = 0; i < geometry.PartCount; i++)
                        {
                            geoLine.AddPart(geometry[i]);
                        }
                    }
                    recordset.AddNew((Geometry)geoLine, propertyData);
                    recordset.Update();
                    geoLine.Dispose();
                }
                else if (datasetVector.Type == DatasetType.Text)
                {
                    GeoText geoText = new GeoText();
                    int i = 0;
                    foreach (GeoText geometry in geometryList)
                    {
                        // Only the first text object's style is kept, while the parts of all text
                        // objects are appended. Three texts thus become one text whose parts use
                        // the first one's style.
                        if (i++ == 0)
                        {
                            geoText.TextStyle = geometry.TextStyle;
                        }

                        for (int j = 0; j < geometry.PartCount; j++)
                        {
                            geoText.AddPart(geometry[j]);
                        }
                    }
                    recordset.AddNew((Geometry)geoText, propertyData);
                    recordset.Update();
                    geoText.Dispose();
                }

                // The ID read after Update is selected in the result layer and recorded as an
                // AddNew in the same batch as the deletions.
                int resultId = recordset.GetID();
                resultLayer.Selection.Add(resultId);
                mapControl.EditHistory.Add(EditType.AddNew, recordset, true);

                mapControl.EditHistory.BatchEnd();
                mapControl.Map.Refresh();
                Application.ActiveApplication.Output.Output(CoreResources.String_Success);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Combination);
            }
            catch (Exception ex)
            {
                if (batchBegun)
                {
                    mapControl.EditHistory.BatchEnd();
                    // Undo is issued only when the closed batch holds deletions, so a failure
                    // before any deletion triggers no undo.
                    if (sourcesDeleted)
                    {
                        mapControl.Undo();
                    }
                    mapControl.Map.Refresh();
                }
                // Only the stack trace is written here, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // This runs after both success and failure. geo holds the last geometry read from a
            // selection, and recordset holds the last recordset opened.
            CommonToolkit.ReleaseGeometry(ref geo);
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// True only when a map window is active and its edit state reports combination as enabled;
        /// any other active form disables the command.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            if (Application.ActiveForm is FormMap)
            {
                result = (Application.ActiveForm as FormMap).EditState.IsCombinationEnable;
            }

            return result;
        }
    }
}
