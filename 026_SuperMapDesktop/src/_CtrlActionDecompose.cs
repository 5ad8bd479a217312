/*
 * Splits each selected multi-part geometry on the active editable layer into separate records, one
 * per part, and enables the button only when the selection holds something splittable. Run walks
 * the selection recordset from last to first inside both a recordset batch and an edit-history
 * batch, so the whole operation is recorded as one group. For every record that yields more than
 * one piece, it logs the original as a deletion and deletes it. It then adds each piece with the
 * original's user attribute values and logs each addition. The new IDs become the layer's
 * selection and their count is reported, while Enable checks the same geometry types as Run.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 图面编辑_图形编辑_解组
	/// </summary>
	internal class _CtrlActionDecompose : CtrlAction
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDecompose()
            : base()
        {
        }

        /// <summary>
        /// 解组功能按钮的实现
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Decompose);

            // Declared outside the try so the finally block can flush and release them even when a
            // step throws.
            SuperMap.Data.Recordset recordsetBak = null;
            SuperMap.Data.Geometry geometry = null;
            IFormMap activeFomrMap = null;
            // Tracks whether an edit-history batch is open, so the finally block ends it only if
            // BatchBegin ran and the normal BatchEnd did not.
            bool historyBatchBegun = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Decompose);

                //首先获取当前活动的地图窗口
                activeFomrMap = Application.ActiveForm as IFormMap;
                Mapping.Layer tempEditableLayer = activeFomrMap.MapControl.ActiveEditableLayer;
                // Collects the IDs of every new record; after all records are processed they
                // become the new selection and their count is reported.
                System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
                recordsetBak = tempEditableLayer.Selection.ToRecordset();
                //批量更新
                activeFomrMap.MapControl.EditHistory.BatchBegin();
                historyBatchBegun = true;
                // Edits are buffered in batches of up to 200 records; Batch.Update after the loop
                // writes whatever remains.
                recordsetBak.Batch.MaxRecordCount = 200;
                recordsetBak.Batch.Begin();
                // The cursor starts at the last record and steps back with MovePrev until it
                // passes the first, whether or not the current record was split.
                recordsetBak.MoveLast();
                while (!recordsetBak.IsBOF)
                {
                    geometry = recordsetBak.GetGeometry();
                    // Stays null for geometries that are not split, such as single-part lines or
                    // points, so their records are left untouched.
                    Geometry[] geometries = null;

                    if (geometry == null)
                    {
                        // A record without a shape has nothing to split.
                    }
                    else if (geometry.Type == GeometryType.GeoCompound)
                    {
                        // Divide(false) returns the compound's members; each member region with
                        // several parts is then broken into single-part regions. For example, a
                        // compound of a 3-part region and a line yields four geometries: three
                        // regions and the line.
                        geometries = (geometry as GeoCompound).Divide(false);
                        List<Geometry> tempGeometries = new List<Geometry>();
                        Geometry[] tempGeometry = null;
                        foreach (Geometry tempGeomerty in geometries)
                        {
                            if (tempGeomerty.Type == GeometryType.GeoRegion && (tempGeomerty as GeoRegion).PartCount > 1)
                            {
                                tempGeometry = new Geometry[(tempGeomerty as GeoRegion).PartCount];
                                for (int j = 0; j < (tempGeomerty as GeoRegion).PartCount; j++)
                                {
                                    // Each part is wrapped in its own new GeoRegion, so every
                                    // piece is a single-part region added to the flattened list.
                                    tempGeometry[j] = new GeoRegion((tempGeomerty as GeoRegion)[j]);
                                    tempGeometries.Add(tempGeometry[j]);
                                }
                            }
                            else
                            {
                                tempGeometries.Add(tempGeomerty);
                            }
                        }
                        geometries = tempGeometries.ToArray();
                    }
                    else if (geometry.Type == GeometryType.GeoLine && (geometry as GeoLine).PartCount > 1)
                    {
                        // Produces one single-part line per part: a line with 3 parts gives 3
                        // geometries and later 3 new records.
                        geometries = new Geometry[(geometry as GeoLine).PartCount];
                        for (int j = 0; j < (geometry as GeoLine).PartCount; j++)
                        {
                            geometries[j] = new GeoLine((geometry as GeoLine)[j]);
                        }
                    }
                    else if (geometry.Type == GeometryType.GeoLine3D && (geometry as GeoLine3D).PartCount > 1)
                    {
                        geometries = new Geometry[(geometry as GeoLine3D).PartCount];
                        for (int j = 0; j < (geometry as GeoLine3D).PartCount; j++)
                        {
                            geometries[j] = new GeoLine3D((geometry as GeoLine3D)[j]);
                        }
                    }
                    else if (geometry.Type == GeometryType.GeoRegion && (geometry as GeoRegion).PartCount > 1)
                    {
                        geometries = new Geometry[(geometry as GeoRegion).PartCount];
                        for (int j = 0; j < (geometry as GeoRegion).PartCount; j++)
                        {
                            geometries[j] = new GeoRegion((geometry as GeoRegion)[j]);
                        }
                    }
                    else if (geometry.Type == GeometryType.GeoRegion3D && (geometry as GeoRegion3D).PartCount > 1)
                    {
                        geometries = new Geometry[(geometry as GeoRegion3D).PartCount];
                        for (int j = 0; j < (geometry as GeoRegion3D).PartCount; j++)
                        {
                            geometries[j] = new GeoRegion3D((geometry as GeoRegion3D)[j]);
                        }
                    }
                    else if (geometry.Type == GeometryType.GeoLineM && (geometry as GeoLineM).PartCount > 1)
                    {
                        geometries = new Geometry[(geometry as GeoLineM).PartCount];
                        for (int j = 0; j < (geometry as GeoLineM).PartCount; j++)
                        {
                            geometries[j] = new GeoLineM((geometry as GeoLineM)[j]);
                        }
                    }
                    else if (geometry.Type == GeometryType.GeoText && (geometry as GeoText).PartCount > 1)
                    {
                        geometries = new Geometry[(geometry as GeoText).PartCount];
                        for (int j = 0; j < (geometry as GeoText).PartCount; j++)
                        {
                            // Each part becomes its own GeoText with the original text style, and
                            // that part's rotation is copied onto the new object's only part, at
                            // index 0.
                            geometries[j] = new GeoText((geometry as GeoText)[j], (geometry as GeoText).TextStyle);
                            (geometries[j] as GeoText)[0].Rotation = (geometry as GeoText)[j].Rotation;
                        }
                    }
                    //执行解组操作
                    if (geometries != null && geometries.Length > 1)
                    {
                        #region
                        // Only arrays with more than one piece trigger a split, so a compound that
                        // divides into a single member keeps its record.
                        Dictionary<string, object> values = new Dictionary<string, object>();
                        FieldInfos fields = recordsetBak.GetFieldInfos();
                        // Field values are read before Delete, because the record they come from
                        // is removed next.
                        object[] fieldValues = recordsetBak.GetValues();
                        // The deletion is logged before Delete so the history holds the record as
                        // it was.
                        activeFomrMap.MapControl.EditHistory.Add(EditType.Delete, recordsetBak, true);
                        recordsetBak.Delete();

                        for (int i = 0; i < fieldValues.Length; i++)
                        {
                            // System fields are skipped; only user fields are copied to the new
                            // records.
                            if (!fields[i].IsSystemField)
                            {
                                values.Add(fields[i].Name, fieldValues[i]);
                            }
                        }
                        for (int i = 0; i < geometries.Length; i++)
                        {
                            // Every piece receives the same user field values. Each new ID is kept
                            // for the selection, and each addition is logged after the record
                            // exists.
                            recordsetBak.AddNew(geometries[i], values);
                            idList.Add(recordsetBak.GetID());
                            activeFomrMap.MapControl.EditHistory.Add(EditType.AddNew, recordsetBak, true);
                        }
                        #endregion
                    }
                    
                    // MovePrev runs for every record, split or not.
                    recordsetBak.MovePrev();

                }

                recordsetBak.Batch.Update();
                activeFomrMap.MapControl.EditHistory.BatchEnd();
                // Reset here so the finally block does not end the edit-history batch a second
                // time.
                historyBatchBegun = false;
                // The old selection is cleared. If anything was split, the new records are
                // selected and their count is written; for example, two lines of 2 and 3 parts
                // report 5.
                tempEditableLayer.Selection.Clear();
                if (idList.Count > 0)
                {
                    tempEditableLayer.Selection.AddRange(idList.ToArray());
                    Application.ActiveApplication.Output.Output(string.Format(
                        Properties.MapEditorResources.String_GeometryEdit_DecomposeSuccess, idList.Count));
                }

                activeFomrMap.MapControl.Map.Refresh();

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Decompose);
            }
            catch (System.Exception ex)
            {
                // Errors are reported to the output with the function ID; the finally block still
                // flushes the batch and closes any open history batch.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Decompose);
            }
            finally
            {
                if (recordsetBak != null)
                {
                    // Batch.Update runs here on every path, after the normal update as well, so
                    // buffered edits are written even when an exception interrupted the loop.
                    recordsetBak.Batch.Update();
                }
                if (historyBatchBegun)
                {
                    activeFomrMap.MapControl.EditHistory.BatchEnd();
                }
                // Releases the last geometry read and the recordset through the shared toolkit
                // helpers.
                CommonToolkit.ReleaseGeometry(ref geometry);
                CommonToolkit.ReleaseRecordset(ref recordsetBak);
            }

        }

		/// <summary>
		/// 设置该按钮可用或不可用
		/// </summary>
		/// <returns>按钮是否可用，true为可用，false为不可用</returns>
		public override bool Enable()
		{
            // Becomes true when at least one selected geometry is a compound, or is a line, 3D
            // line, region, 3D region, measured line or text with more than one part.
            bool enable = false;

            SuperMap.Data.Recordset recordsetBak = null;
            SuperMap.Data.Geometry geometry = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // Without a map window or an editable layer the button stays disabled.
                if (formMap != null && formMap.MapControl.ActiveEditableLayer != null)
                {
                    Mapping.Layer tempEditableLayer = formMap.MapControl.ActiveEditableLayer;
                    if (tempEditableLayer.Selection.Count >= 1)
                    {
                        recordsetBak = tempEditableLayer.Selection.ToRecordset();
                        // Scans forward and stops at the first qualifying geometry; each other
                        // geometry is released before moving to the next record.
                        recordsetBak.MoveFirst();
                        while (!recordsetBak.IsEOF)
                        {
                            geometry = recordsetBak.GetGeometry();
                            if (geometry != null)
                            {
                                if (geometry.Type == GeometryType.GeoCompound)
                                {
                                    enable = true;
                                    break;
                                }
                                else if (geometry.Type == GeometryType.GeoLine)
                                {
                                    enable = (geometry as GeoLine).PartCount > 1;
                                    if (enable)
                                    {
                                        break;
                                    }
                                }
                                else if (geometry.Type == GeometryType.GeoLine3D)
                                {
                                    enable = (geometry as GeoLine3D).PartCount > 1;
                                    if (enable)
                                    {
                                        break;
                                    }
                                }
                                else if (geometry.Type == GeometryType.GeoRegion)
                                {
                                    enable = (geometry as GeoRegion).PartCount > 1;
                                    if (enable)
                                    {
                                        break;
                                    }
                                }
                                else if (geometry.Type == GeometryType.GeoRegion3D)
                                {
                                    enable = (geometry as GeoRegion3D).PartCount > 1;
                                    if (enable)
                                    {
                                        break;
                                    }
                                }
                                else if (geometry.Type == GeometryType.GeoLineM)
                                {
                                    enable = (geometry as GeoLineM).PartCount > 1;
                                    if (enable)
                                    {
                                        break;
                                    }
                                }
                                else if (geometry.Type == GeometryType.GeoText)
                                {
                                    enable = (geometry as GeoText).PartCount > 1;
                                    if (enable)
                                    {
                                        break;
                                    }
                                }
                            }
                            CommonToolkit.ReleaseGeometry(ref geometry);
                            recordsetBak.MoveNext();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Releases the geometry the loop stopped on, if any, along with the recordset.
                // Swallowed exceptions leave enable as it stood.
                CommonToolkit.ReleaseGeometry(ref geometry);
                CommonToolkit.ReleaseRecordset(ref recordsetBak);
            }

            return enable;
		}
	}
}
