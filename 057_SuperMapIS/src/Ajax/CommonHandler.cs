/*
 * Serves a browser map client over HTTP: ProcessRequest reads the "method" parameter, applies a
 * token check to methods outside a fixed list, and dispatches to a private overload that parses
 * raw request strings. That overload calls a public namesake, which converts JavaScript.* objects
 * to SuperMap.IS.Utility objects, calls a TcpMap built by Helper and converts the reply back.
 * Layer sets and geometry sets are kept in HttpRuntime.Cache: UpdateLayers and UpdateGeometry
 * return cache keys, and GetUrl, GetMapImage and QueryGeomtryByPoint read those keys back, so a
 * key must be issued before it is used. Any exception becomes a JSON ExceptionEventArguments reply
 * instead of an HTTP error.
 */
using System;
using System.Web;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using System.Globalization;
using System.Web.Configuration;
using SuperMap.IS.JavaScript;
using SuperMap.IS.MapCache;
using Internal.AjaxPro;
using System.Drawing;
using System.IO;
using Map = SuperMap.IS.Utility;
using System.Configuration;


namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// Handles each request in ProcessRequest and keeps little state of its own: the static
    /// s_LockTarget guards both HttpRuntime.Cache fills, and the instance field
    /// c_transparentBackColor is written by GetMapImage. Every public method builds its own TcpMap
    /// through Helper, so no connection object is held between calls.
    /// </summary>
    public class CommonHandler: IHttpHandler
    {
        #region IHttpHandler 成员

        /// <summary>
        /// Returning true lets ASP.NET keep one instance and give it later requests, so an instance
        /// field such as c_transparentBackColor keeps the value the previous transparent
        /// GetMapImage call left in it.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        private static bool OpenISDebugMode
        {
            get
            {
                // The setting is read again on every access, so a change in appSettings takes
                // effect without restarting. A missing value or anything other than a boolean
                // string makes TryParse fail and leaves bOpen false. Only UpdateLayers reads this
                // flag.
                string strDebugMode = ConfigurationManager.AppSettings["OpenISDebugMode"];
                bool bOpen = false;
                bool.TryParse(strDebugMode, out bOpen);
                return bOpen;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            // A null wrapper means there is nothing to answer, so the method returns without
            // writing any body.
            IHttpContext imapContext = HttpContextManager.Receive(context);
            if (imapContext == null)
            {
                return;
            }

            string response = string.Empty;
            string strMethod = imapContext.Request["method"];
            string strError = string.Empty;
            // The methods in this list skip the token check. Any other method, including an
            // unknown name, is served only when Helper.IsHandlerSecurity accepts the
            // "handlerSecurity" parameter; on refusal it fills strError. Because of the && chain,
            // IsHandlerSecurity is called only for unlisted methods. For example, "GetMapImage"
            // goes straight to the switch, while "ClearCache" with a rejected token gets the error
            // JSON and never reaches the switch.
            if (strMethod != "GetOverview" && strMethod != "GetMapStatus" && strMethod != "UpdateLayers" &&
                strMethod != "GetMapNames" && strMethod != "GetGeometryImage" && strMethod != "GetTrackingLayerImage" &&
                strMethod != "GetMapImage" && strMethod != "GetUrl" && strMethod != "GetMapImageByDpi" &&
                strMethod != "GetResource" && strMethod != "ClearHighlight" &&
                !Helper.IsHandlerSecurity(imapContext.Request["handlerSecurity"], strMethod, ref strError))
            {
                // Uses the same ExceptionEventArguments shape as the catch block, so the client
                // reads a refused token and a thrown exception the same way.
                var e = new JavaScript.ExceptionEventArguments();
                e.error = strError;

                string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(e);
                imapContext.Write(jsonResult);
                return;
            }

            try
            {
                // An unmatched method name leaves response as string.Empty, which is written as an
                // empty body. ClearHighlight returns nothing, so a successful ClearHighlight also
                // answers with an empty body.
                switch (strMethod)
                {
                    case "GetMapNames":
                        response = GetMapNames(imapContext.Request);
                        break;
                    case "GetMapStatus":
                        response = GetMapStatus(imapContext.Request);
                        break;
                    case "MeasureDistance":
                        response = MeasureDistance(imapContext.Request);
                        break;
                    case "MeasureArea":
                        response = MeasureArea(imapContext.Request);
                        break;
                    case "GetOverview":
                        response = GetOverview(imapContext.Request);
                        break;
                    case "GetResource":
                        response = GetResource(imapContext.Request);
                        break;
                    case "GetGeometryImage":
                        response = GetGeometryImage(imapContext.Request);
                        break;
                    case "UpdateLayers":
                        response = UpdateLayers(imapContext.Request);
                        break;
                    case "UpdateGeometry":
                        response = UpdateGeometry(imapContext.Request);
                        break;
                    case "GetTrackingLayerImage":
                        response = GetTrackingLayerImage(imapContext.Request);
                        break;
                    case "ClearHighlight":
                        ClearHighlight(imapContext.Request);
                        break;
                    case "GetEntity":
                        response = GetEntity(imapContext.Request);
                        break;
                    case "GetEntities":
                        response = GetEntities(imapContext.Request);
                        break;
                    case "GetUrl":
                        response = GetUrl(imapContext.Request);
                        break;
                    case "GetMapImage":
                        response = GetMapImage(imapContext.Request);
                        break;
                    case "GetMapImageByDpi":
                        response = GetMapImageByDpi(imapContext.Request);
                        break;
                    case "GetWorkspaceInfo":
                        response = GetWorkspaceInfo(imapContext.Request);
                        break;
                    case "GetDatasetInfo":
                        response = GetDatasetInfo(imapContext.Request);
                        break;
                    case "ClearCache":
                        response = ClearCache(imapContext.Request);
                        break;
                    case "ConnectDatasources":
                        response = ConnectDatasources(imapContext.Request);
                        break;
                    case "GetFieldInfo":
                        response = GetFieldInfo(imapContext.Request);
                        break;
                    case "MakeDefaultDotDensityTheme":
                        response = MakeDefaultDotDensityTheme(imapContext.Request);
                        break;
                    case "MakeDefaultGraduatedSymbolTheme":
                        response = MakeDefaultGraduatedSymbolTheme(imapContext.Request);
                        break;
                    case "MakeDefaultGraphTheme":
                        response = MakeDefaultGraphTheme(imapContext.Request);
                        break;
                    case "MakeDefaultRangeTheme":
                        response = MakeDefaultRangeTheme(imapContext.Request);
                        break;
                    case "MakeDefaultUniqueTheme":
                        response = MakeDefaultUniqueTheme(imapContext.Request);
                        break;
                    case "MakeDefaultGridRangeTheme":
                        response = MakeDefaultGridRangeTheme(imapContext.Request);
                        break;
                    case "CustomInvoke":
                        response = CustomInvoke(imapContext.Request);
                        break;
                    case "GetServerInfo":
                        response = GetServerInfo(imapContext.Request);
                        break;
                    case "QueryGeomtryByPoint":
                        response = QueryGeomtryByPoint(imapContext.Request);
                        break;
                    case "OpenDatasource":
                        response = OpenDatasource(imapContext.Request);
                        break;
                    case "CloseDatasource":
                        response = CloseDatasource(imapContext.Request);
                        break;
                    case "RefreshDatasource":
                        response = RefreshDatasource(imapContext.Request);
                        break;
                }
                bool bMapAgent = false;
                // The MapAgent setting is read on each request. A missing or unparsable value
                // leaves it false, and no URL is rewritten.
                bool.TryParse(WebConfigurationManager.AppSettings["MapAgent"], out bMapAgent);
                if (bMapAgent)
                {
                    // Rewrites only methods whose results carry host URLs; GetTrackingLayerImage
                    // and the rest pass through unchanged. GetOverview and GetGeometryImage return
                    // JSON objects, so they are deserialized, have one URL field replaced and are
                    // serialized again. GetResource, GetUrl, GetMapImage and GetMapImageByDpi
                    // return plain strings and are converted directly.
                    switch (strMethod)
                    {
                        case "GetOverview":
                            // If the earlier step returned string.Empty, for example GetOverview
                            // without viewer sizes, the deserialized object can be null. The field
                            // access then throws, and the catch below turns that into an error
                            // reply.
                            JavaScript.Overview overview = JavaScriptDeserializer.Deserialize(response, typeof(JavaScript.Overview)) as JavaScript.Overview;
                            overview.url = Helper.HostUrlConvertToAgentUrl(overview.url, context.Request.ApplicationPath);
                            response = JavaScriptSerializer.Serialize(overview);
                            break;
                        case "GetResource":
                            response = Helper.HostUrlConvertToAgentUrl(response, context.Request.ApplicationPath);
                            break;
                        case "GetGeometryImage":
                            JavaScript.GeometryImage geometryImage = JavaScriptDeserializer.Deserialize(response, typeof(JavaScript.GeometryImage)) as JavaScript.GeometryImage;
                            geometryImage.geometryUrl = Helper.HostUrlConvertToAgentUrl(geometryImage.geometryUrl, context.Request.ApplicationPath);
                            response = JavaScriptSerializer.Serialize(geometryImage);
                            break;
                        case "GetUrl":
                            response = Helper.HostUrlConvertToAgentUrl(response, context.Request.ApplicationPath);
                            break;
                        case "GetMapImage":
                            response = Helper.HostUrlConvertToAgentUrl(response, context.Request.ApplicationPath);
                            break;
                        case "GetMapImageByDpi":
                            response = Helper.HostUrlConvertToAgentUrl(response, context.Request.ApplicationPath);
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Exceptions from parsing, from Helper, from TcpMap or from the agent rewrite all
                // end here. Their message is sent as JSON, so the client always receives a body
                // rather than a failed request.
                var excResult = new JavaScript.ExceptionEventArguments();
                excResult.error = exp.Message;
                response = Internal.AjaxPro.JavaScriptSerializer.Serialize(excResult);
            }
            // Every path that reaches the dispatch writes exactly once, here. The early returns
            // above write either nothing (null context) or the security error.
            imapContext.Write(response);
            return;
        }

        private string MeasureDistance(IHttpRequest request)
        {
            // "points" must be a JSON array of map coordinates. It is deserialized before any
            // other parameter is read, so a malformed array fails here and is reported through
            // ProcessRequest's catch.
            string strPoints = request["points"];
            JavaScript.MapCoord[] points = (JavaScript.MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(strPoints, typeof(JavaScript.MapCoord[]));
            // A null or one-point array cannot give a distance, so the literal JSON text "null" is
            // returned without contacting the map server.
            if (points == null || points.Length < 2)
            {
                return "null";
            }

            int trackingLayerIndex = -1;
            string userID = string.Empty;
            userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                // Trim('"') removes leading and trailing double quotes only, so a value sent as
                // "\"u1\"" becomes u1 and an unquoted value is left as it is.
                userID = userID.Trim('"');
            }

            // The invariant culture makes "3" parse the same on every server locale. When parsing
            // fails, -2 is stored as a marker: the public overload treats any index below -1 as
            // "no tracking layer" and builds a plain TcpMap(map), while -1, 0, 3 and so on go to
            // the tracking-layer variant together with userID and keepHighlight.
            if (!int.TryParse(request["trackingLayerIndex"],
                NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            // bool.TryParse writes false when it fails, so the value is set back to true: a
            // missing or unreadable keepHighlight means the highlight is kept.
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }

            bool isHighlight = true;
            string map = request["map"];
            JavaScript.MeasureResult mr = null;
            // The two parameters choose the overload. If both are sent, both measurements run and
            // the isHighlight result replaces the highlight one. If neither is sent, mr stays null
            // and the reply is the serialized null.
            if (request["highlight"] != null)
            {
                string strHighlight = request["highlight"];
                JavaScript.Highlight highlight = (JavaScript.Highlight)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(strHighlight, typeof(JavaScript.Highlight));

                mr = MeasureDistance(map, points, userID, trackingLayerIndex, highlight, keepHighlight);
            }
            if (request["isHighlight"] != null)
            {
                // If isHighlight is present but unparsable, TryParse leaves it false, so the
                // measured points are not highlighted.
                bool.TryParse(request["isHighlight"], out isHighlight);

                mr = MeasureDistance(map, points, userID, trackingLayerIndex, isHighlight, keepHighlight);
            }

            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(mr);
            return jsonResult;
        }

        private string MeasureArea(IHttpRequest request)
        {
            string strPoints = request["points"];
            JavaScript.MapCoord[] points = (JavaScript.MapCoord[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(strPoints, typeof(JavaScript.MapCoord[]));

            // The same two-point minimum as MeasureDistance applies before anything else is
            // parsed, and the same literal "null" is returned.
            if (points == null || points.Length < 2)
            {
                return "null";
            }
            int trackingLayerIndex = -1;
            string map = request["map"];

            string userID = string.Empty;
            userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }

            if (!int.TryParse(request["trackingLayerIndex"],
                NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                // The -2 marker has the same meaning as in MeasureDistance: no tracking layer is
                // attached to the TcpMap used for the area calculation.
                trackingLayerIndex = -2;
            }
            bool keepHighlight = true;
            if (!bool.TryParse(request["keepHighlight"], out keepHighlight))
            {
                keepHighlight = true;
            }

            bool isHighlight = true;
            JavaScript.MeasureResult mr = null;
            // Overload choice follows MeasureDistance: highlight selects the Highlight-object
            // overload, isHighlight selects the boolean overload, and isHighlight wins when both
            // are sent.
            if (request["highlight"] != null)
            {
                string strHighlight = request["highlight"];
                JavaScript.Highlight highlight = (JavaScript.Highlight)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(strHighlight, typeof(JavaScript.Highlight));

                mr = MeasureArea(map, points, userID, trackingLayerIndex, highlight, keepHighlight);
            }
            if (request["isHighlight"] != null)
            {
                bool.TryParse(request["isHighlight"], out isHighlight);
                mr = MeasureArea(map, points, userID, trackingLayerIndex, isHighlight, keepHighlight);
            }
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(mr);
            return jsonResult;
        }

        private string GetMapStatus(IHttpRequest request)
        {
            string map = request["map"];
            int tileSize = 0;
            // A missing or non-numeric tileSize falls back to 256. The public method uses it as
            // both tile width and tile height when it asks for the cached reference bounds.
            if (!int.TryParse(request["tileSize"], out tileSize))
            {
                tileSize = 256;
            }
            bool returnLayers = false;
            // The initial false is overwritten by TryParse, and a failed parse then sets true.
            // Layers and themes are therefore returned unless the client explicitly sends "false".
            if (!bool.TryParse(request["returnLayers"], out returnLayers))
            {
                returnLayers = true;
            }
            bool returnThemes = false;
            if (!bool.TryParse(request["returnThemes"], out returnThemes))
            {
                returnThemes = true;
            }
            var ms = GetMapStatus(map, tileSize, returnLayers, returnThemes);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(ms);
            return jsonResult;
        }
        private string GetMapNames(IHttpRequest request)
        {
            // The request is not read: the list of names is the same for every caller and is
            // serialized as a JSON string array.
            string[] names = GetMapNames();
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(names);
            return jsonResult;
        }
        private string GetOverview(IHttpRequest request)
        {
            // Two input forms are accepted. An "overview" JSON object is used as sent. Without it,
            // an Overview is built from "id", "viewerWidth" and "viewerHeight". A missing width or
            // height returns string.Empty instead of throwing.
            string mapName = request["map"];

            string strOverview = request["overview"];
            JavaScript.Overview overview = null;
            string id = string.Empty;
            if (string.IsNullOrEmpty(strOverview))
            {
                // The id is read only in this branch. When a full "overview" object is sent, id
                // stays empty and the reply's id is blank.
                id = request["id"];
                if (!string.IsNullOrEmpty(id))
                {
                    id = id.Trim('"');
                }
                int viewerWidth = 0;
                if (!int.TryParse(request["viewerWidth"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out viewerWidth))
                {
                    return string.Empty;
                }
                int viewerHeigth = 0;
                // Tries "viewerHeight" first and then "viewerHeigth", so clients that use either
                // key are served. string.Empty is returned only when neither key parses.
                if (!int.TryParse(request["viewerHeight"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out viewerHeigth) &&
                    !int.TryParse(request["viewerHeigth"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out viewerHeigth))
                {
                    return string.Empty;
                }
                // The viewer rectangle always starts at pixel (0,0). For example, width 200 and
                // height 150 give leftTop (0,0) and rightBottom (200,150).
                overview = new JavaScript.Overview();
                overview.mapName = mapName;
                overview.viewer = new JavaScript.PixelRect();
                overview.viewer.leftTop = new JavaScript.PixelCoord();
                overview.viewer.leftTop.x = 0;
                overview.viewer.leftTop.y = 0;
                overview.viewer.rightBottom = new JavaScript.PixelCoord();
                overview.viewer.rightBottom.x = viewerWidth;
                overview.viewer.rightBottom.y = viewerHeigth;
            }
            else
            {
                overview = (JavaScript.Overview)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["overview"], typeof(JavaScript.Overview));
                if (overview == null)
                {
                    return string.Empty;
                }
            }

            // The public GetOverview returns a new object converted from the server reply, so the
            // id has to be copied onto that result after the call.
            JavaScript.Overview newOverview = GetOverview(mapName, overview);
            newOverview.id = id;
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(newOverview);
            return jsonResult;
        }

        private string GetResource(IHttpRequest request)
        {
            string strResourceParam = request["resourceParam"];
            // The reply is already a JSON string from the public GetResource, so it is returned as
            // it is and not serialized a second time.
            JavaScript.ResourceParam resourceParam = (JavaScript.ResourceParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(strResourceParam, typeof(JavaScript.ResourceParam));
            string map = request["map"];
            string resJson = GetResource(map, resourceParam);
            return resJson;
        }

        private string GetGeometryImage(IHttpRequest request)
        {
            JavaScript.GeometryParam geometryParam = (JavaScript.GeometryParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["geometryParam"], typeof(JavaScript.GeometryParam));
            string map = request["map"];

            JavaScript.GeometryImage geometryImage = GetGeometryImage(map, geometryParam);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(geometryImage);
            return jsonResult;
        }

        private string UpdateLayers(IHttpRequest request)
        {
            string layers = request["layers"];
            string layersKey = request["layersKey"];

            bool bModifiedByServer = false;
            // A missing or unreadable flag leaves bModifiedByServer false, so the server-side
            // image cache is not cleared.
            bool.TryParse(request["bModifiedByServer"], out bModifiedByServer);
            string map = request["map"];
            string newLayerKey = UpdateLayers(map, layers, layersKey, bModifiedByServer);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(newLayerKey);
            return jsonResult;
        }

        private string UpdateGeometry(IHttpRequest request)
        {
            string geometryIDs = request["geometryIDs"];
            string geometries = request["geometries"];
            string defaultStyle = request["defaultStyle"];
            string geometrystyles = request["geometrystyles"];
            string geometryIndexs = request["geometryIndexs"];
            // Without geometries nothing can be stored, so string.Empty is returned before any
            // parameter is deserialized. geometryIDs has no such check and is deserialized as
            // sent.
            if (string.IsNullOrEmpty(geometries))
            {
                return string.Empty;
            }
            string[] geomotryIDs = (string[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(geometryIDs, typeof(string[]));
            JavaScript.Geometry[] g = (JavaScript.Geometry[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(geometries, typeof(JavaScript.Geometry[]));
            JavaScript.Style style = null;
            // The default style, per-geometry styles and display indexes are optional; each stays
            // null when its parameter is empty, and the public method passes those nulls on.
            if (!string.IsNullOrEmpty(defaultStyle))
            {
                style = (JavaScript.Style)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(defaultStyle, typeof(JavaScript.Style));
            }
            JavaScript.Style[] cStyle = null;
            if (!string.IsNullOrEmpty(geometrystyles))
            {
                cStyle = (JavaScript.Style[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(geometrystyles, typeof(JavaScript.Style[]));
            }
            int[] indexs = null;
            if (!string.IsNullOrEmpty(geometryIndexs))
            {
                indexs = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(geometryIndexs, typeof(int[]));
            }

            string newGeometryKey = UpdateGeometry(geomotryIDs, g, style, cStyle, indexs);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(newGeometryKey);
            return jsonResult;
        }

        private string GetTrackingLayerImage(IHttpRequest request)
        {
            string map = request["map"];

            int mapWidth = 0;
            // All six numeric parameters are required, and the first one that fails to parse ends
            // the call with string.Empty. The integers are parsed with the server's current
            // culture, while the doubles use the invariant culture, so "1.5" always means one and
            // a half.
            if (!int.TryParse(request["mapWidth"], out mapWidth))
            {
                return string.Empty;
            }
            int mapHeight = 0;
            if (!int.TryParse(request["mapHeight"], out mapHeight))
            {
                return string.Empty;
            }
            int trackingLayerIndex = 0;
            if (!int.TryParse(request["trackingLayerIndex"], out trackingLayerIndex))
            {
                return string.Empty;
            }
            double mapScale = 0d;
            if (!double.TryParse(request["mapScale"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out mapScale))
            {
                return string.Empty;
            }
            double centerX = 0;
            if (!double.TryParse(request["centerX"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out centerX))
            {
                return string.Empty;
            }
            double centerY = 0;
            if (!double.TryParse(request["centerY"], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out centerY))
            {
                return string.Empty;
            }
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }
            // The public method already returns a JSON-serialized URL string, so it is passed back
            // unchanged.
            string url = GetTrackingLayerImage(map, mapScale, centerX, centerY, mapWidth, mapHeight,
                userID, trackingLayerIndex);
            return url;
        }

        private void ClearHighlight(IHttpRequest request)
        {
            string map = request["map"];
            int trackingLayerIndex = 0;
            // A missing index or a missing userID ends the call silently. ProcessRequest then
            // writes an empty body, so the client cannot tell a skipped call from a completed one.
            if (!int.TryParse(request["trackingLayerIndex"],
                NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out trackingLayerIndex))
            {
                return;
            }
            string userID = request["userID"];
            if (string.IsNullOrEmpty(userID))
            {
                return;
            }
            userID = userID.Trim('"');
            ClearHighlight(map, userID, trackingLayerIndex);
            return;
        }

        private string GetEntity(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            int id = 0;
            // A missing or non-numeric id leaves id at 0, and entity 0 is requested from the
            // layer.
            int.TryParse(request["id"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out id);
            var entity = GetEntity(map, layerName, id);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(entity);
            return jsonResult;
        }
        private string GetEntities(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            // "ids" must be a JSON integer array; it is handed to the server as deserialized,
            // without a null check.
            int[] ids = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["ids"], typeof(int[]));
            var entity = GetEntities(map, layerName, ids);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(entity);
            return jsonResult;
        }

        private string GetUrl(IHttpRequest request)
        {
            string mapCenter = request["mapCenter"];
            string viewer = request["viewer"];
            string mapScale = request["mapScale"];
            string viewBounds = request["viewBounds"];
            string map = request["map"];
            string layersKey = request["layersKey"];

            JavaScript.MapCoord p = (JavaScript.MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(mapCenter, typeof(JavaScript.MapCoord));
            JavaScript.PixelRect p2 = (JavaScript.PixelRect)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(viewer, typeof(JavaScript.PixelRect));
            double dmapScale = 0;
            // An unparsable scale leaves dmapScale at 0. The point, viewer and bounds are
            // deserialized without checks and passed to the public GetUrl.
            double.TryParse(mapScale, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out dmapScale);
            JavaScript.MapRect r = (JavaScript.MapRect)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(viewBounds, typeof(JavaScript.MapRect));

            string url = GetUrl(map, p, dmapScale, p2, r, layersKey);
            return url;
        }

        private string GetMapImage(IHttpRequest request)
        {
            JavaScript.MapParamForJS mapParam = (JavaScript.MapParamForJS)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["mapParam"], typeof(JavaScript.MapParamForJS));
            string trackingLayerHistoryIndex = request["trackingLayerHistoryIndex"];
            string userId = request["userId"];

            int index = 0;
            // Without a parsable history index, -1 is passed. The raw URL string from the public
            // method is returned, and ProcessRequest may convert it to an agent URL.
            if (!int.TryParse(trackingLayerHistoryIndex, out index))
            {
                index = -1;
            }

            string layersKey = request["layersKey"];

            string url = GetMapImage(mapParam, index, userId, layersKey);
            return url;
        }

        private string GetMapImageByDpi(IHttpRequest request)
        {
            JavaScript.MapParamForJS mapParam = (JavaScript.MapParamForJS)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["mapParam"], typeof(JavaScript.MapParamForJS));
            int imageDpi = 0;
            // A missing or unparsable dpi leaves imageDpi at 0, and that value is passed to the
            // map server as it is.
            int.TryParse(request["imageDpi"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out imageDpi);
            string url = GetMapImageByDpi(mapParam, imageDpi);
            return url;
        }

        private string GetWorkspaceInfo(IHttpRequest request)
        {
            string map = request["map"];
            var workspaceInfo = GetWorkspaceInfo(map);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(workspaceInfo);
            return jsonResult;
        }

        private string GetDatasetInfo(IHttpRequest request)
        {
            // Both the datasource and the dataset descriptions arrive as JSON objects and are
            // deserialized before the public method converts them to server types.
            var datasource = (JavaScript.Datasource)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["datasource"], typeof(JavaScript.Datasource));
            var dataset = (JavaScript.Dataset)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["dataset"], typeof(JavaScript.Dataset));
            string map = request["map"];

            var datasetInfo = GetDatasetInfo(map, datasource, dataset);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(datasetInfo);
            return jsonResult;
        }

        private string ClearCache(IHttpRequest request)
        {
            string mapName = request["mapName"];
            // Quotes are stripped from both names. map is required: without it the reply is a
            // serialized false and the server is not contacted. mapName and mapRect are optional
            // and pick how much cache is cleared.
            if (!string.IsNullOrEmpty(mapName))
            {
                mapName = mapName.Trim('"');
            }
            string map = request["map"];
            if (!string.IsNullOrEmpty(map))
            {
                map = map.Trim('"');
            }
            else
            {
                return Internal.AjaxPro.JavaScriptSerializer.Serialize(false);
            }
            JavaScript.MapRect rect = null;
            if (!string.IsNullOrEmpty(request["mapRect"]))
            {
                rect = (JavaScript.MapRect)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["mapRect"], typeof(JavaScript.MapRect));
            }

            bool bRet = ClearCache(map, mapName, rect);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bRet);
        }

        private string ConnectDatasources(IHttpRequest request)
        {
            // Takes no parameters from the request; the server's boolean reply is serialized as
            // true or false.
            bool bRet = ConnectDatasources();
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bRet);
        }

        private string OpenDatasource(IHttpRequest request)
        {
            // The whole datasource description arrives as one JSON object. A null result makes the
            // public OpenDatasource return false without calling the server.
            JavaScript.DatasourceParam datasourceParam = (JavaScript.DatasourceParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["datasourceParam"]
                , typeof(JavaScript.DatasourceParam));
            bool bRet = OpenDatasource(datasourceParam);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bRet);
        }

        private string CloseDatasource(IHttpRequest request)
        {
            string alias = request["alias"];
            // Quotes are stripped from the alias. A missing alias stays null, and the public
            // CloseDatasource answers false for it.
            if (!string.IsNullOrEmpty(alias))
            {
                alias = alias.Trim('"');
            }
            bool bRet = CloseDatasource(alias);
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bRet);
        }

        private string RefreshDatasource(IHttpRequest request)
        {
            bool bRet = RefreshDatasource();
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(bRet);
        }

        private string GetFieldInfo(IHttpRequest request)
        {
            string map = request["map"];
            string dataset = request["dataset"];
            // Missing dataset or field names become string.Empty rather than null, so the server
            // always receives two non-null strings.
            if (!string.IsNullOrEmpty(dataset))
            {
                dataset = dataset.Trim('"');
            }
            else
            {
                dataset = string.Empty;
            }
            string fieldName = request["fieldName"];
            if (!string.IsNullOrEmpty(fieldName))
            {
                fieldName = fieldName.Trim('"');
            }
            else
            {
                fieldName = string.Empty;
            }

            var getFieldResult = GetFieldInfo(map, dataset, fieldName);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(getFieldResult);
            return jsonResult;
        }
        private string MakeDefaultDotDensityTheme(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            else
            {
                // Missing layer names and expressions become string.Empty, so the theme request
                // always carries non-null strings.
                layerName = string.Empty;
            }
            string expression = request["expression"];
            if (!string.IsNullOrEmpty(expression))
            {
                expression = expression.Trim('"');
            }
            else
            {
                expression = string.Empty;
            }

            int colorSet = 0;
            // A missing colorSet leaves 0. The cast to ColorGradientType accepts any integer, so
            // out-of-range numbers reach the server unchanged.
            int.TryParse(request["colorSet"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out colorSet);

            var dotDensityTheme = MakeDefaultDotDensityTheme(map, layerName, expression,
                (ColorGradientType)colorSet);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(dotDensityTheme);
            return jsonResult;
        }

        private string MakeDefaultGraduatedSymbolTheme(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            else
            {
                layerName = string.Empty;
            }
            string expression = request["expression"];
            if (!string.IsNullOrEmpty(expression))
            {
                expression = expression.Trim('"');
            }
            else
            {
                expression = string.Empty;
            }
            int colorSet = 0;
            int.TryParse(request["colorSet"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out colorSet);

            var theme = MakeDefaultGraduatedSymbolTheme(map, layerName, expression,
                (ColorGradientType)colorSet);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(theme);
            return jsonResult;
        }

        private string MakeDefaultGraphTheme(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            else
            {
                layerName = string.Empty;
            }
            // Unlike the other theme makers, this one takes several expressions as a JSON string
            // array, deserialized without a null check.
            string[] expressions = (string[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["expressions"], typeof(string[]));
            int colorSet = 0;
            int.TryParse(request["colorSet"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out colorSet);

            var theme = MakeDefaultGraphTheme(map, layerName, expressions,
                (ColorGradientType)colorSet);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(theme);
            return jsonResult;
        }

        private string MakeDefaultRangeTheme(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            else
            {
                layerName = string.Empty;
            }
            string expression = request["expression"];
            if (!string.IsNullOrEmpty(expression))
            {
                expression = expression.Trim('"');
            }
            else
            {
                expression = string.Empty;
            }
            int breakCount = 0;
            // breakCount and colorSet both default to 0 when they are missing or unparsable.
            int.TryParse(request["breakCount"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out breakCount);
            int colorSet = 0;
            int.TryParse(request["colorSet"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out colorSet);

            var theme = MakeDefaultRangeTheme(map, layerName, expression, breakCount,
                (ColorGradientType)colorSet);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(theme);
            return jsonResult;
        }

        private string MakeDefaultUniqueTheme(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            else
            {
                layerName = string.Empty;
            }
            string expression = request["expression"];
            if (!string.IsNullOrEmpty(expression))
            {
                expression = expression.Trim('"');
            }
            else
            {
                expression = string.Empty;
            }
            int colorSet = 0;
            int.TryParse(request["colorSet"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out colorSet);
            int startSmId = 0;
            // The request key is "startSmID". startSmId and expectCount default to 0 when they are
            // missing, and both are passed through to the server.
            int.TryParse(request["startSmID"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out startSmId);
            int expectCount = 0;
            int.TryParse(request["expectCount"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out expectCount);

            var theme = MakeDefaultUniqueTheme(map, layerName, expression,
                (ColorGradientType)colorSet, startSmId, expectCount);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(theme);
            return jsonResult;
        }

        private string MakeDefaultGridRangeTheme(IHttpRequest request)
        {
            string map = request["map"];
            string layerName = request["layerName"];
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.Trim('"');
            }
            else
            {
                layerName = string.Empty;
            }

            // The grid theme takes no expression, only the layer, the break count and the color
            // set, each defaulting as in MakeDefaultRangeTheme.
            int breakCount = 0;
            int.TryParse(request["breakCount"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out breakCount);
            int colorSet = 0;
            int.TryParse(request["colorSet"], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out colorSet);

            var theme = MakeDefaultGridRangeTheme(map, layerName, breakCount,
                (ColorGradientType)colorSet);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(theme);
            return jsonResult;
        }

        private string CustomInvoke(IHttpRequest request)
        {
            string map = request["map"];
            string customParams = request["customParams"];
            // Quotes are stripped from both strings. The public method's text result is returned
            // raw, without JSON serialization.
            if (!string.IsNullOrEmpty(customParams))
            {
                customParams = customParams.Trim('"');
            }
            string identifier = request["identifier"];
            if (!string.IsNullOrEmpty(identifier))
            {
                identifier = identifier.Trim('"');
            }

            string result = CustomInvoke(map, customParams, identifier);
            return result;
        }

        private string GetServerInfo(IHttpRequest request)
        {
            string result = GetServerInfo();
            return result;
        }

        private string QueryGeomtryByPoint(IHttpRequest request)
        {
            string geometryKey = request["geometryKey"];
            // Without a key there is no stored geometry set to search, so string.Empty is returned
            // at once.
            if (string.IsNullOrEmpty(geometryKey))
            {
                return string.Empty;
            }
            double tolerance = 0;
            // The tolerance is parsed with the server's current culture and defaults to 0. With
            // tolerance 0 a point matches only at the exact same coordinates, and line and region
            // edges never match, because they require a distance greater than 0.
            double.TryParse(request["tolerance"], out tolerance);
            JavaScript.MapCoord position = (JavaScript.MapCoord)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["position"], typeof(JavaScript.MapCoord));

            string[] geomotryIDs = QueryGeomtryByPoint(position, tolerance, geometryKey);
            string jsonResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(geomotryIDs);
            return jsonResult;
        }

        #endregion

        /// <summary>
        /// 判断给定的位置是否在点面线范围内
        /// </summary>
        /// <param name="position"></param>
        /// <param name="geometry"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        private bool isPointInGeometry(Map.MapCoord position, Map.Geometry geometry, double tolerance)
        {
            // Tests one geometry against a map position with a tolerance in map units. Points
            // match by distance to any vertex, lines by distance to any segment, and regions by
            // containment or by distance to any edge including the closing edge. Feature types not
            // listed fall to default and never match.
            switch (geometry.Feature)
            {
                //点
                case FeatureType.GEOPOINT:
                    for (int i = 0; i < geometry.Points.Length; i++)
                    {
                        Map.MapCoord mapCoord = geometry.Points[i];
                        // Plain Euclidean distance to each vertex. For example, vertex (3,4) and
                        // position (0,0) give a distance of 5, which matches for tolerance 5 but
                        // not for 4.9.
                        double distance = Math.Sqrt(Math.Pow((mapCoord.X - position.X), 2) +
                            Math.Pow((mapCoord.Y - position.Y), 2));
                        if (distance <= tolerance)
                        {
                            return true;
                        }
                    }
                    break;
                //线
                case FeatureType.LINE:
                    // Each segment runs from vertex i to vertex i+1, so an n-vertex line has n-1
                    // segments, and a single-vertex line has none and never matches.
                    for (int i = 0; i < geometry.Points.Length - 1; i++)
                    {
                        double length = Helper.DistPtToLine(geometry.Points[i], geometry.Points[i + 1], position);
                        // The length > 0 test rejects a distance of exactly 0, so a position lying
                        // precisely on a segment is not counted by this branch.
                        if (length > 0 && length <= tolerance)
                        {
                            return true;
                        }
                    }
                    break;
                //面
                case FeatureType.REGION:
                    {
                        // Containment is tested first, so a position anywhere inside the polygon
                        // matches whatever the tolerance is. The edge tests below only add
                        // positions just outside the boundary.
                        if (Map.Geometry.IsPointInPolygon(position, geometry))
                        {
                            return true;
                        }
                        for (int i = 0; i < geometry.Points.Length - 1; i++)
                        {
                            double length = Helper.DistPtToLine(geometry.Points[i], geometry.Points[i + 1], position);
                            if (length > 0 && length <= tolerance)
                            {
                                return true;
                            }
                        }
                        // The segment from the last vertex back to the first closes the ring, so
                        // regions whose point list does not repeat the first vertex still get
                        // their final edge tested.
                        double l = Helper.DistPtToLine(geometry.Points[geometry.Points.Length - 1], geometry.Points[0], position);
                        if (l > 0 && l <= tolerance)
                        {
                            return true;
                        }
                    }
                    break;
                // Feature types other than point, line and region never match.
                default:
                    return false;
            }
            return false;
        }
        /// <summary>
        /// A single static lock is shared by GetResource and UpdateGeometry, so filling either
        /// cache briefly blocks the other across all handler instances.
        /// </summary>
        static object s_LockTarget = new object();
        /// <summary>
        /// Starts at 0xFFFFFF and is overwritten by GetMapImage on each transparent request. It
        /// keeps its last value between requests because the handler instance is reused.
        /// </summary>
        private int c_transparentBackColor = 0xFFFFFF;
        #region public methods
        /// <summary>
        /// 获取地图名称列表
        /// </summary>
        /// <returns></returns>
        public string[] GetMapNames()
        {
            // Uses a TcpMap without a map name, since the list does not depend on any one map.
            TcpMap map = Helper.CreateTcpMap();
            string[] mapNames = map.GetMapNames();
            return mapNames;
        }

        /// <summary>
        /// 获取地图状态
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="tileSize">块大小</param>
        /// <param name="returnLayers">是否读取图层</param>
        /// <param name="returnThemes">是否读取专题图</param>
        /// <returns>地图状态</returns>
        public SuperMap.IS.JavaScript.MapStatus GetMapStatus(string map, int tileSize, bool returnLayers, bool returnThemes)
        {
            // The name is passed by ref, so map holds whatever the helper leaves in it afterwards.
            // An unknown name throws, and ProcessRequest reports that as error JSON.
            bool isMapNameExist = Helper.IsMapNameExist(ref map);
            if (!isMapNameExist)
            {
                throw new Exception("the mapName does not exist.");
            }
            // The map's default parameters are converted into the client status. If they are null,
            // the method returns null and the client receives the serialized null.
            SuperMap.IS.Utility.MapParam mapParam = Helper.GetDefaultMapParam(map);
            if (mapParam != null)
            {
                SuperMap.IS.JavaScript.MapStatus status = SuperMap.IS.JavaScript.MapStatus.ConvertFrom(mapParam);
                TcpMap tcpmap = Helper.CreateTcpMap(map);
                // Fetches the reference bounds for square tiles of tileSize and also stores them
                // in MapCacheManager, so the web image cache and the client agree on the tile
                // grid; 256 gives a 256 by 256 request.
                Map.MapRect referBounds = tcpmap.GetCachedReferBounds(map, tileSize, tileSize);
                MapCacheManager.Instance.UpdateReferBounds(map, tileSize, tileSize, referBounds);
                status.referBounds = JavaScript.MapRect.ConvertFrom(referBounds);
                status.mapNames = tcpmap.GetMapNames();
                // returnLayers false drops all layers. returnLayers true with returnThemes false
                // keeps the layers but clears all eight theme fields on each one, which shrinks
                // the reply without hiding any layer.
                if (!returnLayers)
                {
                    status.layers = null;
                }
                else
                {
                    if (!returnThemes)
                    {
                        if (status.layers != null)
                        {
                            foreach (JavaScript.Layer layer in status.layers)
                            {
                                if (layer != null)
                                {
                                    layer.themeCustom = null;
                                    layer.themeDotDensity = null;
                                    layer.themeGraduatedSymbol = null;
                                    layer.themeGraph = null;
                                    layer.themeGridRange = null;
                                    layer.themeLabel = null;
                                    layer.themeRange = null;
                                    layer.themeUnique = null;
                                }
                            }
                        }
                    }
                }
                return status;
            }
            return null;
        }


        /// <summary>
        /// 距离量算
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="points">坐标点序列</param>
        /// <param name="userID">用户编号</param>
        /// <param name="trackingLayerIndex">跟踪图层索引号</param>
        /// <param name="isHighlight">默认是否高亮显示量算点</param>
        /// <param name="keepHighlight">是否保持高亮显示</param>
        [Obsolete()]
        public JavaScript.MeasureResult MeasureDistance(string map, JavaScript.MapCoord[] points,
            string userID, int trackingLayerIndex, bool isHighlight, bool keepHighlight)
        {
            // Converts each client coordinate in order. points must not be null, since its Length
            // is read before any check; the request overload has already rejected null arrays.
            Map.MapCoord[] pts = new Map.MapCoord[points.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i] = JavaScript.MapCoord.ConvertTo(points[i]);
            }
            TcpMap tcpMap = null;
            // Any index below -1, such as the -2 marker from the request overload, uses a plain
            // TcpMap with no tracking layer. Otherwise the TcpMap is tied to that tracking layer
            // and user, and keepHighlight decides whether earlier highlights stay.
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }
            // A null result from the server becomes a null return rather than an empty
            // MeasureResult.
            Map.MeasureResult result = tcpMap.MeasureDistance(pts, isHighlight);
            if (result != null)
            {
                JavaScript.MeasureResult mr = JavaScript.MeasureResult.ConvertFrom(result);
                return mr;
            }
            return null;
        }

        /// <summary>
        /// 距离量算
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="points">坐标点序列</param>
        /// <param name="userID">用户编号</param>
        /// <param name="trackingLayerIndex">跟踪图层索引号</param>
        /// <param name="highlight">高亮显示设置参数</param>
        /// <param name="keepHighlight">是否保持高亮显示</param>
        public JavaScript.MeasureResult MeasureDistance(string map, JavaScript.MapCoord[] points,
            string userID, int trackingLayerIndex, JavaScript.Highlight highlight, bool keepHighlight)
        {
            Map.MapCoord[] pts = new Map.MapCoord[points.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i] = JavaScript.MapCoord.ConvertTo(points[i]);
            }
            // The client highlight settings are converted before the TcpMap is chosen, so a
            // malformed highlight fails whichever branch runs.
            Map.Highlight h = JavaScript.Highlight.ConvertTo(highlight);
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }
            // The server measures with the converted highlight; a null result is returned as null.
            Map.MeasureResult result = tcpMap.MeasureDistance(pts, h);
            if (result != null)
            {
                JavaScript.MeasureResult mr = JavaScript.MeasureResult.ConvertFrom(result);
                return mr;
            }
            return null;
        }


        /// <summary>
        /// 面积量算
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="points">坐标点序列</param>
        /// <param name="userID">用户编号</param>
        /// <param name="trackingLayerIndex">跟踪图层索引号</param>
        /// <param name="isHighlight">默认是否高亮显示量算点</param>
        /// <param name="keepHighlight">是否保持高亮显示</param>
        [Obsolete()]
        public JavaScript.MeasureResult MeasureArea(string map, JavaScript.MapCoord[] points,
            string userID, int trackingLayerIndex, bool isHighlight, bool keepHighlight)
        {
            // Same conversion and tracking-layer choice as the distance overloads; only the server
            // call differs.
            Map.MapCoord[] pts = new Map.MapCoord[points.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i] = JavaScript.MapCoord.ConvertTo(points[i]);
            }
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }
            // Area measurement with a plain on/off highlight flag; null from the server is passed
            // on as null.
            Map.MeasureResult result = tcpMap.MeasureArea(pts, isHighlight);
            if (result != null)
            {
                JavaScript.MeasureResult mr = JavaScript.MeasureResult.ConvertFrom(result);
                return mr;
            }
            return null;
        }

        /// <summary>
        /// 面积量算
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="points">坐标点序列</param>
        /// <param name="userID">用户编号</param>
        /// <param name="trackingLayerIndex">跟踪图层索引号</param>
        /// <param name="highlight">高亮显示设置参数</param>
        /// <param name="keepHighlight">是否保持高亮显示</param>
        public JavaScript.MeasureResult MeasureArea(string map, JavaScript.MapCoord[] points,
            string userID, int trackingLayerIndex, JavaScript.Highlight highlight, bool keepHighlight)
        {
            Map.MapCoord[] pts = new Map.MapCoord[points.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i] = JavaScript.MapCoord.ConvertTo(points[i]);
            }
            // The Highlight conversion runs before the TcpMap is built, as in the distance
            // overload.
            Map.Highlight h = JavaScript.Highlight.ConvertTo(highlight);
            TcpMap tcpMap = null;
            if (trackingLayerIndex < -1)
            {
                tcpMap = Helper.CreateTcpMap(map);
            }
            else
            {
                tcpMap = Helper.CreateTcpMap(map, trackingLayerIndex, userID, keepHighlight);
            }
            // Returns null when the server gives no result; otherwise the result is converted to
            // the client type.
            Map.MeasureResult result = tcpMap.MeasureArea(pts, h);
            if (result != null)
            {
                JavaScript.MeasureResult mr = JavaScript.MeasureResult.ConvertFrom(result);
                return mr;
            }
            return null;
        }


        /// <summary>
        /// 获取鹰眼地图样式
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="overview"></param>
        /// <returns></returns>
        public JavaScript.Overview GetOverview(string mapName, JavaScript.Overview overview)
        {
            // The client overview is converted to the server type, rendered by a TcpMap for
            // mapName, and converted back as a new object, so fields the converters do not carry,
            // such as id, are lost.
            Map.Overview mapOverview = JavaScript.Overview.ConvertTo(overview);
            TcpMap tcp = Helper.CreateTcpMap(mapName);
            Map.Overview res = tcp.GetOverview(mapOverview);
            JavaScript.Overview newOver = JavaScript.Overview.ConvertFrom(res);
            return newOver;
        }


        /// <summary>
        /// 获取地图资源信息
        /// </summary>
        /// <param name="resourceParam"></param>
        /// <returns></returns>
        public string GetResource(string map, JavaScript.ResourceParam resourceParam)
        {
            Map.ResourceParam rp = JavaScript.ResourceParam.ConvertTo(resourceParam);
            // The cache key is a hash of the converted parameters, so identical resource requests
            // share one cached JSON string whatever the map argument is.
            string key = CacheHelper.GetHashKey<Map.ResourceParam>(rp);
            string resourceJson = (string)System.Web.HttpRuntime.Cache[key];
            if (string.IsNullOrEmpty(resourceJson))
            {
                // Double-checked locking: the second read inside the lock stops two requests that
                // both missed from fetching and inserting the same resource twice.
                lock (s_LockTarget)
                {
                    resourceJson = (string)System.Web.HttpRuntime.Cache[key];

                    if (string.IsNullOrEmpty(resourceJson))
                    {
                        TcpMap tcp = Helper.CreateTcpMap(map);
                        // An empty string from the server is stored, but the IsNullOrEmpty checks
                        // treat it as missing, so an empty resource is fetched again on every
                        // call.
                        resourceJson = tcp.GetResource(map, rp);
                        System.Web.HttpRuntime.Cache.Insert(key, resourceJson);
                    }
                }
            }
            return resourceJson;
        }
        /// <summary>
        /// 获取图元地图和专题图
        /// </summary>
        /// <param name="geometryParam"></param>
        /// <returns></returns>
        public JavaScript.GeometryImage GetGeometryImage(string map, JavaScript.GeometryParam geometryParam)
        {
            // The geometry parameters are converted, rendered by a TcpMap for the map, and the
            // returned image description is converted back for the client.
            Map.GeometryParam geometryP = JavaScript.GeometryParam.ConvertTo(geometryParam);
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.GeometryImage image = tcp.GetGeometryImage(map, geometryP);
            JavaScript.GeometryImage geometryImage = JavaScript.GeometryImage.ConvertFrom(image);
            return geometryImage;
        }

        /// <summary>
        /// 更新图层
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layers">图层Json字符串，如果为空或空字符串则取基础layerkey的图层数据进行更新</param>
        /// <param name="layersKey">改变前的layerskey，如果为空或空字符串将取默认地图</param>
        /// <param name="bModifiedByServer">如果bModifiedByServer==true,将清除服务器端缓存图片，</param>
        /// <returns></returns>
        public string UpdateLayers(string map, string layers, string layersKey, bool bModifiedByServer)
        {
            // The server image cache is cleared before any early return, so bModifiedByServer
            // takes effect even when the layer key ends up unchanged.
            if (bModifiedByServer)
            {
                MapCacheManager.Instance.RemoveCachedMapImage();
            }
            // With no layer changes, or no previous key, the caller's key is returned unchanged
            // and nothing new is cached.
            if (string.IsNullOrEmpty(layers))
            {
                return layersKey;
            }
            if (string.IsNullOrEmpty(layersKey))
            {
                return layersKey;
            }
            string key = layersKey;

            // The key names a Map.Layer[] that an earlier UpdateLayers call stored. A miss is only
            // recoverable for "0", which stands for the map's default layers.
            Map.Layer[] dLayers = System.Web.HttpRuntime.Cache[key] as Map.Layer[];
            if (dLayers == null)
            {//如果key不存在
                // Any other unknown key, for example one evicted from the cache, is handed back
                // unchanged, and the client goes on using it.
                if (key != "0")//key是默认情况
                {
                    return key;
                }

                // The map name is passed by ref so the helper can adjust it; that adjusted name is
                // what the debug log writes later. A null default parameter set returns the old
                // key.
                Map.MapParam mp = Helper.GetDefaultMapParam(ref map);
                if (mp == null)
                {
                    return layersKey;
                }
                dLayers = mp.Layers;
            }
            // The base layers are converted to client types so the client JSON can be applied
            // against them. finalLayers, the deserializer's result, is what gets converted back
            // and used.
            JavaScript.Layer[] cLayers = new JavaScript.Layer[dLayers.Length];
            for (int i = 0; i < dLayers.Length; i++)
            {
                cLayers[i] = JavaScript.Layer.ConvertFrom(dLayers[i]);
            }
            JavaScript.Layer[] finalLayers = (JavaScript.Layer[]) JavaScriptDeserializer.Deserialize(
                layers, typeof (JavaScript.Layer[]), cLayers);

            Map.Layer[] newlayers = new Map.Layer[finalLayers.Length];
            for (int i = 0; i < finalLayers.Length; i++)
            {
                newlayers[i] = JavaScript.Layer.ConvertTo(finalLayers[i]);
            }

            // The new key is derived from the merged layer set, so two clients that reach the same
            // layer state share one key and one cached entry.
            string newKey = Helper.GetCachePreKey(newlayers);

            // The entry is written only when the key is not cached yet. An existing entry for the
            // same key is kept.
            if (System.Web.HttpRuntime.Cache[newKey] == null)
            {
                System.Web.HttpRuntime.Cache[newKey] = newlayers;
            }

            // Debug output runs after the key is cached and inside a catch-all, so logging errors
            // never change the key that is returned.
            if (OpenISDebugMode)
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter("c:/test/test.txt", true))
                    {
                        sw.AutoFlush = true;
                        sw.WriteLine("this mapName is " + map);
                        sw.WriteLine("the key is" + newKey + " @" + DateTime.Now.ToString("F", CultureInfo.CurrentCulture));
                        if (newlayers != null)
                        {
                            for (int i = 0; i < newlayers.Length; i++)
                            {
                                // Logs only the last three layers: for 10 layers, 10 - i <= 3
                                // holds for i = 7, 8 and 9.
                                if (newlayers.Length - i <= 3)
                                {
                                    sw.WriteLine("第" + i + "层:" + newlayers[i].Visible + " " + newlayers[i].Name);
                                }
                            }
                        }
                        else
                        {
                            sw.WriteLine("layer is null;");
                        }

                        // Requests a cached image for the new layer set only to log its URL; the
                        // image is not returned to the client.
                        TcpMap tcp = Helper.CreateTcpMap();
                        SuperMap.IS.Utility.MapParam mapParam = new SuperMap.IS.Utility.MapParam();
                        mapParam.Layers = newlayers;
                        mapParam.MapName = map;
                        mapParam.Frequency = MapFrequency.REQUIREMENT;
                        MapImage ml = tcp.GetCachedMapImage(mapParam);
                        if (ml != null && !string.IsNullOrEmpty(ml.MapUrl))
                        {
                            sw.WriteLine(ml.MapUrl);
                        }
                        else
                        {
                            sw.WriteLine("the url is null");
                        }
                    }
                }
                catch (Exception)
                { }
            }
            // The client sends this key back on later GetUrl, GetMapImage and UpdateLayers calls
            // to select the layer set.
            return newKey;
        }

        /// <summary>
        /// 更新图元
        /// </summary>
        /// <param name="geometries"></param>
        /// <param name="defaultStyle"></param>
        /// <returns></returns>
        public string UpdateGeometry(string[] geometryIDs, JavaScript.Geometry[] geometries, JavaScript.Style defaultStyle, JavaScript.Style[] geometrystyles, int[] geometryIndexs)
        {
            // geometries must not be null; the request overload guarantees that by rejecting an
            // empty "geometries" parameter first.
            Map.Geometry[] geos = new Map.Geometry[geometries.Length];
            for (int i = 0; i < geometries.Length; i++)
            {
                geos[i] = JavaScript.Geometry.ConvertTo(geometries[i]);
            }
            Map.Style style = null;
            if (defaultStyle != null)
            {
                style = JavaScript.Style.ConvertTo(defaultStyle);
            }
            Map.Style[] cstyles = null;
            // Per-geometry styles are optional. When they are present, each one is converted in
            // order so that it stays paired with its geometry.
            if (geometrystyles != null)
            {
                cstyles = new Map.Style[geometrystyles.Length];
                for (int i = 0; i < geometrystyles.Length; i++)
                {
                    cstyles[i] = JavaScript.Style.ConvertTo(geometrystyles[i]);
                }
            }
            GeometryInfo geoinfo = new GeometryInfo();
            geoinfo.Geometries = geos;
            geoinfo.Styles = cstyles;
            geoinfo.DefaultStyle = style;
            geoinfo.Indexs = geometryIndexs;
            geoinfo.GeomtryIDs = geometryIDs;
            // Ordering by the index array runs before hashing, so the key and the stored object
            // both reflect the ordered set; QueryGeomtryByPoint pairs Geometries[i] with
            // GeomtryIDs[i] in that same order.
            geoinfo.OrderByIndex();
            // The key is a hash of the whole GeometryInfo, so sending the same geometries, styles,
            // indexes and ids again gives the same key and reuses the entry.
            string key = CacheHelper.GetHashKey<GeometryInfo>(geoinfo);
            // Double-checked insert under the shared lock; an entry already cached for this key is
            // left in place.
            if (HttpRuntime.Cache[key]==null)
            {
                lock (s_LockTarget)
                {
                    //双重加锁，
                  if (HttpRuntime.Cache[key]==null)
                  {
                    HttpRuntime.Cache.Insert(key, geoinfo);
                  }
                }
            }
            // The client keeps this key and sends it later as geometryKey to QueryGeomtryByPoint.
            return key;
        }
        /// <summary>
        /// 获取跟踪图层图片
        /// </summary>
        public string GetTrackingLayerImage(string map, double mapScale, double centerX,
            double centerY, int mapWidth, int mapHeight, string userID, int trackingLayerIndex)
        {
            // The map parameters are built from scale, center and pixel size. The user id and
            // history index select whose tracking layer is drawn.
            Map.MapParam mapParam = new Map.MapParam(map, mapWidth, mapHeight);
            mapParam.MapScale = mapScale;
            mapParam.Center = new Map.MapCoord(centerX, centerY);
            mapParam.UserToken.UserID = userID;
            mapParam.TrackingLayer.HistoryIndex = trackingLayerIndex;
            TcpMap tcp = Helper.CreateTcpMap(mapParam);
            string url = tcp.GetTrackingLayerImage();
            // The URL is JSON-serialized here, so the client receives a quoted string, unlike
            // GetMapImage and GetUrl, which return it raw.
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(url);
        }
        /// <summary>
        /// 清空高亮对象
        /// </summary>
        /// <returns></returns>
        public void ClearHighlight(string map, string userID, int trackingLayerIndex)
        {
            // mapParam is built before the user check, but nothing is sent to the server unless
            // userID is non-empty.
            Map.MapParam mapParam = new Map.MapParam(map);
            if (string.IsNullOrEmpty(userID))
            {
                return;
            }
            userID = userID.Trim('"');
            // Creates a user token only if the parameters came without one, so UserID can always
            // be set on the next line.
            if (mapParam.UserToken == null)
            {
                mapParam.UserToken = new Map.UserInfo();
            }
            mapParam.UserToken.UserID = userID;
            mapParam.TrackingLayer.HistoryIndex = trackingLayerIndex;
            // ReturnImage is false because clearing needs no rendered image back.
            mapParam.ReturnImage = false;
            TcpMap tcp = Helper.CreateTcpMap(mapParam);
            tcp.ClearHighlight();
        }
        /// <summary>
        /// 获取固定图层中固定对象的信息
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">固定图层的名称</param>
        /// <param name="id">固定对象的Id</param>
        /// <returns>Entity对象</returns>
        public JavaScript.Entity GetEntity(string map, string layerName, int id)
        {
            // Uses a TcpMap without a map name and passes map explicitly, so one connection type
            // serves any map.
            TcpMap tcpMap = Helper.CreateTcpMap();
            Map.Entity entity = tcpMap.GetEntity(map, layerName, id);
            JavaScript.Entity e = JavaScript.Entity.ConvertFrom(entity);
            return e;
        }
        /// <summary>
        /// 获取固定图层中固定对象的信息
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">固定图层的名称</param>
        /// <param name="ids">固定对象的Id</param>
        /// <returns>Entity对象</returns>
        public JavaScript.Entity[] GetEntities(string map, string layerName, int[] ids)
        {
            TcpMap tcpMap = Helper.CreateTcpMap();
            Map.Entity[] entities = tcpMap.GetEntities(map, layerName, ids);
            // A null server reply returns null. Otherwise each entity is converted in order, so
            // the result lines up with what the server returned.
            if (entities != null)
            {
                JavaScript.Entity[] e = new JavaScript.Entity[entities.Length];
                for (int i = 0; i < entities.Length; i++)
                {
                    e[i] = JavaScript.Entity.ConvertFrom(entities[i]);
                }
                return e;
            }

            return null;
        }
        /// <summary>
        /// 根据图层获取图片的url
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public string GetUrl(string map, JavaScript.MapCoord mapCenter, double mapScale, JavaScript.PixelRect viewer,
           JavaScript.MapRect vieweBounds, string layersKey)
        {

            // Looks up the layer set stored by UpdateLayers under layersKey.
            Map.Layer[] layers = System.Web.HttpRuntime.Cache[layersKey] as Map.Layer[];

            // Renders when the key is found, or when it is "0"; with "0" and no cache entry,
            // Layers stays null and the map's default layers are used. Any other unknown key
            // returns string.Empty.
            if (layers != null || layersKey == "0")
            {
                Map.MapParam mp = new Map.MapParam(map);
                mp.Layers = layers;
                mp.Center = JavaScript.MapCoord.ConvertTo(mapCenter);
                mp.Viewer = JavaScript.PixelRect.ConvertTo(viewer);
                mp.MapScale = mapScale;
                mp.ViewBounds = JavaScript.MapRect.ConvertTo(vieweBounds);
                TcpMap tcp = Helper.CreateTcpMap();
                Map.MapImage mi = tcp.GetMapImage(mp);
                // mi is used without a null check; a null image throws, and ProcessRequest turns
                // that into error JSON.
                return mi.MapUrl;
            }
            return string.Empty;
        }

        public string GetMapImage(JavaScript.MapParamForJS mapParam, int trackingLayerHistoryIndex
            , string userId, string layersKey)
        {
            // The parameters are copied field by field from the client object. ReturnLayers is
            // false because only the image URL is needed.
            Map.MapParam mp = new Map.MapParam();
            mp.MapName = mapParam.mapName;
            mp.Center = JavaScript.MapCoord.ConvertTo(mapParam.center);
            mp.MapScale = mapParam.mapScale;
            mp.Viewer = JavaScript.PixelRect.ConvertTo(mapParam.pixelRect);
            mp.ViewBounds = JavaScript.MapRect.ConvertTo(mapParam.mapRect);
            mp.ReturnLayers = false;
            mp.TrackingLayer.HistoryIndex = trackingLayerHistoryIndex;
            mp.UserToken.UserID = userId;
            // A transparent request forces PNG output and paints the background with a configured
            // color, which the rendering step can make transparent.
            if (mapParam.transparent)
            {
                string transBackColorInConfig = WebConfigurationManager.AppSettings["TransparentBackColor"];
                if (string.IsNullOrEmpty(transBackColorInConfig))
                {
                    c_transparentBackColor = 0xFFFFFF;
                }
                else
                {
                    // int.TryParse reads the setting as a decimal integer. A value it cannot parse
                    // sets the field to 0 rather than keeping the default.
                    int.TryParse(transBackColorInConfig, out c_transparentBackColor);
                }
                mp.Option = new MapOption();
                mp.Option.ImageTransparent = true;
                if (mp.Option.Format != ImageFormat.PNG)
                {
                    mp.Option.Format = ImageFormat.PNG;
                }
                mp.Option.BackStyle = new Map.Style();
                // The same color fills both brush colors: Color.FromArgb turns the stored integer
                // into a color, and ColorTranslator.ToOle converts it to the OLE integer form the
                // style uses.
                mp.Option.BackStyle.BrushColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(c_transparentBackColor));
                mp.Option.BackStyle.BrushBackColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(c_transparentBackColor));
            }

            // A layer set applies only when its key is still cached. Otherwise the server renders
            // the map with its own layers, without reporting the miss.
            if (!string.IsNullOrEmpty(layersKey))
            {
                Map.Layer[] layers = System.Web.HttpRuntime.Cache[layersKey] as Map.Layer[];
                if (layers != null)
                {
                    mp.Layers = layers;
                }
            }

            TcpMap tcp = Helper.CreateTcpMap();
            Map.MapImage mi = tcp.GetMapImage(mp);
            if (mi != null)
            {
                return mi.MapUrl;
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据给定的dpi大小获取地图图片url
        /// </summary>
        /// <param name="mapParam">地图请求参数</param>
        /// <param name="imageDpi">dpi大小</param>
        /// <returns></returns>
        public string GetMapImageByDpi(JavaScript.MapParamForJS mapParam, int imageDpi)
        {
            // Same field mapping as GetMapImage, without tracking-layer, user, transparency or
            // cached-layer handling; only the dpi is added.
            Map.MapParam mp = new Map.MapParam();
            mp.MapName = mapParam.mapName;
            mp.Center = JavaScript.MapCoord.ConvertTo(mapParam.center);
            mp.MapScale = mapParam.mapScale;
            mp.Viewer = JavaScript.PixelRect.ConvertTo(mapParam.pixelRect);
            mp.ViewBounds = JavaScript.MapRect.ConvertTo(mapParam.mapRect);
            TcpMap tcp = Helper.CreateTcpMap();
            // imageDpi, 0 when the request omitted it, is passed to the server unchanged, and a
            // null image gives string.Empty.
            Map.MapImage mi = tcp.GetMapImage(mp, imageDpi);
            if (mi != null)
            {
                return mi.MapUrl;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取工作空间信息
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public JavaScript.Workspace GetWorkspaceInfo(string map)
        {
            // Workspace information is fetched through a TcpMap bound to the map and converted for
            // the client.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.Workspace w = tcp.GetWorkspaceInfo();
            JavaScript.Workspace w2 = JavaScript.Workspace.ConvertFrom(w);
            return w2;
        }
        /// <summary>
        /// 获取数据集信息
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private JavaScript.Dataset GetDatasetInfo(string map, JavaScript.Datasource datasource, JavaScript.Dataset dataset)
        {
            // Both client descriptions are converted before the TcpMap is made, so invalid input
            // fails before any server call.
            Map.Datasource ds = JavaScript.Datasource.ConvertTo(datasource);
            Map.Dataset datas = JavaScript.Dataset.ConvertTo(dataset);

            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.Dataset datasInfo = tcp.GetDatasetInfo(ds, datas);
            JavaScript.Dataset datasetInfo = JavaScript.Dataset.ConvertFrom(datasInfo);
            return datasetInfo;
        }
        /// <summary>
        /// 清除制图器中的指定地图缓存
        /// </summary>
        /// <param name="mapName">浏览的地图名称，可以为空</param>
        /// <param name="rect">清除缓存地图的浏览矩形范围,若为空则浏览Map对象保存的浏览范围</param>
        /// <returns>清除是否成功</returns>
        public bool ClearCache(string map, string mapName, JavaScript.MapRect rect)
        {
            TcpMap tcp = Helper.CreateTcpMap(map);
            bool bResult = false;
            // Server cache: no mapName clears everything; mapName alone clears that map; mapName
            // with rect clears that area. The web image cache is then cleared by the same pair:
            // nothing given clears all; mapName only clears that map; rect only clears that area
            // in every map; both clear that area of that map. A rect without mapName therefore
            // clears the whole server cache but only that area of the web cache.
            if (string.IsNullOrEmpty(mapName))
            {
                bResult = tcp.ClearCache();
            }
            else
            {
                if (rect == null)
                {
                    bResult = tcp.ClearCache(mapName);
                }
                else
                {
                    Map.MapRect mRect = JavaScript.MapRect.ConvertTo(rect);
                    bResult = tcp.ClearCache(mapName, mRect);
                }
            }
            //清除web缓存
            if (string.IsNullOrEmpty(mapName) && rect == null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage();
            }
            else if (rect == null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(mapName);
            }
            else if (string.IsNullOrEmpty(mapName))
            {
                Map.MapRect mapRect = JavaScript.MapRect.ConvertTo(rect);
                MapCacheManager.Instance.RemoveCachedMapImage(mapRect);
            }
            else
            {
                Map.MapRect mapRect = JavaScript.MapRect.ConvertTo(rect);
                MapCacheManager.Instance.RemoveCachedMapImage(mapName, mapRect);
            }
            return bResult;
        }

        /// <summary>
        /// 清除指定地图缓存
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="rect">清除缓存地图的浏览矩形范围,若为空则浏览Map对象保存的浏览范围</param>
        /// <returns>清除是否成功</returns>
        [Obsolete]
        public bool ClearCache(string map, JavaScript.MapRect rect)
        {
            // The same clearing rules as the three-argument ClearCache, with map used as both the
            // connection map and the map to clear.
            TcpMap tcp = Helper.CreateTcpMap(map);
            bool bResult = false;
            if (string.IsNullOrEmpty(map))
            {
                bResult = tcp.ClearCache();
            }
            else
            {
                if (rect == null)
                {
                    bResult = tcp.ClearCache(map);
                }
                else
                {
                    Map.MapRect mRect = JavaScript.MapRect.ConvertTo(rect);
                    bResult = tcp.ClearCache(map, mRect);
                }
            }
            //清除web缓存
            if (string.IsNullOrEmpty(map) && rect == null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage();
            }
            else if (rect == null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(map);
            }
            else if (string.IsNullOrEmpty(map))
            {
                Map.MapRect mapRect = JavaScript.MapRect.ConvertTo(rect);
                MapCacheManager.Instance.RemoveCachedMapImage(mapRect);
            }
            else
            {
                Map.MapRect mapRect = JavaScript.MapRect.ConvertTo(rect);
                MapCacheManager.Instance.RemoveCachedMapImage(map, mapRect);
            }
            return bResult;
        }

        /// <summary>
        /// 连接数据源
        /// </summary>
        /// <returns></returns>
        public bool ConnectDatasources()
        {
            // Asks the server to connect its datasources; the server's boolean reply is returned
            // unchanged.
            TcpMap tcp = Helper.CreateTcpMap();
            bool bResult = tcp.ConnectDatasources();
            return bResult;
        }

        /// <summary>
        /// 打开数据源
        /// </summary>
        /// <param name="datasourceParam"></param>
        /// <returns></returns>
        public bool OpenDatasource(JavaScript.DatasourceParam datasourceParam)
        {
            // The TcpMap is created before the null check, so a null parameter still builds a
            // connection and then returns false.
            TcpMap tcp = Helper.CreateTcpMap();
            if (datasourceParam == null)
            {
                return false;
            }

            Map.DatasourceParam dsParam = JavaScript.DatasourceParam.ConverTo(datasourceParam);
            bool bResult = tcp.OpenDatasource(dsParam);
            return bResult;
        }

        /// <summary>
        /// 关闭数据源
        /// </summary>
        /// <param name="alias"></param>
        /// <returns></returns>
        public bool CloseDatasource(string @alias)
        {
            // Only null is rejected here; an empty alias is sent to the server.
            TcpMap tcp = Helper.CreateTcpMap();
            if (@alias == null)
            {
                return false;
            }
            bool bResult = tcp.CloseDatasource(@alias);
            return bResult;
        }

        /// <summary>
        /// 刷新数据源
        /// </summary>
        /// <returns></returns>
        public bool RefreshDatasource()
        {
            // Asks the server to refresh its datasources and returns its boolean reply.
            TcpMap tcp = Helper.CreateTcpMap();
            bool bResult = tcp.RefreshDatasource();
            return bResult;
        }

        /// <summary>
        /// 获取字段信息
        /// </summary>
        /// <param name="map"></param>
        /// <param name="dataset"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public JavaScript.GetFieldResult GetFieldInfo(string map, string dataset, string fieldName)
        {
            // Empty dataset and field names are sent as given; the request overload turns missing
            // ones into string.Empty.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.GetFieldResult getFieldResult = tcp.GetFieldInfo(dataset, fieldName);
            JavaScript.GetFieldResult cGetFieldResult = JavaScript.GetFieldResult.ConvertFrom(getFieldResult);
            return cGetFieldResult;
        }

        /// <summary>
        /// 生成默认的点密度专题图
        /// </summary>
        /// <param name="map"></param>
        /// <param name="layerName"></param>
        /// <param name="expression"></param>
        /// <param name="colorSet"></param>
        /// <returns></returns>
        public JavaScript.DotDensityTheme MakeDefaultDotDensityTheme(string map, string layerName, string expression, ColorGradientType colorSet)
        {
            // Each theme maker builds a TcpMap for the map, lets the server generate the theme for
            // the layer and expression, and converts the result to the client type.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.DotDensityTheme dotDensityTheme = tcp.MakeDefaultDotDensityTheme(layerName, expression, colorSet);
            JavaScript.DotDensityTheme ju = JavaScript.DotDensityTheme.ConvertFrom(dotDensityTheme);
            return ju;
        }

        /// <summary>
        /// 根据分级符号型专题图
        /// </summary>
        /// <param name="map"></param>
        /// <param name="layerName"></param>
        /// <param name="expression"></param>
        /// <param name="colorSet"></param>
        /// <returns></returns>
        private JavaScript.GraduatedSymbolTheme MakeDefaultGraduatedSymbolTheme(string map, string layerName, string expression, ColorGradientType colorSet)
        {
            // Same pattern as the dot-density maker, using the graduated-symbol theme type.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.GraduatedSymbolTheme dotDensityTheme = tcp.MakeDefaultGraduatedSymbolTheme(layerName, expression, colorSet);
            JavaScript.GraduatedSymbolTheme ju = JavaScript.GraduatedSymbolTheme.ConvertFrom(dotDensityTheme);
            return ju;
        }

        /// <summary>
        /// 根据统计图表专题图
        /// </summary>
        /// <param name="map"></param>
        /// <param name="layerName"></param>
        /// <param name="expressions"></param>
        /// <param name="colorSet"></param>
        /// <returns></returns>
        public JavaScript.GraphTheme MakeDefaultGraphTheme(string map, string layerName, string[] expressions, ColorGradientType colorSet)
        {
            // Passes the whole expression array so the server can chart several fields.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.GraphTheme dotDensityTheme = tcp.MakeDefaultGraphTheme(layerName, expressions, colorSet);
            JavaScript.GraphTheme ju = JavaScript.GraphTheme.ConvertFrom(dotDensityTheme);
            return ju;
        }

        /// <summary>
        /// 根据分段专题图
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">图层名称</param>
        /// <param name="expression">分段字段</param>
        /// <param name="breakCount">段数</param>
        /// <param name="colorSet">配色方案</param>
        /// <returns></returns>
        public JavaScript.RangeTheme MakeDefaultRangeTheme(string map, string layerName, string expression, int breakCount, ColorGradientType colorSet)
        {
            // breakCount is passed as received, including 0 when the request left it out.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.RangeTheme dotDensityTheme = tcp.MakeDefaultRangeTheme(layerName, expression, breakCount, colorSet);
            JavaScript.RangeTheme ju = JavaScript.RangeTheme.ConvertFrom(dotDensityTheme);
            return ju;
        }

        /// <summary>
        /// 根据单值专题图
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">图层名称</param>
        /// <param name="expression">分段字段</param>
        /// <param name="colorSet">配色方案</param>
        /// <param name="startSmID">起始对象sm标识</param>
        /// <param name="expectCount">查询条目</param>
        /// <returns></returns>
        private JavaScript.UniqueTheme MakeDefaultUniqueTheme(string map, string layerName, string expression, ColorGradientType colorSet, int startSmID, int expectCount)
        {
            // startSmID and expectCount are passed through together with the layer and expression
            // for the server's unique-value generation.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.UniqueTheme dotDensityTheme = tcp.MakeDefaultUniqueTheme(layerName, expression, colorSet, startSmID, expectCount);
            JavaScript.UniqueTheme ju = JavaScript.UniqueTheme.ConvertFrom(dotDensityTheme);
            return ju;
        }

        /// <summary>
        /// 根据栅格分段专题图
        /// </summary>
        /// <param name="map">地图名称</param>
        /// <param name="layerName">图层名称</param>
        /// <param name="breakCount">段数</param>
        /// <param name="colorSet">配色方案</param>
        /// <returns></returns>
        public JavaScript.GridRangeTheme MakeDefaultGridRangeTheme(string map, string layerName, int breakCount, ColorGradientType colorSet)
        {
            // The grid range theme needs only a layer, a break count and a color set.
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.GridRangeTheme dotDensityTheme = tcp.MakeDefaultGridRangeTheme(layerName, breakCount, colorSet);
            JavaScript.GridRangeTheme ju = JavaScript.GridRangeTheme.ConvertFrom(dotDensityTheme);
            return ju;
        }

        /// <summary>
        /// 客户请求
        /// </summary>
        /// <param name="map"></param>
        /// <param name="customParams"></param>
        /// <returns></returns>
        public string CustomInvoke(string map, string customParams, string identifier)
        {
            // The same text is set both as the map parameters' CustomParams and as the custom
            // call's TextParams, and identifier tells the server which custom handler to run.
            Map.CustomParam cParam = new Map.CustomParam();
            Map.MapParam mapParam = new Map.MapParam(map);
            mapParam.CustomParams = customParams;
            cParam.MapParam = mapParam;
            cParam.Identifier = identifier;
            cParam.TextParams = customParams;
            TcpMap tcp = Helper.CreateTcpMap(map);
            Map.CustomResult result = tcp.CustomInvoke(cParam, false, false);
            string errorResult = string.Empty;
            // Returns TextResults when it is non-empty; otherwise it falls back to
            // MapResult.CustomResponse. A null result gives string.Empty.
            if (result != null)
            {
               errorResult = result.TextResults;
                if (result.MapResult != null&&string.IsNullOrEmpty(errorResult))
                {
                     errorResult = result.MapResult.CustomResponse;
                }
            }
            return errorResult;
        }

        /// <summary>
        /// 获取服务器信息
        /// </summary>
        /// <returns></returns>
        public string GetServerInfo()
        {
            string result = string.Empty;
            result = "tcp://" + Helper.MapServerAddress + ":" + Helper.MapServerPort + "/";
            return result;
        }

        /// <summary>
        /// 通过点获取图元编码
        /// </summary>
        /// <param name="position"></param>
        /// <param name="tolerance"></param>
        /// <param name="geometryKey"></param>
        /// <returns></returns>
        public string[] QueryGeomtryByPoint(JavaScript.MapCoord position, double tolerance, string geometryKey)
        {
            // Reads the GeometryInfo that UpdateGeometry stored. A missing or evicted key, or a
            // stored set without geometries, returns null, which the request overload serializes
            // as null.
            GeometryInfo geometry = (GeometryInfo)System.Web.HttpRuntime.Cache[geometryKey];
            if (geometry == null)
            {
                return null;
            }
            if (geometry.Geometries == null)
            {
                return null;
            }
            Map.MapCoord point = JavaScript.MapCoord.ConvertTo(position);
            System.Collections.Generic.List<string> geomotryIDs = new System.Collections.Generic.List<string>();
            // Every geometry is tested and all matches are collected, so overlapping geometries
            // can all be returned. The order follows the ordered geometry array.
            for (int i = 0; i < geometry.Geometries.Length; i++)
            {
                if (isPointInGeometry(point, geometry.Geometries[i], tolerance))
                {
                    // GeomtryIDs is indexed in parallel with Geometries, so the stored id array
                    // must have at least as many entries as there are geometries.
                    geomotryIDs.Add(geometry.GeomtryIDs[i]);
                }
            }
            return geomotryIDs.ToArray();
        }
        #endregion
    }
}
