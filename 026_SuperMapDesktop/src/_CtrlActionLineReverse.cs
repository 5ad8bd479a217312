/*
 * Reverses the vertex order of every selected object in the editable line, region, network and CAD
 * layers of the active map. Run walks all layers, turns each qualifying selection into a
 * recordset, rebuilds each geometry through ReverseGeomentry, which uses ReversePoint2D and
 * ReversePoint3D per part, and writes it back. Every change is recorded in one edit-history batch,
 * so a single undo restores all objects. Enable mirrors Run's layer filter and turns on when any
 * such layer has a selection; Check keeps the button unchecked.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线对象反转
    /// </summary>
    class _CtrlActionLineReverse : CtrlAction
    {
        public _CtrlActionLineReverse()
            : base()
        {
        }

        public _CtrlActionLineReverse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            // Declared outside the try so the finally block can release a recordset left open by
            // an exception.
            Recordset recordset = null;
            IFormMap formMap;

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LineReverseForm);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LineReverseForm);
                formMap = Application.ActiveForm as IFormMap;
                
                // BatchBegin and BatchEnd group all the modifications below into one undoable
                // step.
                formMap.MapControl.EditHistory.BatchBegin();

                List<Layer> layers = CommonToolkit.MapWrap.GetLayers((formMap.MapControl as MapControl).Map);
                foreach (Layer layer in layers)
                {
                    // Read-only layers are skipped even when they hold a selection.
                    if (!layer.IsEditable)
                    {
                        continue;
                    }

                    // Same type list as Enable; Point and Text layers are never touched.
                    if (layer.Dataset.Type == DatasetType.Line ||
                        layer.Dataset.Type == DatasetType.LineM ||
                        layer.Dataset.Type == DatasetType.CAD ||
                        layer.Dataset.Type == DatasetType.Network ||
                        layer.Dataset.Type == DatasetType.Region ||
                        layer.Dataset.Type == DatasetType.Region3D ||
                        layer.Dataset.Type == DatasetType.Line3D)
                    {
                        // Layers with an empty selection create no recordset.
                        if (layer.Selection.Count > 0)
                        {
                            recordset = layer.Selection.ToRecordset();
                            while (!recordset.IsEOF)
                            {
                                Geometry geometry = recordset.GetGeometry();
                                if (geometry == null)
                                {
                                    // A record without a shape has nothing to reverse.
                                    recordset.MoveNext();
                                    continue;
                                }

                                // A compound geometry is rebuilt as a new GeoCompound whose parts
                                // keep their order while each part is reversed on its own; parts
                                // of types ReverseGeomentry does not handle are added back
                                // unchanged.
                                if (geometry.Type == GeometryType.GeoCompound)
                                {
                                    GeoCompound geoCompoundOld = geometry as GeoCompound;

                                    Geometry geometryPart = null;
                                    geometry = new GeoCompound();
                                    for (int id = 0; id < geoCompoundOld.PartCount; id++)
                                    {
                                        geometryPart = geoCompoundOld[id];

                                        geometryPart = ReverseGeomentry(geometryPart, geometryPart.Type);

                                        (geometry as GeoCompound).AddPart(geometryPart);
                                    }
                                }
                                else
                                {
                                    geometry = ReverseGeomentry(geometry, geometry.Type);
                                }

                                // History is recorded before Edit and SetGeometry so undo restores
                                // the original geometry; the record must be in edit mode before SetGeometry.
                                formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                recordset.Edit();
                                recordset.SetGeometry(geometry);
                                recordset.Update();
                                // Raises the map control's geometry-modified notification for this
                                // layer after the record is saved.
                                formMap.MapControl.OnGeometryModified(new GeometryEventArgs(geometry.ID, false, layer));

                                recordset.MoveNext();
                            }
                            // Disposed and nulled per layer, so the finally block only sees a
                            // recordset when an exception interrupted this loop.
                            recordset.Dispose();
                            recordset = null;
                        }
                    }
                }

                // Refresh runs only after the batch closes, so the map redraws once for all
                // layers.
                formMap.MapControl.EditHistory.BatchEnd();

                formMap.MapControl.Map.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LineReverseForm);
            }
            catch (Exception ex)
            {
                // After an exception is reported here, FunctionSuccess is not recorded.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LineReverseForm);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// Returns a new collection with the points in reverse order, or null when the input is
        /// empty. Example: (0,0),(1,0),(2,1) becomes (2,1),(1,0),(0,0). The input collection is
        /// read but not modified.
        /// </summary>
        private Point3Ds ReversePoint3D(Point3Ds point3Ds)
        {
            Point3Ds points = null;

            int count = point3Ds.Count;
            if (count > 0)
            {
                List<Point3D> point3DList = new List<Point3D>(point3Ds.ToArray());
                point3DList.Reverse();
                points = new Point3Ds(point3DList.ToArray());
            }

            return points;
        }

        /// <summary>
        /// The 2D counterpart of ReversePoint3D, with the same null result for empty input;
        /// reversing a region ring this way flips its winding between clockwise and
        /// counterclockwise.
        /// </summary>
        private Point2Ds ReversePoint2D(Point2Ds point2Ds)
        {
            Point2Ds points = null;

            int count = point2Ds.Count;
            if (count > 0)
            {
                List<Point2D> point2DList = new List<Point2D>(point2Ds.ToArray());
                point2DList.Reverse();
                points = new Point2Ds(point2DList.ToArray());
            }

            return points;
        }

        /// <summary>
        /// Dispatches on the geometry's runtime type and returns the reversed result. GeoLine,
        /// GeoLine3D, GeoRegion and GeoRegion3D are rebuilt as new objects part by part, keeping
        /// part order and reversing each part's points. GeoLineM is reversed in place and the same
        /// object is returned. Any other type, such as a point or text, comes back unchanged.
        /// </summary>
        private Geometry ReverseGeomentry(Geometry geometry, GeometryType type)
        {
            if (geometry.Type == GeometryType.GeoLine)
            {
                GeoLine geoLine = geometry as GeoLine;

                Point2Ds point2Ds = null;
                geometry = new GeoLine();
                for (int idPart = 0; idPart < geoLine.PartCount; idPart++)
                {
                    point2Ds = geoLine[idPart];
                    point2Ds = ReversePoint2D(point2Ds);
                    (geometry as GeoLine).AddPart(point2Ds);
                }
            }
            else if (geometry.Type == GeometryType.GeoLineM)
            {
                (geometry as GeoLineM).Reverse();
            }
            else if (geometry.Type == GeometryType.GeoLine3D)
            {
                GeoLine3D geoLine = geometry as GeoLine3D;

                Point3Ds point3Ds = null;
                geometry = new GeoLine3D();
                for (int idPart = 0; idPart < geoLine.PartCount; idPart++)
                {
                    point3Ds = geoLine[idPart];
                    point3Ds = ReversePoint3D(point3Ds);
                    (geometry as GeoLine3D).AddPart(point3Ds);
                }
            }
            else if (geometry.Type == GeometryType.GeoRegion3D)
            {
                GeoRegion3D geoRegion = geometry as GeoRegion3D;

                geometry = new GeoRegion3D();
                Point3Ds point3Ds = null;
                for (int idPart = 0; idPart < geoRegion.PartCount; idPart++)
                {
                    point3Ds = geoRegion[idPart];
                    point3Ds = ReversePoint3D(point3Ds);
                    (geometry as GeoRegion3D).AddPart(point3Ds);
                }
            }
            else if (geometry.Type == GeometryType.GeoRegion)
            {
                GeoRegion geoRegion = geometry as GeoRegion;

                geometry = new GeoRegion();
                Point2Ds point2Ds = null;
                for (int idPart = 0; idPart < geoRegion.PartCount; idPart++)
                {
                    point2Ds = geoRegion[idPart];
                    point2Ds = ReversePoint2D(point2Ds);
                    (geometry as GeoRegion).AddPart(point2Ds);
                }
            }

            return geometry;
        }

        /// <summary>
        /// Applies Run's layer filter: true if at least one editable layer of a handled type has
        /// one or more selected objects. Example: an editable Region layer with two selected
        /// objects enables the command even if every line layer has nothing selected.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            if (Application.ActiveForm is FormMap)
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;

                List<Layer> layers = CommonToolkit.MapWrap.GetLayers((formMap.MapControl as MapControl).Map);
                foreach (Layer layer in layers)
                {
                    if (layer.IsEditable)
                    {
                        if (layer.Dataset.Type == DatasetType.Line ||
                        layer.Dataset.Type == DatasetType.LineM ||
                        layer.Dataset.Type == DatasetType.CAD ||
                        layer.Dataset.Type == DatasetType.Network ||
                        layer.Dataset.Type == DatasetType.Region ||
                        layer.Dataset.Type == DatasetType.Region3D ||
                        layer.Dataset.Type == DatasetType.Line3D)
                        {
                            if (layer.Selection.Count > 0)
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }

            return enable;
        }

        public override CheckState Check()
        {
            // Reversal is a one-shot command, so the button is never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
