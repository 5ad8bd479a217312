/*
 * Serves AJAX calls for transit, network, buffer, raster and terrain analysis. ProcessRequest
 * reads the request's method value and passes it, together with the handlerSecurity value, to
 * Helper.IsHandlerSecurity; if that check passes, it dispatches to the one private wrapper whose
 * name matches. Each wrapper reads its named request values, turns JSON-shaped ones into objects
 * with Internal.AjaxPro.JavaScriptDeserializer, applies defaults or returns an empty string on bad
 * input, calls the public method of the same name and serializes its answer as the response text.
 * The public methods convert their arguments to Utility types with ConvertTo, run the operation on
 * a TcpMap obtained from Helper.CreateTcpMap, and convert the answer back with ConvertFrom.
 * SplitBusLine is the only geometry done locally: it trims each leg of a transfer route to the
 * part between its boarding and alighting stops.
 */
using SuperMap.IS.JavaScript;
using SuperMap.IS.Web;
using System;
using System.Globalization;

namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// PathHandler 交通枢纽查询分析
    /// </summary>
    public class PathHandler : System.Web.IHttpHandler
    {
        /// <summary>
        /// Reports true, so ASP.NET may reuse one instance for many requests. The class declares no
        /// fields, and every method here works only on its arguments and locals, so no request
        /// leaves state behind for the next one.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(System.Web.HttpContext context)
        {
            // Wraps the ASP.NET context in the IHttpContext abstraction that all later reads and
            // writes go through. When HttpContextManager.Receive hands back null, the method
            // returns at once and no response text is written, not even an empty string.
            IHttpContext httpContext = HttpContextManager.Receive(context);
            if (httpContext == null)
            {
                return;
            }
            // The method value is used twice: the security check receives it with the
            // handlerSecurity value, and the switch below uses it to pick the operation. A missing
            // method value is null and reaches both places as null.
            string method = httpContext.Request["method"];
            string error = string.Empty;
            // Helper.IsHandlerSecurity reports its reason through the ref error argument. On a
            // false result that text is wrapped in an ExceptionEventArguments object and
            // serialized, so the client receives an error object instead of an operation result,
            // and no operation runs.
            if (!Helper.IsHandlerSecurity(httpContext.Request["handlerSecurity"], method, ref error))
            {
                SuperMap.IS.JavaScript.ExceptionEventArguments args = new ExceptionEventArguments();
                args.error = error;
                string msg = Internal.AjaxPro.JavaScriptSerializer.Serialize(args);
                httpContext.Write(msg);
                return;
            }
            // result starts empty. A method name that matches no case still produces one Write at
            // the end, so the client always receives an answer once the security check has passed.
            string result = string.Empty;
            // Each case forwards the request to the private wrapper of the same name. Switching on
            // a string compares names exactly, so "findpathbyids" matches nothing, and a null
            // method value falls through to default.
            switch (method)
            {
                case "FindPathByIds":
                    result = FindPathByIds(httpContext.Request);
                    break;
                case "FindPathByPoints":
                    result = FindPathByPoints(httpContext.Request);
                    break;
                case "GetBusSolutionByIds":
                    result = GetBusSolutionByIds(httpContext.Request);
                    break;
                case "GetBusSolutionByNames":
                    result = GetBusSolutionByNames(httpContext.Request);
                    break;
                case "GetBusSolutionByPoints":
                    result = GetBusSolutionByPoints(httpContext.Request);
                    break;
                case "FuzzyFindBusStop":
                    result = FuzzyFindBusStop(httpContext.Request);
                    break;
                case "FuzzyFindBusLine":
                    result = FuzzyFindBusLine(httpContext.Request);
                    break;
                case "GetBusLinesByStopID":
                    result = GetBusLinesByStopID(httpContext.Request);
                    break;
                case "GetBusLinesByStopName":
                    result = GetBusLinesByStopName(httpContext.Request);
                    break;
                case "GetFollowingStops":
                    result = GetFollowingStops(httpContext.Request);
                    break;
                case "ShowBusStop":
                    result = ShowBusStop(httpContext.Request);
                    break;
                case "ShowBusLine":
                    result = ShowBusLine(httpContext.Request);
                    break;
                case "ShowRouting":
                    result = ShowRouting(httpContext.Request);
                    break;
                case "UpdateBusLinePriority":
                    result = UpdateBusLinePriority(httpContext.Request);
                    break;
                case "UpdateBusLinesPriority":
                    result = UpdateBusLinesPriority(httpContext.Request);
                    break;
                case "BufferQuery":
                    result = BufferQuery(httpContext.Request);
                    break;
                case "BufferQueryByGeometries":
                    result = BufferQueryByGeometries(httpContext.Request);
                    break;
                case "BufferQueryByLayer":
                    result = BufferQueryByLayer(httpContext.Request);
                    break;
                case "ClosestFacility":
                    result = ClosestFacility(httpContext.Request);
                    break;
                case "AddBusStopToTrackingLayer":
                    result = AddBusStopToTrackingLayer(httpContext.Request);
                    break;
                case "AddBusLineToTrackingLayer":
                    result = AddBusLineToTrackingLayer(httpContext.Request);
                    break;
                case "AddRoutingToTrackingLayer":
                    result = AddRoutingToTrackingLayer(httpContext.Request);
                    break;
                case "OverlayAnalyst":
                    result = OverlayAnalyst(httpContext.Request);
                    break;
                case "Interpolate":
                    result = Interpolate(httpContext.Request);
                    break;
                case "Aggregate":
                    result = Aggregate(httpContext.Request);
                    break;
                case "Reclass":
                    result = Reclass(httpContext.Request);
                    break;
                case "Replace":
                    result = Replace(httpContext.Request);
                    break;
                case "Resample":
                    result = Resample(httpContext.Request);
                    break;
                case "IsoLineByGridDataset":
                    result = IsoLineByGridDataset(httpContext.Request);
                    break;
                case "IsoLineByPointDataset":
                    result = IsoLineByPointDataset(httpContext.Request);
                    break;
                case "IsoLineByPointPositions":
                    result = IsoLineByPointPositions(httpContext.Request);
                    break;
                case "GridClip":
                    result = GridClip(httpContext.Request);
                    break;
                case "IsoRegion":
                    result = IsoRegion(httpContext.Request);
                    break;
                case "IsoRegionByPointDataset":
                    result = IsoRegionByPointDataset(httpContext.Request);
                    break;
                case "IsoRegionByPointPositions":
                    result = IsoRegionByPointPositions(httpContext.Request);
                    break;
                case "GetGridValue":
                    result = GetGridValue(httpContext.Request);
                    break;
                case "GetGridPixelValue":
                    result = GetGridPixelValue(httpContext.Request);
                    break;
                case "SetGridValue":
                    result = SetGridValue(httpContext.Request);
                    break;
                case "SetGridPixelValue":
                    result = SetGridPixelValue(httpContext.Request);
                    break;
                case "Flood":
                    result = Flood(httpContext.Request);
                    break;
                case "CutFill":
                    result = CutFill(httpContext.Request);
                    break;
                case "CalculateViewShed":
                    result = CalculateViewShed(httpContext.Request);
                    break;
                case "Aspect":
                    result = Aspect(httpContext.Request);
                    break;
                case "Slope":
                    result = Slope(httpContext.Request);
                    break;
                case "SurfaceArea":
                    result = SurfaceArea(httpContext.Request);
                    break;
                case "SurfaceLength":
                    result = SurfaceLength(httpContext.Request);
                    break;
                case "GridCompare":
                    result = GridCompare(httpContext.Request);
                    break;
                case "NeighbourStatistics":
                    result = NeighbourStatistics(httpContext.Request);
                    break;
                case "OverlayStatistics":
                    result = OverlayStatistics(httpContext.Request);
                    break;
                case "GridExecute":
                    result = GridExecute(httpContext.Request);
                    break;
                case "IsVisible":
                    result = IsVisible(httpContext.Request);
                    break;
                case "SurfaceProfile":
                    result = SurfaceProfile(httpContext.Request);
                    break;
                case "Basin":
                    result = Basin(httpContext.Request);
                    break;
                case "WaterShed":
                    result = WaterShed(httpContext.Request);
                    break;
                case "FillSink":
                    result = FillSink(httpContext.Request);
                    break;
                case "FlowDirection":
                    result = FlowDirection(httpContext.Request);
                    break;
                case "FlowAccumulation":
                    result = FlowAccumulation(httpContext.Request);
                    break;
                case "RasterToVector":
                    result = RasterToVector(httpContext.Request);
                    break;
                case "ServiceAreaByPoints":
                    result = ServiceAreaByPoints(httpContext.Request);
                    break;
                case "ServiceAreaByIds":
                    result = ServiceAreaByIds(httpContext.Request);
                    break;
                case "CoordTransformate":
                    result = CoordTransformate(httpContext.Request);
                    break;
                case "Allocate":
                    result = Allocate(httpContext.Request);
                    break;
                case "LocationsAllocate":
                    result = LocationsAllocate(httpContext.Request);
                    break;
                case "UpStream":
                    result = UpStream(httpContext.Request);
                    break;
                case "DownStream":
                    result = DownStream(httpContext.Request);
                    break;
                case "GenerateGeometryByEventTable":
                    result = GenerateGeometryByEventTable(httpContext.Request);
                    break;
                case "UpdateEdgeWeight":
                    result = UpdateEdgeWeight(httpContext.Request);
                    break;
                case "UpdateNodeWeight":
                    result = UpdateNodeWeight(httpContext.Request);
                    break;
                // Unknown or missing method names leave result as the empty string.
                default: break;
            }
            // This is the only write on the success path. Its text is whatever the wrapper
            // returned: serialized JSON, a formatted number, a raw string from
            // GenerateGeometryByEventTable, or empty.
            httpContext.Write(result);
        }

        /// <summary>
        /// Reads map, ids, routeParam, userID, trackingLayerIndex and keepHighlight, then hands
        /// them to the public overload. ids goes on exactly as the deserializer produced it, with
        /// no count check in this wrapper.
        /// </summary>
        private string FindPathByIds(IHttpRequest request)
        {
            string map = request["map"];
            // ids arrives as JSON array text such as [12,15,20], and the AjaxPro deserializer
            // turns it into an int[] of the same order and length.
            int[] ids = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["ids"], typeof(int[]));
            RouteParam routeParam = (RouteParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["routeParam"], typeof(RouteParam));
            string userID = request["userID"];
            // Clients may send userID as a quoted JSON string. Trim with a quote character strips
            // every leading and trailing double quote, so "u1" with its quotes becomes u1, while
            // quotes inside the value stay. Null or empty values skip the trim and pass on
            // unchanged.
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // The -1 initializer never survives, because TryParse always writes its out value, and
            // on failure the branch sets -2. So a missing or non-integer value ends as -2, and 7
            // stays 7. Invariant parsing makes the result independent of the server's culture.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // bool.TryParse accepts true and false in any letter case, with surrounding spaces
            // allowed. Anything else, including a missing value, first sets keepHighlight to
            // false, which the failure branch then turns back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The public overload does the work. Its RouteResult is serialized whole, so the
            // client gets exactly what RouteResult.ConvertFrom built.
            RouteResult result = FindPathByIds(map, ids, routeParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Takes the same request keys as FindPathByIds, with points holding map coordinates
        /// instead of ids.
        /// </summary>
        private string FindPathByPoints(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord[] points = (MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["points"], typeof(MapCoord[]));
            // A path needs at least a start and an end. Fewer than two points, or a points value
            // that does not deserialize to MapCoord[], ends the call with an empty response before
            // any other value is read.
            if (points == null || points.Length < 2)
            {
                return string.Empty;
            }
            RouteParam routeParam = (RouteParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["routeParam"], typeof(RouteParam));
            // userID loses any surrounding double quotes, as in the id-based route call.
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // A missing or unparsable trackingLayerIndex becomes -2, the same fallback every
            // tracking-layer wrapper here uses.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight defaults to true unless the request says false in a form bool.TryParse
            // accepts.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The coordinates are already known to number two or more, which the public overload
            // relies on when it sizes its converted array from points.Length.
            RouteResult result = FindPathByPoints(map, points, routeParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Plans transfers between stops given by ID. No keepHighlight value is read, matching the
        /// five-argument public overload, which uses the three-value form of Helper.CreateTcpMap.
        /// </summary>
        private string GetBusSolutionByIds(IHttpRequest request)
        {
            string map = request["map"];
            int[] ids = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["ids"], typeof(int[]));
            // At least two stop IDs are required, such as origin and destination. A single ID, an
            // empty array or an undeserializable value returns an empty response.
            if (ids == null || ids.Length < 2)
            {
                return string.Empty;
            }
            // busSolutionParam is deserialized from its JSON text and passed on as it comes, with
            // no check in this wrapper.
            BusSolutionParam busSolutionParam = (BusSolutionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["busSolutionParam"], typeof(BusSolutionParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // A missing trackingLayerIndex becomes -2, as in the route wrappers.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // The public method returns null when the map finds no plan, and that null is what
            // gets serialized.
            BusSolution[] result = GetBusSolutionByIds(map, ids, busSolutionParam, userID, trackingLayerIndex);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Plans transfers between stops given by name. The names arrive as a JSON string array, so
        /// they are not quote-trimmed the way single string values are.
        /// </summary>
        private string GetBusSolutionByNames(IHttpRequest request)
        {
            string map = request["map"];
            string[] names = (string[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["names"], typeof(string[]));
            // At least two names are needed; fewer, or a value that is not a string array, gives
            // an empty response.
            if (names == null || names.Length < 2)
            {
                return string.Empty;
            }
            BusSolutionParam busSolutionParam = (BusSolutionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["busSolutionParam"], typeof(BusSolutionParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // A missing trackingLayerIndex again falls back to -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            BusSolution[] result = GetBusSolutionByNames(map, names, busSolutionParam, userID, trackingLayerIndex);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Plans transfers from map coordinates. A tolerance distance is needed in addition to at
        /// least two points.
        /// </summary>
        private string GetBusSolutionByPoints(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord[] points = (MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["points"], typeof(MapCoord[]));
            // A null points value, or one with fewer than two coordinates, stops the call before
            // tolerance is read.
            if (points == null || points.Length < 2)
            {
                return string.Empty;
            }
            double tolerance = 0;
            // tolerance is mandatory and has no default. A missing value, a non-number, or one
            // written with a comma decimal such as 0,5 returns an empty response. Invariant Float
            // parsing accepts 0.5, -3 and 1e2, but not thousands separators.
            if (!double.TryParse(request["tolerance"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out tolerance))
            {
                return string.Empty;
            }
            BusSolutionParam busSolutionParam = (BusSolutionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["busSolutionParam"], typeof(BusSolutionParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // A failed trackingLayerIndex parse gives -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }

            // The points, tolerance and param are passed in that order to the public method, which
            // converts the points one by one.
            BusSolution[] result = GetBusSolutionByPoints(map, points, tolerance, busSolutionParam, userID, trackingLayerIndex);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Searches stops by partial name. The name is optional, and null or empty values skip the
        /// trim and reach the public method unchanged.
        /// </summary>
        private string FuzzyFindBusStop(IHttpRequest request)
        {
            string map = request["map"];
            string fuzzyStopName = request["fuzzyStopName"];
            if (!string.IsNullOrEmpty(fuzzyStopName))
            {
                // Removes surrounding double quotes, so a value sent as a quoted JSON string such
                // as "Main" with quotes becomes Main.
                fuzzyStopName = fuzzyStopName.Trim(new char[] { '\"' });
            }
            // A null answer from the public method means the map returned nothing or an empty
            // list.
            BusStop[] result = FuzzyFindBusStop(map, fuzzyStopName);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Searches bus lines by partial name, handling the name value in the same way as
        /// FuzzyFindBusStop.
        /// </summary>
        private string FuzzyFindBusLine(IHttpRequest request)
        {
            string map = request["map"];
            string fuzzyBusLineName = request["fuzzyBusLineName"];
            if (!string.IsNullOrEmpty(fuzzyBusLineName))
            {
                // Strips surrounding double quotes from the line name.
                fuzzyBusLineName = fuzzyBusLineName.Trim(new char[] { '\"' });
            }
            BusLine[] result = FuzzyFindBusLine(map, fuzzyBusLineName);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// interchangeID must parse as an integer under invariant culture. If it does not, the
        /// response is empty and no map is contacted.
        /// </summary>
        private string GetBusLinesByStopID(IHttpRequest request)
        {
            string map = request["map"];
            int interchangeID;
            if (!int.TryParse(request["interchangeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out interchangeID))
            {
                return string.Empty;
            }
            // The result is serialized as an array of lines, or as null when no line passes the
            // stop.
            BusLine[] result = GetBusLinesByStopID(map, interchangeID);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Looks up lines by exact stop name, with surrounding quotes stripped. A missing name goes
        /// through as null.
        /// </summary>
        private string GetBusLinesByStopName(IHttpRequest request)
        {
            string map = request["map"];
            string stopName = request["stopName"];
            if (!string.IsNullOrEmpty(stopName))
            {
                stopName = stopName.Trim(new char[] { '\"' });
            }
            BusLine[] result = GetBusLinesByStopName(map, stopName);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Both busLineID and bForward are required. Either one failing to parse ends the call with
        /// an empty response before the map is contacted.
        /// </summary>
        private string GetFollowingStops(IHttpRequest request)
        {
            string map = request["map"];
            int busLineID;
            if (!int.TryParse(request["busLineID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out busLineID))
            {
                return string.Empty;
            }
            bool bForward;
            // bForward must be true or false in any letter case; values such as 1 or yes fail.
            if (!bool.TryParse(request["bForward"], out bForward))
            {
                return string.Empty;
            }
            BusStop[] result = GetFollowingStops(map, busLineID, bForward);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Parses id before reading map. A bad id returns an empty response before map is read,
        /// which has no further effect.
        /// </summary>
        private string ShowBusStop(IHttpRequest request)
        {
            int id;
            if (!int.TryParse(request["id"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out id))
            {
                return string.Empty;
            }
            string map = request["map"];
            // The public method returns one stop or null, and either is serialized.
            BusStop result = ShowBusStop(map, id);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Mirrors ShowBusStop for a single bus line, with id required.
        /// </summary>
        private string ShowBusLine(IHttpRequest request)
        {
            int id;
            if (!int.TryParse(request["id"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out id))
            {
                return string.Empty;
            }
            string map = request["map"];
            BusLine result = ShowBusLine(map, id);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// busRouting must carry all three arrays: busLines, upStops and downStops. A routing
        /// missing any of them returns an empty response, because the public ShowRouting reads all
        /// three lengths straight away.
        /// </summary>
        private string ShowRouting(IHttpRequest request)
        {
            BusRouting busRouting = (BusRouting)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["busRouting"], typeof(BusRouting));
            if (busRouting == null || busRouting.busLines == null || busRouting.downStops == null || busRouting.upStops == null)
            {
                return string.Empty;
            }
            // map is read only after the routing passes its checks.
            string map = request["map"];
            BusRouting result = ShowRouting(map, busRouting);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Changes one line's priority. Both busLineSmID and priority must be integers, and the
        /// response is a serialized boolean. No range check on priority is made here, so a value
        /// such as 12 reaches the map as given.
        /// </summary>
        private string UpdateBusLinePriority(IHttpRequest request)
        {
            string map = request["map"];
            int busLineSmID;
            if (!int.TryParse(request["busLineSmID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out busLineSmID))
            {
                return string.Empty;
            }
            int priority;
            if (!int.TryParse(request["priority"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out priority))
            {
                return string.Empty;
            }
            // The boolean from the map is serialized directly, so the client sees true or false
            // rather than an object.
            bool bSuccess = UpdateBusLinePriority(map, busLineSmID, priority);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bSuccess);
        }

        /// <summary>
        /// Changes the priority of several lines at once. It needs a non-empty ID array and an
        /// integer priority.
        /// </summary>
        private string UpdateBusLinesPriority(IHttpRequest request)
        {
            string map = request["map"];

            int[] busLineSmIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["busLineSmIDs"], typeof(int[]));
            // An empty array such as [] or an undeserializable value returns an empty response,
            // not a serialized false.
            if (busLineSmIDs == null || busLineSmIDs.Length < 1)
            {
                return string.Empty;
            }

            int priority;
            if (!int.TryParse(request["priority"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out priority))
            {
                return string.Empty;
            }
            // All IDs share the single priority value in one map call.
            bool bSuccess = UpdateBusLinesPriority(map, busLineSmIDs, priority);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bSuccess);
        }

        /// <summary>
        /// Runs the older buffer query built from separate BufferParam and QueryParam objects. It
        /// calls the public method marked Obsolete.
        /// </summary>
        private string BufferQuery(IHttpRequest request)
        {
            string map = request["map"];
            BufferParam bufferParam = (BufferParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["bufferParam"], typeof(BufferParam));
            QueryParam queryParam = (QueryParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["queryParam"], typeof(QueryParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // A missing trackingLayerIndex becomes -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight defaults to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // ResultSet is serialized whole, or as null when the map returned nothing.
            ResultSet result = BufferQuery(map, bufferParam, queryParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Buffers client-supplied geometries and queries against them. The geometry array is
        /// passed on unchecked, and the public method returns null when it is null or empty.
        /// </summary>
        private string BufferQueryByGeometries(IHttpRequest request)
        {
            string map = request["map"];
            Geometry[] geometries = (Geometry[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["geometries"], typeof(Geometry[]));
            BufferQueryParam bufferQueryParam = (BufferQueryParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["bufferQueryParam"], typeof(BufferQueryParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // The usual -2 fallback applies to trackingLayerIndex.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight again falls back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The public method handles an empty geometries array by returning null before any map
            // is obtained.
            BufferQueryResult result = BufferQueryByGeometries(map, geometries, bufferQueryParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Buffers the features of a described QueryLayer instead of explicit geometries, reading
        /// the same tracking and highlight values as the geometry form.
        /// </summary>
        private string BufferQueryByLayer(IHttpRequest request)
        {
            string map = request["map"];
            QueryLayer layer = (QueryLayer)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["layer"], typeof(QueryLayer));
            BufferQueryParam bufferQueryParam = (BufferQueryParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["bufferQueryParam"], typeof(BufferQueryParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // A failed parse of trackingLayerIndex gives -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight stays true unless it is explicitly false.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The result type is shared with the geometry form, so clients parse both answers the
            // same way.
            BufferQueryResult result = BufferQueryByLayer(map, layer, bufferQueryParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Finds the closest facility to one coordinate. point is a single MapCoord object, not an
        /// array, and it is passed on without a null check in this wrapper.
        /// </summary>
        private string ClosestFacility(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord point = (MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["point"], typeof(MapCoord));
            ProximityParam proximityParam = (ProximityParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["proximityParam"], typeof(ProximityParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // trackingLayerIndex falls back to -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight falls back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // ProximityResult.ConvertFrom is applied to whatever the map returned, with no null
            // test in the public method.
            ProximityResult result = ClosestFacility(map, point, proximityParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Highlights one stop on the tracking layer. The integer id is required; if it is missing,
        /// the response is empty and style is never read.
        /// </summary>
        private string AddBusStopToTrackingLayer(IHttpRequest request)
        {
            string map = request["map"];
            int id;
            if (!int.TryParse(request["id"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out id))
            {
                return string.Empty;
            }
            // style is optional in this wrapper; a missing style is passed on as whatever the
            // deserializer returns.
            Style style = (Style)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["style"], typeof(Style));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // trackingLayerIndex falls back to -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight falls back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The answer is a MapParam holding the view center, the bounds and the user and
            // history values, or null.
            MapParam result = AddBusStopToTrackingLayer(map, id, style, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Highlights one bus line on the tracking layer. The id, style and tracking values are
        /// read exactly as for a stop.
        /// </summary>
        private string AddBusLineToTrackingLayer(IHttpRequest request)
        {
            string map = request["map"];
            int id;
            if (!int.TryParse(request["id"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out id))
            {
                return string.Empty;
            }
            Style style = (Style)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["style"], typeof(Style));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // trackingLayerIndex falls back to -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight falls back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The same MapParam shape as for a stop is returned, so clients can treat both answers
            // alike.
            MapParam result = AddBusLineToTrackingLayer(map, id, style, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Highlights a whole transfer plan. The stops and the lines each take their own style.
        /// busRouting is not checked here, unlike ShowRouting's wrapper.
        /// </summary>
        private string AddRoutingToTrackingLayer(IHttpRequest request)
        {
            string map = request["map"];
            BusRouting busRouting = (BusRouting)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["busRouting"], typeof(BusRouting));
            Style stopStyle = (Style)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["stopStyle"], typeof(Style));
            Style lineStyle = (Style)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["lineStyle"], typeof(Style));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // trackingLayerIndex falls back to -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight falls back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The routing and both styles go to the public method, which converts all three before
            // asking the map.
            MapParam result = AddRoutingToTrackingLayer(map, busRouting, stopStyle, lineStyle, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Like the other single-object analyses below, it reads only map and one JSON parameter
        /// object. No userID, tracking index or highlight value is read, so the public method uses
        /// a TcpMap built from the map name alone.
        /// </summary>
        private string OverlayAnalyst(IHttpRequest request)
        {
            string map = request["map"];
            OverlayParam overlayParam = (OverlayParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["overlayParam"], typeof(OverlayParam));
            OverlayResult result = OverlayAnalyst(map, overlayParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Spatial interpolation. The single interpolateParam object carries all settings.
        /// </summary>
        private string Interpolate(IHttpRequest request)
        {
            string map = request["map"];
            InterpolateParam interpolateParam = (InterpolateParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["interpolateParam"], typeof(InterpolateParam));
            InterpolateResult result = Interpolate(map, interpolateParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Raster aggregation. The answer type, GeneralizeResult, is shared with Reclass, Replace
        /// and Resample.
        /// </summary>
        private string Aggregate(IHttpRequest request)
        {
            string map = request["map"];
            AggregateParam aggregateParam = (AggregateParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["aggregateParam"], typeof(AggregateParam));
            GeneralizeResult result = Aggregate(map, aggregateParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Raster reclassification, returning the shared GeneralizeResult shape.
        /// </summary>
        private string Reclass(IHttpRequest request)
        {
            string map = request["map"];
            ReclassParam reclassParam = (ReclassParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["reclassParam"], typeof(ReclassParam));
            GeneralizeResult result = Reclass(map, reclassParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Raster value replacement. The request key is spelled replaceParam, even though the
        /// public parameter is named repalceParam.
        /// </summary>
        private string Replace(IHttpRequest request)
        {
            string map = request["map"];
            ReplaceParam replaceParam = (ReplaceParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["replaceParam"], typeof(ReplaceParam));
            GeneralizeResult result = Replace(map, replaceParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Raster resampling. It follows the same map-plus-one-object pattern.
        /// </summary>
        private string Resample(IHttpRequest request)
        {
            string map = request["map"];
            ResampleParam resampleParam = (ResampleParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["resampleParam"], typeof(ResampleParam));
            GeneralizeResult result = Resample(map, resampleParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Contours from a named grid dataset. The dataset name is a plain string, not a JSON
        /// object, so it is quote-trimmed instead of deserialized.
        /// </summary>
        private string IsoLineByGridDataset(IHttpRequest request)
        {
            string map = request["map"];
            string gridDataset = request["gridDataset"];
            if (!string.IsNullOrEmpty(gridDataset))
            {
                gridDataset = gridDataset.Trim(new char[] { '\"' });
            }
            IsoLineParam isoLineParam = (IsoLineParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isoLineParam"], typeof(IsoLineParam));
            IsoLineResult result = IsoLineByGridDataset(map, gridDataset, isoLineParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Contours from a point dataset. The dataset name and the value field name are both plain
        /// strings with surrounding quotes removed.
        /// </summary>
        private string IsoLineByPointDataset(IHttpRequest request)
        {
            string map = request["map"];
            string pointDataset = request["pointDataset"];
            if (!string.IsNullOrEmpty(pointDataset))
            {
                pointDataset = pointDataset.Trim(new char[] { '\"' });
            }
            string pointValueField = request["pointValueField"];
            if (!string.IsNullOrEmpty(pointValueField))
            {
                pointValueField = pointValueField.Trim(new char[] { '\"' });
            }
            int interpolateTypeInt = 0;
            // The TryParse outcome is ignored, so a missing or invalid interpolateType leaves 0.
            // The integer is then cast straight to Utility.InterpolateType, and C# allows any
            // integer in such a cast, even one with no named member.
            int.TryParse(request["interpolateType"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out interpolateTypeInt);
            Utility.InterpolateType interpolateType = (Utility.InterpolateType)interpolateTypeInt;
            double gridResolution = 0;
            // The TryParse outcome is ignored here as well, so a missing or invalid gridResolution
            // reaches the map as 0.
            double.TryParse(request["gridResolution"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out gridResolution);
            IsoLineParam isoLineParam = (IsoLineParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isoLineParam"], typeof(IsoLineParam));
            // Both numeric values always reach the public method, because neither parse failure
            // stops the call.
            IsoLineResult result = IsoLineByPointDataset(map, pointDataset, pointValueField, interpolateType, gridResolution, isoLineParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Contours from raw coordinates paired with values. The two arrays are deserialized
        /// separately and are not checked for matching lengths.
        /// </summary>
        private string IsoLineByPointPositions(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord[] pointPositions = (MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["pointPositions"], typeof(MapCoord[]));
            double[] pointValues = (double[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["pointValues"], typeof(double[]));
            int interpolateTypeInt = 0;
            // interpolateType defaults to 0 on any parse failure and is cast to the enum
            // unchecked.
            int.TryParse(request["interpolateType"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out interpolateTypeInt);
            Utility.InterpolateType interpolateType = (Utility.InterpolateType)interpolateTypeInt;
            double gridResolution = 0;
            // gridResolution defaults to 0 on any parse failure.
            double.TryParse(request["gridResolution"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out gridResolution);
            IsoLineParam isoLineParam = (IsoLineParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isoLineParam"], typeof(IsoLineParam));
            // A null pointPositions is allowed through; the public method then sends null
            // coordinates to the map.
            IsoLineResult result = IsoLineByPointPositions(map, pointPositions, pointValues, interpolateType, gridResolution, isoLineParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Grid clipping, driven by a single GridClipParam object.
        /// </summary>
        private string GridClip(IHttpRequest request)
        {
            string map = request["map"];
            GridClipParam gridClipParam = (GridClipParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["gridClipParam"], typeof(GridClipParam));
            GridClipResult result = GridClip(map, gridClipParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Iso-regions from a grid. Every setting comes in one IsoRegionParam object.
        /// </summary>
        private string IsoRegion(IHttpRequest request)
        {
            string map = request["map"];
            IsoRegionParam isoRegionParam = (IsoRegionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isoRegionParam"], typeof(IsoRegionParam));
            IsoRegionResult result = IsoRegion(map, isoRegionParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Iso-regions from a point dataset. Unlike the contour version, interpolation settings
        /// come as an InterpolateParam object rather than separate type and resolution values.
        /// </summary>
        private string IsoRegionByPointDataset(IHttpRequest request)
        {
            string map = request["map"];
            string pointDataset = request["pointDataset"];
            if (!string.IsNullOrEmpty(pointDataset))
            {
                pointDataset = pointDataset.Trim(new char[] { '\"' });
            }
            string pointValueField = request["pointValueField"];
            if (!string.IsNullOrEmpty(pointValueField))
            {
                pointValueField = pointValueField.Trim(new char[] { '\"' });
            }
            // The two parameter objects are deserialized independently; one can be present while
            // the other is missing.
            InterpolateParam interpolateParam = (InterpolateParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["interpolateParam"], typeof(InterpolateParam));
            IsoRegionParam isoRegionParam = (IsoRegionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isoRegionParam"], typeof(IsoRegionParam));
            IsoRegionResult result = IsoRegionByPointDataset(map, pointDataset, pointValueField, interpolateParam, isoRegionParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Iso-regions from raw coordinates and values, with interpolation and region settings as
        /// objects.
        /// </summary>
        private string IsoRegionByPointPositions(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord[] pointPositions = (MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["pointPositions"], typeof(MapCoord[]));
            double[] pointValues = (double[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["pointValues"], typeof(double[]));
            InterpolateParam interpolateParam = (InterpolateParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["interpolateParam"], typeof(InterpolateParam));
            IsoRegionParam isoRegionParam = (IsoRegionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isoRegionParam"], typeof(IsoRegionParam));
            // pointPositions is passed on exactly as deserialized; the public method reads its
            // Length.
            IsoRegionResult result = IsoRegionByPointPositions(map, pointPositions, pointValues, interpolateParam, isoRegionParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Reads one grid value. The reply is -1 when layerName is missing or empty, and position
        /// is deserialized only when a layer name exists.
        /// </summary>
        private string GetGridValue(IHttpRequest request)
        {
            string map = request["map"];
            String layerName = request["layerName"];
            double retValue = -1;
            if (!string.IsNullOrEmpty(layerName))
            {
                MapCoord position = (MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["position"], typeof(MapCoord));
                layerName = layerName.Trim(new char[] { '\"' });
                retValue = GetGridValue(map, layerName, position);
            }
            // R is the round-trip format, so the text parses back to the same double. It is
            // formatted under the server's current culture, so 2.5 can appear as 2,5 on a server
            // whose culture uses a decimal comma.
            return retValue.ToString("R",NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Reads one pixel value, falling back to -1 without a layer name. The int from the public
        /// method is widened into a double before formatting.
        /// </summary>
        private string GetGridPixelValue(IHttpRequest request)
        {
            string map = request["map"];
            String layerName = request["layerName"];
            double retValue = -1;
            if (!string.IsNullOrEmpty(layerName))
            {
                MapCoord position = (MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["position"], typeof(MapCoord));
                layerName = layerName.Trim(new char[] { '\"' });
                retValue = GetGridPixelValue(map, layerName, position);
            }
            // The double holding the pixel value is formatted with R under the current culture. A
            // whole number such as 255 prints without a decimal part.
            return retValue.ToString("R", NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Writes one grid value. Without a layer name nothing else is read and -1 is returned.
        /// With a layer name, an unparsable value returns an empty response instead.
        /// </summary>
        private string SetGridValue(IHttpRequest request)
        {
            string map = request["map"];
            String layerName = request["layerName"];
            double retValue = -1;
            if (!string.IsNullOrEmpty(layerName))
            {
                MapCoord position = (MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["position"], typeof(MapCoord));
                layerName = layerName.Trim(new char[] { '\"' });
                double value = 0;
                // value is parsed with invariant Float rules, so 12.75 is accepted.
                if (!double.TryParse(request["value"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out value))
                {
                    return string.Empty;
                }
                // The double returned by the map is sent back in place of -1.
                retValue = SetGridValue(map, layerName, position, value);
            }
            return retValue.ToString("R",NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Writes one pixel value. The -1 and empty-response outcomes follow the same rules as
        /// SetGridValue, but integers are used throughout.
        /// </summary>
        private string SetGridPixelValue(IHttpRequest request)
        {
            string map = request["map"];
            String layerName = request["layerName"];
            int retValue = -1;
            if (!string.IsNullOrEmpty(layerName))
            {
                MapCoord position = (MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["position"], typeof(MapCoord));
                layerName = layerName.Trim(new char[] { '\"' });
                int value = 0;
                // value must be an integer, parsed here with the current culture's number format.
                if (!int.TryParse(request["value"], NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out value))
                {
                    return string.Empty;
                }
                retValue = SetGridPixelValue(map, layerName, position, value);
            }
            // The int is formatted with the current culture's number format and has no R
            // specifier, because round-trip applies only to floating types.
            return retValue.ToString(NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Flood analysis on the user's tracking layer, reading userID, trackingLayerIndex and
        /// keepHighlight like the buffer queries.
        /// </summary>
        private string Flood(IHttpRequest request)
        {
            string map = request["map"];
            FloodParam floodParam = (FloodParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["floodParam"], typeof(FloodParam));
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim(new char[] { '\"' });
            }
            // trackingLayerIndex falls back to -2.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // keepHighlight falls back to true.
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            FloodResult result = Flood(map, floodParam, userID, trackingLayerIndex, keepHighlight);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Cut and fill calculation, driven by a single parameter object.
        /// </summary>
        private string CutFill(IHttpRequest request)
        {
            string map = request["map"];
            CutFillParam cutFillParam = (CutFillParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["cutFillParam"], typeof(CutFillParam));
            CutFillResult result = CutFill(map, cutFillParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Viewshed calculation, driven by one parameter object.
        /// </summary>
        private string CalculateViewShed(IHttpRequest request)
        {
            string map = request["map"];
            CalculateViewShedParam calculateViewShedParam = (CalculateViewShedParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["calculateViewShedParam"], typeof(CalculateViewShedParam));
            CalculateViewShedResult result = CalculateViewShed(map, calculateViewShedParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Aspect analysis. Only map and aspectParam reach the public method.
        /// </summary>
        private string Aspect(IHttpRequest request)
        {
            string map = request["map"];
            AspectParam aspectParam = (AspectParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["aspectParam"], typeof(AspectParam));
            string userID = request["userID"];
            AspectResult result = Aspect(map, aspectParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Slope analysis with a single parameter object.
        /// </summary>
        private string Slope(IHttpRequest request)
        {
            string map = request["map"];
            SlopeParam slopeParam = (SlopeParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["slopeParam"], typeof(SlopeParam));
            SlopeResult result = Slope(map, slopeParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Surface area analysis with one parameter object.
        /// </summary>
        private string SurfaceArea(IHttpRequest request)
        {
            string map = request["map"];
            SurfaceAreaParam surfaceAreaParam = (SurfaceAreaParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["surfaceAreaParam"], typeof(SurfaceAreaParam));
            SurfaceAreaResult result = SurfaceArea(map, surfaceAreaParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Surface length analysis with one parameter object.
        /// </summary>
        private string SurfaceLength(IHttpRequest request)
        {
            string map = request["map"];
            SurfaceLengthParam surfaceLengthParam = (SurfaceLengthParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["surfaceLengthParam"], typeof(SurfaceLengthParam));
            SurfaceLengthResult result = SurfaceLength(map, surfaceLengthParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Grid comparison. The deserialized GridCompareParam object is handed to the public
        /// method, which converts it itself.
        /// </summary>
        private string GridCompare(IHttpRequest request)
        {
            string map = request["map"];
            GridCompareParam gridCompareParam = (GridCompareParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["gridCompareParam"], typeof(GridCompareParam));
            GridCompareParam.ConvertTo(gridCompareParam);
            GridCompareResult result = GridCompare(map, gridCompareParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Neighbourhood statistics with a single parameter object.
        /// </summary>
        private string NeighbourStatistics(IHttpRequest request)
        {
            string map = request["map"];
            NeighbourStatisticsParam neighbourStatisticsParam = (NeighbourStatisticsParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["neighbourStatisticsParam"], typeof(NeighbourStatisticsParam));
            NeighbourStatisticsResult result = NeighbourStatistics(map, neighbourStatisticsParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Overlay statistics with a single parameter object.
        /// </summary>
        private string OverlayStatistics(IHttpRequest request)
        {
            string map = request["map"];
            OverlayStatisticsParam overlayStatisticsParam = (OverlayStatisticsParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["overlayStatisticsParam"], typeof(OverlayStatisticsParam));
            OverlayStatisticsResult result = OverlayStatistics(map, overlayStatisticsParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Grid algebra execution, with everything carried in gridExecuteParam.
        /// </summary>
        private string GridExecute(IHttpRequest request)
        {
            string map = request["map"];
            GridExecuteParam gridExecuteParam = (GridExecuteParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["gridExecuteParam"], typeof(GridExecuteParam));
            GridExecuteResult result = GridExecute(map, gridExecuteParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Visibility check between points, with everything carried in isVisibleParam.
        /// </summary>
        private string IsVisible(IHttpRequest request)
        {
            string map = request["map"];
            IsVisibleParam isVisibleParam = (IsVisibleParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["isVisibleParam"], typeof(IsVisibleParam));
            IsVisibleResult result = IsVisible(map, isVisibleParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Surface profile along a path given in the parameter object.
        /// </summary>
        private string SurfaceProfile(IHttpRequest request)
        {
            string map = request["map"];
            SurfaceProfileParam surfaceProfileParam = (SurfaceProfileParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["surfaceProfileParam"], typeof(SurfaceProfileParam));
            SurfaceProfileResult result = SurfaceProfile(map, surfaceProfileParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Basin analysis. The map name and one object are all it needs.
        /// </summary>
        private string Basin(IHttpRequest request)
        {
            string map = request["map"];
            BasinParam basinParam = (BasinParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["basinParam"], typeof(BasinParam));
            BasinResult result = Basin(map, basinParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Watershed analysis, with all settings in one object.
        /// </summary>
        private string WaterShed(IHttpRequest request)
        {
            string map = request["map"];
            WaterShedParam waterShedParam = (WaterShedParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["waterShedParam"], typeof(WaterShedParam));
            WaterShedResult result = WaterShed(map, waterShedParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Sink filling, with all settings in one object.
        /// </summary>
        private string FillSink(IHttpRequest request)
        {
            string map = request["map"];
            FillSinkParam fillSinkParam = (FillSinkParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["fillSinkParam"], typeof(FillSinkParam));
            FillSinkResult result = FillSink(map, fillSinkParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Flow direction, with all settings in one object.
        /// </summary>
        private string FlowDirection(IHttpRequest request)
        {
            string map = request["map"];
            FlowDirectionParam flowDirectionParam = (FlowDirectionParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["flowDirectionParam"], typeof(FlowDirectionParam));
            FlowDirectionResult result = FlowDirection(map, flowDirectionParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Flow accumulation, with all settings in one object.
        /// </summary>
        private string FlowAccumulation(IHttpRequest request)
        {
            string map = request["map"];
            FlowAccumulationParam flowAccumulationParam = (FlowAccumulationParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["flowAccumulationParam"], typeof(FlowAccumulationParam));
            FlowAccumulationResult result = FlowAccumulation(map, flowAccumulationParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Raster to vector conversion, with all settings in one object.
        /// </summary>
        private string RasterToVector(IHttpRequest request)
        {
            string map = request["map"];
            RasterToVectorParam rasterToVectorParam = (RasterToVectorParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["rasterToVectorParam"], typeof(RasterToVectorParam));
            RasterToVectorResult result = RasterToVector(map, rasterToVectorParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Service areas around coordinates. The public method answers with a boolean, so the
        /// response is a serialized true or false, or an empty string when there are no center
        /// points.
        /// </summary>
        private string ServiceAreaByPoints(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord[] centerPoints = (MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["centerPoints"], typeof(MapCoord[]));
            // At least one center point is required. Null or an empty array returns an empty
            // string, not a serialized false.
            if (centerPoints == null || centerPoints.Length <= 0)
            {
                return string.Empty;
            }
            // serviceRanges is passed on as deserialized, including null.
            double[] serviceRanges = (double[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["serviceRanges"], typeof(double[]));
            bool isFromSite = false;
            // isFromSite is mandatory. A missing or non-boolean value answers with a serialized
            // false, the same shape as a failed analysis.
            if (!bool.TryParse(request["isFromSite"], out isFromSite))
            {
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(false);
            }
            bool notOverlap = false;
            // notOverlap follows the same rule: any unparsable value answers with a serialized
            // false.
            if (!bool.TryParse(request["notOverlap"], out notOverlap))
            {
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(false);
            }
            // Both result names are plain strings with surrounding quotes removed.
            string resultRouteName = request["resultRouteName"];
            if (!string.IsNullOrEmpty(resultRouteName))
            {
                resultRouteName = resultRouteName.Trim(new char[] { '\"' });
            }
            string serviceAreaName = request["serviceAreaName"];
            if (!string.IsNullOrEmpty(serviceAreaName))
            {
                serviceAreaName = serviceAreaName.Trim(new char[] { '\"' });
            }
            // networkParams is deserialized last and passed on unchecked.
            NetworkParams networkParams = (NetworkParams)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["networkParams"], typeof(NetworkParams));
            bool result = ServiceAreaByPoints(map, centerPoints, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, networkParams);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Service areas around network node IDs. There is no count check on centerIds, but the two
        /// flags are required as in the coordinate form.
        /// </summary>
        private string ServiceAreaByIds(IHttpRequest request)
        {
            string map = request["map"];
            int[] centerIds = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["centerIds"], typeof(int[]));
            double[] serviceRanges = (double[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["serviceRanges"], typeof(double[]));
            bool isFromSite = false;
            // A missing or invalid isFromSite answers with a serialized false.
            if (!bool.TryParse(request["isFromSite"], out isFromSite))
            {
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(false);
            }
            bool notOverlap = false;
            // A missing or invalid notOverlap answers with a serialized false.
            if (!bool.TryParse(request["notOverlap"], out notOverlap))
            {
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(false);
            }
            // Result names are quote-trimmed when present.
            string resultRouteName = request["resultRouteName"];
            if (!string.IsNullOrEmpty(resultRouteName))
            {
                resultRouteName = resultRouteName.Trim(new char[] { '\"' });
            }
            string serviceAreaName = request["serviceAreaName"];
            if (!string.IsNullOrEmpty(serviceAreaName))
            {
                serviceAreaName = serviceAreaName.Trim(new char[] { '\"' });
            }
            NetworkParams networkParams = (NetworkParams)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["networkParams"], typeof(NetworkParams));
            // The boolean outcome is serialized directly.
            bool result = ServiceAreaByIds(map, centerIds, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, networkParams);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Transforms coordinates between two projected systems. At least one coordinate is
        /// required, or the response is empty.
        /// </summary>
        private string CoordTransformate(IHttpRequest request)
        {
            string map = request["map"];
            MapCoord[] coords = (MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["coords"], typeof(MapCoord[]));
            if (coords == null || coords.Length <= 0)
            {
                return string.Empty;
            }
            // The source and target systems are deserialized as PJCoordSys objects and passed on
            // unchecked.
            PJCoordSys sourceCoordSys = (PJCoordSys)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["sourceCoordSys"], typeof(PJCoordSys));
            PJCoordSys targetCoordSys = (PJCoordSys)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["targetCoordSys"], typeof(PJCoordSys));
            // The transformed array comes back in input order, or as null when the map answered
            // with nothing.
            MapCoord[] result = CoordTransformate(map, coords, sourceCoordSys, targetCoordSys);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Allocation analysis, driven by one parameter object.
        /// </summary>
        private string Allocate(IHttpRequest request)
        {
            string map = request["map"];
            AllocateParam allocateParam = (AllocateParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["allocateParam"], typeof(AllocateParam));
            AllocateResult result = Allocate(map, allocateParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Location-allocation analysis, driven by one parameter object.
        /// </summary>
        private string LocationsAllocate(IHttpRequest request)
        {
            string map = request["map"];
            LocationsAllocateParam locationsAllocateParam = (LocationsAllocateParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["locationsAllocateParam"], typeof(LocationsAllocateParam));
            LocationsAllocateResult result = LocationsAllocate(map, locationsAllocateParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Upstream tracing. The param type is shared with DownStream, and only the public method
        /// called differs.
        /// </summary>
        private string UpStream(IHttpRequest request)
        {
            string map = request["map"];
            StreamParam streamParam = (StreamParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["streamParam"], typeof(StreamParam));
            StreamResult result = UpStream(map, streamParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Downstream tracing, using the same StreamParam shape as UpStream.
        /// </summary>
        private string DownStream(IHttpRequest request)
        {
            string map = request["map"];
            StreamParam streamParam = (StreamParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["streamParam"], typeof(StreamParam));
            StreamResult result = DownStream(map, streamParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
        }

        /// <summary>
        /// Builds geometry from an event table. Unlike the other wrappers, it returns the map's
        /// string unchanged instead of serializing it.
        /// </summary>
        private string GenerateGeometryByEventTable(IHttpRequest request)
        {
            string map = request["map"];
            GenerateGeometryByEventTableParam generateGeometryByEventTableParam =
                (GenerateGeometryByEventTableParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["generateGeometryByEventTableParam"], typeof(GenerateGeometryByEventTableParam));
            string result = GenerateGeometryByEventTable(map, generateGeometryByEventTableParam);
            return result;
        }

        /// <summary>
        /// Has no public counterpart. It gets the map, converts the parameter, and returns the
        /// TcpMap's string answer as is. Because that string is never passed through the
        /// serializer, the client receives exactly what the map produced.
        /// </summary>
        private string GenerateGeometryByEventTable(string mapName, GenerateGeometryByEventTableParam generateGeometryByEventTableParam)
        {
            TcpMap map = Helper.CreateTcpMap(mapName);
            Utility.GenerateGeometryByEventTableParam utilityGenerateGeometryByEventTableParam = GenerateGeometryByEventTableParam.ConvertTo(generateGeometryByEventTableParam);
            string result = map.GenerateGeometryByEventTable(utilityGenerateGeometryByEventTableParam);
            return result;
        }

        /// <summary>
        /// Trims busLine.points to the stretch between upStop and downStop, with each stop's own
        /// location added as an end point, and returns the same BusLine object after replacing its
        /// points. It finds the vertex nearest each stop, may step each index one vertex inward,
        /// copies the vertices between them, and orders the result to start at the up stop. It
        /// reads points[0] and below without a length test, so the line needs at least one vertex.
        /// </summary>
        private BusLine SplitBusLine(BusLine busLine, BusStop upStop, BusStop downStop)
        {
            // All work is on plain MapCoord values. Only the final assignment to busLine.points
            // changes the input object.
            MapCoord[] points = busLine.points;
            MapCoord upPoint = upStop.Location;
            MapCoord downPoint = downStop.Location;

            // These hold the smallest distance found so far for each stop. They are seeded from
            // vertex 0 inside the loop, so their zero initial values are never compared.
            double upDistMin = 0;
            double downDistMin = 0;

            double upDist = 0;
            double downDist = 0;

            int upIndex = 0;
            int downIndex = 0;
            // A single pass finds, for each stop, the vertex closest to it.
            for (int i = 0; i < points.Length; i++)
            {
                MapCoord point = points[i];
                // This is Euclidean distance, with Math.Pow to 0.5 acting as a square root. For
                // example, the up stop at (9,1) and vertex (10,0) give sqrt(1+1), about 1.414.
                upDist = Math.Pow((Math.Pow((upPoint.x - point.x), 2.0) + Math.Pow((upPoint.y - point.y), 2.0)), 0.5);
                downDist = Math.Pow((Math.Pow((downPoint.x - point.x), 2.0) + Math.Pow((downPoint.y - point.y), 2.0)), 0.5);
                // The first vertex seeds both minima and both indices, so a one-vertex line ends
                // with both indices at 0.
                if (i == 0)
                {
                    upDistMin = upDist;
                    downDistMin = downDist;

                    upIndex = i;
                    downIndex = i;
                }
                else
                {
                    // The comparison is strict, so on a tie the earlier vertex keeps the index.
                    // Two vertices both 3 units from the stop leave the lower index.
                    if (upDist < upDistMin)
                    {
                        upDistMin = upDist;
                        upIndex = i;
                    }
                    if (downDist < downDistMin)
                    {
                        downDistMin = downDist;
                        downIndex = i;
                    }
                }
            }

            // When the up stop's vertex comes first in array order, the line runs up to down along
            // the array. The inward neighbour of upIndex is then upIndex+1, and that of downIndex
            // is downIndex-1. Both reads are in range, because upIndex < downIndex keeps upIndex+1
            // no greater than downIndex and downIndex-1 no less than upIndex.
            if (upIndex < downIndex)
            {
                MapCoord point0 = points[upIndex];
                MapCoord point1 = points[upIndex + 1];
                // If Helper.IsProjectToLineset reports true for the up stop against the segment
                // leading inward, the nearest vertex is dropped from the trimmed stretch by moving
                // upIndex one step toward the down stop. For example, vertices
                // (0,0),(10,0),(20,0),(30,0) and an up stop at (9,1) give upIndex 1, and a true
                // here makes it 2.
                if (Helper.IsProjectToLineset(upPoint, point0, point1))
                {
                    upIndex++;
                }

                point0 = points[downIndex];
                point1 = points[downIndex - 1];
                // The same test runs at the down end against its inward segment. A true result
                // moves downIndex one step back toward the up stop.
                if (Helper.IsProjectToLineset(downPoint, point0, point1))
                {
                    downIndex--;
                }
            }
            else
            {
                // Here upIndex is at or after downIndex, so the array runs from the down stop
                // toward the up stop, and the inward neighbours are upIndex-1 and downIndex+1.
                MapCoord point0 = points[upIndex];
                // Math.Max clamps the neighbour read at index 0. The upIndex > 0 guard below then
                // keeps a clamped segment from being tested, so a stop nearest vertex 0 never
                // moves.
                MapCoord point1 = points[Math.Max(upIndex - 1, 0)];
                if (upIndex > 0 && Helper.IsProjectToLineset(upPoint, point0, point1))
                {
                    upIndex--;
                }

                point0 = points[downIndex];
                // Math.Min clamps the read at the last vertex. The downIndex guard keeps the index
                // from stepping past the end of the array.
                point1 = points[Math.Min(downIndex + 1, points.Length - 1)];
                if (downIndex < points.Length - 1 && Helper.IsProjectToLineset(downPoint, point0, point1))
                {
                    downIndex++;
                }
            }
            // The size is the count of vertices from one index to the other inclusive, plus two
            // slots for the stop locations. For upIndex 1 and downIndex 3 that is 2 + 1 + 2 = 5
            // slots: the up stop, points 1 to 3, then the down stop.
            MapCoord[] lineBak = new MapCoord[Math.Abs(downIndex - upIndex) + 1 + 2];
            // A positive difference means the vertices are copied upward from upIndex. Zero and
            // negative differences take the other branch, which copies from downIndex.
            if ((downIndex - upIndex) > 0)
            {
                // Slot 0 takes the up stop, the last slot takes the down stop, and slot i in
                // between takes points[upIndex + i - 1]. So slot 1 holds points[upIndex].
                for (int i = 0; i < lineBak.Length; i++)
                {
                    if (i == 0)
                        lineBak[i] = upPoint;
                    else if (i == lineBak.Length - 1)
                        lineBak[i] = downPoint;
                    else
                        lineBak[i] = points[upIndex + i - 1];
                }
            }
            else
            {
                // This is the mirror fill: slot 0 takes the down stop, the last slot takes the up
                // stop, and the middle slots run upward from points[downIndex]. When both indices
                // are equal the result has three slots: down stop, shared vertex, up stop.
                for (int i = 0; i < lineBak.Length; i++)
                {
                    if (i == 0)
                        lineBak[i] = downPoint;
                    else if (i == lineBak.Length - 1)
                        lineBak[i] = upPoint;
                    else
                        lineBak[i] = points[downIndex + i - 1];
                }
            }
            // Squared distances are enough, because only which one is larger matters. Each one
            // measures how far a stop lies from the first slot.
            double startDist = Math.Pow((upPoint.x - lineBak[0].x), 2.0) + Math.Pow((upPoint.y - lineBak[0].y), 2.0);
            double endDist = Math.Pow((downPoint.x - lineBak[0].x), 2.0) + Math.Pow((downPoint.y - lineBak[0].y), 2.0);
            // In the first fill branch slot 0 is the up stop, so startDist is 0 and no reversal
            // happens. In the second branch slot 0 is the down stop, so endDist is 0 and the array
            // is reversed whenever the two stops differ. Either way the trimmed line starts at the
            // up stop's location.
            if (startDist > endDist)
            {
                busLine.points = new MapCoord[lineBak.Length];
                for (int i = 0; i < lineBak.Length; i++)
                {
                    // Copies in reverse into a fresh array, so slot i takes the element at
                    // Length-1-i.
                    busLine.points[i] = lineBak[lineBak.Length - 1 - i];
                }
            }
            else
            {
                // With no reversal needed, the filled array itself becomes the line's points.
                busLine.points = lineBak;
            }

            // The BusLine passed in is returned, now with trimmed points, so callers may also
            // ignore the return value.
            return busLine;
        }

        /// <summary>
        /// Changes edge weights for either one edge or many. Each of edgeID, fromNodeID, toNodeID
        /// and weight is first tried as a plain number, then as a JSON array. A value that is
        /// neither ends the call with an empty response.
        /// </summary>
        private string UpdateEdgeWeight(IHttpRequest request)
        {
            string map = request["map"];
            bool bArray = false;
            int edgeID;
            int[] edgeIDs = null;
            // Only edgeID picks the mode. A value of 5 selects the scalar overload, and [5,6]
            // deserializes as an array and sets bArray, which selects the array overload.
            if (!int.TryParse(request["edgeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out edgeID))
            {
                edgeIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["edgeID"], typeof(int[]));
                if (edgeIDs == null)
                {
                    return string.Empty;
                }
                bArray = true;
            }
            int fromNodeID;
            int[] fromNodeIDs = null;
            // fromNodeID is resolved on its own. Scalar text leaves fromNodeIDs null, and array
            // text fills it.
            if (!int.TryParse(request["fromNodeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out fromNodeID))
            {
                fromNodeIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["fromNodeID"], typeof(int[]));
                if (fromNodeIDs == null)
                {
                    return string.Empty;
                }
            }
            int toNodeID;
            int[] toNodeIDs = null;
            // toNodeID follows the same scalar-or-array rule.
            if (!int.TryParse(request["toNodeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out toNodeID))
            {
                toNodeIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["toNodeID"], typeof(int[]));
                if (toNodeIDs == null)
                {
                    return string.Empty;
                }
            }
            double weight;
            double[] weights = null;
            // weight is tried as an invariant double such as 1.5, then as a double array such as
            // [1.5,2].
            if (!double.TryParse(request["weight"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out weight))
            {
                weights = (double[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["weight"], typeof(double[]));
                if (weights == null)
                {
                    return string.Empty;
                }
            }
            // networkParams is deserialized once and used by both overloads.
            NetworkParams networkParams = (NetworkParams)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["networkParams"], typeof(NetworkParams));
            // The scalar branch serializes a single double, and the array branch serializes a
            // double[], so the response shape follows the edgeID form.
            if (!bArray)
            {
                double result = UpdateEdgeWeight(map, edgeID, fromNodeID, toNodeID, weight, networkParams);
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            }
            else
            {
                double[] result = UpdateEdgeWeight(map, edgeIDs, fromNodeIDs, toNodeIDs, weights, networkParams);
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            }
        }

        /// <summary>
        /// Mirrors UpdateEdgeWeight for nodes. nodeID picks scalar or array mode, and fromEdgeID,
        /// toEdgeID and weight are each read as a number or an array.
        /// </summary>
        private string UpdateNodeWeight(IHttpRequest request)
        {
            string map = request["map"];
            bool bArray = false;
            int nodeID;
            int[] nodeIDs = null;
            // Integer text such as 9 selects the scalar path, and array text such as [9,10]
            // selects the array path.
            if (!int.TryParse(request["nodeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out nodeID))
            {
                nodeIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["nodeID"], typeof(int[]));
                if (nodeIDs == null)
                {
                    return string.Empty;
                }
                bArray = true;
            }
            int fromEdgeID;
            int[] fromEdgeIDs = null;
            // fromEdgeID is resolved separately from nodeID.
            if (!int.TryParse(request["fromEdgeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out fromEdgeID))
            {
                fromEdgeIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["fromEdgeID"], typeof(int[]));
                if (fromEdgeIDs == null)
                {
                    return string.Empty;
                }
            }
            int toEdgeID;
            int[] toEdgeIDs = null;
            // toEdgeID is resolved separately.
            if (!int.TryParse(request["toEdgeID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out toEdgeID))
            {
                toEdgeIDs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["toEdgeID"], typeof(int[]));
                if (toEdgeIDs == null)
                {
                    return string.Empty;
                }
            }
            double weight;
            double[] weights = null;
            // weight may be a double or a double array.
            if (!double.TryParse(request["weight"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out weight))
            {
                weights = (double[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["weight"], typeof(double[]));
                if (weights == null)
                {
                    return string.Empty;
                }
            }
            NetworkParams networkParams = (NetworkParams)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["networkParams"], typeof(NetworkParams));
            // The response is a serialized double or double[], depending on how nodeID was sent.
            if (!bArray)
            {
                double result = UpdateNodeWeight(map, nodeID, fromEdgeID, toEdgeID, weight, networkParams);
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            }
            else
            {
                double[] result = UpdateNodeWeight(map, nodeIDs, fromEdgeIDs, toEdgeIDs, weights, networkParams);
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            }
        }

        /// <summary>
        /// 通过适量图的ID进行最佳路径分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="ids">点ID集合或者弧段ID集合</param>
        /// <param name="routeParam">路径分析参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public RouteResult FindPathByIds(string map, int[] ids, RouteParam routeParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // Converts routeParam before getting the map. The Helper.CreateTcpMap overload taking
            // trackingLayerIndex, userID and keepHighlight is the one used by every method here
            // that receives those three values.
            Utility.RouteParam utilityRouteParam = RouteParam.ConvertTo(routeParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.RouteResult result = tcpMap.FindPath(ids, utilityRouteParam);
            // Converts the Utility result into the JavaScript-side RouteResult that the request
            // wrapper serializes.
            RouteResult retResult = RouteResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过点进行最佳路径分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="points">点集合</param>
        /// <param name="routeParam">路径分析参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public RouteResult FindPathByPoints(string map, MapCoord[] points, RouteParam routeParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // Each coordinate is converted into a new array of the same length and order, so
            // request point i is point i of the path query. points must be non-null, which the
            // request wrapper ensures.
            Utility.MapCoord[] utilityMapCoords = new Utility.MapCoord[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                utilityMapCoords[i] = MapCoord.ConvertTo(points[i]);
            }
            // The route parameters are converted after the coordinates.
            Utility.RouteParam utilityRouteParam = RouteParam.ConvertTo(routeParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.RouteResult result = tcpMap.FindPath(utilityMapCoords, utilityRouteParam);
            RouteResult retResult = RouteResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 公交换乘方案查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="ids">地铁或者公交站点ID集合</param>
        /// <param name="busSolutionParam">换乘方案分析参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        public BusSolution[] GetBusSolutionByIds(string map, int[] ids, BusSolutionParam busSolutionParam, string userID, int trackingLayerIndex)
        {
            // This overload of Helper.CreateTcpMap takes no keepHighlight, matching the value list
            // this method receives.
            Utility.BusSolutionParam utilityBusSolutionParam = BusSolutionParam.ConvertTo(busSolutionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID);
            Utility.BusSolutionItem[] result = tcpMap.GetBusSolution(ids, utilityBusSolutionParam);
            // A null or empty answer from the map becomes null rather than an empty array, so
            // callers test for null to mean no plan.
            if (result == null || result.Length < 1)
            {
                return null;
            }
            // Each Utility item is converted in order, keeping the ranking the map returned.
            BusSolution[] retResult = new BusSolution[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusSolution.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        /// 公交换乘方案查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="names">地铁或者公交站点名集合</param>
        /// <param name="busSolutionParam">换乘方案分析参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        public BusSolution[] GetBusSolutionByNames(string map, string[] names, BusSolutionParam busSolutionParam, string userID, int trackingLayerIndex)
        {
            // This is the name-based query, with the same conversion and null rule as the ID form.
            Utility.BusSolutionParam utilityBusSolutionParam = BusSolutionParam.ConvertTo(busSolutionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID);
            // The names go to TcpMap.GetBusSolution in the order the client sent them.
            Utility.BusSolutionItem[] result = tcpMap.GetBusSolution(names, utilityBusSolutionParam);
            if (result == null || result.Length < 1)
            {
                // No plans found gives null.
                return null;
            }
            BusSolution[] retResult = new BusSolution[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusSolution.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        /// 公交换乘方案查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="points">站点定位点集合</param>
        /// <param name="tolerance">容限距离</param>
        /// <param name="busSolutionParam">换乘方案分析参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        public BusSolution[] GetBusSolutionByPoints(string map, MapCoord[] points, double tolerance, BusSolutionParam busSolutionParam, string userID, int trackingLayerIndex)
        {
            // Coordinates are converted in order before the tolerance query.
            Utility.MapCoord[] utilityMapCoords = new Utility.MapCoord[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                utilityMapCoords[i] = MapCoord.ConvertTo(points[i]);
            }
            Utility.BusSolutionParam utilityBusSolutionParam = BusSolutionParam.ConvertTo(busSolutionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID);
            // tolerance is passed through unchanged, in the map's units, to match points to stops.
            Utility.BusSolutionItem[] result = tcpMap.GetBusSolution(utilityMapCoords, tolerance, utilityBusSolutionParam);
            if (result == null || result.Length < 1)
            {
                // An empty answer gives null, as in the other transfer queries.
                return null;
            }
            BusSolution[] retResult = new BusSolution[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusSolution.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        /// 模糊查询站点
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="fuzzyStopName">用来过滤站点的名称,为空时查询所有站点</param>
        /// <returns>返回站点Item集合</returns>
        public BusStop[] FuzzyFindBusStop(string map, string fuzzyStopName)
        {
            // A read-only lookup, so the map-name-only overload of Helper.CreateTcpMap is used.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusStopItem[] result = tcpMap.FuzzyFindStop(fuzzyStopName);
            if (result == null || result.Length < 1)
            {
                // No matching stops gives null rather than an empty array.
                return null;
            }
            BusStop[] retResult = new BusStop[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusStop.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        /// 模糊查询公交线路
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="fuzzyBusLineName">用来过滤站点的名称,为空时查询所有站点</param>
        /// <returns>返回包含站点的公交线路的集合</returns>
        public BusLine[] FuzzyFindBusLine(string map, string fuzzyBusLineName)
        {
            // Fuzzy line lookup, using the map-name-only overload.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusLineItem[] result = tcpMap.FuzzyFindBusLine(fuzzyBusLineName);
            if (result == null || result.Length < 1)
            {
                // No matching lines gives null.
                return null;
            }
            BusLine[] retResult = new BusLine[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusLine.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        /// 得到包含指定站点的所有线路的集合，可用于反显
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="interchangeID">站点ID</param>
        /// <returns>返回查询到的结果集</returns>
        public BusLine[] GetBusLinesByStopID(string map, int interchangeID)
        {
            // Lines passing one stop ID.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusLineItem[] result = tcpMap.GetBusLinesByStopID(interchangeID);
            if (result == null || result.Length < 1)
            {
                // A stop with no lines, or an unknown ID, gives null.
                return null;
            }
            BusLine[] retResult = new BusLine[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusLine.ConvertFrom(result[i]);
            }
            return retResult;
        }
        /// <summary>
        /// 得到包含指定站点名称的所有线路的集合，可用于反显
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="stopName">站点名称</param>
        /// <returns>返回查询到的结果集</returns>
        public BusLine[] GetBusLinesByStopName(string map, string stopName)
        {
            // Lines passing a stop found by name.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusLineItem[] result = tcpMap.GetBusLinesByStopName(stopName);
            if (result == null || result.Length < 1)
            {
                // No match gives null.
                return null;
            }
            BusLine[] retResult = new BusLine[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusLine.ConvertFrom(result[i]);
            }
            return retResult;
        }
        /// <summary>
        /// 得到某一站点的前（上）或者后（下）站点
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="busLineID">线路ID</param>
        /// <param name="bForward">是否查询上站点,true查询上站点，false查询下站点</param>
        public BusStop[] GetFollowingStops(string map, int busLineID, bool bForward)
        {
            // Stops that follow on a line in the chosen direction.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusStopItem[] result = tcpMap.GetFollowingStops(busLineID, bForward);
            if (result == null || result.Length < 1)
            {
                // An empty answer gives null.
                return null;
            }
            BusStop[] retResult = new BusStop[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = BusStop.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        ///  得到某一站点信息 ，主要用来高亮显示
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="id">站点ID</param>
        public BusStop ShowBusStop(string map, int id)
        {
            // Single-stop lookup. A null item from the map is passed through as null.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusStopItem result = tcpMap.GetBusStop(id);
            if (result == null)
            {
                return null;
            }
            BusStop retResult = BusStop.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 得到某一线路对象 ，主要用来高亮显示
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="id">线路ID</param>
        public BusLine ShowBusLine(string map, int id)
        {
            // Single-line lookup. A null item from the map is passed through as null.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BusLineItem result = tcpMap.GetBusLine(id);
            if (result == null)
            {
                return null;
            }
            BusLine retResult = BusLine.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 展示换乘方案
        /// </summary>
        public BusRouting ShowRouting(string mapName, BusRouting busRouting)
        {
            // Rebuilds each leg of a transfer plan with real line geometry and trims it to that
            // leg's stops. The incoming busRouting object is modified in place and returned.
            TcpMap map = Helper.CreateTcpMap(mapName);
            // The three arrays are aligned by index, so leg i uses busLines[i], upStops[i] and
            // downStops[i]. Any length mismatch returns null before the map is touched.
            if (busRouting.upStops.Length != busRouting.downStops.Length || busRouting.downStops.Length != busRouting.busLines.Length)
            {
                return null;
            }
            for (int i = 0; i < busRouting.busLines.Length; i++)
            {
                // Fetches the full line from the map by the smId the client sent.
                Utility.BusLineItem busLine = map.GetBusLine(busRouting.busLines[i].smId);
                // When the map supplies vertices, they replace the client's points with fresh
                // MapCoord copies. When Points is null, the points the client sent are kept and
                // split instead.
                if (busLine.Points != null)
                {
                    busRouting.busLines[i].points = new MapCoord[busLine.Points.Length];
                    for (int j = 0; j < busLine.Points.Length; j++)
                    {
                        busRouting.busLines[i].points[j] = new MapCoord();
                        busRouting.busLines[i].points[j].x = busLine.Points[j].X;
                        busRouting.busLines[i].points[j].y = busLine.Points[j].Y;
                    }
                }
                // Each leg is trimmed between its own stops, and the trimmed line replaces the
                // entry in place.
                busRouting.busLines[i] = SplitBusLine(busRouting.busLines[i], busRouting.upStops[i], busRouting.downStops[i]);
            }

            // The same routing object is returned with its lines trimmed.
            return busRouting;
        }

        /// <summary>
        /// 修改公交线路的优先级
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="busLineSmID">标识公交线路的唯一483标识码，即SMID</param>
        /// <param name="priority">优先级，取值范围为1～9；[1,9]中值越大，公交线路优先级越大，即用户查询出乘车方案中相似度相同或最小的乘车方案时，优先选择优先级大的线路所在的方案</param>
        /// <returns>返回修改成功与否的bool值，true表示操作成功，false表示操作不成功</returns>
        public bool UpdateBusLinePriority(string map, int busLineSmID, int priority)
        {
            // The map's boolean is returned unchanged. No range check on priority is made in this
            // method.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            bool result = tcpMap.UpdateBusLinePriority(busLineSmID, priority);
            return result;
        }

        /// <summary>
        /// 修改公交线路的优先级
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="busLineSmIDs">标识公交线路的唯一483标识码，即SMID集合</param>
        /// <param name="priority">优先级，取值范围为1～9；[1,9]中值越大，公交线路优先级越大，即用户查询出乘车方案中相似度相同或最小的乘车方案时，优先选择优先级大的线路所在的方案</param>
        /// <returns>返回修改成功与否的bool值，true表示操作成功，false表示操作不成功</returns>
        public bool UpdateBusLinesPriority(string map, int[] busLineSmIDs, int priority)
        {
            // Every ID in the array gets the same priority in a single map call.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            bool result = tcpMap.UpdateBusLinesPriority(busLineSmIDs, priority);
            return result;
        }


        /// <summary>
        /// 缓冲区查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="bufferParam">缓冲区参数</param>
        /// <param name="queryParam">空间查询参数</param>
        /// <param name="userID">用户ID</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        [Obsolete]
        public ResultSet BufferQuery(string map, BufferParam bufferParam, QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // Both parameter objects are converted before the map is obtained with the tracking
            // values.
            Utility.BufferParam utilityBufferParam = BufferParam.ConvertTo(bufferParam);
            Utility.QueryParam utilityQueryParam = QueryParam.ConvertTo(queryParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.ResultSet result = tcpMap.BufferQuery(utilityBufferParam, utilityQueryParam);
            // A null result set stays null instead of being converted.
            if (result == null)
            {
                return null;
            }
            ResultSet retResult = ResultSet.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 缓冲区查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="geometries">图形</param>
        /// <param name="bufferQueryParam">缓冲区查询参数</param>
        /// <param name="userID">用户ID</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public BufferQueryResult BufferQueryByGeometries(string map, Geometry[] geometries, BufferQueryParam bufferQueryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // The geometries are converted in order. A null or empty array returns null before the
            // query parameters are converted or any map is obtained.
            Utility.Geometry[] utilityGeometry = null;
            if (geometries != null && geometries.Length > 0)
            {
                utilityGeometry = new Utility.Geometry[geometries.Length];
                for (int i = 0; i < geometries.Length; i++)
                {
                    utilityGeometry[i] = Geometry.ConvertTo(geometries[i]);
                }
            }
            else
            {
                return null;
            }

            // Parameter conversion happens only once geometries are known to exist.
            Utility.BufferQueryParam utilityBufferQueryParam = BufferQueryParam.ConvertTo(bufferQueryParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.BufferQueryResult result = tcpMap.BufferQuery(utilityGeometry, utilityBufferQueryParam);
            // A null map answer gives null.
            if (result == null)
            {
                return null;
            }
            BufferQueryResult retResult = BufferQueryResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 缓冲区查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layer">图层</param>
        /// <param name="bufferQueryParam">缓冲区查询参数</param>
        /// <param name="userID">用户ID</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public BufferQueryResult BufferQueryByLayer(string map, QueryLayer layer, BufferQueryParam bufferQueryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // The layer description and the parameters are converted, then the layer-based
            // BufferQuery overload on TcpMap is called.
            Utility.QueryLayer utilityQueryLayer = QueryLayer.ConvertTo(layer);
            Utility.BufferQueryParam utilityBufferQueryParam = BufferQueryParam.ConvertTo(bufferQueryParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.BufferQueryResult result = tcpMap.BufferQuery(utilityQueryLayer, utilityBufferQueryParam);
            // A null map answer gives null.
            if (result == null)
            {
                return null;
            }
            BufferQueryResult retResult = BufferQueryResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 最近设施查询
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="point">弧段端点上的结点的地理坐标</param>
        /// <param name="proximityParam">邻近分析参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public ProximityResult ClosestFacility(string map, MapCoord point, ProximityParam proximityParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // The single coordinate and the proximity settings are converted before the map call.
            Utility.MapCoord utilityMapCoords = MapCoord.ConvertTo(point);
            Utility.ProximityParam utilityProximityParam = ProximityParam.ConvertTo(proximityParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.ProximityResult result = tcpMap.ClosestFacility(utilityMapCoords, utilityProximityParam);
            // Converted without a null test.
            ProximityResult retResult = ProximityResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 将公交站点添加到跟踪层,并返回跟踪层的范围和中心点
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="id">公交站点ID</param>
        /// <param name="style">风格</param>
        /// <param name="userID">用户ID</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public MapParam AddBusStopToTrackingLayer(string map, int id, Style style, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // The map is obtained before the style is converted; both are needed for ShowBusStop.
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);

            Utility.Style utilityStyle = Style.ConvertTo(style);
            // Highlights the stop on the map, which answers with a MapImage describing the
            // resulting view.
            Utility.MapImage mapImage = tcpMap.ShowBusStop(id, utilityStyle);

            // Both mapImage and its ReturnMapParam must exist. Otherwise the method returns null
            // and the client gets no center or bounds.
            if (mapImage != null && mapImage.ReturnMapParam != null)
            {
                MapParam retResult = new MapParam();
                retResult.center = new MapCoord();

                // Center and bounds are copied field by field from the Utility types into new
                // JavaScript-side MapCoord and MapRect objects, which are the types the serializer
                // writes.
                retResult.center.x = mapImage.ReturnMapParam.Center.X;
                retResult.center.y = mapImage.ReturnMapParam.Center.Y;

                retResult.viewBounds = new MapRect();
                retResult.viewBounds.leftBottom = new MapCoord();
                retResult.viewBounds.rightTop = new MapCoord();
                //矩形范围
                retResult.viewBounds.leftBottom.x = mapImage.ReturnMapParam.ViewBounds.LeftBottom.X;
                retResult.viewBounds.leftBottom.y = mapImage.ReturnMapParam.ViewBounds.LeftBottom.Y;
                retResult.viewBounds.rightTop.x = mapImage.ReturnMapParam.ViewBounds.RightTop.X;
                retResult.viewBounds.rightTop.y = mapImage.ReturnMapParam.ViewBounds.RightTop.Y;

                // userID and the history index come back from the map's answer. They are the same
                // values the request wrappers read from the userID and trackingLayerIndex keys, so
                // a client can send them back on its next call.
                retResult.userID = mapImage.ReturnMapParam.UserToken.UserID;
                retResult.trackingLayerIndex = mapImage.ReturnMapParam.TrackingLayer.HistoryIndex;
                return retResult;
            }
            return null;
        }

        /// <summary>
        /// 将公交线路添加到跟踪层,并返回跟踪层的范围和中心点
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="id">公交线路线路ID</param>
        /// <param name="style">风格</param>
        /// <param name="userID">用户ID</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public MapParam AddBusLineToTrackingLayer(string map, int id, Style style, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // The style is converted before the map is obtained. The rest follows
            // AddBusStopToTrackingLayer.
            Utility.Style utilityStyle = Style.ConvertTo(style);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.MapImage mapImage = tcpMap.ShowBusLine(id, utilityStyle);

            // Without a ReturnMapParam, there is nothing to report and the method returns null.
            if (mapImage != null && mapImage.ReturnMapParam != null)
            {
                MapParam retResult = new MapParam();
                retResult.center = new MapCoord();

                // Builds the same MapParam shape as the stop version: center, bounds, user and
                // history index.
                retResult.center.x = mapImage.ReturnMapParam.Center.X;
                retResult.center.y = mapImage.ReturnMapParam.Center.Y;

                retResult.viewBounds = new MapRect();
                retResult.viewBounds.leftBottom = new MapCoord();
                retResult.viewBounds.rightTop = new MapCoord();
                //矩形范围
                retResult.viewBounds.leftBottom.x = mapImage.ReturnMapParam.ViewBounds.LeftBottom.X;
                retResult.viewBounds.leftBottom.y = mapImage.ReturnMapParam.ViewBounds.LeftBottom.Y;
                retResult.viewBounds.rightTop.x = mapImage.ReturnMapParam.ViewBounds.RightTop.X;
                retResult.viewBounds.rightTop.y = mapImage.ReturnMapParam.ViewBounds.RightTop.Y;

                // The returned values let the client keep drawing on the same tracking layer.
                retResult.userID = mapImage.ReturnMapParam.UserToken.UserID;
                retResult.trackingLayerIndex = mapImage.ReturnMapParam.TrackingLayer.HistoryIndex;
                return retResult;
            }
            return null;
        }

        /// <summary>
        /// 将公交乘车方案添加到跟踪层,并返回跟踪层的范围和中心点
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="busRouting">乘车方案</param>
        /// <param name="stopStyle">换乘站点风格</param>
        /// <param name="lineStyle">换乘线路风格</param>
        /// <param name="userID">用户ID</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public MapParam AddRoutingToTrackingLayer(string map, BusRouting busRouting, Style stopStyle, Style lineStyle, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // The whole routing and both styles are converted before the map is obtained. No
            // trimming through SplitBusLine happens here, unlike ShowRouting.
            Utility.BusRoutingItem utilityBusRoutingItem = BusRouting.ConvertTo(busRouting);
            Utility.Style utilityStopStyle = Style.ConvertTo(stopStyle);
            Utility.Style utilityLineStyle = Style.ConvertTo(lineStyle);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            //添加换乘方案到跟踪层并返回跟踪层的范围和中心点
            Utility.MapImage mapImage = tcpMap.ShowRouting(utilityBusRoutingItem, utilityStopStyle, utilityLineStyle);
            // Null is returned unless the map reports a view.
            if (mapImage != null && mapImage.ReturnMapParam != null)
            {
                MapParam retResult = new MapParam();
                retResult.center = new MapCoord();

                // The reported center is copied into a new MapCoord.
                retResult.center.x = mapImage.ReturnMapParam.Center.X;
                retResult.center.y = mapImage.ReturnMapParam.Center.Y;
                //高亮站点对象的范围
                retResult.viewBounds = new MapRect();
                retResult.viewBounds.leftBottom = new MapCoord();
                retResult.viewBounds.rightTop = new MapCoord();

                // The bounds corners are copied into a new MapRect.
                retResult.viewBounds.leftBottom.x = mapImage.ReturnMapParam.ViewBounds.LeftBottom.X;
                retResult.viewBounds.leftBottom.y = mapImage.ReturnMapParam.ViewBounds.LeftBottom.Y;
                retResult.viewBounds.rightTop.x = mapImage.ReturnMapParam.ViewBounds.RightTop.X;
                retResult.viewBounds.rightTop.y = mapImage.ReturnMapParam.ViewBounds.RightTop.Y;

                // The user and history values are handed back in the same way as for single stops
                // and lines.
                retResult.userID = mapImage.ReturnMapParam.UserToken.UserID;
                retResult.trackingLayerIndex = mapImage.ReturnMapParam.TrackingLayer.HistoryIndex;
                return retResult;
            }
            return null;
        }

        /// <summary>
        /// 叠加分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="overlayParam">参数</param>
        public OverlayResult OverlayAnalyst(string map, OverlayParam overlayParam)
        {
            // Overlay analysis is converted, run and converted back, with no null handling of its
            // own.
            Utility.OverlayParam utilityOverlayParam = OverlayParam.ConvertTo(overlayParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.OverlayResult result = tcpMap.OverlayAnalyst(utilityOverlayParam);
            OverlayResult retResult = OverlayResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 空间插值分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="interpolateParam">空间插值分析参数</param>
        /// <returns>返回插值分析生成的栅格数据集的名称和路径</returns>
        public InterpolateResult Interpolate(string map, InterpolateParam interpolateParam)
        {
            // Interpolation follows the same convert, run and convert-back pattern.
            Utility.InterpolateParam utilityInterpolateParam = InterpolateParam.ConvertTo(interpolateParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.InterpolateResult result = tcpMap.Interpolate(utilityInterpolateParam);
            InterpolateResult retResult = InterpolateResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格聚合分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="aggregateParam">栅格聚合参数</param>
        public GeneralizeResult Aggregate(string map, AggregateParam aggregateParam)
        {
            // Aggregation reuses GeneralizeResult for its answer.
            Utility.AggregateParam utilityAggregateParam = AggregateParam.ConvertTo(aggregateParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GeneralizeResult result = tcpMap.Aggregate(utilityAggregateParam);
            GeneralizeResult retResult = GeneralizeResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格重分类分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="reclassParam">栅格重分类参数</param>
        public GeneralizeResult Reclass(string map, ReclassParam reclassParam)
        {
            // Reclassification returns the shared GeneralizeResult shape.
            Utility.ReclassParam utilityReclassParam = ReclassParam.ConvertTo(reclassParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GeneralizeResult result = tcpMap.Reclass(utilityReclassParam);
            GeneralizeResult retResult = GeneralizeResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格替换分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="repalceParam">栅格替换参数</param>
        public GeneralizeResult Replace(string map, ReplaceParam repalceParam)
        {
            // Replacement returns the shared GeneralizeResult shape.
            Utility.ReplaceParam utilityReplaceParam = ReplaceParam.ConvertTo(repalceParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GeneralizeResult result = tcpMap.Replace(utilityReplaceParam);
            GeneralizeResult retResult = GeneralizeResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格重采样分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="resampleParam">栅格重采样参数</param>
        public GeneralizeResult Resample(string map, ResampleParam resampleParam)
        {
            // Resampling returns the shared GeneralizeResult shape.
            Utility.ResampleParam utilityResmapleParam = ResampleParam.ConvertTo(resampleParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GeneralizeResult result = tcpMap.Resample(utilityResmapleParam);
            GeneralizeResult retResult = GeneralizeResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过栅格数据集生成等值线
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="gridDataset">栅格数据集</param>
        /// <param name="isoLineParam">等值线、等值区域分析参数</param>
        public IsoLineResult IsoLineByGridDataset(string map, string gridDataset, IsoLineParam isoLineParam)
        {
            // The dataset name is passed as a plain string together with the converted parameters.
            Utility.IsoLineParam utilityIsoLineParam = IsoLineParam.ConvertTo(isoLineParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsoLineResult result = tcpMap.IsoLine(gridDataset, utilityIsoLineParam);
            IsoLineResult retResult = IsoLineResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过点数据集生成等值线
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="pointDataset">点数据集</param>
        /// <param name="pointValueField">点数据集用于插值的属性字段</param>
        /// <param name="interpolateType">内插算法</param>
        /// <param name="gridResolution">插值结果栅格数据集在 X 和 Y 方向上的分辨率</param>
        /// <param name="isoLineParam">等值线分析参数</param>
        public IsoLineResult IsoLineByPointDataset(string map, string pointDataset, string pointValueField, Utility.InterpolateType interpolateType, double gridResolution, IsoLineParam isoLineParam)
        {
            // The enum and the resolution pass through unchanged. Only the contour parameters need
            // conversion.
            Utility.IsoLineParam utilityIsoLineParam = IsoLineParam.ConvertTo(isoLineParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsoLineResult result = tcpMap.IsoLine(pointDataset, pointValueField, interpolateType, gridResolution, utilityIsoLineParam);
            IsoLineResult retResult = IsoLineResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过点坐标集合及其属性生成等值线
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="pointPositions">点坐标集合</param>
        /// <param name="pointValues">值的集合</param>
        /// <param name="interpolateType">内插算法</param>
        /// <param name="gridResolution">插值结果栅格数据集在 X 和 Y 方向上的分辨率</param>
        /// <param name="isoLineParam">等值线分析参数</param>
        public IsoLineResult IsoLineByPointPositions(string map, MapCoord[] pointPositions, double[] pointValues, Utility.InterpolateType interpolateType, double gridResolution, IsoLineParam isoLineParam)
        {
            // When pointPositions is null or empty, utilityMapCoords stays null and still goes to
            // IsoLine. No check here matches the number of positions against the number of values.
            Utility.MapCoord[] utilityMapCoords = null;
            if (pointPositions != null && pointPositions.Length > 0)
            {
                utilityMapCoords = new Utility.MapCoord[pointPositions.Length];
                for (int i = 0; i < pointPositions.Length; i++)
                {
                    utilityMapCoords[i] = MapCoord.ConvertTo(pointPositions[i]);
                }
            }
            // The contour parameters are converted after the coordinates.
            Utility.IsoLineParam utilityIsoLineParam = IsoLineParam.ConvertTo(isoLineParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsoLineResult result = tcpMap.IsoLine(utilityMapCoords, pointValues, interpolateType, gridResolution, utilityIsoLineParam);
            IsoLineResult retResult = IsoLineResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 裁剪栅格
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="gridClipParam">裁剪栅格参数</param>
        public GridClipResult GridClip(string map, GridClipParam gridClipParam)
        {
            // Clipping is converted and run on a plain map.
            Utility.GridClipParam utilityGridClipParam = GridClipParam.ConvertTo(gridClipParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GridClipResult result = tcpMap.GridClip(utilityGridClipParam);
            GridClipResult retResult = GridClipResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过栅格数据集生成等值面
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="isoRegionParam">等值区域分析参数</param>
        public IsoRegionResult IsoRegion(string map, IsoRegionParam isoRegionParam)
        {
            // Grid-based iso-regions use the single-parameter IsoRegion overload on TcpMap.
            Utility.IsoRegionParam utilityIsoRegionParam = IsoRegionParam.ConvertTo(isoRegionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsoRegionResult result = tcpMap.IsoRegion(utilityIsoRegionParam);
            IsoRegionResult retResult = IsoRegionResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        ///  通过点数据集生成等值面
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="pointDataset">点数据集</param>
        /// <param name="pointValueField">点数据集用于插值的属性字段</param>
        /// <param name="interpolateParam">参数</param>
        /// <param name="isoRegionParam">参数</param>
        public IsoRegionResult IsoRegionByPointDataset(string map, string pointDataset, string pointValueField, InterpolateParam interpolateParam, IsoRegionParam isoRegionParam)
        {
            // Both parameter objects are converted before the map is obtained, and the dataset and
            // field names pass through as strings.
            Utility.InterpolateParam utilityInterpolateParam = InterpolateParam.ConvertTo(interpolateParam);
            Utility.IsoRegionParam utilityIsoRegionParam = IsoRegionParam.ConvertTo(isoRegionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsoRegionResult result = tcpMap.IsoRegion(pointDataset, pointValueField, utilityInterpolateParam, utilityIsoRegionParam);
            IsoRegionResult retResult = IsoRegionResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过点坐标集合及其属性生成等值面
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="pointPositions">点坐标集合</param>
        /// <param name="pointValues">值的集合</param>
        /// <param name="interpolateParam">插值分析参数</param>
        /// <param name="isoRegionParam">等值区域分析参数</param>
        public IsoRegionResult IsoRegionByPointPositions(string map, MapCoord[] pointPositions, double[] pointValues, InterpolateParam interpolateParam, IsoRegionParam isoRegionParam)
        {
            // The interpolation settings are converted first.
            Utility.InterpolateParam utilityInterpolateParam = InterpolateParam.ConvertTo(interpolateParam);
            // Positions are converted in order, so position i stays paired with pointValues[i].
            Utility.MapCoord[] utilityMapCoords = new Utility.MapCoord[pointPositions.Length];
            for (int i = 0; i < pointPositions.Length; i++)
            {
                utilityMapCoords[i] = MapCoord.ConvertTo(pointPositions[i]);
            }
            // The region settings are converted last, before the map call.
            Utility.IsoRegionParam utilityIsoRegionParam = IsoRegionParam.ConvertTo(isoRegionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsoRegionResult result = tcpMap.IsoRegion(utilityMapCoords, pointValues, utilityInterpolateParam, utilityIsoRegionParam);
            IsoRegionResult retResult = IsoRegionResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 获取栅格数据集中某一点的栅格值
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">栅格图层名称</param>
        /// <param name="position">点的地图坐标</param>
        /// <returns>该点的栅格值</returns>
        public double GetGridValue(string map, String layerName, MapCoord position)
        {
            // The map name is used twice: once to get the TcpMap, and again as an argument to
            // GetGridValue together with the layer name.
            Utility.MapCoord utilityMapCoords = MapCoord.ConvertTo(position);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            double gridValue = tcpMap.GetGridValue(map, layerName, utilityMapCoords);
            return gridValue;
        }

        /// <summary>
        /// 获取栅格数据集中某一像素点的像素值。返回该点像素值组成的数组：从栅格数据集的第一波段（通道）开始，到最后一个波段。
        /// </summary>
        public int GetGridPixelValue(string mapName, String layerName, MapCoord position)
        {
            // Returns a single int from the map for the pixel at the given position.
            Utility.MapCoord utilityMapCoords = MapCoord.ConvertTo(position);
            TcpMap map = Helper.CreateTcpMap(mapName);
            int gridPixelValue = map.GetGridPixelValue(mapName, layerName, utilityMapCoords);
            return gridPixelValue;
        }

        /// <summary>
        /// 设置栅格数据集中某一点的栅格值
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">栅格数据集名称</param>
        /// <param name="position">点的地图坐标</param> 
        /// <param name="value">栅格值</param>
        public double SetGridValue(string map, String layerName, MapCoord position, double value)
        {
            // Returns whatever double the map reports after setting the value.
            Utility.MapCoord utilityMapCoords = MapCoord.ConvertTo(position);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            double gridValue = tcpMap.SetGridValue(map, layerName, utilityMapCoords, value);
            return gridValue;
        }

        /// <summary>
        /// 设置栅格数据集中某一像素值
        /// </summary>

        public int SetGridPixelValue(string map, String layerName, MapCoord position, int value)
        {
            // The integer value goes to the map unchanged, and the map's int answer is returned.
            Utility.MapCoord utilityMapCoords = MapCoord.ConvertTo(position);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            int gridValue = tcpMap.SetGridPixelValue(map, layerName, utilityMapCoords, value);
            return gridValue;
        }

        /// <summary>
        /// 洪水淹没分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="floodParam">淹没分析的参数</param>
        /// <param name="userID">用户名</param>
        /// <param name="trackingLayerIndex">跟踪层的索引号</param>
        /// <param name="keepHighlight">点线面特殊风格的保留方式</param>
        public FloodResult Flood(string map, FloodParam floodParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // Flood uses the tracking-layer overload, so results can tie to a user's layer.
            Utility.FloodParam utilityFloodParam = FloodParam.ConvertTo(floodParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            Utility.FloodResult result = tcpMap.Flood(utilityFloodParam);
            FloodResult retResult = FloodResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 方量计算
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="cutFillParam">方量计算参数</param>
        public CutFillResult CutFill(string map, CutFillParam cutFillParam)
        {
            // Cut and fill is converted, run and converted back on a plain map.
            Utility.CutFillParam utilityCutFillParam = CutFillParam.ConvertTo(cutFillParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.CutFillResult result = tcpMap.CutFill(utilityCutFillParam);
            CutFillResult retResult = CutFillResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 视域分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="calculateViewShedParam">视域分析参数</param>
        public CalculateViewShedResult CalculateViewShed(string map, CalculateViewShedParam calculateViewShedParam)
        {
            // Viewshed is converted, run and converted back.
            Utility.CalculateViewShedParam utilityCalculateViewShedParam = CalculateViewShedParam.ConvertTo(calculateViewShedParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.CalculateViewShedResult result = tcpMap.CalculateViewShed(utilityCalculateViewShedParam);
            CalculateViewShedResult retResult = CalculateViewShedResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 坡向分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="aspectParam">坡向分析的参数</param>
        public AspectResult Aspect(string map, AspectParam aspectParam)
        {
            // Aspect is converted, run and converted back.
            Utility.AspectParam utilityAspectParam = AspectParam.ConvertTo(aspectParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.AspectResult result = tcpMap.Aspect(utilityAspectParam);
            AspectResult retResult = AspectResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 坡度分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="slopeParam">坡度分析的参数</param>
        public SlopeResult Slope(string map, SlopeParam slopeParam)
        {
            // Slope is converted, run and converted back.
            Utility.SlopeParam utilitySlopeParam = SlopeParam.ConvertTo(slopeParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.SlopeResult result = tcpMap.Slope(utilitySlopeParam);
            SlopeResult retResult = SlopeResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 表面积分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="surfaceAreaParam">表面积分析参数</param>
        public SurfaceAreaResult SurfaceArea(string map, SurfaceAreaParam surfaceAreaParam)
        {
            // Surface area is converted, run and converted back.
            Utility.SurfaceAreaParam utilitySurfaceAreaParam = SurfaceAreaParam.ConvertTo(surfaceAreaParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.SurfaceAreaResult result = tcpMap.SurfaceArea(utilitySurfaceAreaParam);
            SurfaceAreaResult retResult = SurfaceAreaResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 表面长度分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="surfaceLengthParam">表面长度分析参数</param>
        public SurfaceLengthResult SurfaceLength(string map, SurfaceLengthParam surfaceLengthParam)
        {
            // Surface length is converted, run and converted back.
            Utility.SurfaceLengthParam utilitySurfaceLengthParam = SurfaceLengthParam.ConvertTo(surfaceLengthParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.SurfaceLengthResult result = tcpMap.SurfaceLength(utilitySurfaceLengthParam);
            SurfaceLengthResult retResult = SurfaceLengthResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格比较分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="gridCompareParam">栅格比较参数</param>
        public GridCompareResult GridCompare(string map, GridCompareParam gridCompareParam)
        {
            // The comparison parameters are converted here before TcpMap.GridCompare runs.
            Utility.GridCompareParam utilityGridCompareParam = GridCompareParam.ConvertTo(gridCompareParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GridCompareResult result = tcpMap.GridCompare(utilityGridCompareParam);
            GridCompareResult retResult = GridCompareResult.ConvertFrom(result);
            return retResult;
        }
        
        /// <summary>
        /// 邻域特征提取分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="neighbourStatisticsParam">邻域特征提取分析参数</param>
        public NeighbourStatisticsResult NeighbourStatistics(string map, NeighbourStatisticsParam neighbourStatisticsParam)
        {
            // Neighbourhood statistics are converted, run and converted back.
            Utility.NeighbourStatisticsParam utilityNeighbourStatisticsParam = NeighbourStatisticsParam.ConvertTo(neighbourStatisticsParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.NeighbourStatisticsResult result = tcpMap.NeighbourStatistics(utilityNeighbourStatisticsParam);
            NeighbourStatisticsResult retResult = NeighbourStatisticsResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 叠加统计分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="overlayStatisticsParam">叠加统计分析参数</param>
        public OverlayStatisticsResult OverlayStatistics(string map, OverlayStatisticsParam overlayStatisticsParam)
        {
            // Overlay statistics are converted, run and converted back.
            Utility.OverlayStatisticsParam utilityOverlayStatisticsParam = OverlayStatisticsParam.ConvertTo(overlayStatisticsParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.OverlayStatisticsResult result = tcpMap.OverlayStatistics(utilityOverlayStatisticsParam);
            OverlayStatisticsResult retResult = OverlayStatisticsResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格运算
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="gridExecuteParam">栅格运算参数</param>
        public GridExecuteResult GridExecute(string map, GridExecuteParam gridExecuteParam)
        {
            // Grid execution is converted, run and converted back.
            Utility.GridExecuteParam utilityGridExecuteParam = GridExecuteParam.ConvertTo(gridExecuteParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GridExecuteResult result = tcpMap.GridExecute(utilityGridExecuteParam);
            GridExecuteResult retResult = GridExecuteResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 小区调查，视线遮挡情况调查
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="isVisibleParam">小区调查参数</param>
        public IsVisibleResult IsVisible(string map, IsVisibleParam isVisibleParam)
        {
            // Visibility is converted, run and converted back.
            Utility.IsVisibleParam utilityIsVisibleParam = IsVisibleParam.ConvertTo(isVisibleParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.IsVisibleResult result = tcpMap.IsVisible(utilityIsVisibleParam);
            IsVisibleResult retResult = IsVisibleResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 表面剖面分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="surfaceProfileParam">表面剖面分析参数</param>
        public SurfaceProfileResult SurfaceProfile(string map, SurfaceProfileParam surfaceProfileParam)
        {
            // Surface profile is converted, run and converted back.
            Utility.SurfaceProfileParam utilitySurfaceProfileParam = SurfaceProfileParam.ConvertTo(surfaceProfileParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.SurfaceProfileResult result = tcpMap.SurfaceProfile(utilitySurfaceProfileParam);
            SurfaceProfileResult retResult = SurfaceProfileResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 分水岭分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="basinParam">分水岭分析参数</param>
        public BasinResult Basin(string map, BasinParam basinParam)
        {
            // Basin is converted, run and converted back.
            Utility.BasinParam utilityBasinParam = BasinParam.ConvertTo(basinParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.BasinResult result = tcpMap.Basin(utilityBasinParam);
            BasinResult retResult = BasinResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 蓄水池分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="waterShedParam">蓄水池分析参数</param>
        public WaterShedResult WaterShed(string map, WaterShedParam waterShedParam)
        {
            // Watershed is converted, run and converted back.
            Utility.WaterShedParam utilityWaterShedParam = WaterShedParam.ConvertTo(waterShedParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.WaterShedResult result = tcpMap.WaterShed(utilityWaterShedParam);
            WaterShedResult retResult = WaterShedResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 填洼分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="fillSinkParam">填洼分析参数</param>
        public FillSinkResult FillSink(string map, FillSinkParam fillSinkParam)
        {
            // Fill sink is converted, run and converted back.
            Utility.FillSinkParam utilityFillSinkParam = FillSinkParam.ConvertTo(fillSinkParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.FillSinkResult result = tcpMap.FillSink(utilityFillSinkParam);
            FillSinkResult retResult = FillSinkResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 流向分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="flowDirectionParam">流向分析参数</param>
        public FlowDirectionResult FlowDirection(string map, FlowDirectionParam flowDirectionParam)
        {
            // Flow direction is converted, run and converted back.
            Utility.FlowDirectionParam utilityFlowDirectionParam = FlowDirectionParam.ConvertTo(flowDirectionParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.FlowDirectionResult result = tcpMap.FlowDirection(utilityFlowDirectionParam);
            FlowDirectionResult retResult = FlowDirectionResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 流量分析
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="flowAccumulationParam">流量分析参数</param>
        public FlowAccumulationResult FlowAccumulation(string map, FlowAccumulationParam flowAccumulationParam)
        {
            // Flow accumulation is converted, run and converted back.
            Utility.FlowAccumulationParam utilityFlowAccumulationParam = FlowAccumulationParam.ConvertTo(flowAccumulationParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.FlowAccumulationResult result = tcpMap.FlowAccumulation(utilityFlowAccumulationParam);
            FlowAccumulationResult retResult = FlowAccumulationResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 栅格快速转矢量
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="rasterToVectorParam">栅格快速转矢量参数</param>
        public RasterToVectorResult RasterToVector(string map, RasterToVectorParam rasterToVectorParam)
        {
            // Raster to vector is converted, run and converted back.
            Utility.RasterToVectorParam utilityRasterToVectorParam = RasterToVectorParam.ConvertTo(rasterToVectorParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.RasterToVectorResult result = tcpMap.RasterToVector(utilityRasterToVectorParam);
            RasterToVectorResult retResult = RasterToVectorResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 通过站点坐标进行交通网络服务范围分析
        /// </summary>
        public bool ServiceAreaByPoints(string map, MapCoord[] centerPoints, double[] serviceRanges, bool isFromSite,
                                        bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams netwrokParams)
        {
            // Coordinates are converted in order. The request wrapper guarantees at least one.
            Utility.MapCoord[] utilityMapCoords = new Utility.MapCoord[centerPoints.Length];
            for (int i = 0; i < centerPoints.Length; i++)
            {
                utilityMapCoords[i] = MapCoord.ConvertTo(centerPoints[i]);
            }
            // Network settings are converted before the map is obtained.
            Utility.NetworkParams utilityNetworkParams = NetworkParams.ConvertTo(netwrokParams);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            // Ranges, flags and names pass through unchanged, and the map's boolean is returned.
            bool result = tcpMap.ServiceArea(utilityMapCoords, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, utilityNetworkParams);
            return result;
        }

        /// <summary>
        /// 通过站点编号进行交通网络服务范围分析
        /// </summary>
        public bool ServiceAreaByIds(string map, int[] centerIds, double[] serviceRanges, bool isFromSite,
                                     bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams netwrokParams)
        {
            // The IDs go to the map as received. Only the network settings need conversion.
            Utility.NetworkParams utilityNetworkParams = NetworkParams.ConvertTo(netwrokParams);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            bool result = tcpMap.ServiceArea(centerIds, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, utilityNetworkParams);
            return result;
        }

        /// <summary>
        /// 进行投影坐标系之间的转换
        /// </summary>
        public MapCoord[] CoordTransformate(string map, MapCoord[] coords, PJCoordSys sourceCoordSys, PJCoordSys targetCoordSys)
        {
            // Every input coordinate is converted in order.
            Utility.MapCoord[] utilityMapCoords = new Utility.MapCoord[coords.Length];
            for (int i = 0; i < coords.Length; i++)
            {
                utilityMapCoords[i] = MapCoord.ConvertTo(coords[i]);
            }
            // Both coordinate systems are converted separately.
            Utility.PJCoordSys utilityPJSourceCoordSys = PJCoordSys.ConvertTo(sourceCoordSys);
            Utility.PJCoordSys utilityPJTargetCoordSys = PJCoordSys.ConvertTo(targetCoordSys);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.MapCoord[] result = tcpMap.CoordTransformate(utilityMapCoords, utilityPJSourceCoordSys, utilityPJTargetCoordSys);
            // A null or empty answer gives null.
            if (result == null || result.Length <= 0)
            {
                return null;
            }
            // Output order follows the map's answer.
            MapCoord[] retResult = new MapCoord[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                retResult[i] = MapCoord.ConvertFrom(result[i]);
            }
            return retResult;
        }

        /// <summary>
        /// 最近服务设施查询（邻域分配）
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="allocateParam">分配参数</param>
        public AllocateResult Allocate(string map, AllocateParam allocateParam)
        {
            // Here the map is obtained before the parameters are converted. The order has no
            // effect on the result.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.AllocateParam utilityAllocateParam = AllocateParam.ConvertTo(allocateParam);
            Utility.AllocateResult result = tcpMap.Allocate(utilityAllocateParam);
            AllocateResult retResult = AllocateResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 选址分配
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="locationsAllocateParam">参数</param>
        public LocationsAllocateResult LocationsAllocate(string map, LocationsAllocateParam locationsAllocateParam)
        {
            // Location-allocation follows the same flow as Allocate.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.LocationsAllocateParam utilityLocationsAllocateParam = LocationsAllocateParam.ConvertTo(locationsAllocateParam);
            Utility.LocationsAllocateResult result = tcpMap.LocationsAllocate(utilityLocationsAllocateParam);
            LocationsAllocateResult retResult = LocationsAllocateResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 进行上游追溯分析
        /// </summary>
        public StreamResult UpStream(string map, StreamParam streamParam)
        {
            // Upstream tracing is converted, run and converted back.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.StreamParam utilityStreamParam = StreamParam.ConvertTo(streamParam);
            Utility.StreamResult result = tcpMap.UpStream(utilityStreamParam);
            StreamResult retResult = StreamResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 进行下游追溯分析
        /// </summary>
        public StreamResult DownStream(string map, StreamParam streamParam)
        {
            // Downstream tracing uses the same parameter conversion as UpStream.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.StreamParam utilityStreamParam = StreamParam.ConvertTo(streamParam);
            Utility.StreamResult result = tcpMap.DownStream(utilityStreamParam);
            StreamResult retResult = StreamResult.ConvertFrom(result);
            return retResult;
        }

        /// <summary>
        /// 设置弧段阻力值
        /// </summary>
        public double UpdateEdgeWeight(string map, int edgeID, int fromNodeID, int toNodeID, double weight, NetworkParams networkParams)
        {
            // The map name goes to TcpMap.UpdateEdgeWeight again together with the converted
            // network settings, and the single double answer is returned.
            Utility.NetworkParams utilityNetworkParams = NetworkParams.ConvertTo(networkParams);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            double result = tcpMap.UpdateEdgeWeight(map, utilityNetworkParams, edgeID, fromNodeID, toNodeID, weight);
            return result;
        }

        /// <summary>
        /// The array form passes the four arrays to TcpMap exactly as received, with no length
        /// checks here, and returns its double[] answer directly.
        /// </summary>
        public double[] UpdateEdgeWeight(string map, int[] edgeIDs, int[] fromNodeIDs, int[] toNodeIDs, double[] weights, NetworkParams networkParams)
        {
            Utility.NetworkParams utilityNetworkParams = NetworkParams.ConvertTo(networkParams);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            return tcpMap.UpdateEdgeWeight(map, utilityNetworkParams, edgeIDs, fromNodeIDs, toNodeIDs, weights);
        }

        /// <summary>
        /// 设置结点阻力值
        /// </summary>
        public double UpdateNodeWeight(string map, int nodeID, int fromEdgeID, int toEdgeID, double weight, NetworkParams networkParams)
        {
            // The node form mirrors the edge form, with edge IDs around one node.
            Utility.NetworkParams utilityNetworkParams = NetworkParams.ConvertTo(networkParams);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            double result = tcpMap.UpdateNodeWeight(map, utilityNetworkParams, nodeID, fromEdgeID, toEdgeID, weight);
            return result;
        }

        /// <summary>
        /// The array form for nodes passes the arrays unchanged and returns the map's double[]
        /// directly.
        /// </summary>
        public double[] UpdateNodeWeight(string map, int[] nodeIDs, int[] fromEdgeIDs, int[] toEdgeIDs, double[] weights, NetworkParams networkParams)
        {
            Utility.NetworkParams utilityNetworkParams = NetworkParams.ConvertTo(networkParams);
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            return tcpMap.UpdateNodeWeight(map, utilityNetworkParams, nodeIDs, fromEdgeIDs, toEdgeIDs, weights);
        }
    }
}
