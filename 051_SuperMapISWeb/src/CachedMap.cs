using System.Collections;
using System.Globalization;
using SuperMap.IS.ServiceInterface;
using SuperMap.IS.Utility;
using System;
using System.Runtime.CompilerServices;
using System.Web;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// <para>Provides a full set of Map Functions，Caching the returned MapImage will enhance System performance greatly，
    /// if the Caching parameters are set True in the MapCacheManager,otherwise,
    /// it its functions are same as those of Map Class.</para>
    /// <para>地图功能提供了一系列灵活易用的地图方法，可达到在 ASP.NET 开发环境下进行地图操作及管理等任务的目的。
    /// 通过绘制和缓存组件提供的地图图像，大大提高系统的性能，提升 WEB 应用系统的用户体验。
    /// 如果在 MapCacheManager 中参数 Enabled 设置为False 时则其功能与 Map 相同。</para>
    /// </summary>
    /// <example>
    /// The following code shows how to get a map named World and the layer named City from default SuperMap Server.
    /// <code>
    ///SuperMap.IS.Web.CachedMap cachedMap = SuperMap.IS.Web.CachedMap.Create("127.0.0.1", 9800);
    ///cachedMap.MapName = "World";
    ///cachedMap.Width = 400;
    ///cachedMap.Height = 400;
    ///MapImage mapImage = cachedMap.ViewEntire();
    /// </code>
    /// </example>
    /// <remarks>
    /// The settings of the CachedMap instance are saved to session. Before the settings are saved you
    /// can use the Save method to save CachedMap instance YourSelf.
    /// </remarks>
    public sealed class CachedMap : TcpMap, IMap
    {
        private static CachedMapOption s_option;
        private static TimeSpan s_tsParamCacheDuration;
        private ICache m_Cache;

        /// <summary>
        /// The static constructor snapshots MapCacheManager's option once per AppDomain; later
        /// changes to the manager's option are not seen through s_option unless it is reset to
        /// null.
        /// </summary>
        static CachedMap()
        {
            s_option = new CachedMapOption(MapCacheManager.Instance.Option);
            // A zero or negative ParamCacheDuration means cached map settings and map names never
            // expire; any positive value is a lifetime in seconds, e.g. 300 gives five minutes.
            if (s_option.ParamCacheDuration <= 0)
            {
                s_tsParamCacheDuration = TimeSpan.MaxValue;
            }
            else
            {
                s_tsParamCacheDuration = TimeSpan.FromSeconds(s_option.ParamCacheDuration);
            }
        }

        private CachedMap(string address, int port) : base(address, port)
        {
            InitializeCache();
        }

        private CachedMap(string address, int port, IDictionary sessionContainer) : base(address, port, sessionContainer)
        {
            InitializeCache();
        }

        private CachedMap(string[] addresses, int port) : base(addresses, port)
        {
            InitializeCache();
        }

        private CachedMap(string[] addresses, int port, IDictionary sessionContainer) : base(addresses, port, sessionContainer)
        {
            InitializeCache();
        }

        internal CachedMap(TcpLinker tcpLinker)
            : base(tcpLinker)
        {
            InitializeCache();
        }

        private void InitializeCache()
        {
            // Outside an HTTP request there is no HttpContext, so m_Cache stays null and every
            // cached member will throw until a cache is assigned through the Cache property.
            if (HttpContext.Current==null)
            {
                return;
            }
            m_Cache = new HttpContextCache(HttpContext.Current);
        }

        /// <summary>
        /// Return a CachedMap instance provide service.
        /// 返回提供地图服务的 CachedMap 实例。
        /// </summary>
        /// <param name="address">
        /// The address of object that is being connected to when invoking the methods of the map instance.
        /// It can be IP address or URL.
        /// When the address is url address you don't need provide port.
        /// 配置参数连接地图服务器的地址,可以是IP地址或URL地址。如果使用URL地址时,端口可以为空。</param>
        /// <param name="port">
        /// The port used to connect to the address,it must be valid port number</param>
        /// <param name="sessionContainer">
        /// The value is used to save and get the map parameter.If Map supports session the value can be null;
        /// Otherwise, session is supported and value must be not null.
        /// 用来保存和获取地图参数的类型。如果地图支持session保存,该值可以为空;否则,session 支持时值必须为非空。
        /// </param>
        /// <returns>
        /// Map Instance.
        /// 地图对象
        /// </returns>
        /// <example>
        /// <code>
        /// SuperMap.IS.Web.CachedMap cachedMap = SuperMap.IS.Web.CachedMap.Create("127.0.0.1", 9800);
        /// </code>
        /// </example>
        public static CachedMap Create(string address, int port, IDictionary sessionContainer)
        {
            // A null or empty address yields null rather than an exception, so callers must check
            // the result.
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            return new CachedMap(address, port,sessionContainer);
        }

        /// <summary>
        /// Return a CachedMap instance provide service.
        /// 返回提供地图服务的 CachedMap 实例。
        /// </summary>
        /// <param name="address">
        /// The address of object that is being connected to when invoking the methods of the map instance.
        /// It can be IP address or URL.
        /// When the address is url address you don't need provide port.
        /// 配置参数连接地图服务器的地址,可以是IP地址或URL地址。如果使用URL地址时,端口可以为空。</param>
        /// <param name="port">
        /// The port used to connect to the address,it must be valid port number</param>
        /// <returns>
        /// Map Instance.
        /// 地图对象
        /// </returns>
        /// <example>
        /// <code>
        /// SuperMap.IS.Web.CachedMap cachedMap = SuperMap.IS.Web.CachedMap.Create("127.0.0.1", 9800);
        /// </code>
        /// </example>
        public static CachedMap Create(string address, int port)
        {
            return Create(address, port, null);
        }

        /// <summary>
        /// Return a CachedMap instance provide service.
        /// 返回提供地图服务的 CachedMap 实例。
        /// </summary>
        /// <remarks>
        /// The method is used when there are two or more servers that provide the map service for a Web application,
        /// for example, a portal Web site. In this situation, in order to ensure high availability of
        /// the application, both or all servers must be enabled to be able to provide map service.
        /// When the first server has actived, map request is only sent to the server. Only when the server
        /// cannot provide map, the other server will take place to the service. If a server status error occurs,
        /// such as network interruption and service system crash, the system will switch the map service to the next available server. 
        /// This shields back-end service changes from external Web service, and meets the high-availability requirement.
        /// </remarks>
        /// <param name="addresses">
        /// The address of object that is being connected to when invoking the methods of the map instance.
        /// It can be IP address or URL.
        /// 配置参数连接地图服务器的地址,可以是IP地址或URL地址。
        /// </param>
        /// <param name="port">
        /// The port used to connect to the address,it must be valid port number or can not be set when the address is url
        /// 指提供的地图渲染服务端口完整串,合法的端口号,然而,当使用URL时不能设置端口号</param>
        /// <param name="sessionContainer">
        /// The value is used to save and get the map parameter.If Map supports session the value can be null;
        /// Otherwise, session is supported and value must be not null.
        /// 用来保存和获取地图参数的类型。如果地图支持session保存,该值可以为空;否则,session 支持时值必须为非空。
        /// </param>
        /// <returns>
        /// Map Instance.
        /// 地图对象
        /// </returns>
        /// <example>
        /// <code>
        /// SuperMap.IS.Web.CachedMap cachedMap = SuperMap.IS.Web.CachedMap.Create(new string[] { "127.0.0.1","127.0.0.2" }, 9800);
        /// </code>
        /// </example>
        public static CachedMap Create(string[] addresses, int port, IDictionary sessionContainer)
        {
            // A null or empty address list yields null; failover needs at least one server.
            if( addresses == null || addresses.Length == 0 ) { return null; }
            return new CachedMap(addresses, port, sessionContainer);
        }

        /// <summary>
        /// Return a CachedMap instance provide service.
        /// 返回提供地图服务的 CachedMap 实例。
        /// </summary>
        /// <remarks>
        /// The method is used when there are two or more servers that provide the map service for a Web application,
        /// for example, a portal Web site. In this situation, in order to ensure high availability of
        /// the application, both or all servers must be enabled to be able to provide map service.
        /// When the first server has actived, map request is only sent to the server. Only when the server
        /// cannot provide map, the other server will take place to the service. If a server status error occurs,
        /// such as network interruption and service system crash, the system will switch the map service to the next available server. 
        /// This shields back-end service changes from external Web service, and meets the high-availability requirement.
        /// </remarks>
        /// <param name="addresses">
        /// The address of object that is being connected to when invoking the methods of the map instance.
        /// It can be IP address or URL.
        /// 配置参数连接地图服务器的地址,可以是IP地址或URL地址。
        /// </param>
        /// <param name="port">
        /// The port used to connect to the address,it must be valid port number or can not be set when the address is url
        /// 指提供的地图渲染服务端口完整串,合法的端口号,然而,当使用URL时不能设置端口号</param>
        /// <returns>
        /// Map Instance.
        /// 地图对象
        /// </returns>
        /// <example>
        /// <code>
        /// SuperMap.IS.Web.CachedMap cachedMap = SuperMap.IS.Web.CachedMap.Create(new string[] { "127.0.0.1","127.0.0.2" }, 9800);
        /// </code>
        /// </example>
        public static CachedMap Create(string[] addresses, int port)
        {
            return Create(addresses, port, null);
        }

        internal static CachedMap Create(TcpLinker tcpLinker)
        {
            return new CachedMap(tcpLinker);
        }

        /// <summary>
        /// Caching Parameters
        /// </summary>
        public static CachedMapOption Option
        {
            get
            {
                // The static constructor already fills s_option, so this branch only runs if the
                // field was cleared.
                if (s_option == null)
                {
                    s_option = new CachedMapOption(MapCacheManager.Instance.Option);
                }
                return s_option;
            }
        }

        /// <summary>
        /// Indicates the ICache interface implementation instance that is used for caching.
        /// </summary>
        public ICache Cache
        {
            get
            {
                return m_Cache;
            }
            set
            {
                m_Cache = value;
            }
        }

        /// <summary>
        /// Raised before a map image is fetched, with a copy of the rectified map settings.
        /// </summary>
        public event EventHandler<SettingMapParamEventArgs> OnSettingMapParam;

        /// <summary>
        /// Returning false cancels the remote call; the Invoked override then serves the image from
        /// the cache instead, so the two methods must stay in step.
        /// </summary>
        protected override bool InvokingMapService(ref MapParam mapParam)
        {
            if (! base.InvokingMapService(ref mapParam))
            {
                return false;
            }
            // A map whose settings qualify for caching is cancelled here so the server is not
            // asked twice.
            if (IsCacheNeeded(mapParam))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断地图参数是否需要 MapCache 服务
        /// </summary>
        private bool IsCacheNeeded(MapParam mapParam)
        {
            MapParam defaultMapParam = GetDefaultMapParamFromCache(mapParam.MapName);
            return MapCacheHelper.IsCacheNeeded(mapParam, defaultMapParam);
        }

        /// <summary>
        /// 从缓存中获取默认地图配置
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <returns>MapParam 类实例</returns>
        private MapParam GetDefaultMapParamFromCache(string mapName)
        {
            return GetDefaultMapParamFromCache(mapName, -1, -1);
        }

        /// <summary>
        /// For a batch, one request that cannot be cached forces the whole batch to the server;
        /// only an all-cacheable batch is cancelled.
        /// </summary>
        protected override bool InvokingMapService(ref MapParam[] mapParams)
        {
            if (! base.InvokingMapService(ref mapParams))
            {
                return false;
            }
            // A null batch is passed through to the server unchanged.
            if (mapParams == null) { return true; }
            for (int i = 0; i < mapParams.Length; i++)
            {
                if (!IsCacheNeeded(mapParams[i]))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void InvokedMapService(ref MapImage mapImage, bool invokingCancelled)
        {
            // Not cancelled means the server already produced the image, so no cache lookup is
            // needed.
            if (!invokingCancelled)
            {
                base.InvokedMapService(ref mapImage, invokingCancelled);
                return;
            }
            // When cancelled, the image holds only the returned settings, which are replayed
            // against the cache to get the real picture.
            mapImage = GetCachedMapImagePrivate(mapImage.ReturnMapParam);
            base.InvokedMapService(ref mapImage, invokingCancelled);
        }

        protected override void InvokedMapService(ref MapImage[] mapImages, bool invokingCancelled)
        {
            // A null array cannot be filled from the cache, so it goes straight to the base
            // handler.
            if (mapImages == null || !invokingCancelled)
            {
                base.InvokedMapService(ref mapImages, invokingCancelled);
                return;
            }
            for (int i = 0; i < mapImages.Length; i++)
            {
                mapImages[i] = GetCachedMapImagePrivate(mapImages[i].ReturnMapParam);
            }
            base.InvokedMapService(ref mapImages, invokingCancelled);
        }

        #region ICachedMap Members

        /// <summary>
        /// Gets the re-created image of the map using the cache
        /// </summary>
        /// <param name="mapParam">map settings</param>
        /// <returns>Image Instance</returns>
        MapImage IMap.GetMapImage(MapParam mapParam)
        {
            // Settings are filled from the map defaults before the lookup, because the cache key
            // depends on the full, rectified settings.
            StandardizeAndRectifyMapParam(ref mapParam);
            MapImage image = GetCachedMapImagePrivate(mapParam);
            // The base handler is called with false because the image was obtained directly, not
            // through a cancelled call.
            base.InvokedMapService(ref image, false);
            return image;
        }
        MapImage IMap.GetCachedMapImage( MapParam mapParam )
        {
            return ((IMap)this).GetMapImage( mapParam );
        }

        /// <summary>
        /// Gets the Image of the default map using the Cache
        /// </summary>
        /// <returns></returns>
        MapImage IMap.GetDefaultMapImage()
        {
            // A null MapParam is replaced by the server's default map during standardization.
            MapParam mapParam = null;
            StandardizeAndRectifyMapParam(ref mapParam);
            MapImage image = GetCachedMapImagePrivate(mapParam);
            base.InvokedMapService(ref image, false);
            return image;
        }

        /// <summary>
        /// Gets the Image of the specified map using the Cache
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="mapWidth"></param>
        /// <param name="mapHeight"></param>
        /// <returns></returns>
        MapImage IMap.GetDefaultMapImage(string mapName, int mapWidth, int mapHeight)
        {
            MapParam mapParam = new MapParam();
            mapParam.MapName = mapName;
            mapParam.Viewer = new PixelRect(0, 0, mapWidth, mapHeight);
            StandardizeAndRectifyMapParam(ref mapParam);
            MapImage image = GetCachedMapImagePrivate(mapParam);
            base.InvokedMapService(ref image, false);
            return image;
        }

        /// <summary>
        /// View the host layer of the map, free resources
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="layerName"></param>
        /// <param name="mapWidth"></param>
        /// <param name="mapHeight"></param>
        /// <returns></returns>
        MapImage IMap.ViewEntire(string mapName, string layerName, int mapWidth, int mapHeight)
        {
            MapImage image;
            // The key joins name, layer and size with underscores, e.g. World, City, 400, 300
            // gives "__ViewEntire__World_City_400_300".
            string key = "__ViewEntire__" + mapName + "_" + layerName + "_" + mapWidth + "_" + mapHeight;
            if (m_Cache.Exists(key))
            {
                image = m_Cache.GetData(key) as MapImage;
                // A copy is handed out so the caller's changes cannot alter the cached image.
                image = new MapImage(image);
                // The copy still goes through the post-call handling, so cache hits behave like
                // server replies.
                InvokedMapService(ref image, false);
            }
            else
            {
                image = ViewEntire(mapName, layerName, mapWidth, mapHeight);
                // A copy is stored so the image returned to the caller stays independent of the
                // cached one.
                m_Cache.Add(key, new MapImage(image));
            }
            return image;
        }

        /// <summary>
        /// Get the map legend
        /// </summary>
        /// <param name="mapParam">MapParam Instance</param>
        /// <param name="isNeedTitle"></param>
        /// <param name="bgColorValue"></param>
        /// <param name="foreColorValue"></param>
        /// <returns></returns>
        string IMap.GetLegend(MapParam mapParam, bool isNeedTitle, int bgColorValue, int foreColorValue)
        {
            // The key covers the settings, title flag and both colours, e.g. title on with colours
            // 16777215 and 0 appends "1167772150"; adjacent numbers are not separated.
            string key = "Legend_";
            if (mapParam == null)
            {
                key += "NULL";
            }
            else
            {
                key += MapCacheHelper.GetCachePreKey(mapParam, true, true, true);
            }
            key += (isNeedTitle ? "1" : "0");
            key += bgColorValue.ToString(NumberFormatInfo.InvariantInfo);
            key += foreColorValue.ToString(NumberFormatInfo.InvariantInfo);

            if (m_Cache.Exists(key))
            {
                return m_Cache.GetData(key) as string;
            }
            IMapService mapService = GetRemoteService<IMapService>(mapParam);
            string data = mapService.GetLegend(mapParam, isNeedTitle, bgColorValue, foreColorValue);
            // Null or empty legends are not cached, so a failed fetch is retried on the next call.
            if (data != null && data.Length > 0)
            {
                m_Cache.Add(key, data);
            }
            return data;
        }

        /// <summary>
        /// Get an indicative layers view for image tag classes that exist in the map.
        /// </summary>
        /// <param name="mapParam">MapParam Instance</param>
        /// <param name="isNeedTitle"></param>
        /// <param name="bgColorValue"></param>
        /// <param name="foreColorValue"></param>
        /// <param name="picWidth"></param>
        /// <returns></returns>
        string IMap.GetLegend(MapParam mapParam, bool isNeedTitle, int bgColorValue, int foreColorValue, int picWidth)
        {
            // Same key as the four-argument overload with the picture width appended, so the two
            // overloads keep separate entries.
            string key = "Legend_";
            if (mapParam == null)
            {
                key += "NULL";
            }
            else
            {
                key += MapCacheHelper.GetCachePreKey(mapParam, true, true, true);
            }
            key += (isNeedTitle ? "1" : "0");
            key += bgColorValue.ToString(NumberFormatInfo.InvariantInfo);
            key += foreColorValue.ToString(NumberFormatInfo.InvariantInfo);
            key += picWidth.ToString(NumberFormatInfo.InvariantInfo);

            if (m_Cache.Exists(key))
            {
                return m_Cache.GetData(key) as string;
            }
            IMapService mapService = GetRemoteService<IMapService>(mapParam);
            string data = mapService.GetLegend(mapParam, isNeedTitle, bgColorValue, foreColorValue, picWidth);
            if (data != null && data.Length > 0)
            {
                m_Cache.Add(key, data);
            }
            return data;
        }

        /// <summary>
        /// Gets the thumbnail of the map below session.
        /// </summary>
        /// <param name="overview"></param>
        /// <returns>Overview Instance</returns>
        Overview IMap.GetOverview(Overview overview)
        {
            string key = "Overview_";
            if (overview == null)
            {
                key += "NULL";
            }
            else
            {
                // The key uses the overview's hash code, so two overviews that share a hash share
                // an entry.
                key += overview.GetHashCode().ToString(NumberFormatInfo.InvariantInfo);
            }
            if (m_Cache.Exists(key))
            {
                Overview value = m_Cache.GetData(key) as Overview;
                // A stored entry that is not an Overview is reported as null without asking the
                // server again.
                if (value==null)
                {
                    return null;
                }
                // A copy is returned so the cached overview cannot be changed by the caller.
                return new Overview(value);
            }

            string mapName = string.Empty;
            if (overview != null)
            {
                mapName = overview.MapName;
            }
            IMapService mapService = GetRemoteService<IMapService>(mapName);
            Overview mapOverview = mapService.GetOverview(overview);
            if (mapOverview != null)
            {
                // A copy is cached and the server's own object is returned to the caller.
                Overview cacheOverview = new Overview(mapOverview);
                m_Cache.Add(key, cacheOverview);
            }
            return mapOverview;
        }

        /// <summary>
        /// Removes the highlighted object.
        /// </summary>
        MapImage IMap.ClearHighlight()
        {
            MapParam mapParam = base.GetMapParamFromSession();
            // HistoryIndex -1 drops the tracking-layer history, which removes the highlight.
            mapParam.TrackingLayer.HistoryIndex = -1;
            // A new user id keeps this image from matching one cached for the highlighted state.
            mapParam.UserToken.UserID = Guid.NewGuid().ToString("D", NumberFormatInfo.InvariantInfo);
            MapImage mapImage = GetCachedMapImagePrivate(mapParam);
            InvokedMapService(ref mapImage, false);
            return mapImage;
        }

        string[] IMap.GetMapNames()
        {
            string key = "MapNames";
            if (m_Cache.Exists(key))
            {
                return m_Cache.GetData(key) as string[];
            }
            string[] data = GetMapNames();
            if (data != null && data.Length > 0)
            {
                // Map names are kept only for the parameter lifetime, unlike other entries added
                // without a duration.
                m_Cache.Add(key, data, s_tsParamCacheDuration);
            }
            return data;
        }

        MapImage IMap.ViewEntire(string layerName)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);
            // Settings that do not qualify for caching go straight to the uncached view.
            if (!IsCacheNeeded(mapParam))
            {
                return ViewEntire(layerName);
            }
            MapImage image;
            string cachePreKey = MapCacheHelper.GetCachePreKey(mapParam, true, true, true);
            // The key uses the layer name followed by the settings prefix, so the same layer under
            // different settings gets separate entries.
            string key = "__ViewEntire___" + layerName + cachePreKey;
            if (m_Cache.Exists(key))
            {
                image = m_Cache.GetData(key) as MapImage;
                image = new MapImage(image);
                InvokedMapService(ref image, false);
            }
            else
            {
                image = ViewEntire(layerName);
                m_Cache.Add(key, new MapImage(image));
            }
            return image;
        }

        MapImage IMap.Zoom(double ratio)
        {
            return ((IMap)this).Zoom((MapCoord)null, ratio);
        }

        MapImage IMap.Pan(double offsetX, double offsetY)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            // Both centre and view bounds move by the negated offset, so a positive offset shifts
            // the view toward negative coordinates.
            mapParam.Center.Offset(-offsetX, -offsetY);
            mapParam.ViewBounds.Offset(-offsetX, -offsetY);
            MapImage mapImage = GetCachedMapImagePrivate(mapParam);

            InvokedMapService(ref mapImage, false);
            return mapImage;
        }

        MapImage IMap.PanByPixel(int offsetX, int offsetY)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            double mapOffsetX = Convertor.PixelDistanceToMapDistance(offsetX, mapParam);
            // The Y offset is negated because pixel Y grows downward while map Y grows upward.
            double mapOffsetY = -Convertor.PixelDistanceToMapDistance(offsetY, mapParam, true);

            return ((IMap)this).Pan(mapOffsetX, mapOffsetY);
        }

        MapImage IMap.ViewByBounds(MapRect mapRect)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            // A null rectangle means the full map extent.
            if (mapRect == null)
            {
                mapRect = new MapRect( mapParam.MapBounds );
            }

            mapParam.Center.X = mapRect.Center.X;
            mapParam.Center.Y = mapRect.Center.Y;
            mapParam.ViewBounds = new MapRect( mapRect );
            // Rectifying by view bounds lets the bounds decide the scale before it is snapped to a
            // cache level.
            mapParam.Rectify(GetDefaultMapParamFromCache(mapParam.MapName), MapParam.RectifyType.ByViewBounds);

            // Prefers the cached level smaller than the current scale when snapping.
            ScaleOption scaleOption = new ScaleOption(mapParam.MapScale, PreferedScale.SmallerThanOriginal);
            MapImage mapImage = GetCachedMapImagePrivate(mapParam, scaleOption);

            InvokedMapService(ref mapImage, false);
            return mapImage;
        }

        MapImage IMap.ViewByBounds(PixelRect pixelRect)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            MapRect mapRect = Convertor.PixelRectToMapRect(pixelRect, mapParam);

            return ((IMap)this).ViewByBounds(mapRect);
        }

        MapImage IMap.ViewByScale(MapCoord center, double scale)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            mapParam.Center = center;
            mapParam.MapScale = scale;

            MapImage mapImage = GetCachedMapImagePrivate(mapParam);

            InvokedMapService(ref mapImage, false);
            return mapImage;
        }

        MapImage IMap.Zoom(MapCoord center, double ratio)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            ScaleOption scaleOption = null;
            // A ratio above 1 snaps to a larger level and below 1 to a smaller one; exactly 1
            // leaves the choice to the helper with no preference.
            if (ratio > 1)
            {
                scaleOption = new ScaleOption(mapParam.MapScale, PreferedScale.BiggerThanOriginal);
            }
            else if (ratio < 1)
            {
                scaleOption = new ScaleOption(mapParam.MapScale, PreferedScale.SmallerThanOriginal);
            }

            if (center != null)
            {
                mapParam.Center = center;
            }
            // The ratio multiplies the scale, e.g. 1:10000 zoomed by 2 gives 1:5000.
            mapParam.MapScale *= ratio;

            MapImage mapImage = GetCachedMapImagePrivate(mapParam, scaleOption);

            InvokedMapService(ref mapImage, false);
            return mapImage;
        }

        MapImage IMap.Zoom(PixelCoord center, double ratio)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            MapCoord mapCenter = Convertor.PixelCoordToMapCoord(center, mapParam);

            return ((IMap)(this)).Zoom(mapCenter, ratio);
        }

        MapImage IMap.ZoomIn(MapRect mapRect)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            MapCoord center = mapRect.Center;
            double ratio1 = mapParam.ViewBounds.Width / mapRect.Width;
            double ratio2 = mapParam.ViewBounds.Height / mapRect.Height;
            // The smaller ratio is taken so the whole chosen rectangle fits; a view 1000 by 500
            // and a rectangle 250 by 250 give ratios 4 and 2, so the zoom is 2.
            double ratio = (ratio1 < ratio2) ? ratio1 : ratio2;

            return ((IMap)this).Zoom(center, ratio);
        }

        MapImage IMap.ZoomIn(PixelRect pixelRect)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            MapRect mapRect = Convertor.PixelRectToMapRect(pixelRect, mapParam);

            MapCoord center = mapRect.Center;
            double ratio1 = mapParam.ViewBounds.Width / mapRect.Width;
            double ratio2 = mapParam.ViewBounds.Height / mapRect.Height;
            double ratio = (ratio1 < ratio2) ? ratio1 : ratio2;

            return ((IMap)this).Zoom(center, ratio);
        }

        MapImage IMap.ZoomOut(MapRect mapRect)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            MapCoord center = mapRect.Center;
            double ratio1 = mapRect.Width / mapParam.ViewBounds.Width;
            double ratio2 = mapRect.Height / mapParam.ViewBounds.Height;
            // The larger ratio is taken so the current view fits inside the chosen rectangle after
            // zooming out; a rectangle of zero width or height gives an infinite or undefined
            // ratio.
            double ratio = (ratio1 > ratio2) ? ratio1 : ratio2;

            return ((IMap)this).Zoom(center, ratio);
        }

        MapImage IMap.ZoomOut(PixelRect pixelRect)
        {
            MapParam mapParam = GetMapParamFromSession();
            StandardizeAndRectifyMapParam(ref mapParam);

            MapRect mapRect = Convertor.PixelRectToMapRect(pixelRect, mapParam);

            MapCoord center = mapRect.Center;
            double ratio1 = mapRect.Width / mapParam.ViewBounds.Width;
            double ratio2 = mapRect.Height / mapParam.ViewBounds.Height;
            double ratio = (ratio1 > ratio2) ? ratio1 : ratio2;

            return ((IMap)this).Zoom(center, ratio);
        }

        private void StandardizeAndRectifyMapParam(ref MapParam mapParam)
        {
            MapParam defaultMapParam = null;
            string mapName = string.Empty;
            int viewerWidth = 0, viewerHeight = 0;
            if (mapParam != null)
            {
                mapName = mapParam.MapName;
                if (mapParam.Viewer != null)
                {
                    viewerWidth = mapParam.Viewer.Width;
                    viewerHeight = mapParam.Viewer.Height;
                }
            }
            // Default settings are looked up per map name and viewer size, so the same map at two
            // sizes is kept under two entries.
            defaultMapParam = GetDefaultMapParamFromCache(mapName, viewerWidth, viewerHeight);
            if (defaultMapParam == null)
            {
                // A missing default means the server gave no map settings, taken here as the
                // server being unreachable.
                throw new ApplicationException("can't fetch map from server. maybe server isn't running.");
            }
            MapParam.Standardize(ref mapParam, defaultMapParam);
        }

        /// <summary>
        ///  Cached data within the clear
        /// </summary>
        /// <returns></returns>
        bool IMap.ClearCache()
        {
            // Each overload clears this request's cache, then the shared image cache, then the
            // server-side cache, in that order.
            m_Cache.Clear();
            MapCacheManager.Instance.RemoveCachedMapImage();
            return ClearCache();
        }

        /// <summary>
        /// Cached data within the clear(map name)
        /// </summary>
        /// <returns></returns>
        bool IMap.ClearCache(string mapName)
        {
            m_Cache.Clear();
            MapCacheManager.Instance.RemoveCachedMapImage(mapName);
            return ClearCache(mapName);
        }

        /// <summary>
        /// Cached data within the clear(map name and map range)
        /// </summary>
        /// <param name="clearBounds"></param>
        /// <returns></returns>
        bool IMap.ClearCache(string mapName, MapRect clearBounds)
        {
            m_Cache.Clear();
            MapCacheManager.Instance.RemoveCachedMapImage(mapName, clearBounds);
            return ClearCache(mapName, clearBounds);
        }

        EditResult IMap.AddEntity(string mapName, string layerName, Entity[] targetEntities, string userID)
        {

            EditResult result = AddEntity(mapName, layerName, targetEntities, userID);
            if (result != null)
            {
                MarkAsObsolete(result.Bounds);
            }

            return result;
        }

        /// <summary>
        /// A null bounds means the edit reported no affected area, so nothing is invalidated.
        /// </summary>
        private void MarkAsObsolete(string mapName, MapRect clearBounds)
        {
            if( clearBounds == null ) { return; }
            m_Cache.Clear();
            MapCacheManager.Instance.RemoveCachedMapImage(mapName, clearBounds);
        }

        private void MarkAsObsolete( MapRect clearBounds )
        {
            if( clearBounds == null ) { return; }
            // The whole request cache is cleared, while the shared image cache only loses images
            // inside the bounds.
            m_Cache.Clear();
            MapCacheManager.Instance.RemoveCachedMapImage(clearBounds);
        }

        EditResult IMap.DeleteEntity(string mapName, string layerName, int[] IDs, string userID)
        {
            EditResult result = DeleteEntity(mapName, layerName, IDs, userID);
            if (result != null)
            {
                MarkAsObsolete(result.Bounds);
            }

            return result;
        }

        EditResult IMap.UpdateEntity(string mapName, string layerName, Entity[] targetEntities, string userID)
        {
            EditResult result = UpdateEntity(mapName, layerName, targetEntities, userID);
            if (result != null)
            {
                if (targetEntities != null)
                {
                    foreach (Entity entity in targetEntities)
                    {
                        // Only entities with points and a real feature type have bounds worth
                        // clearing; the old shapes are cleared as well as the result's bounds.
                        if (entity != null && entity.Shape != null && entity.Shape.Points != null && entity.Shape.Feature != FeatureType.Null)
                        {
                            try
                            {
                                // Errors while clearing the cache are ignored so an edit that
                                // already succeeded is still returned.
                                MarkAsObsolete(entity.Shape.Bounds);
                            }
                            catch (InvalidOperationException)
                            {

                            }
                        }
                    }
                }
                MarkAsObsolete(result.Bounds);
            }
            return result;
        }

        DatasetOperateResult IMap.CopyDataset(CopyDatasetParam copyDatasetParam, string userID)
        {
            DatasetOperateResult result = CopyDataset(copyDatasetParam, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete(result.Bounds);
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        DatasetOperateResult IMap.CreateDataset(CreateDatasetParam createDatasetParam, string userID)
        {
            DatasetOperateResult result = CreateDataset(createDatasetParam, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete(result.Bounds);
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        DatasetOperateResult IMap.DeleteDataset(string dataset, string userID)
        {
            DatasetOperateResult result = DeleteDataset(dataset, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete(result.Bounds);
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        FieldOperateResult IMap.CopyField(string dataset, string sourceFieldName, string targetFieldName, string userID)
        {
            FieldOperateResult result = CopyField(dataset, sourceFieldName, targetFieldName, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete( result.Bounds );
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        FieldOperateResult IMap.CreateField(string dataset, Field field, bool overwriteIfExists, string userID)
        {
            FieldOperateResult result = CreateField(dataset, field, overwriteIfExists, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete( result.Bounds );
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        FieldOperateResult IMap.DeleteField(string dataset, string fieldName, string userID)
        {
            FieldOperateResult result = DeleteField(dataset, fieldName, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete( result.Bounds );
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        FieldOperateResult IMap.SetField(string dataset, string fieldName, Field field, string userID)
        {
            FieldOperateResult result = SetField(dataset, fieldName, field, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete( result.Bounds );
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        FieldOperateResult IMap.UpdateFieldValues(string dataset, string fieldName, string expression, string filter, string userID)
        {
            FieldOperateResult result = UpdateFieldValues(dataset, fieldName, expression, filter, userID);
            if (result != null)
            {
                try
                {
                    MarkAsObsolete( result.Bounds );
                }
                catch (InvalidOperationException)
                {

                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Gets the number of cached picture cells for the current map at the given viewer size.
        /// </summary>
        /// <param name="viewerWidth"></param>
        /// <param name="viewerHeight"></param>
        /// <returns></returns>
        public int GetPicCellCount(int viewerWidth, int viewerHeight)
        {
            int count = 0;
            MapParam currentMapParam = GetCurrentMapParam();
            if (currentMapParam == null)
            {
                // Without current settings, the server's default map is used.
                currentMapParam = GetDefaultMapParamFromCache(string.Empty);
            }
            string mapName = currentMapParam.MapName;
            MapParam defaultMapParam = GetDefaultMapParamFromCache(mapName);
            if (defaultMapParam != null)
            {
                MapParam mapParam = new MapParam(defaultMapParam);
                // A non-positive size falls back to the current viewer size.
                if (viewerWidth > 0 && viewerHeight > 0)
                {
                    mapParam.Viewer = new PixelRect(0, 0, viewerWidth, viewerHeight);
                }
                else
                {
                    mapParam.Viewer = new PixelRect(currentMapParam.Viewer);
                }
                mapParam.Rectify(defaultMapParam);
                // The count is over the full map bounds at the rectified settings, starting at
                // level 0.
                count = MapCacheHelper.GetCachedPicCellsCount(defaultMapParam.MapBounds, mapParam, Option, 0);
            }
            return count;
        }

        #region Private Method

        /// <summary>
        /// Rectifies and assigns a specific parameters to map. Then cache the map, new generated map image or load it from cache.
        /// </summary>
        /// <param name="mapParam"></param>
        /// <returns></returns>
        private MapImage GetCachedMapImagePrivate(MapParam mapParam)
        {
            try
            {
                return GetCachedMapImagePrivate(mapParam, null);
            }
            catch (Exception)
            {
                // Any failure in the local path falls back to the server's own cached image for
                // the same settings.
                return GetRemoteService<IMapService>(mapParam).GetCachedMapImage(mapParam);
            }
        }

        /// <summary>
        /// Rectifies and assigns a specific parameters to map. Then cache the map. If mapscale is within the range of mapcache zoom level in configure file, then use the zoom level to rewrite mapscale.
        /// </summary>
        /// <param name="mapParam"></param>
        /// <param name="scaleOption"></param>
        /// <returns></returns>
        private MapImage GetCachedMapImagePrivate(MapParam mapParam, ScaleOption scaleOption)
        {
            if (mapParam == null)
            {
                // Viewer must also be set, since its size is read below.
                throw new ArgumentNullException("mapParam");
            }
            if (mapParam.UserToken == null)
            {
                mapParam.UserToken = new UserInfo();
            }
            if (string.IsNullOrEmpty(mapParam.UserToken.UserID))
            {
                // Each request gets a user id; an existing id is kept so the same user maps to the
                // same cached images.
                mapParam.UserToken.UserID = Guid.NewGuid().ToString("D", NumberFormatInfo.InvariantInfo);
            }
            MapParam defaultMapParam = GetDefaultMapParamFromCache(mapParam.MapName, mapParam.Viewer.Width, mapParam.Viewer.Height);

            mapParam.Rectify(defaultMapParam);
            bool enabled = MapCacheManager.Instance.Option.Enabled;
            // Handlers receive a copy, so changes they make to it do not affect the request; only
            // SkipScaleLevel is read back.
            MapParam resultMapParam = new MapParam(mapParam);
            SettingMapParamEventArgs arg = new SettingMapParamEventArgs(resultMapParam);
            if (OnSettingMapParam != null)
            {
                OnSettingMapParam(this, arg);
            }
            // A handler can turn off snapping to cache levels for this request only.
            if (arg.SkipScaleLevel)
            {
                enabled = false;
            }
            if (enabled)
            {
                double mapScale = MapCacheHelper.GetLeveledScale(mapParam, defaultMapParam, scaleOption);
                mapParam.MapScale = mapScale;
                // Snapping changes the scale, so the settings are rectified again to keep bounds
                // and scale consistent.
                mapParam.Rectify(defaultMapParam);
            }
            if (!IsCacheNeeded(mapParam))
            {
                //基本控件支持非级别下使用
                MapImage mapImage1 = GetRemoteService<IMapService>(mapParam).GetMapImage(mapParam);
                return mapImage1;
            }
            IMapService mapServiceProxy = GetRemoteService<IMapService>(mapParam);
            MapImage mapImage = MapCacheManager.Instance.GetCachedMapImage(mapParam, mapServiceProxy, false);
            // Layer lists are removed from the returned settings unless the caller asked for them.
            if (!mapParam.ReturnLayers && mapImage != null && mapImage.ReturnMapParam != null)
            {
                mapImage.ReturnMapParam.Layers = null;
            }
            return mapImage;
        }

        /// <summary>
        /// Get the map configurations from cache
        /// </summary>
        /// <param name="mapName">map name in SuperMap Server</param>
        /// <param name="viewerWidth"></param>
        /// <param name="viewerHeight"></param>
        /// <returns>MapParam instance that records map's settings. When the server did not start, it returns null.</returns>
        private MapParam GetDefaultMapParamFromCache(string mapName, int viewerWidth, int viewerHeight)
        {
            if (mapName == null)
            {
                mapName = string.Empty;
            }
            // Non-positive sizes are clamped to 1, so the default-settings key always holds
            // positive numbers, e.g. "__DefaultMapParam__World_1_1".
            if (viewerWidth <= 0)
            {
                viewerWidth = 1;
            }
            if (viewerHeight <= 0)
            {
                viewerHeight = 1;
            }
            string key = "__DefaultMapParam__" + mapName + "_" + viewerWidth + "_" + viewerHeight;
            MapParam returnMapParam = m_Cache.GetData(key) as MapParam;
            if (returnMapParam == null)
            {
                MapParam mapParam = new MapParam();
                // Only the settings are needed, so no image is rendered.
                mapParam.ReturnImage = false;
                mapParam.MapName = mapName;
                mapParam.Viewer = new PixelRect(0, 0, viewerWidth, viewerHeight);
                // Realtime frequency keeps this request from being answered by a stale server-side
                // copy.
                mapParam.Frequency = MapFrequency.Realtime;
                MapImage mapImage = GetRemoteService<IMapService>(mapParam).GetMapImage(mapParam);
                returnMapParam = mapImage.ReturnMapParam;
                // A null result is not cached, so the next call retries the server.
                if (returnMapParam != null)
                {
                    m_Cache.Add(key, returnMapParam, s_tsParamCacheDuration);
                }
            }
            return returnMapParam;
        }
        #endregion
    }
}
