// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.LinearReferencing that no file holds: the analyses part 013's steps run, on
// the records the stand-in datasets hold (DatasetVector.Records), in plane units. Generating routes (measures along each route's lines,
// by length, from one or two fields, or calibrated by points), calibrating routes, generating spatial data (events located on their
// routes by measure) and the event table (points located along the routes) do the work; the overlay and dissolve of route events need
// the engine: no result.
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class LinearReferencing
    {
        // One route (a LineM record) for each route ID, its lines' parts in record order; the measures run from the offset, times the ratio.
        public static DatasetVector GenerateRoutes(DatasetVector sourceLineDataset, GenerateRoutesParameter parameter)
        {
            if (sourceLineDataset == null || parameter == null || parameter.OutputDatasource == null)
            {
                return null;
            }
            DatasetVector result = CreateResult(parameter.OutputDatasource, parameter.OutputDatasetName, DatasetType.LineM, parameter.LineRouteIDField);
            if (result == null)
            {
                return null;
            }
            foreach (var route in sourceLineDataset.Records.Where(r => r.Geometry is GeoLine).GroupBy(r => Value(r.Values, parameter.LineRouteIDField)))
            {
                GeoLineM line = new GeoLineM();
                foreach (var record in route)
                {
                    GeoLine source = (GeoLine)record.Geometry;
                    for (int i = 0; i < source.PartCount; i++)
                    {
                        PointMs part = new PointMs();
                        foreach (Point2D point in source[i])
                        {
                            part.Add(new PointM(point.X, point.Y, 0));
                        }
                        line.AddPart(part);
                    }
                }
                double[] distances = Distances(line, parameter.IgnoringGaps);
                double length = distances.Length == 0 ? 0 : distances[distances.Length - 1];
                double start = 0, end = length;
                if (parameter.Type == GenerateType.BySingleField)
                {
                    end = route.Sum(r => Convert.ToDouble(Value(r.Values, parameter.MeasureEndField)));
                }
                else if (parameter.Type == GenerateType.ByDoubleFields)
                {
                    start = route.Min(r => Convert.ToDouble(Value(r.Values, parameter.MeasureStartField)));
                    end = route.Max(r => Convert.ToDouble(Value(r.Values, parameter.MeasureEndField)));
                }
                SetMeasures(line, distances.Select(d => parameter.MeasureOffset + parameter.Ratio * (start + (length == 0 ? 0 : (end - start) * d / length))).ToArray());
                result.Records.Add((line, new Dictionary<string, object> { { parameter.LineRouteIDField, route.Key } }));
            }
            if (parameter.Type == GenerateType.ByPoint && parameter.DatasetPoint != null)
            {
                CalibrateOptions options = new CalibrateOptions { RouteCalibrationMode = CalibrateMode.ByDistance, Tolerance = parameter.Tolerance, IgnoringGaps = parameter.IgnoringGaps, RetainingAllRoutes = true };
                foreach (var route in result.Records)
                {
                    Calibrate((GeoLineM)route.Geometry, Value(route.Values, parameter.LineRouteIDField), parameter.DatasetPoint, parameter.PointRouteIDField, parameter.MeasureField, options);
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        // The routes again, each with new measures from the points of its route ID that lie within the tolerance of it: between the points
        // the measures follow the distance along the route (or its old measures), beyond them they go on at the nearest two points' rate.
        // A route with fewer than two such points is kept as it was only when all routes are retained.
        public static DatasetVector CalibrateRoutes(DatasetVector sourceRoute, string routeIDField, DatasetVector sourcePoint, string pointRouteIDField, string measureField, CalibrateOptions options, Datasource outputDatasource, string outputDatasetName)
        {
            if (sourceRoute == null || sourcePoint == null || options == null || outputDatasource == null)
            {
                return null;
            }
            DatasetVector result = CreateResult(outputDatasource, outputDatasetName, DatasetType.LineM, routeIDField);
            if (result == null)
            {
                return null;
            }
            foreach (var route in sourceRoute.Records.Where(r => r.Geometry is GeoLineM))
            {
                GeoLineM line = Copy((GeoLineM)route.Geometry);
                if (Calibrate(line, Value(route.Values, routeIDField), sourcePoint, pointRouteIDField, measureField, options) || options.RetainingAllRoutes)
                {
                    result.Records.Add((line, new Dictionary<string, object>(route.Values)));
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        // Each event of the table on the route of its route ID: a point event at its measure, a line event as the part of the route between
        // its two measures; an event whose route or measure is not found is left out. The result joins the event table's datasource.
        public static DatasetVector GenerateSpatialData(GenerateSpatialDataParameter parameter)
        {
            if (parameter == null || parameter.ReferenceLineM == null || parameter.EventTable == null)
            {
                return null;
            }
            bool isPoint = !string.IsNullOrEmpty(parameter.MeasureField);
            string eventRouteIDField = string.IsNullOrEmpty(parameter.EventRouteIDField) ? parameter.RouteIDField : parameter.EventRouteIDField;
            DatasetVector result = CreateResult(parameter.EventTable.Datasource, parameter.OutputDatasetName, isPoint ? DatasetType.Point : DatasetType.LineM, null);
            if (result == null)
            {
                return null;
            }
            foreach (FieldInfo field in parameter.EventTable.FieldInfos.Where(f => parameter.RetainedFields.Length == 0 || parameter.RetainedFields.Contains(f.Name)))
            {
                result.FieldInfos.Add(field.Clone());
            }
            foreach (var item in parameter.EventTable.Records)
            {
                object routeID = Value(item.Values, eventRouteIDField);
                var route = parameter.ReferenceLineM.Records.FirstOrDefault(r => r.Geometry is GeoLineM && Equals(Value(r.Values, parameter.RouteIDField), routeID));
                if (route.Geometry == null)
                {
                    continue;
                }
                GeoLineM line = (GeoLineM)route.Geometry;
                Geometry geometry = isPoint
                    ? PointAt(line, Convert.ToDouble(Value(item.Values, parameter.MeasureField)))
                    : LineBetween(line, Convert.ToDouble(Value(item.Values, parameter.MeasureStartField)), Convert.ToDouble(Value(item.Values, parameter.MeasureEndField)));
                if (geometry != null)
                {
                    result.Records.Add((geometry, item.Values.Where(v => result.FieldInfos.Contains(v.Key)).ToDictionary(v => v.Key, v => v.Value)));
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        // Each point of the event dataset on the routes within the search radius of it (only the closest when asked): a record of the
        // route's ID and the measure where the point falls on it, with its distance and the point's values when asked. Line features
        // need the engine: no record.
        public static DatasetVector GenerateEventTable(DatasetVector routeDataset, GenerateEventTableParameter parameter)
        {
            if (routeDataset == null || parameter == null || parameter.EventDataset == null)
            {
                return null;
            }
            string routeIDField = string.IsNullOrEmpty(parameter.OutputDatasetRouteField) ? parameter.RouteIDField : parameter.OutputDatasetRouteField;
            DatasetVector result = CreateResult(parameter.OutputDatasource, parameter.OutputDatasetName, DatasetType.Tabular, routeIDField);
            if (result == null)
            {
                return null;
            }
            result.FieldInfos.Add(new FieldInfo(parameter.MeasureField));
            if (parameter.HasDistanceField)
            {
                result.FieldInfos.Add(new FieldInfo("Distance"));
            }
            foreach (FieldInfo field in parameter.RetainingAllFields ? parameter.EventDataset.FieldInfos.Where(f => !result.FieldInfos.Contains(f.Name)) : new FieldInfo[0])
            {
                result.FieldInfos.Add(field.Clone());
            }
            foreach (var item in parameter.EventDataset.Records.Where(r => r.Geometry is GeoPoint))
            {
                var found = routeDataset.Records.Where(r => r.Geometry is GeoLineM).Select(r =>
                {
                    GeoLineM line = (GeoLineM)r.Geometry;
                    double measure;
                    double distance = Project(line, MeasuresOf(line), (GeoPoint)item.Geometry, out measure);
                    return (RouteID: Value(r.Values, parameter.RouteIDField), Distance: distance, Measure: measure);
                }).Where(f => f.Distance <= parameter.SearchRadius).OrderBy(f => f.Distance).ToList();
                foreach (var route in parameter.FindingClosestRoute ? found.Take(1) : found)
                {
                    Dictionary<string, object> values = item.Values.Where(v => parameter.RetainingAllFields && result.FieldInfos.Contains(v.Key)).ToDictionary(v => v.Key, v => v.Value);
                    values[routeIDField] = route.RouteID;
                    values[parameter.MeasureField] = route.Measure;
                    if (parameter.HasDistanceField)
                    {
                        values["Distance"] = route.Distance;
                    }
                    result.Records.Add((null, values));
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        public static DatasetVector OverlayRouteEvents(RouteEventsParameter inputParameter, RouteEventsParameter overlayParameter, EventOverlayType overlayType, Datasource outputDatasource, string outputDatasetName, RouteEventsParameter outputParameter, double tolerance, bool isKeepAllFields, bool isRetainZeroLengthEvents)
        {
            return null;
        }

        public static DatasetVector DissolveRouteEvents(RouteEventsParameter inputParameter, string[] dissolveFields, EventDissolveType dissolveType, Datasource outputDatasource, string outputDatasetName, RouteEventsParameter outputParameter, string[] statisticsFields, StatisticsType[] statisticsTypes, double tolerance)
        {
            return null;
        }

        private static DatasetVector CreateResult(Datasource datasource, string name, DatasetType type, string routeIDField)
        {
            DatasetVector result = datasource == null ? null : datasource.Datasets.Create(new DatasetVectorInfo(name, type));
            if (result != null && !string.IsNullOrEmpty(routeIDField))
            {
                result.FieldInfos.Add(new FieldInfo(routeIDField));
            }
            return result;
        }

        private static object Value(Dictionary<string, object> values, string field)
        {
            object value;
            return field != null && values.TryGetValue(field, out value) ? value : null;
        }

        // The distance along the line at each of its points, part after part; the gap between two parts counts unless gaps are ignored.
        private static double[] Distances(GeoLineM line, bool ignoringGaps)
        {
            List<double> distances = new List<double>();
            PointM? last = null;
            for (int i = 0; i < line.PartCount; i++)
            {
                for (int j = 0; j < line[i].Count; j++)
                {
                    PointM point = line[i][j];
                    double step = last == null || (j == 0 && ignoringGaps) ? 0 : Math.Sqrt(Math.Pow(point.X - last.Value.X, 2) + Math.Pow(point.Y - last.Value.Y, 2));
                    distances.Add((distances.Count == 0 ? 0 : distances[distances.Count - 1]) + step);
                    last = point;
                }
            }
            return distances.ToArray();
        }

        private static double[] MeasuresOf(GeoLineM line)
        {
            return Enumerable.Range(0, line.PartCount).SelectMany(i => line[i].Cast<PointM>().Select(p => p.M)).ToArray();
        }

        private static void SetMeasures(GeoLineM line, double[] measures)
        {
            int k = 0;
            for (int i = 0; i < line.PartCount; i++)
            {
                for (int j = 0; j < line[i].Count; j++, k++)
                {
                    line[i][j] = new PointM(line[i][j].X, line[i][j].Y, measures[k]);
                }
            }
        }

        private static GeoLineM Copy(GeoLineM line)
        {
            GeoLineM copy = new GeoLineM();
            for (int i = 0; i < line.PartCount; i++)
            {
                PointMs part = new PointMs();
                foreach (PointM point in line[i])
                {
                    part.Add(point);
                }
                copy.AddPart(part);
            }
            return copy;
        }

        // Sets the route's measures from the calibration points; false (the route unchanged) with fewer than two points on it.
        private static bool Calibrate(GeoLineM line, object routeID, DatasetVector points, string pointRouteIDField, string measureField, CalibrateOptions options)
        {
            double[] distances = Distances(line, options.IgnoringGaps);
            bool byDistance = options.RouteCalibrationMode == CalibrateMode.ByDistance;
            double[] keys = byDistance ? distances : MeasuresOf(line);
            List<KeyValuePair<double, double>> marks = new List<KeyValuePair<double, double>>();
            foreach (var record in points.Records.Where(r => r.Geometry is GeoPoint && Equals(Value(r.Values, pointRouteIDField), routeID)))
            {
                double key;
                if (Project(line, keys, (GeoPoint)record.Geometry, out key) <= options.Tolerance)
                {
                    marks.Add(new KeyValuePair<double, double>(key, Convert.ToDouble(Value(record.Values, measureField))));
                }
            }
            marks = marks.OrderBy(m => m.Key).ToList();
            if (marks.Count < 2 || marks[0].Key == marks[marks.Count - 1].Key)
            {
                return false;
            }
            SetMeasures(line, keys.Select(key =>
            {
                int i = 1;
                while (i < marks.Count - 1 && (key > marks[i].Key || marks[i].Key == marks[i - 1].Key))
                {
                    i++;
                }
                KeyValuePair<double, double> from = marks[i - 1], to = marks[i];
                return from.Key == to.Key ? from.Value : from.Value + (key - from.Key) * (to.Value - from.Value) / (to.Key - from.Key);
            }).ToArray());
            return true;
        }

        // The distance from the point to the line, and the key (distance along it, or measure) where its nearest point falls.
        private static double Project(GeoLineM line, double[] keys, GeoPoint point, out double key)
        {
            double best = double.MaxValue;
            key = 0;
            int k = 0;
            for (int i = 0; i < line.PartCount; i++, k++)
            {
                for (int j = 1; j < line[i].Count; j++, k++)
                {
                    PointM a = line[i][j - 1], b = line[i][j];
                    double dx = b.X - a.X, dy = b.Y - a.Y, length2 = dx * dx + dy * dy;
                    double t = length2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / length2));
                    double distance = Math.Sqrt(Math.Pow(a.X + t * dx - point.X, 2) + Math.Pow(a.Y + t * dy - point.Y, 2));
                    if (distance < best)
                    {
                        best = distance;
                        key = keys[k] + t * (keys[k + 1] - keys[k]);
                    }
                }
            }
            return best;
        }

        // The point of the route at the measure, between the two points of a segment whose measures hold it; null when none does.
        private static GeoPoint PointAt(GeoLineM line, double measure)
        {
            for (int i = 0; i < line.PartCount; i++)
            {
                for (int j = 1; j < line[i].Count; j++)
                {
                    PointM a = line[i][j - 1], b = line[i][j];
                    if (Math.Min(a.M, b.M) <= measure && measure <= Math.Max(a.M, b.M))
                    {
                        double t = a.M == b.M ? 0 : (measure - a.M) / (b.M - a.M);
                        return new GeoPoint { X = a.X + t * (b.X - a.X), Y = a.Y + t * (b.Y - a.Y) };
                    }
                }
            }
            return null;
        }

        // The part of the route from the one measure to the other, as the points of each part that lie between them and the points where
        // its segments cross them; null when no part of the route lies between them.
        private static GeoLineM LineBetween(GeoLineM line, double from, double to)
        {
            double low = Math.Min(from, to), high = Math.Max(from, to);
            GeoLineM result = new GeoLineM();
            for (int i = 0; i < line.PartCount; i++)
            {
                PointMs part = new PointMs();
                for (int j = 0; j < line[i].Count; j++)
                {
                    PointM b = line[i][j];
                    if (j > 0)
                    {
                        PointM a = line[i][j - 1];
                        foreach (double m in new[] { low, high }.Where(m => Math.Min(a.M, b.M) < m && m < Math.Max(a.M, b.M)).OrderBy(m => (m - a.M) / (b.M - a.M)))
                        {
                            double t = (m - a.M) / (b.M - a.M);
                            part.Add(new PointM(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y), m));
                        }
                    }
                    if (low <= b.M && b.M <= high)
                    {
                        part.Add(b);
                    }
                }
                if (part.Count > 1)
                {
                    result.AddPart(part);
                }
            }
            return result.PartCount == 0 ? null : result;
        }
    }
}
