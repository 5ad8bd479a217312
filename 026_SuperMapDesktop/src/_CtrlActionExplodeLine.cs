/*
 * Splits every selected line on the active map form's editable layers into two-point segments. Run
 * walks each editable layer that has a selection, converts each selected record's geometry to a
 * GeoLine with ConvertToLine, cuts it with ExplodeGeoLine, copies the original style onto the
 * pieces, and collects them by record ID. UpdateRecordset then writes the first segment back over
 * the original record and appends the rest as new records, all inside one edit-history batch. On
 * success the selection is cleared and one message per exploded record is written. The segment
 * geometries and the recordset are released either way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 将折线对象打散，及每两个节点构成一个新的折线对象
    /// </summary>
    class _CtrlActionExplodeLine : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionExplodeLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 主干
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage and start are recorded before any work; FunctionSuccess is reached only
                // when no exception escapes the loop.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.sm_AddIn_MapEdit_GeometryEnchanceEdit_ExplodeLine);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.sm_AddIn_MapEdit_GeometryEnchanceEdit_ExplodeLine);
                FormMap formMap = Application.ActiveForm as FormMap;
                // Edits from all layers go into one history batch, which BatchEnd closes after the
                // loop.
                formMap.MapControl.EditHistory.BatchBegin();
                foreach (Layer layer in formMap.MapControl.GetEditableLayers())
                {
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        // A dynamic cursor over the whole dataset is opened so that selected
                        // records can be located by ID with SeekID.
                        Recordset recordset = (layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic);
                        EngineType engineType = layer.Dataset.Datasource.EngineType;
                        if (recordset != null)
                        {
                            Dictionary<int, List<GeoLine>> allGeometrys = new Dictionary<int, List<GeoLine>>();
                            for (int i = 0; i < layer.Selection.Count; i++)
                            {
                                // Selection entries serve as record IDs, both for SeekID and as
                                // dictionary keys.
                                int index = layer.Selection[i];
                                recordset.SeekID(index);
                                // ConvertToLine returns a new GeoLine, or null for non-line CAD
                                // objects and other dataset types, and it disposes the geometry
                                // read from the recordset.
                                GeoLine srcGeoLine = this.ConvertToLine(recordset.GetGeometry(), (layer.Dataset as DatasetVector).Type);
                                if (srcGeoLine != null)
                                {
                                    GeoStyle geoStyle = null;
                                    // The style is cloned here because ExplodeGeoLine releases
                                    // srcGeoLine; the clone outlives it and is shared by all of
                                    // that line's segments.
                                    if (srcGeoLine.Style != null)
                                    {
                                        geoStyle = srcGeoLine.Style.Clone();
                                    }
                                    List<GeoLine> geometrysTemp = ExplodeGeoLine(srcGeoLine);
                                    if (geometrysTemp != null)
                                    {
                                        this.SetStyle(geoStyle, geometrysTemp);
                                        // Records whose geometry could not be converted never
                                        // enter the dictionary, so they are neither updated nor
                                        // reported.
                                        allGeometrys.Add(index, geometrysTemp);
                                    }
                                }
                            }
                            // A failed update leaves the selection untouched and writes no
                            // messages, but the release calls below still run.
                            bool isAllSuccessful = this.UpdateRecordset(allGeometrys, recordset, engineType);
                            if (isAllSuccessful)
                            {
                                layer.Selection.Clear();
                                int attributeIndex = 0;
                                foreach (int keyVal in allGeometrys.Keys)
                                {
                                    // Each message gives the layer name, the record ID and the
                                    // number of segments the record became.
                                    attributeIndex = keyVal;
                                    ///{0} 图层 ID 为 {1} 的对象被炸开成 {2} 条线
                                    Application.ActiveApplication.Output.Output(string.Format(Properties.MapEditorResources.String_GeometryEdit_ExplodeLineOutput, layer.Name, attributeIndex.ToString(), allGeometrys[attributeIndex].Count.ToString()));
                                }
                            }
                            // Segments are released after the write, whether or not it succeeded.
                            this.ReleaseGeometryDictionary(allGeometrys);
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
                formMap.MapControl.EditHistory.BatchEnd();
                formMap.MapControl.Map.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.sm_AddIn_MapEdit_GeometryEnchanceEdit_ExplodeLine);
            }
            catch (Exception ex)
            {
                // An exception here skips BatchEnd, the refresh and the success record, and it is
                // logged under this function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.sm_AddIn_MapEdit_GeometryEnchanceEdit_ExplodeLine);
            }
        }

        /// <summary>
        /// 历史记录无法批量设置样式，所以不使用历史记录做此动作
        /// </summary>
        /// <param name="style"></param>
        /// <param name="lines"></param>
        private void SetStyle(GeoStyle style, List<GeoLine> lines)
        {
            // A null style, meaning the source line had none, leaves the segments with their own
            // default style.
            if (lines != null && lines.Count > 0 && style != null)
            {
                foreach (GeoLine resultLine in lines)
                {
                    resultLine.Style = style;
                }
            }
        }

        /// <summary>
        /// 更新源数据
        /// </summary>
        /// <param name="resultGeometrys"></param>
        /// <param name="recordset"></param>
        /// <param name="engineType"></param>
        /// <returns></returns>
        private bool UpdateRecordset(Dictionary<int, List<GeoLine>> resultGeometrys, Recordset recordset, EngineType engineType)
        {
            // Starts as true, so an empty dictionary counts as success; a null dictionary or any
            // exception gives false.
            bool success = true;
            if (resultGeometrys != null)
            {
                try
                {
                    // Both helpers wrap the same recordset and the form's edit history.
                    // recordsetSet replaces the geometry of existing records, and recordsetAddNew
                    // appends new ones.
                    RecordsetSet recordsetSet = new RecordsetSet(recordset, (Application.ActiveForm as FormMap).MapControl.EditHistory);
                    RecordsetAddNew recordsetAddNew = new RecordsetAddNew(recordset, (Application.ActiveForm as FormMap).MapControl.EditHistory);
                    recordsetAddNew.Begin();
                    recordsetSet.Begin();
                    foreach (int index in resultGeometrys.Keys)
                    {
                        bool hasAddUpdateInSet = false;
                        // An ID that can no longer be found is skipped without notice.
                        if (recordset.SeekID(index))
                        {
                            Dictionary<string, object> fieldValue = new Dictionary<string, object>();
                            // Attributes are read only when the line produced extra segments that
                            // need new records, and system fields are left out of the copy.
                            if (resultGeometrys[index].Count > 1)
                            {
                                FieldInfos fieldInfos = recordset.GetFieldInfos();
                                for (int i = 0; i < fieldInfos.Count; i++)
                                {
                                    if (!fieldInfos[i].IsSystemField)
                                    {
                                        object value = recordset.GetFieldValue(fieldInfos[i].Name);
                                        fieldValue.Add(fieldInfos[i].Name, value);
                                    }
                                }
                            }
                            // Example: a record whose line yields segments A, B and C keeps its ID
                            // with geometry A, and B and C are added as two new records carrying
                            // the copied attribute values. An empty segment list changes nothing
                            // for that record.
                            foreach (GeoLine line in resultGeometrys[index])
                            {
                                if (!hasAddUpdateInSet)
                                {
                                    recordsetSet.SetGeometry(index, line);
                                    hasAddUpdateInSet = true;
                                }
                                else
                                {
                                    recordsetAddNew.AddNew(line, fieldValue);
                                }
                            }
                        }
                    }
                    // Pending additions are committed before the geometry replacements.
                    recordsetAddNew.Update();
                    recordsetSet.Update();
                }
                catch
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// 将折线拆分为许多线段
        /// </summary>
        /// <param name="sourceLine">原始线</param>
        /// <returns>结果折线列表</returns>
        private List<GeoLine> ExplodeGeoLine(GeoLine sourceLine)
        {
            List<GeoLine> resultGeometrys = null;
            try
            {
                if (sourceLine != null)
                {
                    resultGeometrys = new List<GeoLine>();
                    // Each part is exploded on its own, so no segment joins the last point of one
                    // part to the first point of the next.
                    for (int k = 0; k < sourceLine.PartCount; k++)
                    {
                        // A part of n points gives n-1 segments. Example: parts of 4 and 2 points
                        // yield 3 + 1 = 4 lines, and a one-point part yields none.
                        for (int i = 0; i < sourceLine[k].Count - 1; i++)
                        {
                            Point2Ds point2Ds = new Point2Ds(new Point2D[] { sourceLine[k][i], sourceLine[k][i + 1] });
                            GeoLine orderLine = new GeoLine(point2Ds);
                            resultGeometrys.Add(orderLine);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The source line is released even when splitting throws; in that case the partial
                // list built so far is still returned.
                CommonToolkit.ReleaseGeometry(ref sourceLine);
            }
            return resultGeometrys;
        }

        /// <summary>
        /// 释放结果折线集合
        /// </summary>
        /// <param name="geoLineDictionary"></param>
        private void ReleaseGeometryDictionary(Dictionary<int, List<GeoLine>> geoLineDictionary)
        {
            if (geoLineDictionary != null)
            {
                foreach (List<GeoLine> items in geoLineDictionary.Values)
                {
                    ReleaseGeometryList(items);
                }
            }
        }

        /// <summary>
        /// 释放折线集合
        /// </summary>
        /// <param name="lines"></param>
        private void ReleaseGeometryList(List<GeoLine> lines)
        {
            if (lines != null && lines.Count > 0)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    // A local copy is passed by ref, so the release call cannot change the list
                    // entry itself.
                    GeoLine lineTemp = lines[i];
                    CommonToolkit.ReleaseGeometry(ref lineTemp);
                }
            }
        }

        /// <summary>
        /// 转为线几何对象
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        private GeoLine ConvertToLine(Geometry geometry, DatasetType type)
        {
            GeoLine resultGeoLine = null;
            if (geometry != null)
            {
                try
                {
                    // Line datasets are cloned as they are; only CAD datasets get curve
                    // conversion, and any other dataset type returns null.
                    if (type == DatasetType.Line)
                    {
                        resultGeoLine = geometry.Clone() as GeoLine;
                    }
                    else if (type == DatasetType.CAD)
                    {
                        if (geometry is GeoLine)
                        {
                            resultGeoLine = geometry.Clone() as GeoLine;
                        }
                        else if (geometry is GeoArc || geometry is GeoBSpline || geometry is GeoCardinal || geometry is GeoCurve || geometry is GeoEllipticArc || geometry is GeoLineM)
                        {
                            // Curve-like CAD objects are turned into polylines with ToLine(72),
                            // and the new line takes over the source's ID and style so that Run
                            // can still copy the style.
                            resultGeoLine = geometry.ToLine(72);
                            resultGeoLine.ID = geometry.ID;
                            resultGeoLine.Style = geometry.Style;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // The input geometry is disposed in every case, so callers must not use it
                    // afterwards; the returned line is a separate object.
                    geometry.Dispose();
                }
            }
            return resultGeoLine;
        }


        /// <summary>
        /// 当前按钮是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            if (Application.ActiveForm is FormMap)
            {
                // Availability is decided by the form's edit state, and any other kind of active
                // form disables the button.
                enable = (Application.ActiveForm as FormMap).EditState.IsExplodeLineEnable;
            }
            return enable;
        }
    }
}
