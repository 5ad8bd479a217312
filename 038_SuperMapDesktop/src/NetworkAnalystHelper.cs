/*
 * Provides static helpers for network analysis in 2D maps and 3D scenes. They check whether a stop
 * already lies near a clicked point, recognise 2D and 3D network datasets, map between scene
 * layers and datasets, find a default field by partial name, and pick the record nearest a clicked
 * point. QueryNearest is the entry point for picking: it hands the click to ModelDistanceQuery,
 * which scans every record with a bounding-box prefilter and a running minimum distance.
 * QueryNearest then re-reads the closest record to work out the exact nearest location and ID.
 * Both rely on SphericalToCartesian and CalulateCartesianDistance to measure in an earth-centred
 * frame when the data are in longitude and latitude. Every public method except GetDataset,
 * GetDefaultField and ModelDistanceQuery catches exceptions, writes the stack trace to the
 * application output and returns the result it held at that point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析辅助类
    /// </summary>
    internal static class NetworkAnalystHelper
    {
        /// <summary>
        /// 角度转弧度用的常量
        /// </summary>
        static double DTOR = Math.PI / 180.0;

        /// <summary>
        /// 阻力线图层列表任意类型可用来判断的字段类型列表
        /// </summary>
        public static List<FieldType> ValveFieldTypes = new List<FieldType> { FieldType.Boolean, FieldType.Byte, FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double };

        #region 对网络分析进行操作的辅助方法

        /// <summary>
        /// 判断结点元素是否存在于结点数据集中
        /// </summary>
        /// <param name="instance">NetInstance对象</param>
        /// <param name="parentElement">结点的NetElement</param>
        /// <param name="innerPoint">结点内点</param>
        /// <returns></returns>
        public static bool IsStopExist(NetInstance instance, NetElement parentElement, Point2D innerPoint)
        {
            // Walks the stops stored in the instance's temporary dataset for this element type and
            // returns true on the first one lying strictly closer to innerPoint than the dataset's
            // node-snap tolerance. It returns false when no stop is near, when the dataset or
            // recordset is null, or when an exception is logged before a match.
            bool result = false;
            try
            {
                DatasetVector nodeDataset = instance.GetTempDataset(parentElement.ElementType);
                if (nodeDataset != null)
                {
                    // The finally block below releases this recordset whether the scan reaches
                    // EOF, breaks on a match or throws.
                    Recordset recordset = nodeDataset.GetRecordset(false, CursorType.Static);
                    try
                    {
                        if (recordset != null)
                        {
                            // The node-snap value of the default tolerance is the match radius.
                            // With a radius of 0.001, a stored stop 0.0005 away from innerPoint
                            // counts as existing, while one exactly 0.001 away does not, because
                            // the test is strict.
                            double defaultTolerance = _Toolkit.GetDefaultTolerance(nodeDataset).NodeSnap;
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                GeoPoint geoPoint = null;
                                Geometry geometry = recordset.GetGeometry();
                                // Stops may be stored as compound geometries. Only the first
                                // sub-geometry is examined, and it must be a point, otherwise the
                                // record is skipped.
                                if (geometry is GeoCompound)
                                {
                                    GeoCompound geoCompound = geometry as GeoCompound;
                                    geoPoint = geoCompound[0] as GeoPoint;
                                } 
                                else if (geometry is GeoPoint)
                                {
                                    geoPoint = geometry as GeoPoint;
                                }
                                // Planar Euclidean distance in dataset units; for innerPoint (3,4)
                                // and a stop at (0,0) the distance is 5.
                                if (geoPoint != null)
                                {
                                    //计算两点之间距离
                                    double distance = Math.Sqrt(Math.Pow(innerPoint.X - geoPoint.X, 2) + Math.Pow(innerPoint.Y - geoPoint.Y, 2));
                                    if (distance < defaultTolerance)
                                    {
                                        result = true;
                                        break;
                                    }
                                }

                                // Each geometry read from the recordset is released before moving
                                // to the next record, so per-record objects do not pile up during
                                // the scan.
                                CommonToolkit.ReleaseGeometry(ref geometry);

                                recordset.MoveNext();
                            }
                        }
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window; the caller receives the
                // result computed so far, normally false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断点元素是否存在于弧段数据集中
        /// </summary>
        /// <param name="instance">NetInstance对象</param>
        /// <param name="parentElement">弧段的NetElement</param>
        /// <param name="innerPoint">结点内点</param>
        /// <returns></returns>
        public static bool IsStopExist(NetInstance3D instance, NetElement3D parentElement, Point3D innerPoint)
        {
            // Same search as the 2D overload, but against the 3D instance's temporary dataset. It
            // reads GeoPoint3D stops and measures straight-line distance over X, Y and Z, so a
            // stop directly above or below innerPoint by more than the tolerance is not a match.
            bool result = false;
            try
            {
                DatasetVector nodeDataset = instance.GetTempDataset(parentElement.ElementType);
                if (nodeDataset != null)
                {
                    Recordset recordset = nodeDataset.GetRecordset(false, CursorType.Static);
                    try
                    {
                        if (recordset != null)
                        {
                            double defaultTolerance = _Toolkit.GetDefaultTolerance(nodeDataset).NodeSnap;
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                GeoPoint3D geoPoint = null;
                                Geometry geometry = recordset.GetGeometry();
                                if (geometry is GeoCompound)
                                {
                                    GeoCompound geoCompound = geometry as GeoCompound;
                                    // In a compound, only the first sub-geometry is checked, and
                                    // it has to be a GeoPoint3D.
                                    geoPoint = geoCompound[0] as GeoPoint3D;
                                }
                                else if (geometry is GeoPoint3D)
                                {
                                    geoPoint = geometry as GeoPoint3D;
                                }
                                // Example: innerPoint (1,2,2) against a stop at the origin gives
                                // distance 3, which is compared strictly against the node-snap
                                // tolerance.
                                if (geoPoint != null)
                                {
                                    //计算两点之间距离
                                    double distance = Math.Sqrt(Math.Pow(innerPoint.X - geoPoint.X, 2) + Math.Pow(innerPoint.Y - geoPoint.Y, 2) + Math.Pow(innerPoint.Z - geoPoint.Z, 2));
                                    if (distance < defaultTolerance)
                                    {
                                        result = true;
                                        break;
                                    }
                                }

                                CommonToolkit.ReleaseGeometry(ref geometry);

                                recordset.MoveNext();
                            }
                        }
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断一个矢量数据集是否是3D网络数据集
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static bool IsNetworkDataset3D(Dataset dataset)
        {
            // A 3D network is recognised by two tests: the dataset type is Network3D, and its
            // child dataset exists and is PointZ. A Network3D whose child is missing or of another
            // type returns false.
            bool result = false;
            try
            {
                if (dataset != null && dataset.Type == DatasetType.Network3D)
                {
                    // Any exception raised while reading the child dataset is logged, and false is
                    // returned.
                    DatasetVector datasetVector = dataset as DatasetVector;
                    result = datasetVector.ChildDataset != null && datasetVector.ChildDataset.Type == DatasetType.PointZ;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断一个矢量数据集是否是2D网络数据集
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static bool IsNetworkDataset2D(Dataset dataset)
        {
            // Mirror of IsNetworkDataset3D for planar networks: the type must be Network and the
            // child dataset must be a Point dataset. Null input returns false without throwing.
            bool result = false;
            try
            {
                if (dataset != null && dataset.Type == DatasetType.Network)
                {
                    DatasetVector datasetVector = dataset as DatasetVector;
                    result = datasetVector.ChildDataset != null && datasetVector.ChildDataset.Type == DatasetType.Point;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取数据集图层3D
        /// </summary>
        /// <param name="layer3D"></param>
        /// <returns></returns>
        public static Dataset GetDataset(this Layer3D layer3D)
        {
            // Only dataset-backed 3D layers carry a dataset; any other Layer3D kind, or a null
            // layer, returns null because the as-cast yields null.
            Dataset result = null;
            Layer3DDataset layerDataset = layer3D as Layer3DDataset;
            if (layerDataset != null)
            {
                result = layerDataset.Dataset;
            }
            return result;
        }

        /// <summary>
        /// 根据数据集获取图层
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static Layer3D GetLayer(this Scene scene, Dataset dataset)
        {
            // Scans the scene layers in index order and returns the first dataset-backed layer
            // bound to this dataset. It returns null when none is bound, when either argument is
            // null, or when an exception is logged.
            Layer3D result = null;
            try
            {
                if (scene != null && dataset != null)
                {
                    Layer3DDataset layer = null;
                    for (int i = 0; i < scene.Layers.Count; i++)
                    {
                        layer = scene.Layers[i] as Layer3DDataset;
                        // Both sides are cast to object, so this compares reference identity and
                        // bypasses any equality operator the dataset types define; a different
                        // Dataset object opened on the same data will not match.
                        if (layer != null && (object)layer.Dataset == (object)dataset)
                        {
                            result = layer;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取数据集中的默认字段
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="fieldNameBase">字段名称符合的规则（部分匹配）</param>
        /// <param name="filterTypes">字段类型过滤条件，如果传入该参数只会查找在列表中存在的类型</param>
        /// <returns></returns>
        public static string GetDefaultField(DatasetVector dataset, string fieldNameBase, List<FieldType> filterTypes = null)
        {
            // Returns the name of the first field, in FieldInfos order, whose lower-cased name
            // contains the lower-cased fieldNameBase and whose type passes filterTypes. It returns
            // an empty string if no field matches or the dataset is null. ValveFieldTypes is a
            // ready-made filter of Boolean and numeric types.
            string result = string.Empty;
            // fieldNameBase must be non-null when dataset is non-null, because ToLower is called
            // on it directly and nothing in this method catches the exception.
            if (dataset != null)
            {
                //匹配到的属性
                string fieldName = fieldNameBase.ToLower();

                //部分匹配
                for (int i = 0; i < dataset.FieldCount; i++)
                {
                    // Example: base "cost" matches "Cost", "TotalCost" and "cost_2", and the first
                    // of these in field order wins. An empty base matches every field, so the
                    // first field passing the type filter is returned.
                    if (dataset.FieldInfos[i].Name.ToLower().Contains(fieldName))
                    {
                        // A null filter accepts any type. With a filter, a name match of another
                        // type is skipped and the search continues to later fields.
                        if (filterTypes == null || filterTypes.Contains(dataset.FieldInfos[i].Type))
                        {
                            result = dataset.FieldInfos[i].Name;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 根据地理中心点和容限，查询距离最近的线，增加投影判读
        /// </summary>
        /// <param name="dataset">网络数据集</param>
        /// <param name="center">点击中心点</param>
        /// <param name="tolerance">容限</param>
        /// <param name="isGlobeScene">是否是球面场景</param>
        /// <param name="isEarthLongitudeLatitude">是否是拾取的经纬度点</param>
        /// <param name="isPointOnLine">点是否在线上心判断</param>
        /// <param name="idField"></param>
        /// <param name="ignoreZ">是否忽略高程值</param>
        /// <returns>Network3DNearestQueryResult</returns>
        public static Network3DNearestQueryResult QueryNearest(DatasetVector dataset, Point3D center, double tolerance, bool isGlobeScene, bool isEarthLongitudeLatitude, bool isPointOnLine, string idField = "SMID", bool ignoreZ = true)
        {
            // Picks the point or line nearest to center. ModelDistanceQuery narrows the dataset to
            // candidates within tolerance and names the closest; this method then re-reads that
            // record and works out the exact nearest location on it. Returns null when the
            // arguments are rejected, nothing lies within tolerance, the closest record is neither
            // a GeoPoint3D nor a GeoLine3D, or an exception is logged.
            Network3DNearestQueryResult result = null;
            try
            {
                //参数检查
                if (dataset != null && !string.IsNullOrEmpty(idField) && dataset.FieldInfos.IndexOf(idField) >= 0)
                {
                    // Querying requires idField to exist in the dataset and the dataset to be
                    // PointZ, LineZ or a 3D network as judged by IsNetworkDataset3D; otherwise
                    // nothing is queried and null is returned.
                    if (dataset.Type == DatasetType.PointZ || dataset.Type == DatasetType.LineZ || IsNetworkDataset3D(dataset))
                    {
                        // True when the dataset stores longitude and latitude;
                        // CalulateCartesianDistance then measures in the earth-centred frame
                        // instead of the raw coordinates.
                        bool isEarthCoordSys = dataset.PrjCoordSys != null && dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude;
                        GeoPoint3D queryGeometry = new GeoPoint3D(center);
                        // The unconverted center is passed here, since ModelDistanceQuery applies
                        // its own conversion for a longitude/latitude pick. The using block
                        // disposes the intermediate result when refinement is done.
                        using (ModelDistanceQueryResult tempResult = ModelDistanceQuery(dataset, queryGeometry, isGlobeScene, isEarthLongitudeLatitude, tolerance, CursorType.Static, ignoreZ))
                        {
                            //线的记录集
                            Recordset result3D = null;
                            if (tempResult != null)
                            {
                                result3D = tempResult.Result;
                            }

                            // SeekID moves the candidate recordset onto the record
                            // ModelDistanceQuery reported as closest; if that fails, the result
                            // stays null.
                            if (result3D != null && result3D.RecordCount > 0 && result3D.SeekID(tempResult.ClosestGeometryID))
                            {
                                //球面时，需转换投影后的点坐标
                                if (isEarthLongitudeLatitude && !isEarthCoordSys)
                                {
                                    // A longitude/latitude pick against projected data is
                                    // projected forward into the dataset's coordinate system,
                                    // keeping the original Z, so the distances below are in the
                                    // dataset's own units.
                                    Point2Ds point2Ds = new Point2Ds();
                                    Point2D point2D = new Point2D(center.X, center.Y);
                                    point2Ds.Add(point2D);
                                    CoordSysTranslator.Forward(point2Ds, dataset.PrjCoordSys);
                                    center = new Point3D(point2Ds[0].X, point2Ds[0].Y, center.Z);
                                }

                                //所有符合容限的线中，距离中心点最近的线
                                double closetDistance = double.MaxValue;
                                // Only the single closest record is refined; the other candidate
                                // IDs in the recordset are not examined.
                                Geometry closetGeo = result3D.GetGeometry();
                                Geometry tempGeo = null;
                                Point3D closetPoint = Point3D.Empty;
                                int id = -1;
                                // For a point, the nearest location is the point itself, and its
                                // distance to center is taken with full Z.
                                if (closetGeo.Type == GeometryType.GeoPoint3D)
                                {
                                    tempGeo = closetGeo;
                                    GeoPoint3D curPoint = closetGeo as GeoPoint3D;
                                    closetDistance = CalulateCartesianDistance(curPoint.InnerPoint3D, center, isEarthCoordSys);
                                    closetPoint = curPoint.InnerPoint3D;
                                    id = Convert.ToInt32(result3D.GetFieldValue(idField));
                                }
                                else if (closetGeo.Type == GeometryType.GeoLine3D)
                                {
                                    // For a line, every segment of every part is tested. The foot
                                    // of the perpendicular from center on each segment is a
                                    // candidate, and the candidate with the smallest distance
                                    // becomes closetPoint.
                                    GeoLine3D geoLine = closetGeo as GeoLine3D;
                                    Point3D tempPoint = Point3D.Empty;
                                    double tempDistance = -1;
                                    //计算线离中心点的最近点及距离
                                    for (int j = 0; j < geoLine.PartCount; j++)
                                    {
                                        for (int k = 0; k < geoLine[j].Count - 1; k++)
                                        {
                                            // Consecutive identical vertices give no direction to
                                            // project on, so that segment's candidate is set to
                                            // Point3D.Empty instead of calling
                                            // ComputePerpendicularPosition.
                                            if (!geoLine[j][k].Equals(geoLine[j][k + 1]))
                                            {
                                                tempPoint = Geometrist.ComputePerpendicularPosition(center, geoLine[j][k], geoLine[j][k + 1]);
                                            }
                                            else
                                            {
                                                tempPoint = Point3D.Empty;
                                            }
                                            // With isPointOnLine, a perpendicular foot that falls
                                            // beyond the segment's ends is discarded. Without it,
                                            // the foot on the segment's infinite extension is
                                            // accepted.
                                            if (!isPointOnLine || Geometrist.IsPointOnLineSegment(tempPoint, geoLine[j][k], geoLine[j][k + 1]))
                                            {
                                                if (!ignoreZ)
                                                {
                                                    tempDistance = CalulateCartesianDistance(tempPoint, center, isEarthCoordSys);
                                                }
                                                else
                                                {
                                                    // ignoreZ compares only X and Y by zeroing both
                                                    // heights. Example: foot (3,4,50) and center (0,0,0)
                                                    // give 5 instead of about 50.25.
                                                    tempDistance = CalulateCartesianDistance(new Point3D(tempPoint.X, tempPoint.Y, 0), new Point3D(center.X, center.Y, 0), isEarthCoordSys);
                                                }
                                                if (tempDistance < closetDistance)
                                                {
                                                    closetDistance = tempDistance;
                                                    closetPoint = tempPoint;
                                                    // tempGeo and id are set on the first accepted
                                                    // segment only, since every segment belongs to the
                                                    // same record; later segments update only the
                                                    // distance and point.
                                                    if (tempGeo == null)
                                                    {
                                                        tempGeo = geoLine;
                                                        id = Convert.ToInt32(result3D.GetFieldValue(idField));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // tempGeo stays null when the record is neither a point nor a
                                // line, or when isPointOnLine rejects every segment; no result is
                                // built then.
                                if (tempGeo != null)
                                {
                                    result = new Network3DNearestQueryResult(tempGeo, id, closetPoint);
                                }
                            }
                        }
                        // The query point is disposed once ModelDistanceQuery and its result are
                        // finished with.
                        queryGeometry.Dispose();
                        queryGeometry = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 模型距离查询
        /// 用于最近查询
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        /// <param name="queryGeometry">查询用点对象（参数为点）</param>
        /// <param name="isGlobeScene">是否是球面场景</param>
        /// <param name="isEarthLongitudeLatitude">是否是拾取的经纬度点</param>
        /// <param name="tolerance">搜索半径（米）</param>
        /// <param name="cursorType">返回的结果集的游标类型</param>
        /// <param name="ignoreZ">是否忽略Z，只查询XY（针对球面场景）</param>
        /// <returns></returns>
        public static ModelDistanceQueryResult ModelDistanceQuery(DatasetVector datasetVector, Geometry queryGeometry, bool isGlobeScene, bool isEarthLongitudeLatitude, double tolerance, CursorType cursorType, bool ignoreZ = false)
        {
            // Scans every record of datasetVector, keeping a running minimum distance to the query
            // point that starts at tolerance. A record's ID is added to the candidate list only
            // when its distance is no greater than the best so far. The list therefore holds the
            // successive improvements in scan order rather than every record within tolerance, and
            // its last entry is the closest. The returned object is left unfilled when the query
            // geometry is not a GeoPoint3D or nothing lies within tolerance.
            ModelDistanceQueryResult result = new ModelDistanceQueryResult();
            int closestGeometryID = -1;
            if (datasetVector != null && queryGeometry != null && queryGeometry.Type == GeometryType.GeoPoint3D)
            {
                bool isEarthCoordSys = false;   //记录是否是地理坐标系数据集
                bool isCartesian = false;   //记录查询点是否已转换为球面直角坐标
                // The dataset's node-snap tolerance is added as an extra margin around the
                // bounding-box tests below, separate from the search radius.
                double defautlTolerance = datasetVector.Tolerance.NodeSnap;    //机器定义的默认阈值
                if (datasetVector.PrjCoordSys != null && datasetVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    isEarthCoordSys = true;
                }
                //当容限值为0的时候时候节结点临近度作为容限值
                if (SuperMap.Data.Toolkit.IsZero(tolerance))
                {
                    // A zero search radius falls back to the node-snap tolerance, so passing 0
                    // searches within the snap distance.
                    tolerance = datasetVector.Tolerance.NodeSnap;
                }
                //查询用点
                Geometry3D queryGeo = queryGeometry as Geometry3D;
                // ori is the position every distance is measured from; below it may be converted
                // into projected or earth-centred coordinates.
                Point3D ori = queryGeo.InnerPoint3D;
                // Holds the IDs of records that improved the running minimum; they are queried
                // together at the end.
                List<int> allRecord = new List<int>();
                //查询包围盒
                Vector3d vBox = new Vector3d(tolerance, tolerance, tolerance);
                #region 全球场景下的特殊投影，经纬度坐标转换
                // Conversion happens only for a globe scene with a longitude/latitude pick.
                // Geographic data switch everything to the earth-centred frame, while projected
                // data get the pick projected into the dataset's coordinate system.
                if (isGlobeScene)
                {
                    if (isEarthLongitudeLatitude)
                    {
                        //如果是地理坐标系
                        if (isEarthCoordSys)
                        {
                            // With ignoreZ, the pick is placed at height 0. Record points also
                            // have Z zeroed before their own conversion, so both lie on the same
                            // reference sphere.
                            ori = NetworkAnalystHelper.SphericalToCartesian(ori.X, ori.Y, ignoreZ ? 0 : ori.Z);
                            // isCartesian tells the record loop to convert each record's
                            // coordinates the same way and to measure true 3D distance even when
                            // ignoreZ is set.
                            isCartesian = true;
                        }
                        else    //投影坐标系
                        {
                            Point2Ds points = new Point2Ds();
                            GeoPoint3D point3D = queryGeometry as GeoPoint3D;
                            Point2D point2D = new Point2D(point3D.X, point3D.Y);
                            points.Add(point2D);
                            // Forward-projects the single picked X/Y into the dataset's
                            // projection; the picked Z is carried over unchanged.
                            CoordSysTranslator.Forward(points, datasetVector.PrjCoordSys);
                            var point = points[0];
                            ori = new Point3D(point.X, points[0].Y, point3D.Z);
                        }
                    }
                }
                #endregion
                //拾取范围线数组
                //该项为网络数据中文件内的读取的统一坐标范围，用该范围做预先检索
                Vector3d vMin1 = new Vector3d(ori.X, ori.Y, ignoreZ && !isCartesian ? 0 : ori.Z);
                // The query box is ori plus or minus tolerance on every axis, and with ignoreZ
                // outside the earth-centred frame its Z centre is 0. Example: ori (100,200,10),
                // tolerance 5 and ignoreZ false give min (95,195,5) and max (105,205,15).
                Vector3d min = Vector3d.Sub(vMin1, vBox);
                Vector3d max = Vector3d.Plus(vMin1, vBox);
                // Static cursor over the dataset; the finally block disposes it even if a geometry
                // operation throws.
                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                try
                {
                    int currentId = -1;
                    recordset.MoveFirst();
                    Geometry tempGeometry = null;
                    GeoPoint3D geoPoint3D = null;
                    Point3D innerPPoint = Point3D.Empty;
                    //查询范围
                    double dBoxXmax = max.x + defautlTolerance;
                    // Point records are tested against the query box widened again by the
                    // node-snap margin. With the example above and a margin of 0.01, X must lie
                    // between 94.99 and 105.01.
                    double dBoxXmin = min.x - defautlTolerance;
                    double dBoxYmax = max.y + defautlTolerance;
                    double dBoxYmin = min.y - defautlTolerance;
                    double dBoxZmax = max.z + defautlTolerance;
                    double dBoxZmin = min.z - defautlTolerance;
                    GeoLine3D geoLine = null;
                    Vector3d vLineMin = new Vector3d();
                    Vector3d vLineMax = new Vector3d();
                    double distance = double.MaxValue;
                    // minDis starts at the search radius and only shrinks, so no record farther
                    // away than tolerance is ever accepted.
                    double minDis = tolerance;
                    bool isOk = false;

                    while (!recordset.IsEOF)
                    {
                        currentId = recordset.GetID();
                        tempGeometry = recordset.GetGeometry();
                        geoPoint3D = null;
                        geoLine = null;
                        // Compound records contribute only their first sub-geometry, and only when
                        // it is a GeoPoint3D; records of other geometry types are read, skipped
                        // and disposed.
                        if (tempGeometry.Type == GeometryType.GeoCompound)
                        {
                            geoPoint3D = (tempGeometry as GeoCompound)[0] as GeoPoint3D;
                        }
                        else if (tempGeometry.Type == GeometryType.GeoPoint3D)
                        {
                            geoPoint3D = tempGeometry as GeoPoint3D;
                        }
                        else if (tempGeometry.Type == GeometryType.GeoLine3D)
                        {
                            geoLine = tempGeometry as GeoLine3D;
                        }

                        if (geoPoint3D != null)
                        {
                            isOk = true;
                            innerPPoint = geoPoint3D.InnerPoint3D;
                            // Zeroing Z before any spherical conversion puts the record point at
                            // height 0, consistent with how the pick was converted under ignoreZ.
                            if (ignoreZ)
                            {
                                innerPPoint.Z = 0;
                            }
                            #region 全球场景下的特殊投影，经纬度坐标转换
                            // In the earth-centred frame, the point's longitude, latitude and
                            // height are converted so the box and distance tests use the same
                            // frame as ori.
                            if (isCartesian)
                            {
                                innerPPoint = SphericalToCartesian(innerPPoint.X, innerPPoint.Y, innerPPoint.Z);
                            }
                            #endregion
                            //距离判断 - 范围包含判断
                            if (innerPPoint.X > dBoxXmax || innerPPoint.X < dBoxXmin ||
                                innerPPoint.Y > dBoxYmax || innerPPoint.Y < dBoxYmin)
                            {
                                // A point outside the widened box in X or Y is rejected without
                                // computing a distance.
                                isOk = false;
                            }
                            else if (!ignoreZ)
                            {
                                // Z is boxed only when ignoreZ is false.
                                if (innerPPoint.Z > dBoxZmax || innerPPoint.Z < dBoxZmin)
                                {
                                    isOk = false;
                                }
                            }

                            //通过筛选，计算两点之间距离
                            if (isOk)
                            {
                                // True 3D distance applies when heights are kept or when
                                // coordinates are earth-centred, since there all three axes carry
                                // position even at height 0; otherwise only X and Y count.
                                if (!ignoreZ || isCartesian)
                                {
                                    distance = Math.Sqrt(Math.Pow((innerPPoint.X - ori.X), 2) + Math.Pow((innerPPoint.Y - ori.Y), 2) + Math.Pow((innerPPoint.Z - ori.Z), 2));
                                    if (distance <= minDis)
                                    {
                                        // Ties pass the <= test, so among equal distances the
                                        // record scanned last becomes the closest, and the IDs of
                                        // both records stay among the candidates.
                                        minDis = distance;
                                        closestGeometryID = currentId;
                                        allRecord.Add(currentId);
                                    }
                                }
                                else
                                {
                                    distance = Math.Sqrt(Math.Pow((innerPPoint.X - ori.X), 2) + Math.Pow((innerPPoint.Y - ori.Y), 2));
                                    if (distance <= minDis)
                                    {
                                        minDis = distance;
                                        closestGeometryID = currentId;
                                        allRecord.Add(currentId);
                                    }
                                }
                            }
                        }
                        else if (geoLine != null && geoLine.PartCount > 0)
                        {
                            // Only the first part of a multi-part line is tested.
                            Point3Ds points = geoLine[0];
                            int n = points.Count;
                            //忽略高程时将Z置为0
                            if (ignoreZ)
                            {
                                // ori is overwritten here and stays flattened for all later
                                // records. This only happens when ignoreZ is set outside the
                                // earth-centred frame, and the point branch ignores Z in that case anyway.
                                if (!isCartesian)
                                {
                                    ori = new Point3D(ori.X, ori.Y, 0);
                                }
                                // The part's vertices are flattened to Z 0 so the box and distance
                                // tests work in the plane.
                                for (int i = 0; i < n; i++)
                                {
                                    points[i] = new Point3D(points[i].X, points[i].Y, 0);
                                }
                            }
                            if (isCartesian)
                            {
                                for (int i = 0; i < n; i++)
                                {
                                    // Vertices of geographic data are converted like the pick, so
                                    // both are in the earth-centred frame. This runs after
                                    // flattening, which places an ignoreZ line at height 0.
                                    points[i] = SphericalToCartesian(points[i].X, points[i].Y, points[i].Z);
                                }
                            }
                            // Starting min at MaxValue and max at MinValue lets the first vertex
                            // set both bounds; the loop then yields the part's axis-aligned
                            // bounding box.
                            vLineMin.x = vLineMin.y = vLineMin.z = double.MaxValue;
                            vLineMax.x = vLineMax.y = vLineMax.z = double.MinValue;
                            for (int i = 0; i < n; i++)
                            {
                                vLineMax.x = Math.Max(vLineMax.x, points[i].X);
                                vLineMax.y = Math.Max(vLineMax.y, points[i].Y);
                                vLineMax.z = Math.Max(vLineMax.z, points[i].Z);
                                vLineMin.x = Math.Min(vLineMin.x, points[i].X);
                                vLineMin.y = Math.Min(vLineMin.y, points[i].Y);
                                vLineMin.z = Math.Min(vLineMin.z, points[i].Z);
                            }
                            //模型距离筛选
                            if (IsBoxIntersect(min, max, vLineMin, vLineMax) && n > 1)
                            {
                                // Reached only when the part's box touches the query box (without
                                // the snap margin) and the part has at least one segment.
                                isOk = true;
                                Point3D s = Point3D.Empty;
                                Point3D e = Point3D.Empty;

                                for (int i = 0; i < n - 1; i++)
                                {
                                    s = points[i];
                                    e = points[i + 1];
                                    //避免同点问题
                                    if (!s.Equals(e))
                                    {
                                        // Each segment with distinct ends gets its own box grown
                                        // by tolerance. ori must lie inside that box, grown again
                                        // by the snap margin, before the exact segment distance is
                                        // computed; Z is not tested when ignoreZ is set.
                                        Vector3d vSmin = new Vector3d(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y), Math.Min(s.Z, e.Z));
                                        Vector3d vSmax = new Vector3d(Math.Max(s.X, e.X), Math.Max(s.Y, e.Y), Math.Max(s.Z, e.Z));
                                        vSmin = Vector3d.Sub(vSmin, vBox);
                                        vSmax = Vector3d.Plus(vSmax, vBox);
                                        if (ori.X <= vSmax.x + defautlTolerance && ori.X >= vSmin.x - defautlTolerance && ori.Y <= vSmax.y + defautlTolerance && ori.Y >= vSmin.y - defautlTolerance && (ignoreZ || (ori.Z <= vSmax.z + defautlTolerance && ori.Z >= vSmin.z - defautlTolerance)))
                                        {
                                            if (!ignoreZ || isCartesian)
                                            {
                                                // Exact 3D distance from ori to the segment; for
                                                // example, ori (0,1,0) to segment (-1,0,0)–(1,0,0)
                                                // is 1.
                                                distance = Geometrist.DistanceToLineSegment(ori, s, e);
                                                if (distance <= minDis)
                                                {
                                                    minDis = distance;
                                                    // A line record is visited once, but several of its
                                                    // segments may improve minDis, so its ID is added
                                                    // only once.
                                                    if (!allRecord.Contains(currentId))
                                                    {
                                                        allRecord.Add(currentId);
                                                    }
                                                    closestGeometryID = currentId;
                                                }
                                            }
                                            else
                                            {
                                                // Planar distance is used when heights are ignored
                                                // outside the earth-centred frame.
                                                distance = Geometrist.DistanceToLineSegment(new Point2D(ori.X, ori.Y), new Point2D(s.X, s.Y), new Point2D(e.X, e.Y));
                                                if (distance <= minDis)
                                                {
                                                    minDis = distance;
                                                    if (!allRecord.Contains(currentId))
                                                    {
                                                        allRecord.Add(currentId);
                                                    }
                                                    closestGeometryID = currentId;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Each record's geometry is disposed before moving on, including
                        // geometries of skipped types.
                        tempGeometry.Dispose();
                        tempGeometry = null;
                        recordset.MoveNext();
                    }

                }
                finally
                {
                    if (recordset != null)
                    {
                        recordset.Dispose();
                    }
                }
                // Only when at least one record qualified are the candidate IDs queried into a
                // recordset with the requested cursor type and the closest ID stored; QueryNearest
                // disposes the returned object through a using block.
                if (allRecord.Count > 0)
                {
                    result.Result = datasetVector.Query(allRecord.ToArray(), cursorType);
                    result.ClosestGeometryID = closestGeometryID;
                }
            }
            return result;
        }

        /// <summary>
        /// 判断两个三维包围盒是否在一起
        /// </summary>
        /// <param name="vMin1">包围盒1最小点</param>
        /// <param name="vMax1">包围盒1最大点</param>
        /// <param name="vMin2">包围盒2最小点</param>
        /// <param name="vMax2">包围盒2最大点</param>
        /// <returns></returns>
        private static bool IsBoxIntersect(Vector3d vMin1, Vector3d vMax1, Vector3d vMin2, Vector3d vMax2)
        {
            //判断两个三维包围盒是否在一起。如果相交返回true,否则为false 
            if (vMin1.x > vMax2.x) return false;
            // Boxes are disjoint only if one lies entirely beyond the other on some axis. The
            // comparisons are strict, so boxes that merely touch count as intersecting; for
            // example, x ranges [0,1] and [1,2] intersect.
            if (vMax1.x < vMin2.x) return false;
            if (vMin1.y > vMax2.y) return false;
            if (vMax1.y < vMin2.y) return false;
            if (vMin1.z > vMax2.z) return false;
            if (vMax1.z < vMin2.z) return false;
            return true;
        }

        /// <summary>
        /// 球面场景下地理坐标系转换为球面坐标
        /// </summary>
        /// <param name="dLongitude"></param>
        /// <param name="dLatitude"></param>
        /// <param name="dRadius"></param>
        /// <returns></returns>
        private static Point3D SphericalToCartesian(double dLongitude, double dLatitude, double dRadius)
        {
            // Converts longitude and latitude in degrees, plus a height, into earth-centred
            // Cartesian coordinates, with DTOR turning degrees into radians. The constant is added
            // to the height to give the distance from the centre. Latitude 90 maps onto +Y,
            // longitude 0 on the equator onto +Z, and longitude 90 onto +X. Example: (0,0,0) gives
            // (0,0,6378137), and (90,0,0) gives about (6378137,0,0).
            Point3D result = new Point3D();
            try
            {
                double dTotalRadius = dRadius + 6378137;
                double fLongitude = dLongitude * DTOR;
                double fLatitude = dLatitude * DTOR;
                double fTemp = dTotalRadius * Math.Cos(fLatitude);
                result.X = fTemp * Math.Sin(fLongitude);
                result.Y = dTotalRadius * Math.Sin(fLatitude);
                result.Z = fTemp * Math.Cos(fLongitude);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 计算三维直角坐标系下两点的距离,根据不同投影类型
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="isEarthCoordSys"></param>
        /// <returns></returns>
        private static double CalulateCartesianDistance(Point3D point1, Point3D point2, bool isEarthCoordSys)
        {
            // For geographic data, both points are read as longitude, latitude and height, and the
            // straight-line chord between their earth-centred positions is returned; otherwise the
            // result is plain 3D Euclidean distance in the dataset's units. Example: (0,0,0) and
            // (0,0,10) in geographic mode differ only in height and give 10.
            double result = 0;
            if (isEarthCoordSys)
            {
                Point3D point11 = SphericalToCartesian(point1.X, point1.Y, point1.Z);
                Point3D point21 = SphericalToCartesian(point2.X, point2.Y, point2.Z);
                result = Math.Sqrt(Math.Pow((point11.X - point21.X), 2) + Math.Pow((point11.Y - point21.Y), 2) + Math.Pow((point11.Z - point21.Z), 2));
            }
            else
            {
                result = Math.Sqrt(Math.Pow((point1.X - point2.X), 2) + Math.Pow((point1.Y - point2.Y), 2) + Math.Pow((point1.Z - point2.Z), 2));
            }
            return result;
        }
        #endregion
    }
}
