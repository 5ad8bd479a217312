/*
 * Keeps one process-wide set of cached map tiles, holding one MapCacheTower per map name in a
 * dictionary that a single lock guards. GetCachedMapImage is the main path: it hands the request
 * to the service directly when caching is off or JSON is asked for; otherwise it may snap the
 * scale to a level, lets the tower choose a MapCachePlane and asks that plane for a tile layout
 * string. When too few tiles are cached and the thread pool has a free worker, it returns one
 * whole image straight away and fills the tiles in the background. GetCachedMapUrl and AddMapUrl
 * read and write a single tile by grid position, and the RemoveCachedMapImage overloads clear all
 * towers or one, either whole or within an area.
 */
using System;
using System.Collections.Generic;
using SuperMap.IS.Utility;
using SuperMap.IS.ServiceInterface;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SuperMap.IS.Web
{
    internal class MapCacheManager
    {
        /// <summary>
        /// Private, so s_Manager is the only instance. The option starts from its defaults and is
        /// overwritten from configuration by MapCacheHelper through a ref parameter; after that its
        /// cell size and thread-pool flag are copied into this manager's own fields.
        /// </summary>
        private MapCacheManager()
        {
            m_Towers = new Dictionary<string, MapCacheTower>();
            m_CachedMapOption = new CachedMapOption();
            MapCacheHelper.SetCachedMapOptionFromConfig(ref m_CachedMapOption);
            ConfigureOption(m_CachedMapOption);
        }

        /// <summary>
        /// s_Manager is created by its static field initializer, so the constructor, configuration
        /// reading included, runs once per application domain.
        /// </summary>
        public static MapCacheManager Instance
        {
            get
            {
                return s_Manager;
            }
        }

        /// <summary>
        /// This is the live instance, not a copy; MapCachePlane reads it on each call, so property
        /// changes take effect at once there, except UseThreadPool, which the manager copied at
        /// construction.
        /// </summary>
        public CachedMapOption Option
        {
            get
            {
                return m_CachedMapOption;
            }
        }


        #region 不多幅裁剪,请求效率比较高

        /// <summary>
        /// 获取结合使用的级别选项与默认比例尺的级别选择比例尺
        /// </summary>
        /// <param name="mapParam">请求地图的参数</param>
        /// <param name="defaultMapParam">默认地图参数</param>
        public static double GetLeveledScale(MapParam mapParam, MapParam defaultMapParam)
        {
            return MapCacheHelper.GetLeveledScale(mapParam, defaultMapParam);
        }

        /// <summary>
        /// 根据请求地图的参数获取缓存服务器的地图控件地址
        /// </summary>
        /// <param name="mapParam">请求地图的参数</param>
        /// <param name="mapService">地图服务</param>
        /// <param name="levelEnabled">使用级别</param>
        public MapImage GetCachedMapImage(MapParam mapParam, IMapService mapService, bool levelEnabled)
        {
            // Disabled caching and JSON output both skip tiles entirely: the service's own image
            // is returned and no tower is created for the map.
            if (!m_CachedMapOption.Enabled || mapParam.ImageReturnType == ImageReturnType.JSON)
            {
                return mapService.GetMapImage(mapParam);
            }

            MapCacheTower tower = GetTower(mapParam.MapName, mapService);
            double leveledScale;
            // The caller's MapParam has its scale replaced by the level's scale, and since the
            // same object is returned as ReturnMapParam, the caller sees the snapped scale.
            if (levelEnabled)
            {
                leveledScale = GetLeveledScale(mapParam, tower.DefaultMapParam);
                mapParam.MapScale = leveledScale;
            }
            tower.RectifyMapParam(mapParam);

            MapCachePlane plane = tower.GetPlane(mapParam);
            string mapUrls = string.Empty;
            bool returnNow = false;
            double cachedRatio;
            // The plane returns an empty string when fewer than 60% of the needed cells are
            // cached; for example, 4 cached out of 12 gives 1 - 8/12 = 0.33, which is below 0.6.
            double threshold = 0.6;
            plane.GetByBoundsAndCachedStatus(mapParam.ViewBounds, mapService, threshold, out mapUrls, out cachedRatio);

            #region 当图片的缓存比例不达标时用单图片显示,采用异步线程缓存
            // An empty mapUrls here means the cached ratio fell below the threshold;
            // m_UseThreadPool is the copy taken at construction.
            if (m_UseThreadPool && mapUrls.Length == 0)
            {
                int workerThreads;
                int completionPortThreads;
                ThreadPool.GetAvailableThreads(out workerThreads, out completionPortThreads);
                // Only when a worker thread is free does it return a single image now and queue
                // the tile fill; otherwise it falls through to the synchronous fill below.
                if (workerThreads > 0)
                {
                    returnNow = true;
                    // Layers are turned off for this one-image request and then restored, because
                    // the same MapParam object goes back to the caller.
                    bool old = mapParam.ReturnLayers;
                    mapParam.ReturnLayers = false;
                    // mapUrls now holds a plain image URL instead of a tile layout string, so
                    // callers may receive either format.
                    mapUrls = mapService.GetMapImage(mapParam).MapUrl;
                    mapParam.ReturnLayers = old;
                    // The element order here must match the indexes DoRetrieveCache reads back:
                    // plane, then view bounds, then service.
                    object[] statue = new object[3] { plane, mapParam.ViewBounds, mapService };
                    ThreadPool.QueueUserWorkItem(new WaitCallback(DoRetrieveCache), statue);
                }
                else
                {
                    returnNow = false;
                }
            }


            #endregion

            // This branch runs both when the ratio met the threshold, in which case mapUrls
            // already holds a layout, and when the thread pool is off or has no free worker; only
            // in the latter cases is mapUrls empty, and GetByBounds then fetches every missing
            // cell before returning.
            if (!returnNow)
            {
                if (mapUrls.Length == 0)
                {
                    mapUrls = plane.GetByBounds(mapParam.ViewBounds, mapService);
                }

            }

            MapImage mapImage = new MapImage();
            mapImage.ReturnMapParam = mapParam;
            mapImage.MapUrl = mapUrls;
            return mapImage;
        }

        /// <summary>
        /// 清除所有的、已缓存的地图图片
        /// </summary>
        public void RemoveCachedMapImage()
        {
            // Holding the lock while enumerating stops GetTower from adding a tower mid-loop,
            // which would make the dictionary enumeration throw.
            lock (m_LockTarget)
            {
                foreach (KeyValuePair<string, MapCacheTower> item in m_Towers)
                {
                    item.Value.RemoveCache();
                }
            }
        }

        /// <summary>
        /// 清除已经缓存的地图图片
        /// </summary>
        /// <param name="mapName">地图的名称</param>
        public void RemoveCachedMapImage(string mapName)
        {
            MapCacheTower tower;
            // A lock with no braces covers only the single if statement after it, which here
            // includes the RemoveCache call.
            lock (m_LockTarget)
            if (m_Towers.TryGetValue(mapName, out tower))
            {
                tower.RemoveCache();
            }
        }

        /// <summary>
        /// 清除已经缓存的地图图片
        /// </summary>
        /// <param name="mapName">地图的名称</param>
        /// <param name="clearBounds">需要清除的区域范围</param>
        public void RemoveCachedMapImage(string mapName, MapRect clearBounds)
        {
            MapCacheTower tower;
            lock (m_LockTarget)
            if (m_Towers.TryGetValue(mapName, out tower))
            {
                tower.RemoveCache(clearBounds);
            }
        }

        /// <summary>
        /// 清除所有的、已缓存的地图图片
        /// </summary>
        /// <param name="clearBounds">需要清除的区域范围</param>
        public void RemoveCachedMapImage(MapRect clearBounds)
        {
            lock (m_LockTarget)
            {
                foreach (KeyValuePair<string, MapCacheTower> item in m_Towers)
                {
                    item.Value.RemoveCache(clearBounds);
                }
            }
        }

        //############# private

        private MapCacheTower GetTower(string mapName, IMapService mapService)
        {
            MapCacheTower tower;
            // The whole lookup runs under the lock, and the check inside it stops two threads
            // from both adding the same map name, which would make Add throw.
            lock (m_LockTarget)
            {
                if (!m_Towers.TryGetValue(mapName, out tower))
                {
                    tower = new MapCacheTower(mapName, mapService);
                    m_Towers.Add(mapName, tower);
                }
            }
            return tower;
        }

        #endregion

        #region 异步线程缓存地图图片

        // 异步线程执行完整的地图请求，缓存图片地址
        private void DoRetrieveCache(object state)
        {
            // The background tile fill runs at the lowest priority, so it takes less CPU time from
            // threads that serve requests.
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            object[] arr = state as object[];
            // Any state other than the three-element array built in GetCachedMapImage is ignored
            // without effect.
            if (arr == null || arr.Length != 3)
            {
                return;
            }
            MapCachePlane plane = arr[0] as MapCachePlane;
            MapRect bounds = arr[1] as MapRect;
            IMapService service = arr[2] as IMapService;
            if (plane != null && !object.ReferenceEquals(bounds, null) && service != null)
            {
                // GetByBounds uses threshold 0, so it fetches every missing cell of the view; its
                // layout string is thrown away, since the cells it stores in the plane are the
                // point of this call.
                plane.GetByBounds(bounds, service);
            }
        }

        #endregion

        #region 多幅裁剪，图片效果比较好

        /// <summary>
        /// 根据配置文件，配置MapCacheManger
        /// </summary>
        /// <param name="option">缓存图片的选项</param>
        private void ConfigureOption(CachedMapOption option)
        {
            // With a null option the fields keep their own defaults of 300 by 200 pixels and
            // thread-pool use on.
            if (option == null)
            {
                return;
            }

            m_PicCellHeight = option.PicCellHeight;
            m_PicCellWidth = option.PicCellWidth;
            m_UseThreadPool = option.UseThreadPool;

            // m_CellViewer is created by its field initializer before the constructor body runs,
            // so it already exists when its corner is set here.
            m_CellViewer.RightBottom.X = m_PicCellWidth;
            m_CellViewer.RightBottom.Y = m_PicCellHeight;
        }

        /// <summary>
        /// 根据请求地图的参数获取缓存服务器的地图控件地址
        /// </summary>
        /// <param name="mapParam">请求地图的参数</param>
        /// <param name="defaultMapParam">默认地图请求参数</param>
        /// <param name="referBounds">参考图片的范围</param>
        public string GetCachedMapUrl(MapParam mapParam, MapParam defaultMapParam, MapRect referBounds)
        {
            // This overload builds a missing tower from the default parameters and reference
            // bounds, and the plane comes from GetPlane2 rather than GetPlane.
            MapCacheTower tower = GetTower(mapParam.MapName, defaultMapParam, referBounds);
            MapCachePlane plane = tower.GetPlane2(mapParam);

            
            int x, y;           //请求的图片在 0 0 为起点时的 Y 方向和 X 方向的位置
            double offsetX, offsetY;
            // Column x counts view widths from the map's left edge and row y counts view heights
            // down from its top edge, each taken at the cell centre; for example, left 0, centre X
            // 1500 and width 1000 give 1.5 - 0.5 = 1. Math.Round rounds halves to even, so 1.0 -
            // 0.5 = 0.5 gives 0 while 2.0 - 0.5 = 1.5 gives 2.
            offsetX = mapParam.Center.X - mapParam.MapBounds.LeftBottom.X;
            offsetY = mapParam.MapBounds.RightTop.Y - mapParam.Center.Y;
            x = (int)Math.Round(offsetX / mapParam.ViewBounds.Width - 0.5);
            y = (int)Math.Round(offsetY / mapParam.ViewBounds.Height - 0.5);



            // The plane returns null when nothing was stored for the cell and an empty string when
            // the entry has expired, so callers must treat both as a miss.
            string url = plane.Get(x, y);
            return url;
        }


        /// <summary>
        /// 向图片缓存管理者添加地图图片
        /// </summary>
        /// <param name="mapParam">请求地图的参数</param>
        /// <param name="mapUrl">地图图片的url</param>
        /// <param name="defaultMapParam">默认地图请求参数</param>
        /// <param name="referBounds">参考图片的范围</param>
        public void AddMapUrl(MapParam mapParam, MapParam defaultMapParam, string mapUrl, MapRect referBounds)
        {
            MapCacheTower tower = GetTower(mapParam.MapName, defaultMapParam, referBounds);
            MapCachePlane plane = tower.GetPlane2(mapParam);

            int x, y;           //请求的图片在 0 0 为起点时的 Y 方向和 X 方向的位置
            double offsetX, offsetY;
            // This must stay identical to the computation in GetCachedMapUrl; otherwise a stored
            // URL would be filed under a different cell than the one later looked up.
            offsetX = mapParam.Center.X - mapParam.MapBounds.LeftBottom.X;
            offsetY = mapParam.MapBounds.RightTop.Y - mapParam.Center.Y;
            x = (int)Math.Round(offsetX / mapParam.ViewBounds.Width - 0.5);
            y = (int)Math.Round(offsetY / mapParam.ViewBounds.Height - 0.5);
            plane.Add(x, y, mapUrl);
        }
        /// <summary>
        /// An unknown map name is ignored. The lock covers only the lookup, so the tower update
        /// itself runs outside it.
        /// </summary>
        public void UpdateReferBounds(string mapName, int tileWidth, int tileHeight, MapRect referBounds)
        {
            MapCacheTower tower;
            lock (m_LockTarget)
            if (!m_Towers.TryGetValue(mapName, out tower))
            {
                return;
            }
            tower.UpdateReferBounds(tileWidth, tileHeight, referBounds);
        }

        /// <summary>
        /// If a tower already exists for the name, created by either GetTower overload, it is
        /// reused and the defaultMapParam and referBounds passed here are ignored.
        /// </summary>
        private MapCacheTower GetTower(string mapName, MapParam defaultMapParam, MapRect referBounds)
        {
            MapCacheTower tower;
            lock (m_LockTarget)
            {
                if (!m_Towers.TryGetValue(mapName, out tower))
                {
                    tower = new MapCacheTower(defaultMapParam, referBounds);
                    m_Towers.Add(mapName, tower);
                }
            }
            return tower;
        }

        #endregion

        private static MapCacheManager s_Manager = new MapCacheManager();
        private Dictionary<string, MapCacheTower> m_Towers;
        private CachedMapOption m_CachedMapOption;
        private int m_PicCellWidth = 300;
        private int m_PicCellHeight = 200;
        private bool m_UseThreadPool = true;
        private PixelRect m_CellViewer = new PixelRect();
        /// <summary>
        /// Guards every read and write of m_Towers after construction; tower creation happens
        /// inside the lock, so no name is added twice.
        /// </summary>
        private Object m_LockTarget = new Object();
    }
}
