/*
 * Splits selected multi-part geometries on an editable region or CAD layer into separate records.
 * Multi-part regions are split with ProtectedDecompose, compounds are divided into their members,
 * and lines, 3D lines, 3D regions, measured lines and text get one copy per part. Run reads the
 * selection from last to first inside a recordset batch and an edit-history batch, replaces each
 * split record by its pieces with copied user attributes, then selects the new records and reports
 * their count. DivideCompound recursively flattens a compound into the m_listgeometrys field,
 * using m_geometrys for the pieces of each member. Enable requires a selected region or compound
 * with at least two parts.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 几何对象编辑-解除组合
	/// </summary>
	internal class _CtrlActionProtectedDecompose : CtrlAction
	{
        //将解组后的几何对象存入集合中
        List<Geometry> m_listgeometrys;
        /// <summary>
        /// Holds the pieces of the compound member DivideCompound is handling. Recursive calls
        /// share this field, so each call overwrites it before appending it to m_listgeometrys.
        /// </summary>
        SuperMap.Data.Geometry[] m_geometrys;
		/// <summary>
		/// 构造函数
		/// </summary>
        public _CtrlActionProtectedDecompose(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
		{
		}

        public override void Run()
        {
            // The list is recreated on every run, so pieces from an earlier run are not kept.
            m_listgeometrys = new List<Geometry>();
            SuperMap.Data.Recordset recordset = null;
            SuperMap.Data.Geometry geometry = null;

            try
            {
                // The cast is to the FormMap class, so only a FormMap instance passes; any other
                // active form leaves Run doing nothing.
                IFormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    List<int> idList = new List<int>();

                    // Opens one edit-history batch so the deletions and additions of this run are
                    // grouped together.
                    formMap.MapControl.EditHistory.BatchBegin();
                    Layer tempEditableLayer = formMap.MapControl.ActiveEditableLayer;
                    if (tempEditableLayer != null)
                    {
                        // Only region and CAD datasets are processed; on any other editable layer
                        // the selection is left untouched.
                        if (tempEditableLayer.Dataset.Type == DatasetType.Region || tempEditableLayer.Dataset.Type == DatasetType.CAD)
                        {
                            recordset = tempEditableLayer.Selection.ToRecordset();
                            if (recordset != null)
                            {
                                // Edits are buffered in batches of up to 200 records, flushed by
                                // Batch.Update after the loop and again in the finally block.
                                recordset.Batch.MaxRecordCount = 200;
                                recordset.Batch.Begin();
                                // Records are visited from last to first, stepping back with
                                // MovePrev after each one.
                                recordset.MoveLast();
                                SuperMap.Data.Geometry[] geometrys = null;
                                while (!recordset.IsBOF)
                                {
                                    // Reset for each record, so a record that is not split cannot
                                    // reuse the previous record's pieces.
                                    geometrys = null;
                                    geometry = recordset.GetGeometry();

                                    // Multi-part regions are split here with ProtectedDecompose.
                                    // The type chain below has no GeoRegion branch, so this result
                                    // survives to the split step.
                                    if (geometry != null && geometry.Type == GeometryType.GeoRegion && (geometry as GeoRegion).PartCount > 1)
                                    {
                                        //如果为面
                                        geometrys = (geometry as GeoRegion).ProtectedDecompose();
                                    }
                                    // A null geometry skips the chain, and a compound is divided
                                    // whatever its part count.
                                    if (geometry == null)
                                    {
                                        // A record without a shape has nothing to split.
                                    }
                                    else if (geometry.Type == GeometryType.GeoCompound)
                                    {
                                        //如果为符合对象
                                        geometrys = (geometry as GeoCompound).Divide(false);
                                    }
                                    else if (geometry.Type == GeometryType.GeoLine && (geometry as GeoLine).PartCount > 1)
                                    {
                                        //如果记录集为二维线对象
                                        geometrys = new Geometry[(geometry as GeoLine).PartCount];
                                        // Produces one new single-part line per part; for example,
                                        // a 4-part line gives four geometries.
                                        for (int j = 0; j < (geometry as GeoLine).PartCount; j++)
                                        {
                                            geometrys[j] = new GeoLine((geometry as GeoLine)[j]);
                                        }
                                    }
                                    else if (geometry.Type == GeometryType.GeoLine3D && (geometry as GeoLine3D).PartCount > 1)
                                    {
                                        //如果记录集为三维线对象
                                        geometrys = new Geometry[(geometry as GeoLine3D).PartCount];
                                        for (int j = 0; j < (geometry as GeoLine3D).PartCount; j++)
                                        {
                                            geometrys[j] = new GeoLine3D((geometry as GeoLine3D)[j]);
                                        }
                                    }
                                    else if (geometry.Type == GeometryType.GeoRegion3D && (geometry as GeoRegion3D).PartCount > 1)
                                    {
                                        //如果记录集为三维面对象
                                        geometrys = new Geometry[(geometry as GeoRegion3D).PartCount];
                                        for (int j = 0; j < (geometry as GeoRegion3D).PartCount; j++)
                                        {
                                            geometrys[j] = new GeoRegion3D((geometry as GeoRegion3D)[j]);
                                        }
                                    }
                                    else if (geometry.Type == GeometryType.GeoLineM && (geometry as GeoLineM).PartCount > 1) //解组线，路由，和文本
                                    {
                                        geometrys = new Geometry[(geometry as GeoLineM).PartCount];
                                        for (int j = 0; j < (geometry as GeoLineM).PartCount; j++)
                                        {
                                            geometrys[j] = new GeoLineM((geometry as GeoLineM)[j]);
                                        }
                                    }
                                    else if (geometry.Type == GeometryType.GeoText && (geometry as GeoText).PartCount > 1)
                                    {
                                        geometrys = new Geometry[(geometry as GeoText).PartCount];
                                        for (int j = 0; j < (geometry as GeoText).PartCount; j++)
                                        {
                                            // Each text part becomes its own GeoText with the
                                            // shared text style, and the part's own rotation is
                                            // copied onto index 0 of the new object.
                                            geometrys[j] = new GeoText((geometry as GeoText)[j], (geometry as GeoText).TextStyle);
                                            (geometrys[j] as GeoText)[0].Rotation = (geometry as GeoText)[j].Rotation;
                                        }
                                    }

                                    //执行解组操作
                                    if (geometrys != null && geometrys.Length > 1)
                                    {
                                        #region
                                        // Pieces replace the record only when there are at least
                                        // two, so a compound that divides into one member is kept
                                        // as is.
                                        Dictionary<string, object> values = new Dictionary<string, object>();
                                        FieldInfos fields = recordset.GetFieldInfos();
                                        // Values are read before Delete removes the record, and
                                        // the deletion is logged first so the history holds the
                                        // original.
                                        object[] fieldValues = recordset.GetValues();
                                        formMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                                        recordset.Delete();

                                        for (int i = 0; i < fieldValues.Length; i++)
                                        {
                                            // Only non-system fields are copied, and every piece
                                            // gets the same values.
                                            if (!fields[i].IsSystemField)
                                            {
                                                values.Add(fields[i].Name, fieldValues[i]);
                                            }
                                        }
                                        for (int i = 0; i < geometrys.Length; i++)
                                        {
                                            recordset.AddNew(geometrys[i], values);
                                            // Each new ID is collected for the final selection,
                                            // and the addition is logged once the record exists.
                                            idList.Add(recordset.GetID());
                                            formMap.MapControl.EditHistory.Add(EditType.AddNew, recordset, true);
                                        }

                                        #endregion
                                    }

                                    recordset.MovePrev();
                                }

                                recordset.Batch.Update();
                                formMap.MapControl.EditHistory.BatchEnd();

                                // The selection is replaced by the new records when any were
                                // created; otherwise a general output message is written instead
                                // of a count.
                                tempEditableLayer.Selection.Clear();
                                if (idList.Count > 0)
                                {
                                    tempEditableLayer.Selection.AddRange(idList.ToArray());
                                    Application.ActiveApplication.Output.Output(string.Format(
                                        Properties.MapEditorResources.String_GeometryEdit_DecomposeSuccess, idList.Count));
                                }
                                else
                                {
                                    Application.ActiveApplication.Output.Output(Properties.MapEditorResources.String_OutputMessage);
                                }
                                formMap.MapControl.Map.Refresh();
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the output, without a function ID.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    // Flushes buffered edits on every path once a recordset was obtained,
                    // including after an exception.
                    recordset.Batch.Update();
                }
                // Releases the last geometry read and the recordset through the shared toolkit
                // helpers.
                CommonToolkit.ReleaseGeometry(ref geometry);
                CommonToolkit.ReleaseRecordset(ref recordset);
            }

        }

        /// <summary>
        /// 解组复杂对象
        /// </summary>
        private void DivideCompound(SuperMap.Data.GeoCompound geoCompound)
        {
            // Walks the compound's members by index, turns each one into pieces in m_geometrys and
            // appends them to m_listgeometrys. Lines, 3D lines and 3D regions give one piece per
            // part. A region gives ProtectedDecompose pieces when it has several parts and itself
            // otherwise. Measured lines and text split only when they have several parts;
            // otherwise they reach the final branch unchanged. For example, a 2-part line member
            // and a point member add three geometries.
            for (int i = 0; i < geoCompound.PartCount; i++)
            {

                // Cleared before each member so that member's own branch decides what gets
                // appended.
                m_geometrys = null;
                SuperMap.Data.Geometry unitGeomerty = geoCompound[i];

                if (unitGeomerty.Type == GeometryType.GeoLine)
                {
                    m_geometrys = new Geometry[(unitGeomerty as GeoLine).PartCount];
                    for (int j = 0; j < (unitGeomerty as GeoLine).PartCount; j++)
                    {
                        m_geometrys[j] = new GeoLine((unitGeomerty as GeoLine)[j]);
                    }
                }
                else if (unitGeomerty.Type == GeometryType.GeoLine3D)
                {
                    m_geometrys = new Geometry[(unitGeomerty as GeoLine3D).PartCount];
                    for (int j = 0; j < (unitGeomerty as GeoLine3D).PartCount; j++)
                    {
                        m_geometrys[j] = new GeoLine3D((unitGeomerty as GeoLine3D)[j]);
                    }
                }
                else if (unitGeomerty.Type == GeometryType.GeoRegion)
                {
                    if ((unitGeomerty as GeoRegion).PartCount > 1)
                    {
                        m_geometrys = (unitGeomerty as GeoRegion).ProtectedDecompose();
                    }
                    else
                    {
                        // A single-part region is kept whole as a one-element array.
                        m_geometrys = new Geometry[] { unitGeomerty as GeoRegion };
                    }
                }
                else if (unitGeomerty.Type == GeometryType.GeoRegion3D)
                {
                    m_geometrys = new Geometry[(unitGeomerty as GeoRegion3D).PartCount];
                    for (int j = 0; j < (unitGeomerty as GeoRegion3D).PartCount; j++)
                    {
                        m_geometrys[j] = new GeoRegion3D((unitGeomerty as GeoRegion3D)[j]);
                    }
                }
                else if (unitGeomerty.Type == GeometryType.GeoLineM && (unitGeomerty as GeoLineM).PartCount > 1)
                {
                    m_geometrys = new Geometry[(unitGeomerty as GeoLineM).PartCount];
                    for (int j = 0; j < (unitGeomerty as GeoLineM).PartCount; j++)
                    {
                        m_geometrys[j] = new GeoLineM((unitGeomerty as GeoLineM)[j]);
                    }
                }
                else if (unitGeomerty.Type == GeometryType.GeoText && (unitGeomerty as GeoText).PartCount > 1)
                {
                    m_geometrys = new Geometry[(unitGeomerty as GeoText).PartCount];
                    for (int j = 0; j < (unitGeomerty as GeoText).PartCount; j++)
                    {
                        m_geometrys[j] = new GeoText((unitGeomerty as GeoText)[j], (unitGeomerty as GeoText).TextStyle);
                        (m_geometrys[j] as GeoText)[0].Rotation = (unitGeomerty as GeoText)[j].Rotation;
                    }
                }
                else if (unitGeomerty.Type == GeometryType.GeoCompound)
                {
                    //递归解构集合对象
                    DivideCompound(unitGeomerty as GeoCompound);
                }
                else
                {
                    // Any other member type, including single-part measured lines and text, is
                    // appended unchanged as one piece.
                    m_geometrys = new Geometry[1];
                    m_geometrys[0] = unitGeomerty;
                }
                m_listgeometrys.AddRange(m_geometrys);

            }
        }

		/// <summary>
		/// 设置该按钮可用或不可用
		/// </summary>
		/// <returns>按钮是否可用，true为可用，false为不可用</returns>
		public override bool Enable()
		{
            //如果集合中多部件区域不少于2个时，可用
            bool enable = false;
            // Declared outside the try so the finally block can release them. formMap is null when
            // the active form is not a map window, which leaves the button disabled.
            SuperMap.Data.Geometry geometry = null;
            SuperMap.Data.Recordset recordset = null;
            IFormMap formMap = Application.ActiveForm as IFormMap;
            try
            {
                if (formMap != null)
                {
                    Layer tempEditableLayer = formMap.MapControl.ActiveEditableLayer;
                    if (tempEditableLayer != null)
                    {
                        Selection selection = tempEditableLayer.Selection;
                        // An empty selection leaves the button disabled without opening a
                        // recordset.
                        if (selection.Count >= 1)
                        {
                            recordset = selection.ToRecordset();
                            // Scans forward and stops at the first qualifying geometry; each other
                            // geometry is released before the next record.
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                geometry = recordset.GetGeometry();
                                if (geometry != null)
                                {
                                    if (geometry.Type == GeometryType.GeoRegion || geometry.Type == GeometryType.GeoCompound)
                                    {
                                        // Both tests require PartCount of at least 2 for the
                                        // matching type: a 1-part region does not count, while a
                                        // 2-part region enables the button.
                                        if ((geometry is GeoRegion && (geometry as GeoRegion).PartCount >= 2) ||
                                            (geometry is GeoCompound && (geometry as GeoCompound).PartCount >= 2))
                                        {
                                            enable = true;
                                            break;
                                        }
                                    }
                                }
                                CommonToolkit.ReleaseGeometry(ref geometry);
                                recordset.MoveNext();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are reported as stack traces and leave enable as it stood.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Releases the geometry the loop stopped on, if any, along with the recordset.
                CommonToolkit.ReleaseGeometry(ref geometry);
                CommonToolkit.ReleaseRecordset(ref recordset);
            }

            return enable;
		}
	}
}
