// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.LinearReferencing that no file holds: the analyses part 013's steps run, on
// the records the stand-in datasets hold (DatasetVector.Records), their values read as the recordset answers them, in plane units.
// Generating routes (measures along each route's lines, by length, from one or two fields, or calibrated by points), calibrating routes,
// generating spatial data (events located on their routes by measure), the event table (points located along the routes) and the
// overlay and dissolve of route event tables do the work.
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
            DatasetVector result = CreateResult(parameter.OutputDatasource, parameter.OutputDatasetName, DatasetType.LineM, null, null);
            if (result == null)
            {
                return null;
            }
            // The route ID field under a name the result does not hold already (SmID, say, is the result's own).
            string routeIDField = result.GetAvailableFieldName(parameter.LineRouteIDField);
            FieldInfo sourceField = sourceLineDataset.FieldInfos[parameter.LineRouteIDField];
            result.FieldInfos.Add(sourceField == null ? new FieldInfo(routeIDField) : new FieldInfo(routeIDField) { Type = sourceField.Type });
            result.PrjCoordSys = sourceLineDataset.PrjCoordSys;
            foreach (var route in sourceLineDataset.Records.Where(r => r.Geometry is GeoLine).GroupBy(r => Value(sourceLineDataset, r, parameter.LineRouteIDField)))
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
                    end = route.Sum(r => Convert.ToDouble(Value(sourceLineDataset, r, parameter.MeasureEndField)));
                }
                else if (parameter.Type == GenerateType.ByDoubleFields)
                {
                    start = route.Min(r => Convert.ToDouble(Value(sourceLineDataset, r, parameter.MeasureStartField)));
                    end = route.Max(r => Convert.ToDouble(Value(sourceLineDataset, r, parameter.MeasureEndField)));
                }
                SetMeasures(line, distances.Select(d => parameter.MeasureOffset + parameter.Ratio * (start + (length == 0 ? 0 : (end - start) * d / length))).ToArray());
                result.Records.Add((line, new Dictionary<string, object> { { routeIDField, route.Key } }));
            }
            if (parameter.Type == GenerateType.ByPoint && parameter.DatasetPoint != null)
            {
                CalibrateOptions options = new CalibrateOptions { RouteCalibrationMode = CalibrateMode.ByDistance, Tolerance = parameter.Tolerance, IgnoringGaps = parameter.IgnoringGaps, RetainingAllRoutes = true };
                foreach (var route in result.Records)
                {
                    Calibrate((GeoLineM)route.Geometry, Value(route.Values, routeIDField), parameter.DatasetPoint, parameter.PointRouteIDField, parameter.MeasureField, options);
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
            DatasetVector result = CreateResult(outputDatasource, outputDatasetName, DatasetType.LineM, routeIDField, sourceRoute.FieldInfos[routeIDField]);
            if (result == null)
            {
                return null;
            }
            result.PrjCoordSys = sourceRoute.PrjCoordSys;
            foreach (var route in sourceRoute.Records.Where(r => r.Geometry is GeoLineM))
            {
                GeoLineM line = Copy((GeoLineM)route.Geometry);
                if (Calibrate(line, Value(sourceRoute, route, routeIDField), sourcePoint, pointRouteIDField, measureField, options) || options.RetainingAllRoutes)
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
            DatasetVector result = CreateResult(parameter.EventTable.Datasource, parameter.OutputDatasetName, isPoint ? DatasetType.Point : DatasetType.LineM, null, null);
            if (result == null)
            {
                return null;
            }
            foreach (FieldInfo field in parameter.EventTable.FieldInfos.Where(f => !f.IsSystemField && (parameter.RetainedFields.Length == 0 || parameter.RetainedFields.Contains(f.Name))))
            {
                result.FieldInfos.Add(field.Clone());
            }
            foreach (var item in parameter.EventTable.Records)
            {
                object routeID = Value(parameter.EventTable, item, eventRouteIDField);
                var route = parameter.ReferenceLineM.Records.FirstOrDefault(r => r.Geometry is GeoLineM && Equals(Value(parameter.ReferenceLineM, r, parameter.RouteIDField), routeID));
                if (route.Geometry == null)
                {
                    continue;
                }
                GeoLineM line = (GeoLineM)route.Geometry;
                Geometry geometry = isPoint
                    ? PointAt(line, Convert.ToDouble(Value(parameter.EventTable, item, parameter.MeasureField)))
                    : LineBetween(line, Convert.ToDouble(Value(parameter.EventTable, item, parameter.MeasureStartField)), Convert.ToDouble(Value(parameter.EventTable, item, parameter.MeasureEndField)));
                if (geometry != null)
                {
                    result.Records.Add((geometry, item.Values.Where(v => result.FieldInfos.Contains(v.Key) && !result.FieldInfos[v.Key].IsSystemField).ToDictionary(v => v.Key, v => v.Value)));
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        // Each point of the event dataset on the routes within the search radius of it (only the closest when asked): a record of the
        // route's ID and the measure where the point falls on it, with its distance and the point's values when asked. A line feature
        // is located by its two ends (both within the radius): the measures where its start and its end fall.
        public static DatasetVector GenerateEventTable(DatasetVector routeDataset, GenerateEventTableParameter parameter)
        {
            if (routeDataset == null || parameter == null || parameter.EventDataset == null)
            {
                return null;
            }
            string routeIDField = string.IsNullOrEmpty(parameter.OutputDatasetRouteField) ? parameter.RouteIDField : parameter.OutputDatasetRouteField;
            DatasetVector result = CreateResult(parameter.OutputDatasource, parameter.OutputDatasetName, DatasetType.Tabular, routeIDField, routeDataset.FieldInfos[parameter.RouteIDField]);
            if (result == null)
            {
                return null;
            }
            bool line = parameter.EventDataset.Records.Any(r => r.Geometry is GeoLine);
            foreach (string field in line ? new[] { parameter.MeasureStartField, parameter.MeasureEndField } : new[] { parameter.MeasureField })
            {
                result.FieldInfos.Add(new FieldInfo(field));
            }
            if (parameter.HasDistanceField)
            {
                result.FieldInfos.Add(new FieldInfo("Distance"));
            }
            foreach (FieldInfo field in parameter.RetainingAllFields ? parameter.EventDataset.FieldInfos.Where(f => !f.IsSystemField && !result.FieldInfos.Contains(f.Name)) : new FieldInfo[0])
            {
                result.FieldInfos.Add(field.Clone());
            }
            foreach (var item in parameter.EventDataset.Records.Where(r => line ? r.Geometry is GeoLine && ((GeoLine)r.Geometry).PartCount > 0 : r.Geometry is GeoPoint))
            {
                GeoPoint[] ends = line ? new[] { ((GeoLine)item.Geometry)[0][0], ((GeoLine)item.Geometry)[((GeoLine)item.Geometry).PartCount - 1][((GeoLine)item.Geometry)[((GeoLine)item.Geometry).PartCount - 1].Count - 1] }.Select(p => new GeoPoint { X = p.X, Y = p.Y }).ToArray() : new[] { (GeoPoint)item.Geometry };
                var found = routeDataset.Records.Where(r => r.Geometry is GeoLineM).Select(r =>
                {
                    GeoLineM route = (GeoLineM)r.Geometry;
                    double[] measures = new double[ends.Length];
                    double distance = ends.Select((end, i) => Project(route, MeasuresOf(route), end, out measures[i])).Max();
                    return (RouteID: Value(routeDataset, r, parameter.RouteIDField), Distance: distance, Measures: measures);
                }).Where(f => f.Distance <= parameter.SearchRadius).OrderBy(f => f.Distance).ToList();
                foreach (var route in parameter.FindingClosestRoute ? found.Take(1) : found)
                {
                    Dictionary<string, object> values = item.Values.Where(v => parameter.RetainingAllFields && result.FieldInfos.Contains(v.Key) && !result.FieldInfos[v.Key].IsSystemField).ToDictionary(v => v.Key, v => v.Value);
                    values[routeIDField] = route.RouteID;
                    if (line)
                    {
                        values[parameter.MeasureStartField] = route.Measures[0];
                        values[parameter.MeasureEndField] = route.Measures[1];
                    }
                    else
                    {
                        values[parameter.MeasureField] = route.Measures[0];
                    }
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

        // The events of the two tables on the same route, cut at every measure where one of them starts or ends: each piece that
        // events of both tables hold (intersect) or of either (union) becomes an event with their values when all fields are kept.
        // Line events come out when both tables (intersect) or one of them (union) hold lines; a piece no longer than the tolerance
        // counts as of zero length and is left out unless those are kept.
        public static DatasetVector OverlayRouteEvents(RouteEventsParameter inputParameter, RouteEventsParameter overlayParameter, EventOverlayType overlayType, Datasource outputDatasource, string outputDatasetName, RouteEventsParameter outputParameter, double tolerance, bool isKeepAllFields, bool isRetainZeroLengthEvents)
        {
            if (inputParameter == null || overlayParameter == null || inputParameter.EventDataset == null || overlayParameter.EventDataset == null || outputParameter == null)
            {
                return null;
            }
            bool union = overlayType == EventOverlayType.Union;
            bool line = union ? inputParameter.Type == EventType.LineEvent || overlayParameter.Type == EventType.LineEvent
                : inputParameter.Type == EventType.LineEvent && overlayParameter.Type == EventType.LineEvent;
            DatasetVector result = CreateEventResult(outputDatasource, outputDatasetName, outputParameter, inputParameter, line, isKeepAllFields ? new[] { inputParameter, overlayParameter } : new RouteEventsParameter[0]);
            if (result == null)
            {
                return null;
            }
            var events = Events(inputParameter).Select(e => (Table: 0, e.RouteID, e.From, e.To, e.Values)).Concat(Events(overlayParameter).Select(e => (Table: 1, e.RouteID, e.From, e.To, e.Values)));
            foreach (var route in events.GroupBy(e => e.RouteID))
            {
                double[] marks = route.SelectMany(e => new[] { e.From, e.To }).Distinct().OrderBy(m => m).ToArray();
                var pieces = route.Where(e => e.From == e.To).Select(e => (From: e.From, To: e.To)).Distinct();
                if (line)
                {
                    pieces = pieces.Concat(marks.Skip(1).Select((m, i) => (From: marks[i], To: m))).OrderBy(p => p.From).ThenBy(p => p.To);
                }
                foreach (var piece in pieces.Where(p => !line || isRetainZeroLengthEvents || p.To - p.From > tolerance))
                {
                    var held = route.Where(e => e.From - tolerance <= piece.From && piece.To <= e.To + tolerance && (e.From < e.To || piece.From == piece.To)).ToList();
                    var first = held.Where(e => e.Table == 0).Select(e => e.Values).DefaultIfEmpty(union ? new Dictionary<string, object>() : null);
                    var second = held.Where(e => e.Table == 1).Select(e => e.Values).DefaultIfEmpty(union ? new Dictionary<string, object>() : null);
                    foreach (var values in first.SelectMany(a => second.Select(b => new[] { a, b })).Where(v => v[0] != null && v[1] != null && (v[0].Count > 0 || v[1].Count > 0)))
                    {
                        AddEvent(result, outputParameter, inputParameter, line, route.Key, piece.From, piece.To, values);
                    }
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        // The events with equal values of the dissolve fields on the same route, merged: end to end ones (concatenate) or those
        // that overlap or meet (overlap), within the tolerance; point events at the same measure. Each merged event holds the
        // dissolve fields and the statistics asked of the other fields.
        public static DatasetVector DissolveRouteEvents(RouteEventsParameter inputParameter, string[] dissolveFields, EventDissolveType dissolveType, Datasource outputDatasource, string outputDatasetName, RouteEventsParameter outputParameter, string[] statisticsFields, StatisticsType[] statisticsTypes, double tolerance)
        {
            if (inputParameter == null || inputParameter.EventDataset == null || outputParameter == null || dissolveFields == null)
            {
                return null;
            }
            bool line = inputParameter.Type == EventType.LineEvent;
            DatasetVector result = CreateEventResult(outputDatasource, outputDatasetName, outputParameter, inputParameter, line, new RouteEventsParameter[0]);
            if (result == null)
            {
                return null;
            }
            foreach (string field in dissolveFields.Concat(statisticsFields ?? new string[0]).Distinct().Where(f => !result.FieldInfos.Contains(f)))
            {
                result.FieldInfos.Add(inputParameter.EventDataset.FieldInfos[field].Clone());
            }
            foreach (var group in Events(inputParameter).GroupBy(e => e.RouteID + "\u0001" + string.Join("\u0001", dissolveFields.Select(f => Value(e.Values, f)))))
            {
                var merged = new List<List<(object RouteID, double From, double To, Dictionary<string, object> Values)>>();
                foreach (var item in group.OrderBy(e => e.From).ThenBy(e => e.To))
                {
                    var last = merged.LastOrDefault();
                    double end = last == null ? 0 : last.Max(e => e.To);
                    if (last != null && (line ? (dissolveType == EventDissolveType.EventConcatenate ? Math.Abs(item.From - end) <= tolerance : item.From <= end + tolerance) : item.From - end <= tolerance))
                    {
                        last.Add(item);
                    }
                    else
                    {
                        merged.Add(new List<(object, double, double, Dictionary<string, object>)> { item });
                    }
                }
                foreach (var events in merged)
                {
                    Dictionary<string, object> values = dissolveFields.ToDictionary(f => f, f => Value(events[0].Values, f));
                    for (int i = 0; statisticsFields != null && i < statisticsFields.Length; i++)
                    {
                        values[statisticsFields[i]] = Statistic(events.Select(e => Value(e.Values, statisticsFields[i])).ToList(), statisticsTypes[i]);
                    }
                    AddEvent(result, outputParameter, inputParameter, line, events[0].RouteID, events.Min(e => e.From), events.Max(e => e.To), new[] { values });
                }
            }
            result.RecordCount = result.Records.Count;
            return result;
        }

        private static object Statistic(List<object> values, StatisticsType type)
        {
            switch (type)
            {
                case StatisticsType.FIRST: return values[0];
                case StatisticsType.LAST: return values[values.Count - 1];
                case StatisticsType.MAX: return values.Max(v => Convert.ToDouble(v));
                case StatisticsType.MIN: return values.Min(v => Convert.ToDouble(v));
                case StatisticsType.SUM: return values.Sum(v => Convert.ToDouble(v));
                default: return values.Average(v => Convert.ToDouble(v));
            }
        }

        // The events of the parameter's table: route ID and measures (a point event's twice), with the record's values.
        private static IEnumerable<(object RouteID, double From, double To, Dictionary<string, object> Values)> Events(RouteEventsParameter parameter)
        {
            bool line = parameter.Type == EventType.LineEvent;
            return parameter.EventDataset.Records.Select(r => (Value(parameter.EventDataset, r, parameter.RouteIDField),
                Convert.ToDouble(Value(parameter.EventDataset, r, line ? parameter.MeasureStartField : parameter.MeasureField)),
                Convert.ToDouble(Value(parameter.EventDataset, r, line ? parameter.MeasureEndField : parameter.MeasureField)), r.Values));
        }

        // The result event table: the route ID and measure fields the output parameter names (those of the input where it names
        // none), and the other fields of the tables whose fields are kept.
        private static DatasetVector CreateEventResult(Datasource datasource, string name, RouteEventsParameter output, RouteEventsParameter input, bool line, RouteEventsParameter[] kept)
        {
            DatasetVector result = CreateResult(datasource, name, DatasetType.Tabular, Name(output.RouteIDField, input.RouteIDField), input.EventDataset.FieldInfos[input.RouteIDField]);
            if (result != null)
            {
                foreach (string field in line ? new[] { Name(output.MeasureStartField, input.MeasureStartField, input.MeasureField), Name(output.MeasureEndField, input.MeasureEndField, input.MeasureField) } : new[] { Name(output.MeasureField, input.MeasureField, input.MeasureStartField) })
                {
                    result.FieldInfos.Add(new FieldInfo(field) { Type = FieldType.Double });
                }
                foreach (RouteEventsParameter table in kept)
                {
                    foreach (FieldInfo field in table.EventDataset.FieldInfos.Where(f => !f.IsSystemField && !result.FieldInfos.Contains(f.Name) && !new[] { table.RouteIDField, table.MeasureField, table.MeasureStartField, table.MeasureEndField }.Contains(f.Name)))
                    {
                        result.FieldInfos.Add(field.Clone());
                    }
                }
            }
            return result;
        }

        private static void AddEvent(DatasetVector result, RouteEventsParameter output, RouteEventsParameter input, bool line, object routeID, double from, double to, Dictionary<string, object>[] sources)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (var value in sources.SelectMany(v => v).Where(v => result.FieldInfos.Contains(v.Key) && !result.FieldInfos[v.Key].IsSystemField && !values.ContainsKey(v.Key)))
            {
                values[value.Key] = value.Value;
            }
            values[Name(output.RouteIDField, input.RouteIDField)] = routeID;
            if (line)
            {
                values[Name(output.MeasureStartField, input.MeasureStartField, input.MeasureField)] = from;
                values[Name(output.MeasureEndField, input.MeasureEndField, input.MeasureField)] = to;
            }
            else
            {
                values[Name(output.MeasureField, input.MeasureField, input.MeasureStartField)] = from;
            }
            result.Records.Add((null, values));
        }

        private static string Name(params string[] names)
        {
            return names.FirstOrDefault(n => !string.IsNullOrEmpty(n));
        }

        // The result dataset, with the route ID field of the type of the source's route ID field.
        private static DatasetVector CreateResult(Datasource datasource, string name, DatasetType type, string routeIDField, FieldInfo sourceField)
        {
            DatasetVector result = datasource == null ? null : datasource.Datasets.Create(new DatasetVectorInfo(name, type));
            if (result != null && !string.IsNullOrEmpty(routeIDField))
            {
                result.FieldInfos.Add(sourceField == null ? new FieldInfo(routeIDField) : new FieldInfo(routeIDField) { Type = sourceField.Type });
            }
            return result;
        }

        private static object Value(Dictionary<string, object> values, string field)
        {
            object value;
            return field != null && values.TryGetValue(field, out value) ? value : null;
        }

        // A record's value as the dataset's recordset answers it: a system field's too (SmID the record's ID, SmLength a line's length).
        private static object Value(DatasetVector dataset, (Geometry, Dictionary<string, object>) record, string field)
        {
            Recordset recordset = dataset.GetRecordset(false, CursorType.Static);
            return field != null && recordset.MoveTo(dataset.Records.IndexOf(record)) ? recordset.GetFieldValue(field) : null;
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
            foreach (var record in points.Records.Where(r => r.Geometry is GeoPoint && Equals(Value(points, r, pointRouteIDField), routeID)))
            {
                double key;
                if (Project(line, keys, (GeoPoint)record.Geometry, out key) <= options.Tolerance)
                {
                    marks.Add(new KeyValuePair<double, double>(key, Convert.ToDouble(Value(points, record, measureField))));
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
