/*
 * Serves map tile images over HTTP. ProcessRequest picks one of four branches from the query
 * string: tracking layer, resource, geometry image, or the plain map tile. Each branch parses its
 * parameters from the path segments after "ajax/" and asks a TcpMap for an image URL.
 * HttpRuntime.Cache holds the refer bounds, layers, geometries and resource URLs between requests.
 * The resulting URL is then sent back as a client redirect, served from a local output folder that
 * the URL maps to, or streamed through Helper. AsynchOperation runs a handler's ProcessRequest on
 * its own thread and reports completion through a callback.
 */
namespace SuperMap.IS.Ajax
{
   using System;
   using System.Collections.Generic;
   using System.Globalization;
   using System.Threading;
   using System.Web;
   using System.Web.Caching;
   using System.Web.Configuration;
   using System.Web.SessionState;

   using System.Drawing;
   using System.IO;
   using SuperMap.IS.Utility;
   using SuperMap.IS.Web;

   /// <summary>
   /// Handles tile image requests; all request data is read from HttpContext.Current and the
   /// request path, not from constructor state.
   /// </summary>
   public class MapHandler : IHttpHandler
   {
      /// <summary>
      /// Returned when the map server produces no image, so the client gets this URL instead of a
      /// 404.
      /// </summary>
      private const string c_SpacerUrl = "images/spacer.gif";
      /// <summary>
      /// Fallback tile size for the tracking-layer path when its tile-size segment is not an
      /// integer.
      /// </summary>
      private const int c_TileSize = 256;

      /// <summary>
      /// Sliding expiration for cached refer bounds: an entry is dropped after 1800 s (30 minutes)
      /// without access.
      /// </summary>
      private const int c_ReferBoundsCacheTime = 1800; //单位：秒

      /// <summary>
      /// Background colour applied to transparent tiles; it is reassigned from the
      /// TransparentBackColor app setting on every plain map request before GetMapUrl reads it.
      /// </summary>
      private int c_transparentBackColor = 16777215; //数值为16777215
      /// <summary>
      /// Static, so one lock is shared by all handler instances; it guards the double-checked cache
      /// fills in GetCachedReferBounds and GetResource.
      /// </summary>
      private static readonly object s_LockTarget = new object();

      private string outputPath;
      private string websitePath;

      /// <summary>
      /// True lets ASP.NET reuse one instance for many requests, so instance fields such as
      /// c_transparentBackColor are shared between them.
      /// </summary>
      public bool IsReusable
      {
         get { return true; }
      }

      public void ProcessRequest(HttpContext context)
      {
         try
         {
            // A request that fails the cross-domain check gets 404 rather than an error page.
            if (!Helper.IsCrossDomainRequestAllowed(context.Request))
            {
               context.Response.StatusCode = 404/*NotFound*/;
               context.Response.End();
               return;
            }

            // Skips all map server work when the client has already gone away.
            if (!context.Response.IsClientConnected)
            {
               return;
            }

            string serverUrl = string.Empty;
            bool redirect = false;
            // redirect stays false when the parameter is missing or is not "true"/"false".
            bool.TryParse(context.Request["redirect"], out redirect);
            // The query keys are tested in this order and the first non-empty one wins; only when
            // none is present is the ordinary map tile produced.
            if (!string.IsNullOrEmpty(context.Request["GetTrackingLayerImage"]))
            {
               //输出该地图中历史轨迹图层的图片
               serverUrl = this.GetTrackingLayerImageUrl(redirect);
            }
            else if (!string.IsNullOrEmpty(context.Request["GetResource"]))
            {
               //输出Resource所对应的图片
               serverUrl = this.GetResource(redirect);
            }
            else if (!string.IsNullOrEmpty(context.Request["GetGeometryImage"]))
            {
               // Builds the tile center from the path and draws the cached geometries for that
               // tile.
               serverUrl = this.GetGeometryImageUrl(redirect);
            }
            else
            {
               //输出该地图
               bool transparent = false;
               bool.TryParse(context.Request["transparent"], out transparent);

               string transparentBackColorString = WebConfigurationManager.AppSettings["TransparentBackColor"];

               if (string.IsNullOrEmpty(transparentBackColorString))
               {
                  c_transparentBackColor = 16777215;
               }
               else
               {
                  // If the setting is not an integer, TryParse writes 0 into the field, so the
                  // background becomes 0 rather than the default.
                  int.TryParse(transparentBackColorString, out c_transparentBackColor);
               }

               serverUrl = this.GetMapUrl(redirect, transparent);
            }

            // Checked again because the map server call above may take long enough for the client
            // to disconnect.
            if (!context.Response.IsClientConnected)
            {
               return;
            }

            // Every branch signals failure with an empty URL (bad path, map name mismatch, caught
            // exception), which becomes a 404 here.
            if (string.IsNullOrEmpty(serverUrl))
            {
               context.Response.StatusCode = 404/*NotFound*/;
               context.Response.End();
               return;
            }

            bool dirValue = false;
            // When MapAgent is "true", redirects are never sent and the image is always proxied
            // through this handler.
            bool.TryParse(WebConfigurationManager.AppSettings["MapAgent"], out dirValue);

            //此处做客户端重定向处理，会使可见图片得到重用。
            if (redirect && !dirValue)
            {
               // Redirect with endResponse false only sets the Location header; the status is then
               // overwritten to 301 and the response ended explicitly.
               context.Response.Redirect(serverUrl, false);
               context.Response.StatusCode = 301/*Moved Permanently*/;
               context.Response.StatusDescription = "Moved Permanently";
               context.Response.End();
               return;
            }

            // 缓存：时间为15分钟
            AspNetCacheUtility.Cache(TimeSpan.FromMinutes(15), context);

            bool usingOutput = false;
            bool.TryParse(WebConfigurationManager.AppSettings["MapServer_IsUsingOutput"], out usingOutput);
            // With MapServer_IsUsingOutput on, a URL that maps to an existing local file is served
            // from disk; otherwise it falls through to the proxy below.
            if (usingOutput)
            {
               string outputFile = GetOutputFileByCustomPath(serverUrl);
               if (!string.IsNullOrEmpty(outputFile))
               {
                  context.Response.WriteFile(outputFile);
                  context.Response.End();
                  return;
               }
            }

            // Fetches the image at serverUrl and copies it into this response.
            Helper.WriteWebImageToOutputStream(serverUrl, context);
            context.Response.End();
         }
         catch (HttpException)
         {
         }
      }

      /// <summary>
      /// Maps an image URL to a local file. Example: with MapServer_WebSite "P/" and
      /// MapServer_Output "F\", the URL "P/a/b.png?t=5" becomes "F\a\b.png". Returns null when the
      /// settings are missing, the folder does not exist, or no file is found.
      /// </summary>
      private static string GetOutputFileByCustomPath(string mapUrl)
      {
         // 自定义输出路径
         string MapServer_Output = WebConfigurationManager.AppSettings["MapServer_Output"];

         // 自定义虚拟目录
         string MapServer_WebSite = WebConfigurationManager.AppSettings["MapServer_WebSite"];

         // Trailing separators are added so that the prefix replacement below keeps path
         // separators aligned.
         if (!string.IsNullOrEmpty(MapServer_Output) && !MapServer_Output.EndsWith("\\"))
         {
            MapServer_Output += "\\";
         }

         if (!string.IsNullOrEmpty(MapServer_WebSite) && !MapServer_WebSite.EndsWith("/"))
         {
            MapServer_WebSite += "/";
         }

         // Both settings must be present, and the output folder must be an existing rooted path;
         // otherwise no local file is used.
         if (!string.IsNullOrEmpty(MapServer_Output) && !string.IsNullOrEmpty(MapServer_WebSite) &&
            Directory.Exists(MapServer_Output) && Path.IsPathRooted(MapServer_Output))
         {
            // Drops the "?t=" suffix so that it does not end up in the file name; a match at index
            // 0 is left alone.
            int index = mapUrl.LastIndexOf("?t=");
            if (index > 0)
            {
               mapUrl = mapUrl.Remove(index);
            }

            string outputFile = mapUrl.Replace(MapServer_WebSite, MapServer_Output);
            // Turns the URL path into a Windows path and then decodes escapes such as %20, in that
            // order.
            outputFile = outputFile.Replace('/', '\\');
            outputFile = Uri.UnescapeDataString(outputFile);
            if (File.Exists(outputFile))
            {
               return outputFile;
            }

            // 兼容在GIS服务器端获取出图路径
            index = mapUrl.IndexOf("output/");
            // Second attempt: takes everything after the first "output/" and appends it to the
            // output folder. Example: ".../output/x/y.png" gives "F\x/y.png"; the slashes are not
            // converted on this route.
            if (index < 0)
            {
               return null;
            }
            // 7 is the length of "output/".
            string tempFile = mapUrl.Substring(index + 7);
            outputFile = MapServer_Output + tempFile;
            outputFile = Uri.UnescapeDataString(outputFile);
            if (File.Exists(outputFile))
            {
               return outputFile;
            }
         }

         return null;
      }

      //通过RequestParam获取地图图片的url,如果出现异常（异常内容：反序列化的物件被编辑。等），返回：string.Empty;
      private string GetMapUrl(RequestParam param, bool transparent)
      {
         // A null parameter comes from a path without "ajax/".
         if (param == null)
         {
            return string.Empty;
         }
         string serverUrl;

         string realMapName = param.MapName;
         // The map name is passed by ref and may be changed. An empty requested name takes the
         // resolved name; a different resolved name rejects the request.
         MapParam defaultMapParam = Helper.GetDefaultMapParam(ref realMapName);

         if (defaultMapParam == null)
         {
            return string.Empty;
         }

         if (string.IsNullOrEmpty(param.MapName))
         {
            param.MapName = realMapName;
         }
         else if (realMapName != param.MapName)
         {
            return string.Empty;
         }

         // Builds the tile's own MapParam, with its center and scale, from the request and the
         // defaults.
         MapParam mapParam = GetMapParam(param, defaultMapParam);

         //变绿问题 如果不设置Option.ImageTransparent
         mapParam.Option.ImageTransparent = transparent;

         // A transparent tile is forced to PNG, and both brush colours are set from
         // c_transparentBackColor via Color.FromArgb and then ColorTranslator.ToOle.
         if (transparent)
         {
            if (mapParam.Option.Format != ImageFormat.PNG)
            {
               mapParam.Option.Format = ImageFormat.PNG;
            }

            mapParam.Option.BackStyle.BrushColor = ColorTranslator.ToOle(Color.FromArgb(c_transparentBackColor));
            mapParam.Option.BackStyle.BrushBackColor = ColorTranslator.ToOle(Color.FromArgb(c_transparentBackColor));
         }

         // The cache is keyed on the tile parameters, the defaults and the refer bounds; a hit
         // skips the map server call.
         serverUrl = MapCacheManager.Instance.GetCachedMapUrl(mapParam, defaultMapParam,param.ReferBounds);

         //如果图片的url路径没有缓存，则以mapparam作为参数，获取map的url，并更新缓存
         if (!string.IsNullOrEmpty(serverUrl))
         {
            return serverUrl;
         }

         TcpMap tcpMap = Helper.CreateTcpMap();
         MapImage mapImage = tcpMap.GetCachedMapImage(mapParam);

         // A missing image yields the spacer URL, which is not cached, so the next request asks
         // the server again.
         if (mapImage == null || string.IsNullOrEmpty(mapImage.MapUrl))
         {
            serverUrl = c_SpacerUrl;
         }
         else
         {
            serverUrl = mapImage.MapUrl;
            // Only real image URLs are added to the cache.
            MapCacheManager.Instance.AddMapUrl(mapParam, defaultMapParam, serverUrl,param.ReferBounds);
         }
             
         return serverUrl;
      }

      //通过TcpMap.GetGeometryImage获取地图矢量图层图片的url
      private string GetGeometryImageUrl(GeometryRequestParam geometryRequestParam)
      {
         // The map name is passed by ref and may be replaced before the TcpMap is created for it.
         MapParam dp = Helper.GetDefaultMapParam(ref geometryRequestParam.MapName);
         GeometryParam param = this.GetGeometryParam(geometryRequestParam, dp);
         TcpMap tcpMap = Helper.CreateTcpMap(geometryRequestParam.MapName);
         GeometryImage image = tcpMap.GetGeometryImage(geometryRequestParam.MapName, param);
         return image.GeometryUrl;
      }

      //把RequestParam的信息转化为MapParam的信息
      private MapParam GetMapParam(RequestParam rp, MapParam dp)
      {
         // Tile center: ViewBounds.Width / Viewer.Width is map units per pixel at the default
         // scale, rescaled by dp.MapScale / rp.MapScale. Example: 1000 units over 500 px is 2
         // units/px; at default scale 1 and requested scale 2 that becomes 1 unit/px. With a 256
         // px tile, IndexX 0 gives x = left + 128 and IndexY 1 gives y = top − 384, since rows
         // count down from the top.
         MapRect mapBounds = rp.UseReferBounds && rp.ReferBounds != null ? rp.ReferBounds : dp.MapBounds;
         double x = mapBounds.LeftBottom.X + dp.ViewBounds.Width / dp.Viewer.Width * (dp.MapScale / rp.MapScale) * rp.TileSize * (rp.IndexX + 0.5);
         double y = mapBounds.RightTop.Y - dp.ViewBounds.Height / dp.Viewer.Height * (dp.MapScale / rp.MapScale) * rp.TileSize * (rp.IndexY + 0.5);

         MapParam param = new MapParam(
             rp.MapName,
             new PixelRect(rp.TileSize, rp.TileSize),
             new MapCoord(x, y),
             rp.MapScale);
         param.Rectify(dp, MapParam.RectifyType.CenterAsPriority);

         //图片出图设置
         param.Option = new MapOption(dp.Option);

         //优先使用前台传来的图片格式进行出图
         param.Option.Format = rp.ImageFormat;
         // Layer lists are not returned and the output is never flagged for caching, so each call
         // yields just the tile image.
         param.ReturnLayers = false;
         param.Frequency = MapFrequency.No;
         param.MapBounds = new MapRect(dp.MapBounds);

         // The layer array comes from HttpRuntime.Cache under the key taken from the path; a
         // missing or expired entry leaves Layers as built.
         if (rp.LayersKey != null)
         {
            Layer[] layers = (Layer[])HttpRuntime.Cache[rp.LayersKey];
            if (layers != null)
            {
               param.Layers = layers;
            }
         }

         // Nullable: null when the path segment was empty.
         param.Option.AntiAlias = rp.AntiAlias;
         return param;
      }

      //把GeometryRequestParam的信息转化为GeometryParam的信息
      private GeometryParam GetGeometryParam(GeometryRequestParam rp, MapParam dp)
      {
         // Same tile-center arithmetic as GetMapParam, so geometry tiles line up with map tiles.
         MapRect mapBounds = rp.UseReferBounds && rp.ReferBounds != null ? rp.ReferBounds : dp.MapBounds;
         double x = mapBounds.LeftBottom.X + dp.ViewBounds.Width / dp.Viewer.Width * (dp.MapScale / rp.MapScale) * rp.TileSize * (rp.IndexX + 0.5);
         double y = mapBounds.RightTop.Y - dp.ViewBounds.Height / dp.Viewer.Height * (dp.MapScale / rp.MapScale) * rp.TileSize * (rp.IndexY + 0.5);
         GeometryParam param = new GeometryParam();
         param.Center = new MapCoord(x, y);
         param.MapScale = rp.MapScale;
         param.Viewer = new PixelRect(rp.TileSize, rp.TileSize);

         // Geometries and styles come from the cached GeometryInfo; a missing or expired key
         // leaves them unset.
         if (rp.GeometryKey != null)
         {
            GeometryInfo info = (GeometryInfo)HttpRuntime.Cache[rp.GeometryKey];
            if (info != null)
            {
               param.Geometries = info.Geometries;
               param.Styles = info.Styles;
               param.DefaultStyle = info.DefaultStyle;
            }
         }
         return param;
      }
      //通过httpRequest,获取RequestParam对象
      private RequestParam GetRequestParam(HttpRequest request)
      {
         // Path layout after "ajax/": [1] map name, [2] scale, [3] column, [4] row, [5] tile size,
         // [6] format, and optionally [7] layers key, [8] anti-alias, [9] refer-bounds flag. Bad
         // numbers throw FormatException, which this method does not catch.
         if (request.Path.IndexOf("ajax/", StringComparison.OrdinalIgnoreCase) == -1)
         {
            return null;
         }
         string fragment = request.Path.Substring(request.Path.IndexOf("ajax/", StringComparison.OrdinalIgnoreCase));
         string[] path = fragment.Split('/');
         RequestParam param = new RequestParam();
         param.MapName = path[1];
         param.MapScale = Double.Parse(path[2], NumberFormatInfo.InvariantInfo);
         param.IndexX = Int32.Parse(path[3], NumberFormatInfo.InvariantInfo);
         param.IndexY = Int32.Parse(path[4], NumberFormatInfo.InvariantInfo);
         param.TileSize = Int32.Parse(path[5], NumberFormatInfo.InvariantInfo);
         // An unknown format name leaves ImageFormat at its default.
         try
         {
            param.ImageFormat = (ImageFormat)Enum.Parse(typeof(ImageFormat), path[6], true);
         }
         catch
         {
         }

         // The optional segments are read only when there are at least 10 segments; the
         // refer-bounds flag also needs an 11th segment after it.
         if (path.Length >= 10)
         {
            param.LayersKey = path[7];

            if (!string.IsNullOrEmpty(path[8]))
            {
               param.AntiAlias = bool.Parse(path[8]);
            }

            if (path.Length >= 11 && !string.IsNullOrEmpty(path[9]))
            {
               param.UseReferBounds = bool.Parse(path[9]);
               // Refer bounds are fetched whenever the flag segment is present, even when it is
               // "false"; GetMapParam uses them only when UseReferBounds is true.
               param.ReferBounds = GetCachedReferBounds(param.MapName, param.TileSize);
            }
         }

         return param;
      }

      //通过httpRequest,获取GeometryRequestParam对象
      private GeometryRequestParam GetGeometryParam(HttpRequest request)
      {
         // Same layout as GetRequestParam, except [7] is the geometry key and segments 7–9 are
         // always read, so the path must contain "ajax/" and at least ten segments.
         string fragment = request.Path.Substring(request.Path.IndexOf("ajax/", StringComparison.OrdinalIgnoreCase));
         string[] path = fragment.Split('/');
         GeometryRequestParam param = new GeometryRequestParam();
         param.MapName = path[1];
         param.MapScale = Double.Parse(path[2], NumberFormatInfo.InvariantInfo);
         param.IndexX = Int32.Parse(path[3], NumberFormatInfo.InvariantInfo);
         param.IndexY = Int32.Parse(path[4], NumberFormatInfo.InvariantInfo);
         param.TileSize = Int32.Parse(path[5], NumberFormatInfo.InvariantInfo);
         try
         {
            param.ImageFormat = (ImageFormat)Enum.Parse(typeof(ImageFormat), path[6], true);
         }
         catch
         {
         }
         param.GeometryKey = path[7];
         if (!string.IsNullOrEmpty(path[8]))
         {
            param.AntiAlias = bool.Parse(path[8]);
         }

         if (!string.IsNullOrEmpty(path[9]))
         {
            param.UseReferBounds = bool.Parse(path[9]);
            param.ReferBounds = GetCachedReferBounds(param.MapName, param.TileSize);
         }
         return param;
      }

      /// <summary>
      /// Double-checked cache fill: the key combines the map name and tile size, and the cache is
      /// checked again under the lock so that only one thread queries the server. A null result is
      /// not cached and is retried on the next call.
      /// </summary>
      private MapRect GetCachedReferBounds(string mapName, int tileSize)
      {
         string cacheKey = "ReferBounds_" + mapName + "_" + tileSize;
         MapRect referBounds = (MapRect)HttpRuntime.Cache[cacheKey];
         if (referBounds == null)
         {
            lock (s_LockTarget)
            {
               referBounds = (MapRect)HttpRuntime.Cache[cacheKey];
               if (referBounds == null)
               {
                  TcpMap tcpMap = Helper.CreateTcpMap(mapName);
                  referBounds = tcpMap.GetCachedReferBounds(mapName, tileSize, tileSize);
                  if (referBounds != null)
                  {
                     HttpRuntime.Cache.Insert(cacheKey, referBounds, null, Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(c_ReferBoundsCacheTime));
                  }
               }
            }
         }

         return referBounds;
      }

      /// <summary>
      /// Path layout: [1] map name, [2] scale, [3] column, [4] row, [5] history index, [6] user ID,
      /// [7] tile size, [8] format, [9] anti-alias, [10] refer flag, read only with more than 11
      /// segments. Any exception gives an empty URL, and the caller turns it into a 404.
      /// </summary>
      private string GetTrackingLayerImageUrl(HttpRequest request)
      {
         try
         {
            string fragment = request.Path.Substring(request.Path.IndexOf("ajax/", StringComparison.OrdinalIgnoreCase));
            string[] path = fragment.Split('/');
            string mapName = path[1];
            MapParam param = new MapParam(mapName);
            param.MapScale = Double.Parse(path[2], NumberFormatInfo.InvariantInfo);
            param.TrackingLayer.HistoryIndex = Int32.Parse(path[5], NumberFormatInfo.InvariantInfo);
            param.UserToken.UserID = path[6];

            int tileSize;
            if (!Int32.TryParse(path[7], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tileSize))
            {
               tileSize = c_TileSize;
            }
            // The viewer is resized before Rectify so that the rectification works on the tile's
            // pixel size.
            param.Viewer.Resize(tileSize, tileSize);

            int indexX = Int32.Parse(path[3], NumberFormatInfo.InvariantInfo);
            int indexY = Int32.Parse(path[4], NumberFormatInfo.InvariantInfo);

            // mapName may be replaced here, and the replaced name is the one used for the
            // refer-bounds lookup.
            MapParam dp = Helper.GetDefaultMapParam(ref mapName);

            bool useReferBounds = false;
            MapRect mapBounds = null;

            if (path.Length > 11 && !string.IsNullOrEmpty(path[10]))
            {
               useReferBounds = bool.Parse(path[10]);
               mapBounds = GetCachedReferBounds(mapName, tileSize);
            }

            // Falls back to the default map bounds unless the flag is true and cached bounds
            // exist.
            mapBounds = useReferBounds && mapBounds != null ? mapBounds : dp.MapBounds;
            double x = mapBounds.LeftBottom.X + dp.ViewBounds.Width / dp.Viewer.Width * (dp.MapScale / param.MapScale) * tileSize * (indexX + 0.5);
            double y = mapBounds.RightTop.Y - dp.ViewBounds.Height / dp.Viewer.Height * (dp.MapScale / param.MapScale) * tileSize * (indexY + 0.5);

            param.Center = new MapCoord(x, y);
            param.Rectify(dp, MapParam.RectifyType.CenterAsPriority);
            param.ReturnLayers = false;
            param.Frequency = MapFrequency.No;

            try
            {
               param.Option.Format = (ImageFormat)Enum.Parse(typeof(ImageFormat), path[8], true);
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(path[9]))
            {
               param.Option.AntiAlias = bool.Parse(path[9]);
            }
            else
            {
               // An empty segment sets AntiAlias explicitly to null.
               param.Option.AntiAlias = null;
            }

            TcpMap tcpMap = Helper.CreateTcpMap(param);
            string url = tcpMap.GetTrackingLayerImage();
            return url;
         }
         catch (Exception)
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Path layout: [2]–[11] are the style fields, [12] is the resource type as an integer, [13]
      /// the format, and [14]–[15] the width and height. Any failed TryParse returns an empty URL.
      /// </summary>
      private string GetResource(HttpRequest request)
      {
         try
         {
            string fragment = request.Path.Substring(request.Path.IndexOf("ajax/", StringComparison.OrdinalIgnoreCase));
            string[] path = fragment.Split('/');
            string mapName = path[1];

            Style style = new Style();

            if (!Int32.TryParse(path[2], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.BrushBackColor))
            {
               return string.Empty;
            }
            if (!Boolean.TryParse(path[3], out style.BrushBackTransparent))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[4], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.BrushColor))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[5], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.BrushStyle))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[6], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.PenColor))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[7], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.PenStyle))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[8], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.PenWidth))
            {
               return string.Empty;
            }
            if (!Double.TryParse(path[9], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out style.SymbolRotation))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[10], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.SymbolSize))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[11], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out style.SymbolStyle))
            {
               return string.Empty;
            }

            ResourceParam resourceParam = new ResourceParam();
            resourceParam.Style = style;

            resourceParam.ResourceType = (ResourceType)Int32.Parse(path[12], NumberFormatInfo.InvariantInfo);

            try
            {
               resourceParam.ImageFormat = (ImageFormat)Enum.Parse(typeof(ImageFormat), path[13], true);
            }
            catch
            {
            }

            if (!Int32.TryParse(path[14], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out resourceParam.Width))
            {
               return string.Empty;
            }
            if (!Int32.TryParse(path[15], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out resourceParam.Height))
            {
               return string.Empty;
            }

            // The cache key is a hash of the whole ResourceParam; the map name is not part of it.
            string key = SuperMap.IS.MapCache.CacheHelper.GetHashKey<ResourceParam>(resourceParam);
            string url = (string)HttpRuntime.Cache[key];

            if (string.IsNullOrEmpty(url))
            {
               lock (s_LockTarget)
               {
                  url = (string)HttpRuntime.Cache[key];

                  if (string.IsNullOrEmpty(url))
                  {
                     TcpMap tcpMap = Helper.CreateTcpMap();
                     url = tcpMap.GetResource(mapName, resourceParam);
                     // Inserted without an expiration, so the entry stays until ASP.NET evicts it.
                     HttpRuntime.Cache.Insert(key, url);
                  }
               }
            }

            return url;
         }
         catch (Exception)
         {
            return string.Empty;
         }
      }

      public string GetMapUrl(bool redirect, bool transparent)
      {
         // Parses the current request; a null result makes GetMapUrl return an empty URL.
         RequestParam mapRequestParam = this.GetRequestParam(HttpContext.Current.Request);

         return this.GetMapUrl(mapRequestParam, transparent);
      }

      public string GetGeometryImageUrl(bool redirect)
      {
         GeometryRequestParam geometryRequestParam = this.GetGeometryParam(HttpContext.Current.Request);
         return this.GetGeometryImageUrl(geometryRequestParam);
      }


      public string GetTrackingLayerImageUrl(bool redirect)
      {
         return this.GetTrackingLayerImageUrl(HttpContext.Current.Request);
      }


      public string GetResource(bool redirect)
      {
         return this.GetResource(HttpContext.Current.Request);
      }

   }

   //定制的异步工作方式
   /// <summary>
   /// 负责异步通知ASP.NET开始一个异步进程
   /// </summary>
   class AsynchOperation : IAsyncResult
   {
      private bool _completed;
      private Object _state;
      private AsyncCallback _callback;
      private HttpContext _context;
      private IHttpHandler _handler; //该实例只针对HttpHandler，如果用在其他位置需要进行修改
      public bool IsCompleted
      {
         get { return _completed; }
      }
      /// <summary>
      /// Always null, so callers must rely on the callback or IsCompleted to learn of completion.
      /// </summary>
      public WaitHandle AsyncWaitHandle
      {
         get { return null; }
      }
      public Object AsyncState
      {
         get { return _state; }
      }
      public bool CompletedSynchronously
      {
         get { return false; }
      }
      public AsynchOperation(IHttpHandler handler, HttpContext context, AsyncCallback callback, Object state)
      {
         _handler = handler;
         _callback = callback;
         _context = context;
         _state = state;
         _completed = false;
      }

      /// <summary>
      /// Runs the handler on a newly created named thread instead of a thread-pool thread.
      /// </summary>
      public void StartAsyncWork()
      {
         int maxThreadNum, maxIOThreadNum; //线程配额
         ThreadPool.GetMaxThreads(out maxThreadNum, out maxIOThreadNum);
         int minThreadNum, minIOThreadNum;
         ThreadPool.GetMinThreads(out minThreadNum, out minIOThreadNum);

         int availableThreadNum, availableIOThreadNum;
         ThreadPool.GetAvailableThreads(out availableThreadNum, out availableIOThreadNum); //获取池中的可用线程数

         ThreadStart ts = new ThreadStart(StartAsyncTask);
         Thread th = new Thread(ts);
         th.Name = "AsyncTaskThread"; //设置该线程的名称
         th.Start();
      }

      /// <summary>
      /// Exceptions from ProcessRequest are swallowed; finally marks completion before invoking the
      /// callback, so the callback always sees IsCompleted true.
      /// </summary>
      void StartAsyncTask()
      {
         try
         {
            _handler.ProcessRequest(_context);
         }
         catch (Exception)
         {
         }
         finally
         {
            _completed = true;
            _callback(this);
         }
      }
   }

   /// <summary>
   /// Filled by GetRequestParam from the request path; AntiAlias is null when its segment is empty.
   /// </summary>
   class RequestParam
   {
      public string MapName;
      public double MapScale;
      public int TileSize;
      public int IndexX;
      public int IndexY;
      public ImageFormat ImageFormat;
      public string LayersKey;
      public bool? AntiAlias;
      public bool UseReferBounds;
      public MapRect ReferBounds;
   }

   class GeometryRequestParam
   {
      public string MapName;
      public double MapScale;
      public int TileSize;
      public int IndexX;
      public int IndexY;
      public ImageFormat ImageFormat;
      public string GeometryKey;
      public bool? AntiAlias;
      public bool UseReferBounds;
      public MapRect ReferBounds;
   }

   /// <summary>
   /// Marked serializable and read from HttpRuntime.Cache by GeometryKey.
   /// </summary>
   [Serializable]
   class GeometryInfo
   {
      public string[] GeomtryIDs;
      public Geometry[] Geometries;
      public Style DefaultStyle;
      public Style[] Styles;
      public int[] Indexs;

      /// <summary>
      /// Selection sort by ascending Indexs that swaps the parallel GeomtryIDs, Geometries and (if
      /// present) Styles arrays in step. Example: Indexs [3,1,2] becomes [1,3,2] after the first
      /// pass and [1,2,3] after the second. DefaultStyle is untouched, and the sort is not stable.
      /// </summary>
      public void OrderByIndex()
      {
         // Leaves the order unchanged when any of the three required arrays is null.
         if (this.GeomtryIDs == null || this.Geometries == null || this.Indexs == null)
         {
            return;
         }
         for (int i = 0; i < this.Indexs.Length - 1; i++)
         {
            int targetIndex = i;
            for (int j = i + 1; j < this.Indexs.Length; j++)
            {
               if (this.Indexs[j] < this.Indexs[targetIndex])
               {
                  targetIndex = j;
               }
            }
            string tempString = this.GeomtryIDs[i];
            this.GeomtryIDs[i] = this.GeomtryIDs[targetIndex];
            this.GeomtryIDs[targetIndex] = tempString;
            Geometry tempGeometry = this.Geometries[i];
            this.Geometries[i] = this.Geometries[targetIndex];
            this.Geometries[targetIndex] = tempGeometry;
            int tempIndexs = this.Indexs[i];
            this.Indexs[i] = this.Indexs[targetIndex];
            this.Indexs[targetIndex] = tempIndexs;
            if (this.Styles != null)
            {
               Style tempStyles = this.Styles[i];
               this.Styles[i] = this.Styles[targetIndex];
               this.Styles[targetIndex] = tempStyles;
            }
         }
      }
   }
}
