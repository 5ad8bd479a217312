/*
 * Averages nearby line vertices into one point. While editing is active, the map control's tracked
 * geometry arrives in MapControl_Tracked; when it is a region, GetPointIndexes collects the
 * in-region vertices of lines that cross the region from every editable Line, LineM or CAD layer.
 * ComputeResultPoint averages all of them across layers, and ModifyLineVertex moves each collected
 * vertex there, with the records rewritten inside one edit-history batch. StartEdit attaches the
 * handlers and shows a tip, and EndEdit detaches them and disposes the tip, so the two must pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using Action = SuperMap.UI.Action;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionPointAverageError : _CtrlActionGeometryEditBase
    {
        /// <summary>
        /// m_funID is the ID used for FunctionStart, FunctionSuccess and exception output in
        /// MapControl_Tracked.
        /// </summary>
        public _CtrlActionPointAverageError()
        {
            m_funID = FunctionID.CBMCOLVERERROR;
        }

        public _CtrlActionPointAverageError(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.CBMCOLVERERROR;
        }

        /// <summary>
        /// False whenever the active form is not a FormMap; otherwise the map's
        /// IsPointsAvgErrorEnable flag decides.
        /// </summary>
        protected override bool EditEnable
        {
            get
            {
                bool enable = false;
                if (Application.ActiveForm is FormMap)
                {
                    enable = (Application.ActiveForm as FormMap).EditState.IsPointsAvgErrorEnable;
                }

                return enable;
            }
        }

        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.PointsAverageError;
            }
        }

        /// <summary>
        /// Created on the first StartEdit, reused if still present, and closed, disposed and set to
        /// null by EndEdit.
        /// </summary>
        private UserTipsControl m_userTips;
        protected override void StartEdit()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The tracked shape is picked up through the Tracked event subscribed just below.
                formMap.MapControl.Action = Action.BreakMultiple;
                formMap.MapControl.TrackMode = TrackMode.Edit;
                // A fresh delegate is subscribed here; EndEdit can remove it with another new
                // delegate because delegates compare equal by target and method.
                formMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                formMap.MapControl.PointInputed += MapControl_PointInputed;

                base.StartEdit();

                if (m_userTips == null)
                {
                    m_userTips = new UserTipsControl(formMap.MapControl);
                }
                m_userTips.Text = MapEditorResources.String_Tip_Edit_PointsAvgError;
                m_userTips.StartToShow();
            }
            catch (Exception ex)
            {
                // Failures are only written to the output as a stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes the tip at the first point the user enters, if it is showing.
        /// </summary>
        private void MapControl_PointInputed(object sender, PointInputEventArgs e)
        {
            if (m_userTips != null && m_userTips.IsShowing)
            {
                m_userTips.Close();
            }
        }

        protected override void EndEdit()
        {
            try
            {
                // The base ends the edit first, then the handlers are removed, reversing the order
                // used in StartEdit.
                base.EndEdit();

                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                formMap.MapControl.PointInputed -= MapControl_PointInputed;
                if (m_userTips != null)
                {
                    m_userTips.Close();
                    m_userTips.Dispose();
                    m_userTips = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs in two passes: the first reads every qualifying layer and gathers vertex indexes
        /// and coordinates, the second writes the moved vertices back, so the average is fixed
        /// before any record changes. Geometries other than GeoRegion are ignored.
        /// </summary>
        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            Recordset recordset = null;
            try
            {
                if (e.Geometry != null && e.Geometry is GeoRegion)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);

                    GeoRegion circle = e.Geometry as GeoRegion;
                    // modifyResult maps each dataset to feature IDs and their vertex indexes;
                    // allPoints holds the coordinates of every collected vertex from all layers,
                    // so one average covers them all.
                    Dictionary<DatasetVector, Dictionary<int, List<ModifyPointIndex>>> modifyResult = new Dictionary<DatasetVector, Dictionary<int, List<ModifyPointIndex>>>();
                    List<Point2D> allPoints = new List<Point2D>();

                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    foreach (Layer layer in formMap.MapControl.GetEditableLayers())
                    {
                        if (layer.Dataset != null && layer.Dataset is DatasetVector)
                        {
                            // Only Line, LineM and CAD datasets are read; LineZ, region and other
                            // layers are skipped.
                            if (layer.Dataset.Type == DatasetType.Line ||
                                layer.Dataset.Type == DatasetType.LineM ||
                                layer.Dataset.Type == DatasetType.CAD)
                            {
                                DatasetVector datasetVector = layer.Dataset as DatasetVector;

                                if (datasetVector.Type == DatasetType.CAD)
                                {
                                    // CAD datasets are queried by the region's bounding rectangle,
                                    // which can return features outside the region itself; these
                                    // add no vertices, because GetPointIndexes tests each vertex
                                    // against the region.
                                    recordset = datasetVector.Query(circle.Bounds, CursorType.Dynamic);
                                }
                                else
                                {
                                    // Other line datasets use an intersect query against the
                                    // region, so only lines touching it are returned.
                                    QueryParameter parameter = new QueryParameter();
                                    parameter.CursorType = CursorType.Dynamic;
                                    parameter.SpatialQueryMode = SpatialQueryMode.Intersect;
                                    parameter.SpatialQueryObject = circle;
                                    parameter.AttributeFilter = string.Empty;
                                    parameter.HasGeometry = true;
                                    recordset = datasetVector.Query(parameter);
                                }

                                if (recordset != null)
                                {
                                    modifyResult.Add(datasetVector, new Dictionary<int, List<ModifyPointIndex>>());
                                    Geometry geometry = null;
                                    while (!recordset.IsEOF)
                                    {
                                        geometry = recordset.GetGeometry();
                                        // Lines lying wholly inside the region are left alone, and
                                        // CAD records that are not lines are skipped; only lines
                                        // crossing the region's edge contribute vertices.
                                        if (geometry != null && _Toolkit.IsLineGeometry(geometry) && !Geometrist.IsWithin(geometry, circle))
                                        {
                                            // An existing list for the ID is extended rather than
                                            // replaced.
                                            if (!modifyResult[datasetVector].ContainsKey(recordset.GetID()))
                                            {
                                                modifyResult[datasetVector].Add(recordset.GetID(), new List<ModifyPointIndex>());
                                            }
                                            modifyResult[datasetVector][recordset.GetID()].AddRange(GetPointIndexes(geometry, circle, allPoints));
                                        }
                                        CommonToolkit.ReleaseGeometry(ref geometry);
                                        recordset.MoveNext();
                                    }
                                }
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }

                    // With fewer than two collected points nothing is written, but the map is
                    // still refreshed and the run still recorded as successful.
                    if (allPoints.Count > 1)
                    {
                        // For example, vertices at (0,0), (2,0) and (1,3) average to (1,1).
                        Point2D resultPoint = ComputeResultPoint(allPoints.ToArray());
                        Geometry lineGeomtry = null;
                        // Every EditHistory.Add below falls between BatchBegin and BatchEnd,
                        // grouping all rewritten records into one batch.
                        formMap.MapControl.EditHistory.BatchBegin();
                        foreach (DatasetVector datasetVector in modifyResult.Keys)
                        {
                            // A fresh recordset over the whole dataset is opened so each collected
                            // feature can be found by SeekID.
                            recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                            if (recordset != null)
                            {
                                lineGeomtry = null;
                                foreach (int nId in modifyResult[datasetVector].Keys)
                                {
                                    if (recordset.SeekID(nId))
                                    {
                                        lineGeomtry = recordset.GetGeometry();
                                        // The line is passed by ref because ModifyLineVertex may
                                        // replace it with a converted line, and that replacement
                                        // is what gets stored.
                                        if (lineGeomtry != null && ModifyLineVertex(ref lineGeomtry, modifyResult[datasetVector][nId].ToArray(), resultPoint))
                                        {
                                            // The history entry is added before Edit and
                                            // SetGeometry, while the record still holds the old
                                            // geometry.
                                            formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                            recordset.Edit();
                                            recordset.SetGeometry(lineGeomtry);
                                            recordset.Update();
                                        }
                                        CommonToolkit.ReleaseGeometry(ref lineGeomtry);
                                    }
                                }
                            }
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                        formMap.MapControl.EditHistory.BatchEnd();
                    }
                    formMap.MapControl.Map.Refresh();
                    formMap.MapControl.Refresh();

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                }
            }
            catch (System.Exception ex)
            {
                // A failure skips FunctionSuccess and is logged with the function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            finally
            {
                // Releases any recordset an exception left open.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// Moves the given vertices to newPoint; returns true when the line was modified (a
        /// rebuilt GeoLine may be a new object), which the caller then writes back.
        /// </summary>
        private bool ModifyLineVertex(ref Geometry lineGeometry, ModifyPointIndex[] targetPoints, Point2D newPoint)
        {
            bool isMadeNew = false;
            try
            {
                // An empty index array, as produced for a queried feature with no vertex inside
                // the region, returns false and leaves the record unwritten.
                if (targetPoints.Length > 0)
                {
                    // GeoLineM vertices move in place and keep their M values; the result is
                    // true, so the caller writes these lines back.
                    if (lineGeometry is GeoLineM)
                    {
                        GeoLineM geoLineM = lineGeometry as GeoLineM;
                        foreach (ModifyPointIndex index in targetPoints)
                        {
                            double m = geoLineM[index.PartIndex][index.PointIndex].M;
                            geoLineM[index.PartIndex][index.PointIndex] = new PointM(newPoint.X, newPoint.Y, m);
                        }
                        isMadeNew = true;
                    }
                    else
                    {
                        if (!(lineGeometry is GeoLine))
                        {
                            // Non-GeoLine geometries go through the same ToLine(120) conversion
                            // GetPointIndexes used, so the stored indexes address vertices of this
                            // converted line.
                            lineGeometry = lineGeometry.ToLine(120);
                        }
                        if (lineGeometry != null)
                        {
                            GeoLine geoLine = lineGeometry as GeoLine;
                            // Indexes arrive ascending by part then vertex, so walking from the
                            // last one backward means a removal never shifts an index still to be
                            // handled.
                            Int32 targetPointsCount = targetPoints.Length, oldPartIndex = targetPoints[targetPointsCount - 1].PartIndex, oldPointIndex = targetPoints[targetPointsCount - 1].PointIndex;
                            geoLine[oldPartIndex][oldPointIndex] = newPoint;

                            for (Int32 i = targetPointsCount - 2; i >= 0; i--)
                            {
                                // A vertex next to the one just handled in the same part is
                                // removed rather than moved, so a run of consecutive vertices
                                // collapses to one vertex at newPoint. Example: indexes 3, 4 and 5
                                // in part 0: vertex 5 is moved, then 4 and 3 are removed, leaving
                                // newPoint at index 3; indexes 1 and 5 would both just be moved.
                                if (oldPartIndex == targetPoints[i].PartIndex && Math.Abs(oldPointIndex - targetPoints[i].PointIndex) == 1)
                                {
                                    geoLine[targetPoints[i].PartIndex].Remove(targetPoints[i].PointIndex);
                                }
                                else
                                {
                                    geoLine[targetPoints[i].PartIndex][targetPoints[i].PointIndex] = newPoint;
                                }
                                oldPartIndex = targetPoints[i].PartIndex;
                                oldPointIndex = targetPoints[i].PointIndex;
                            }
                            isMadeNew = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception before the final assignment returns false, so the caller writes
                // nothing for that line.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isMadeNew;
        }

        /// <summary>
        /// For each part of the line that is not wholly inside the region, records the part and
        /// vertex index of every vertex inside it and appends that vertex's coordinates to the
        /// shared allPoints list. Parts wholly inside neither move nor count toward the average.
        /// </summary>
        private ModifyPointIndex[] GetPointIndexes(Geometry lineGeometry, Geometry circle, List<Point2D> allPoints)
        {
            List<ModifyPointIndex> result = new List<ModifyPointIndex>();
            try
            {
                // GeoLineM is read directly, matching ModifyLineVertex, which edits GeoLineM
                // vertices in place; other geometries are converted with ToLine(120).
                if (lineGeometry as GeoLineM != null)
                {
                    GeoLineM geoLineM = lineGeometry as GeoLineM;
                    for (int i = 0; i < geoLineM.PartCount; i++)
                    {
                        GeoLineM subGeoLine = new GeoLineM(geoLineM[i]);
                        if (!Geometrist.IsWithin(subGeoLine, circle))
                        {
                            for (Int32 j = 0; j < geoLineM[i].Count; j++)
                            {
                                if (Geometrist.IsWithin(new GeoPoint(geoLineM[i][j].X, geoLineM[i][j].Y), circle))
                                {
                                    result.Add(new ModifyPointIndex(i, j));
                                    allPoints.Add(new Point2D(geoLineM[i][j].X, geoLineM[i][j].Y));
                                }
                            }
                        }
                    }
                }
                else
                {
                    lineGeometry = lineGeometry.ToLine(120);
                    if (lineGeometry != null)
                    {
                        GeoLine geoLine = lineGeometry as GeoLine;
                        for (int i = 0; i < geoLine.PartCount; i++)
                        {
                            GeoLine subGeoLine = new GeoLine(geoLine[i]);
                            if (!Geometrist.IsWithin(subGeoLine, circle))
                            {
                                for (Int32 j = 0; j < geoLine[i].Count; j++)
                                {
                                    if (Geometrist.IsWithin(new GeoPoint(geoLine[i][j]), circle))
                                    {
                                        result.Add(new ModifyPointIndex(i, j));
                                        allPoints.Add(geoLine[i][j]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On an exception the indexes gathered so far are still returned, and their points
                // stay in allPoints.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Arithmetic mean of the points' X and Y. The caller passes at least two points; an empty
        /// array would divide 0 by 0 and give NaN coordinates.
        /// </summary>
        private Point2D ComputeResultPoint(Point2D[] points)
        {
            Point2D result = Point2D.Empty;
            try
            {
                Double totalX = 0, totalY = 0, avgCount = 0;
                foreach (Point2D point in points)
                {
                    totalX += point.X;
                    totalY += point.Y;
                    avgCount++;
                }
                result.X = totalX / avgCount;
                result.Y = totalY / avgCount;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
            return result;
        }

        /// <summary>
        /// One vertex position: PartIndex selects the part of the line and PointIndex the vertex
        /// within it, as counted in GetPointIndexes.
        /// </summary>
        private class ModifyPointIndex
        {
            private int m_partIndex;
            private int m_pointIndex;

            public ModifyPointIndex(int partIndex, int pointIndex)
            {
                this.m_partIndex = partIndex;
                this.m_pointIndex = pointIndex;
            }

            public int PartIndex
            {
                get
                {
                    return this.m_partIndex;
                }
                set
                {
                    this.m_partIndex = value;
                }
            }

            public int PointIndex
            {
                get
                {
                    return this.m_pointIndex;
                }
                set
                {
                    this.m_pointIndex = value;
                }
            }
        }
    }
}
