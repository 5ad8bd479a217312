/*
 * Answers map query requests over HTTP. ProcessRequest gets a request wrapper from
 * HttpContextManager, checks the handlerSecurity value against the requested method, and
 * dispatches on the "method" parameter to a private wrapper. Each wrapper reads string parameters,
 * deserializes JSON arguments into SuperMap.IS.JavaScript types, applies shared defaults, and
 * calls the matching public method. The public method picks how to create a TcpMap from
 * trackingLayerIndex, converts client types to server types, runs the query and converts the
 * ResultSet back; the wrapper then serializes it. ExecuteGSQL instead parses a GSQL text and maps
 * its operation onto SQL, distance or polygon queries.
 */
using System;
using System.Web;
using SuperMap.IS.Web;
using SuperMap.IS.Utility;
using SerializerInternal = Internal.AjaxPro.JavaScriptSerializer;
using DeserializerInternal = Internal.AjaxPro.JavaScriptDeserializer;

namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// Query 的摘要说明
    /// </summary>
    ///
    public class QueryHandler : IHttpHandler
    {
        /// <summary>
        /// Returning true lets ASP.NET reuse one instance for many requests. That works because the
        /// class declares no fields and every method keeps its data in locals, so concurrent
        /// requests share no state.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            // Every later read and the final Write go through the returned wrapper. When it is
            // null the method returns before anything is written, so the response body stays
            // empty.
            IHttpContext hc = HttpContextManager.Receive(context);
            if (hc == null)
            {
                return; //防止在非AjaxPro环境下引用此类出现的异常
            }

            // Starts as the empty string, so a method name that matches no case falls through the
            // switch and an empty body is written.
            string res = string.Empty;
            string method = hc.Request["method"];

            string settingsString = String.Empty;
            // IsHandlerSecurity receives both the supplied security value and the method name. On
            // failure it fills settingsString through the ref parameter, and that text becomes the
            // error sent back to the client.
            if (!Helper.IsHandlerSecurity(hc.Request["handlerSecurity"], method, ref settingsString))
            {
                // The error is wrapped in an ExceptionEventArguments object and serialized, so a
                // rejected call still gets a JSON body. The return skips the switch, so no query
                // runs.
                SuperMap.IS.JavaScript.ExceptionEventArguments EEArgs = new SuperMap.IS.JavaScript.ExceptionEventArguments();
                EEArgs.error = settingsString;
                string errorString = SerializerInternal.Serialize(EEArgs);
                hc.Write(errorString);
                return;
            }

            // Matching is exact and case-sensitive. Each case hands the whole request to a private
            // wrapper, which returns serialized JSON or, on some ExecuteGSQL paths, null.
            switch (method)
            {
                case "QueryByPoint":
                    res = QueryByPoint(hc.Request);
                    break;
                case "QueryBySql":
                    res = QueryBySql(hc.Request);
                    break;
                case "QueryByRect":
                    res = QueryByRect(hc.Request);
                    break;
                // Both spellings fall through to the same polygon wrapper, so clients sending
                // either name get identical results.
                case "QueryByPolygen":
                case "QueryByPolygon":
                    res = QueryByPolygon(hc.Request);
                    break;
                case "QueryByCircle":
                    res = QueryByCircle(hc.Request);
                    break;
                case "QueryByGeometry":
                    res = QueryByGeometry(hc.Request);
                    break;
                case "Find":
                    res = Find(hc.Request);
                    break;
                case "FindNearest":
                    res = FindNearest(hc.Request);
                    break;
                case "FindNearestWithBounds":
                    res = FindNearestWithBounds(hc.Request);
                    break;
                case "ExecuteGSQL":
                    res = ExecuteGSQL(hc.Request);
                    break;
                case "QueryByLine":
                    res = QueryByLine(hc.Request);
                    break;
                case "StatisticsQuery":
                    res = StatisticsQuery(hc.Request);
                    break;
                // Any other name, including a missing method parameter, leaves res as the empty
                // string.
                default:
                    break;
            }
            // Called once after the switch, so each dispatched request produces exactly one body
            // of text.
            hc.Write(res);
        }

        private string QueryByPoint(IHttpRequest request)
        {
            string amap = request["map"];
            // Both point and queryParam arrive as JSON text and are deserialized into the
            // client-side types here. Conversion to server types happens later, in the public
            // QueryByPoint.
            SuperMap.IS.JavaScript.MapCoord point = (SuperMap.IS.JavaScript.MapCoord)DeserializerInternal.Deserialize(request["point"],
                typeof(SuperMap.IS.JavaScript.MapCoord));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            Double tolerance;
            // Parsing uses the invariant culture with NumberStyles.Float, so "2.5" and "1e-3" read
            // the same on any server locale. "2,5" or a missing value fails, and tolerance is then
            // 0, because TryParse sets its out argument to zero on failure.
            Double.TryParse(request["tolerance"], System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out tolerance);
            string userID = request["userID"];
            bool keepHighlight = true;
            // bool.TryParse writes false when it fails, so the branch restores true. A missing or
            // unreadable value therefore keeps existing highlighting. Only a parsable "false", in
            // any letter case, turns it off.
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The null/empty guard is needed because Trim on a null string throws. Trim('"')
            // strips every leading and trailing double quote, so a value sent as "u1" with quotes
            // becomes u1.
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            // The -1 initializer is always overwritten: TryParse writes 0 on failure and the
            // branch then sets -2. An absent or non-numeric value becomes -2, which the public
            // methods read as "open by map name only" through their trackingLayerIndex < -1 test.
            // An explicit "-1" or "3" is kept and selects the CreateTcpMap overload that takes the
            // index.
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // All parsed values go to the public overload, which does the TcpMap work. The result
            // is serialized here so ProcessRequest can write it unchanged.
            SuperMap.IS.JavaScript.ResultSet res = QueryByPoint(amap, point, tolerance, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Uses the same shared handling for userID, trackingLayerIndex and keepHighlight as
        /// QueryByPoint. The geometry here is a JSON array of coordinates under "points", and no
        /// tolerance is read.
        /// </summary>
        private string QueryByLine(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            // The array has to deserialize to a non-null value, because the public QueryByLine
            // reads points.Length before converting each element.
            SuperMap.IS.JavaScript.MapCoord[] points = (SuperMap.IS.JavaScript.MapCoord[])DeserializerInternal.Deserialize(request["points"],
                typeof(SuperMap.IS.JavaScript.MapCoord[]));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = QueryByLine(amap, points, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// No geometry argument is read; the map, the shared settings and queryParam are the whole
        /// input to the SQL query.
        /// </summary>
        private string QueryBySql(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = QueryBySql(amap, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// The rectangle arrives as a single JSON object under "mapRect". All other values follow
        /// the same defaults as in the other wrappers.
        /// </summary>
        private string QueryByRect(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.MapRect mapRect = (SuperMap.IS.JavaScript.MapRect)DeserializerInternal.Deserialize(request["mapRect"],
                typeof(SuperMap.IS.JavaScript.MapRect));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = QueryByRect(amap, mapRect, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Reached for both "QueryByPolygon" and "QueryByPolygen". As in QueryByLine, the vertices
        /// arrive as a JSON coordinate array under "points".
        /// </summary>
        private string QueryByPolygon(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.MapCoord[] points = (SuperMap.IS.JavaScript.MapCoord[])DeserializerInternal.Deserialize(request["points"],
                typeof(SuperMap.IS.JavaScript.MapCoord[]));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = QueryByPolygon(amap, points, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Reads a JSON center point and a numeric radius. The radius is parsed with the invariant
        /// culture and is 0 when missing or unparsable; that 0 is then passed on as the search
        /// distance.
        /// </summary>
        private string QueryByCircle(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.MapCoord center = (SuperMap.IS.JavaScript.MapCoord)DeserializerInternal.Deserialize(request["center"],
                typeof(SuperMap.IS.JavaScript.MapCoord));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            Double radius;
            Double.TryParse(request["radius"], System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out radius);
            SuperMap.IS.JavaScript.ResultSet res = QueryByCircle(amap, center, radius, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Besides the geometry, this wrapper reads an integer spatialQueryMode. A missing or
        /// invalid value leaves mode at 0, since TryParse writes 0 on failure, and the public
        /// method casts that 0 to SpatialQueryMode.
        /// </summary>
        private string QueryByGeometry(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.Geometry geometry = (SuperMap.IS.JavaScript.Geometry)DeserializerInternal.Deserialize(request["geometry"],
                typeof(SuperMap.IS.JavaScript.Geometry));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            int mode = 0;
            int.TryParse(request["spatialQueryMode"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out mode);
            SuperMap.IS.JavaScript.ResultSet res = QueryByGeometry(amap, geometry, queryParam, mode, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Find takes no coordinate, rectangle or tolerance, so the search is described by
        /// queryParam and the shared settings alone.
        /// </summary>
        private string Find(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = Find(amap, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Reads the same values as the QueryByPoint wrapper: map, tolerance, userID,
        /// trackingLayerIndex, keepHighlight, point and queryParam. Only the public method it calls
        /// is different.
        /// </summary>
        private string FindNearest(IHttpRequest request)
        {
            string amap = request["map"];
            Double tolerance;
            Double.TryParse(request["tolerance"], System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out tolerance);
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.MapCoord point = (SuperMap.IS.JavaScript.MapCoord)DeserializerInternal.Deserialize(request["point"],
                typeof(SuperMap.IS.JavaScript.MapCoord));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = FindNearest(amap, point, tolerance, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Reads exactly the same arguments as FindNearest and differs only in calling
        /// FindNearestWithBounds.
        /// </summary>
        private string FindNearestWithBounds(IHttpRequest request)
        {
            string amap = request["map"];
            Double tolerance;
            Double.TryParse(request["tolerance"], System.Globalization.NumberStyles.Float,
                System.Globalization.NumberFormatInfo.InvariantInfo, out tolerance);
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.MapCoord point = (SuperMap.IS.JavaScript.MapCoord)DeserializerInternal.Deserialize(request["point"],
                typeof(SuperMap.IS.JavaScript.MapCoord));
            SuperMap.IS.JavaScript.QueryParam queryParam =
                (SuperMap.IS.JavaScript.QueryParam)DeserializerInternal.Deserialize(request["queryParam"],
                typeof(SuperMap.IS.JavaScript.QueryParam));
            SuperMap.IS.JavaScript.ResultSet res = FindNearestWithBounds(amap, point, tolerance, queryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// Runs a GSQL text query in two stages. The first builds a QueryParam chosen by the
        /// operation name; the second picks the TcpMap call that matches. Every failure path
        /// returns null instead of a serialized result: empty text, an unknown operation, a bad
        /// expected value, a wrong parameter count, or any caught exception.
        /// </summary>
        private string ExecuteGSQL(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            // Uses the same map choice as the public methods: -2 (a missing or invalid index) uses
            // the one-argument overload, and any parsed index uses the overload with index and
            // userID. No keepHighlight value is read in this method.
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(amap);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(amap, trackingLayerIndex, userID);
            }

            // Surrounding double quotes are stripped as for userID. Null and empty strings skip
            // the Trim, since Trim would throw on null.
            string gsql = request["gsql"];
            if (!string.IsNullOrEmpty(gsql))
            {
                gsql = gsql.Trim('"');
            }
            // The highlight is deserialized and converted before the empty-text check. It is then
            // passed to the GSQL constructor together with the map name and the query text.
            SuperMap.IS.JavaScript.Highlight highlight = (SuperMap.IS.JavaScript.Highlight)DeserializerInternal.Deserialize(request["highlight"],
                typeof(SuperMap.IS.JavaScript.Highlight));
            Highlight aHighlight = SuperMap.IS.JavaScript.Highlight.ConvertTo(highlight);
            // A missing or empty query ends here with null, before any parsing.
            if (gsql == null || gsql.Length == 0)
            {
                return null;
            }
            // Constructing GSQL from the text makes its Parser available. Opertion is read from
            // that parser; when it is null, the plain where-clause path is taken below.
            SuperMap.IS.GSQLTypes.GSQL aGSQL = new SuperMap.IS.GSQLTypes.GSQL(amap, gsql, aHighlight);
            SuperMap.IS.GSQLTypes.GSQLParser parser = aGSQL.Parser;
            SuperMap.IS.GSQLTypes.Operation operation = parser.Opertion;
            QueryParam aQueryParam = null;
            string opName = null;
            // opName stays null when there is no operation. That null later routes the request to
            // QueryBySql.
            if (operation != null)
            {
                opName = operation.Name;
            }
            // This stage only builds the QueryParam; queries run in the second stage. The two
            // if-chains must therefore recognise the same operation names.
            try
            {
                // Without an operation, only the parser's WhereClause is used to prepare the
                // parameters.
                if (opName == null)
                {
                    aQueryParam = aGSQL.prepareSQLParam(parser.WhereClause);
                }
                else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_WITHIN))
                {
                    aQueryParam = aGSQL.prepareWithinParam(operation);
                }
                else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_AREA))
                {
                    aQueryParam = aGSQL.prepareAreaParam(operation);
                }
                else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_LENGTH))
                {
                    aQueryParam = aGSQL.prepareLengthParam(operation);
                }
                else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_DISTANCE))
                {
                    aQueryParam = aGSQL.prepareDistanceParam(operation);
                }
                else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_INTERSECTS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_CONTAINS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_OVERLAPS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_TOUCHS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_DISJOINT)
                )
                {
                    aQueryParam = aGSQL.populate();
                }
                else
                {
                    // An operation name not handled above yields null. A new GSQL function needs a
                    // branch here and a matching branch in the second stage.
                    return null;
                }
            }
            catch (Exception)
            {
                // Any exception thrown while preparing parameters is swallowed and reported to the
                // caller as null.
                return null;
            }

            ResultSet result = null;
            SuperMap.IS.JavaScript.ResultSet rest = null;
            try
            {
                // If a prepare method produced no parameters, the request ends with null.
                if (aQueryParam == null) { return null; }
                // Plain where-clause queries go straight to QueryBySql and return. Every later
                // line can therefore rely on opName not being null.
                if (opName == null)
                {//SQL Query
                    result = tcpMap.QueryBySql(aQueryParam);
                    rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
                    return SerializerInternal.Serialize(rest);
                }
                // For DISTANCE, the expected value after the operator is the distance. The operand
                // that is not the geometry field supplies the coordinate to measure from.
                if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_DISTANCE))
                {
                    string expectedvalue = operation.Expectedvalue;
                    // Trim runs outside the inner try. A null Expectedvalue therefore throws, and
                    // the outer catch turns that into null as well.
                    expectedvalue = expectedvalue.Trim();
                    MapCoord mapCoord = null;
                    double dis = 0;
                    try
                    {
                        // double.Parse is called without a format provider, so the server's
                        // current culture decides the decimal separator. Text that is not a number
                        // raises FormatException, and the request returns null.
                        dis = double.Parse(expectedvalue);
                    }
                    catch (FormatException)
                    {
                        return null;
                    }
                    System.Collections.IList aList = operation.Params;
                    // The operation must carry exactly MaxParams parameters. A null list or any
                    // other count returns null before any operand is read.
                    if (aList == null || aList.Count != operation.MaxParams)
                    {
                        return null;
                    }
                    // If the first parameter name equals the GEOMETRY constant, the other operand
                    // is at index 1; otherwise it is at index 0. For example, names (GEOMETRY,
                    // POINT) select Params[1], and names (POINT, GEOMETRY) select Params[0].
                    Object second = aList[SuperMap.IS.GSQLTypes.Constant_Fields.GEOMETRY.Equals(operation.ParamNames[0]) ? 1 : 0];
                    // A point is converted to a coordinate directly. Polygons and lines are
                    // reduced to the Center of their geometry, so in every case the distance is
                    // measured from one coordinate.
                    if (second is SuperMap.IS.GSQLTypes.Point)
                    {
                        SuperMap.IS.GSQLTypes.Point point = (SuperMap.IS.GSQLTypes.Point)second;
                        try
                        {
                            mapCoord = point.toMapCoord();
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                    else if (second is SuperMap.IS.GSQLTypes.Polygon)
                    {
                        SuperMap.IS.GSQLTypes.Polygon poly = (SuperMap.IS.GSQLTypes.Polygon)second;
                        try
                        {
                            mapCoord = poly.toGeometry().Center;
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // Any operand that is neither Point nor Polygon is cast to LineString. A
                        // value of another type makes the cast throw, and the outer catch returns
                        // null.
                        SuperMap.IS.GSQLTypes.LineString line = (SuperMap.IS.GSQLTypes.LineString)second;
                        try
                        {
                            mapCoord = line.toGeometry().Center;
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                    // The parsed distance is the search radius around mapCoord, through the same
                    // TcpMap call that QueryByCircle uses. The QueryParam prepared by
                    // prepareDistanceParam supplies the remaining query settings.
                    result = tcpMap.QueryByDistance(mapCoord, dis, aQueryParam);
                    rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
                    return SerializerInternal.Serialize(rest);
                }
                // The spatial predicates, now including WITHIN, are run only as true/false tests
                // compared against 1.
                if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_INTERSECTS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_CONTAINS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_OVERLAPS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_DISJOINT) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_TOUCHS) ||
                        opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_WITHIN))
                {
                    string op = operation.Operator;
                    int value = 0;
                    try
                    {
                        // Expectedvalue must be an integer. Text that does not parse, including
                        // null, returns null.
                        value = int.Parse(operation.Expectedvalue);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    // Only the form "= 1" is executed. Any other operator or value, for example "=
                    // 0" or "> 1", skips the block and reaches the return null below.
                    if ("=".Equals(op) && value == 1)
                    {
                        // Each predicate maps to one SpatialQueryMode: INTERSECTS to
                        // AreaIntersect, CONTAINS to Containing, TOUCHS to Touch, OVERLAPS to
                        // Overlap, WITHIN to ContainedBy, and the remaining DISJOINT to Disjoint.
                        // Every branch replaces the AreaIntersect initializer.
                        SpatialQueryMode aSpatialQueryMode = SpatialQueryMode.AreaIntersect;
                        if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_INTERSECTS))
                        { aSpatialQueryMode = SpatialQueryMode.AreaIntersect; }
                        else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_CONTAINS))
                        { aSpatialQueryMode = SpatialQueryMode.Containing; }
                        else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_TOUCHS))
                        { aSpatialQueryMode = SpatialQueryMode.Touch; }
                        else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_OVERLAPS))
                        { aSpatialQueryMode = SpatialQueryMode.Overlap; }
                        else if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_WITHIN))
                        { aSpatialQueryMode = SpatialQueryMode.ContainedBy; }
                        else { aSpatialQueryMode = SpatialQueryMode.Disjoint; }
                        string[] paramNames = operation.ParamNames;
                        System.Collections.IList paramValues = operation.Params;
                        // Two names and two values are required because the polygon is picked by
                        // position from the pair below.
                        if (paramNames == null || paramNames.Length < 2 || paramValues == null || paramValues.Count < 2)
                        {
                            return null;
                        }
                        SuperMap.IS.GSQLTypes.Polygon polygon;
                        // If the first name is the POLYGON constant, the polygon is Params[0];
                        // otherwise it is Params[1]. A non-polygon value at that index makes the
                        // cast throw, and the request returns null through the outer catch.
                        if (paramNames[0].Equals(SuperMap.IS.GSQLTypes.Constant_Fields.POLYGON))
                        {
                            polygon = (SuperMap.IS.GSQLTypes.Polygon)operation.Params[0];
                        }
                        else
                        {
                            polygon = (SuperMap.IS.GSQLTypes.Polygon)operation.Params[1];
                        }
                        // The polygon's vertex points, the prepared QueryParam and the mapped mode
                        // are passed to QueryByPolygon. The operand is compared with the map
                        // features through that mode.
                        result = tcpMap.QueryByPolygon(polygon.toGeometry().Points, aQueryParam, aSpatialQueryMode);
                        rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
                        return SerializerInternal.Serialize(rest);
                    }
                    return null;
                }

                // Only AREA and LENGTH reach this line, because every other name either returned
                // above or was rejected in the first stage. Their parameters come from
                // prepareAreaParam or prepareLengthParam and run as an SQL query.
                result = tcpMap.QueryBySql(aQueryParam);
            }
            catch (Exception)
            {
                // Exceptions from any TcpMap call in the block above are swallowed and become a
                // null response.
                return null;
            }

            // opName cannot be null here, because the plain SQL case always returns inside the
            // try.
            if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_AREA) ||
                    opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_LENGTH))
            {
                rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
                return SerializerInternal.Serialize(rest);
            }
            else
            {
                if (opName.Equals(SuperMap.IS.GSQLTypes.GSQLConstant_Fields.GEO_FUNCTION_DISTANCE))
                {
                    result = aGSQL.queryByDistance(result, operation);
                }
                else
                {
                    result = null;
                }
                rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
                return SerializerInternal.Serialize(rest);
            }
        }

        /// <summary>
        /// Builds the statistics request from the "statisticsQueryParam" JSON and the shared
        /// userID, trackingLayerIndex and keepHighlight defaults. The client object is passed as is
        /// to the public StatisticsQuery.
        /// </summary>
        private string StatisticsQuery(IHttpRequest request)
        {
            string amap = request["map"];
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            int trackingLayerIndex = -1;
            if (!int.TryParse(request["trackingLayerIndex"], System.Globalization.NumberStyles.Integer,
                System.Globalization.NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }
            SuperMap.IS.JavaScript.StatisticsQueryParam jStatisticssQueryParam = (SuperMap.IS.JavaScript.StatisticsQueryParam)DeserializerInternal.Deserialize(
                request["statisticsQueryParam"],typeof(SuperMap.IS.JavaScript.StatisticsQueryParam));
            SuperMap.IS.JavaScript.StatisticsQueryParam.ConvertTo(jStatisticssQueryParam);
            SuperMap.IS.JavaScript.ResultSet res = StatisticsQuery(amap, jStatisticssQueryParam, userID, trackingLayerIndex, keepHighlight);
            return SerializerInternal.Serialize(res);
        }

        /// <summary>
        /// 按点查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="point">地图地理坐标。</param>
        /// <param name="tolerance">按点查询时的最大容限距离，以像素为单位。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryByPoint(string map, SuperMap.IS.JavaScript.MapCoord point, double tolerance,
            SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // A trackingLayerIndex below -1, which the wrappers produce for a missing or invalid
            // value, opens the map by name alone. An index of -1 or more uses the overload that
            // also takes the index, userID and keepHighlight.
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            // The client coordinate and query parameters are converted to server types before the
            // query. The tolerance is passed through unchanged.
            MapCoord aMapCoord = SuperMap.IS.JavaScript.MapCoord.ConvertTo(point);
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            ResultSet result = tcpMap.QueryByPoint(aMapCoord, tolerance, aQueryParam);
            // The server ResultSet is converted back to the client type, and serialization is left
            // to the caller. That lets the public method be called directly as well as through the
            // HTTP wrapper.
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 按线查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="points">地图地理坐标。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryByLine(string map, SuperMap.IS.JavaScript.MapCoord[] points,
            SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            // Each vertex is converted into a new array of the same length. A null points array
            // throws at Length, and an empty array produces an empty coordinate list.
            MapCoord[] aMapCoords = new MapCoord[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                aMapCoords[i] = SuperMap.IS.JavaScript.MapCoord.ConvertTo(points[i]);
            }
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // The spatial relation is fixed to AreaIntersect here. Unlike QueryByGeometry, the
            // caller cannot choose another mode.
            ResultSet result = tcpMap.QueryByLine(aMapCoords, aQueryParam, SpatialQueryMode.AreaIntersect);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 按SQL查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryBySql(string map, SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            // Map selection follows the same -1 boundary: values of -2 and below open the map by
            // name only.
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }
            // Apart from the map, the converted queryParam is the only input to QueryBySql.
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            ResultSet result = tcpMap.QueryBySql(aQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 按矩形查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="mapRect">地图矩形。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryByRect(string map, SuperMap.IS.JavaScript.MapRect mapRect, SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            // The rectangle is converted to the server MapRect and passed with the converted query
            // parameters. No spatial mode is supplied for a rectangle query.
            MapRect aMapRect = SuperMap.IS.JavaScript.MapRect.ConvertTo(mapRect);
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            ResultSet result = tcpMap.QueryByRect(aMapRect, aQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 按多边形查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="points">顶点坐标数组。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryByPolygon(string map, SuperMap.IS.JavaScript.MapCoord[] points, SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            // Vertices are converted one by one as in QueryByLine, and points must not be null for
            // the same reason.
            MapCoord[] aMapCoords = new MapCoord[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                aMapCoords[i] = SuperMap.IS.JavaScript.MapCoord.ConvertTo(points[i]);
            }
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // The mode is fixed to AreaIntersect, so polygon queries always use that relation
            // regardless of the request.
            ResultSet result = tcpMap.QueryByPolygon(aMapCoords, aQueryParam, SpatialQueryMode.AreaIntersect);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 按圆查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="center">圆心坐标。</param>
        /// <param name="radius">半径大小。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryByCircle(string map, SuperMap.IS.JavaScript.MapCoord center, double radius,
            SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            MapCoord mapCoord = SuperMap.IS.JavaScript.MapCoord.ConvertTo(center);
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // A circle query runs as a distance query, with radius as the distance from the
            // converted center. A request whose radius failed to parse therefore searches at a
            // distance of 0.
            ResultSet result = tcpMap.QueryByDistance(mapCoord, radius, aQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 按几何对象查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="geometry">几何对象。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="spatialQueryMode">空间查询模式。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet QueryByGeometry(string map, SuperMap.IS.JavaScript.Geometry geometry, SuperMap.IS.JavaScript.QueryParam queryParam,
            int spatialQueryMode, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            Geometry aGeometry = SuperMap.IS.JavaScript.Geometry.ConvertTo(geometry);
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // The integer mode is cast straight to SpatialQueryMode. C# accepts any integer in
            // that cast without checking, so clients must send the numeric value of an existing
            // member; the wrapper's default is 0.
            ResultSet result = tcpMap.QueryByGeometry(aGeometry, aQueryParam, (SpatialQueryMode)spatialQueryMode);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 精确查找，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet Find(string map, SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // Find receives only the converted query parameters. No geometry or tolerance is
            // involved.
            ResultSet result = tcpMap.Find(aQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 近似查找，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="point">一地图地理坐标。</param>
        /// <param name="tolerance">查询对象的最大容限距离。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet FindNearest(string map, SuperMap.IS.JavaScript.MapCoord point, double tolerance,
            SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            MapCoord aMapCoord = SuperMap.IS.JavaScript.MapCoord.ConvertTo(point);
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // The converted point and the unchanged tolerance select the nearest features. The
            // JavaScript ResultSet returned is built from the server result.
            ResultSet result = tcpMap.FindNearest(aMapCoord, tolerance, aQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 近似查找,并且返回查询对象的边界消息，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="point">地图地理坐标。</param>
        /// <param name="tolerance">查询对象的最大容限距离。</param>
        /// <param name="queryParam">查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet FindNearestWithBounds(string map, SuperMap.IS.JavaScript.MapCoord point, double tolerance,
            SuperMap.IS.JavaScript.QueryParam queryParam, string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }

            MapCoord aMapCoord = SuperMap.IS.JavaScript.MapCoord.ConvertTo(point);
            QueryParam aQueryParam = SuperMap.IS.JavaScript.QueryParam.ConvertTo(queryParam);
            // Takes the same inputs as FindNearest and calls FindNearestWithBounds on the TcpMap.
            ResultSet result = tcpMap.FindNearestWithBounds(aMapCoord, tolerance, aQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }

        /// <summary>
        /// 统计查询，返回查询结果集。
        /// </summary>
        /// <param name="map">指定地图的名字。</param>
        /// <param name="statisticsQueryParam">统计查询参数。</param>
        /// <param name="userID">用户标识 ID，用于取得图层的配置信息。</param>
        /// <param name="trackingLayerIndex">跟踪图层的索引号，指定查询图层。</param>
        /// <param name="keepHighlight">指定在执行本查询操作后是否保留地图上已存在的高亮显示内容。</param>
        /// <returns>返回查询结果集。</returns>
        public SuperMap.IS.JavaScript.ResultSet StatisticsQuery(string map, SuperMap.IS.JavaScript.StatisticsQueryParam statisticsQueryParam,
            string userID, int trackingLayerIndex, bool keepHighlight)
        {
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }
            // The client statistics parameters are converted here, right before the query. The
            // server ResultSet is converted back to the client type on the following lines.
            StatisticsQueryParam aStatisticsQueryParam = SuperMap.IS.JavaScript.StatisticsQueryParam.ConvertTo(statisticsQueryParam);
            ResultSet result = tcpMap.StatisticsQuery(aStatisticsQueryParam);
            SuperMap.IS.JavaScript.ResultSet rest = SuperMap.IS.JavaScript.ResultSet.ConvertFrom(result);
            return rest;
        }
    }
}
