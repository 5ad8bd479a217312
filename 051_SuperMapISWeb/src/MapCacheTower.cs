/*
 * Keeps one lazily created tile grid (MapCachePlane) per distinct map state of a single map and
 * shares it among all callers. The constructors fix a default map parameter and derive the map
 * units one screen pixel covers. GetPlane and GetPlane2 scale that to the requested map scale to
 * size a new plane's cells, creating it under m_LockTarget. RemoveCache and UpdateReferBounds
 * empty planes without dropping them. RectifyMapParam reshapes a caller's view bounds to the same
 * per-pixel size.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SuperMap.IS.Utility;


namespace SuperMap.IS.Web
{
    internal class MapCacheTower
    {
        /// <summary>
        /// Reads and writes happen under m_LockTarget.
        /// </summary>
        private SortedList<string, MapCachePlane> m_Planes;
        private object m_LockTarget = new object();
        private readonly MapParam m_DefaultMapParam;
        /// <summary>
        /// Map units per screen pixel at the default parameter: view bounds 1000 units wide over a
        /// 500-pixel viewer give 2.
        /// </summary>
        private readonly double m_DefaultCellWidth;
        private readonly double m_DefaultCellHeight;
        //保存的是一个matrix的参考范围
        private MapRect m_referBounds ;

        /// <summary>
        /// Keeps a new MapParam built from the argument, not the argument itself; m_referBounds
        /// stays null, so UpdateReferBounds returns at once for towers built this way.
        /// </summary>
        public MapCacheTower(MapParam defaultMapParam)
        {
            m_Planes = new SortedList<string, MapCachePlane>();
            m_DefaultMapParam = new MapParam(defaultMapParam);
            m_DefaultCellWidth = m_DefaultMapParam.ViewBounds.Width / m_DefaultMapParam.Viewer.Width;
            m_DefaultCellHeight = m_DefaultMapParam.ViewBounds.Height / m_DefaultMapParam.Viewer.Height;
        }

        /// <summary>
        /// The only constructor that sets m_referBounds, which UpdateReferBounds needs to be
        /// non-null before it does anything.
        /// </summary>
        public MapCacheTower(MapParam defaultMapParam,MapRect referBounds)
        {
            m_Planes = new SortedList<string, MapCachePlane>();
            m_DefaultMapParam = new MapParam(defaultMapParam);
            m_DefaultCellWidth = m_DefaultMapParam.ViewBounds.Width / m_DefaultMapParam.Viewer.Width;
            m_DefaultCellHeight = m_DefaultMapParam.ViewBounds.Height / m_DefaultMapParam.Viewer.Height;
            m_referBounds = referBounds;
        }

        /// <summary>
        /// Asks the service for the map's parameter without an image (ReturnImage false) and takes
        /// the returned parameter as the default.
        /// </summary>
        public MapCacheTower(string mapName, SuperMap.IS.ServiceInterface.IMapService mapService)
        {
            m_Planes = new SortedList<string, MapCachePlane>();
            MapParam mapParam = new MapParam();
            mapParam.ReturnImage = false;
            mapParam.MapName = mapName;
            MapImage mapImage = mapService.GetMapImage(mapParam);
            m_DefaultMapParam = mapImage.ReturnMapParam;
            m_DefaultCellWidth = m_DefaultMapParam.ViewBounds.Width / m_DefaultMapParam.Viewer.Width;
            m_DefaultCellHeight = m_DefaultMapParam.ViewBounds.Height / m_DefaultMapParam.Viewer.Height;
        }

        public MapParam DefaultMapParam
        {
            get
            {
                return m_DefaultMapParam;
            }
        }

        /// <summary>
        /// Planes are emptied but stay in m_Planes, so later lookups reuse them with their cell
        /// sizes.
        /// </summary>
        public void RemoveCache()
        {
            lock (m_LockTarget)
            {
                foreach (KeyValuePair<string, MapCachePlane> planeKeyValue in m_Planes)
                {
                    planeKeyValue.Value.Clear();
                }
            }
        }

        public void RemoveCache(MapRect clearBounds)
        {
            lock (m_LockTarget)
            {
                foreach (KeyValuePair<string, MapCachePlane> planeKeyValue in m_Planes)
                {
                    planeKeyValue.Value.RemoveByBounds(clearBounds);
                }
            }
        }

        public MapCachePlane GetPlane(MapParam mapParam)
        {
            string key = MapCacheHelper.GetCachePreKey(mapParam, false, false, false);
            MapCachePlane plane;
            bool found;
            // The lookup is repeated inside the second lock because another thread may add the
            // same key between the two locks, and SortedList.Add throws on a duplicate key.
            lock (m_LockTarget) { found = m_Planes.TryGetValue(key, out plane); }
            if (!found)
            {
                lock (m_LockTarget)
                {
                    if (!m_Planes.TryGetValue(key, out plane))
                    {
                        int picWidth = MapCacheManager.Instance.Option.PicCellWidth;
                        int picHeight = MapCacheManager.Instance.Option.PicCellHeight;
                        // Cell size shrinks as the scale grows: 2 units/pixel, 256-pixel tiles,
                        // default scale 0.0001 and requested 0.0002 give 2*256*0.0001/0.0002 = 256
                        // units.
                        double cellWidth = m_DefaultCellWidth * picWidth * m_DefaultMapParam.MapScale / mapParam.MapScale;
                        double cellHeight = m_DefaultCellHeight * picHeight * m_DefaultMapParam.MapScale / mapParam.MapScale;
                        MapParam newMapParam = new MapParam(mapParam);
                        newMapParam.Viewer = new PixelRect(0, 0, picWidth, picHeight);
                        plane = new MapCachePlane(mapParam.MapBounds, cellWidth, cellHeight, newMapParam);
                        m_Planes.Add(key, plane);
                    }
                }
            }
            return plane;
        }

        /// <summary>
        /// 此方法主要用于matrixcache，因为matrixcache caomputemapparam已经修改了viewerbounds
        /// </summary>
        /// <param name="mapParam"></param>
        /// <returns></returns>
        public MapCachePlane GetPlane2(MapParam mapParam)
        {
            // The viewer size prefix, e.g. "256_256_", keeps planes for different tile sizes apart
            // and is what UpdateReferBounds matches on.
            string key = Convert.ToString(mapParam.Viewer.Width) + "_" + Convert.ToString(mapParam.Viewer.Height);
            key = key + "_" + MapCacheHelper.GetCachePreKey(mapParam, false, false, false);
            MapCachePlane plane;
            bool found;
            lock (m_LockTarget) { found = m_Planes.TryGetValue(key, out plane); }
            if (!found)
            {
                lock (m_LockTarget)
                {
                    if (!m_Planes.TryGetValue(key, out plane))
                    {
                        // Tile pixels come from the caller's viewer, not the configured
                        // PicCellWidth/PicCellHeight, and that viewer stays in the plane's
                        // parameter.
                        int picWidth = mapParam.Viewer.Width;
                        int picHeight = mapParam.Viewer.Height;
                        double cellWidth = m_DefaultCellWidth * picWidth * m_DefaultMapParam.MapScale / mapParam.MapScale;
                        double cellHeight = m_DefaultCellHeight * picHeight * m_DefaultMapParam.MapScale / mapParam.MapScale;
                        MapParam newMapParam = new MapParam(mapParam);
                        plane = new MapCachePlane(mapParam.MapBounds, cellWidth, cellHeight, newMapParam);
                        m_Planes.Add(key, plane);
                    }
                }
            }
            return plane;
        }

        /// <summary>
        /// Rewrites ViewBounds in place around Center; picWidth cancels out, leaving Viewer pixels
        /// times per-pixel size. With 1 unit/pixel, an 800-pixel viewer centered at X=1000 spans
        /// 600 to 1400. Center and ViewBounds must be non-null.
        /// </summary>
        public void RectifyMapParam(MapParam mapParam)
        {

            int picWidth = MapCacheManager.Instance.Option.PicCellWidth;
            int picHeight = MapCacheManager.Instance.Option.PicCellHeight;
            double cellWidth = m_DefaultCellWidth * picWidth * m_DefaultMapParam.MapScale / mapParam.MapScale;
            double cellHeight = m_DefaultCellHeight * picHeight * m_DefaultMapParam.MapScale / mapParam.MapScale;

            mapParam.ViewBounds.RightTop.X = mapParam.Center.X + mapParam.Viewer.Width * cellWidth / (2 * picWidth);
            mapParam.ViewBounds.RightTop.Y = mapParam.Center.Y + mapParam.Viewer.Height * cellHeight / (2 * picHeight);
            mapParam.ViewBounds.LeftBottom.X = mapParam.Center.X - mapParam.Viewer.Width * cellWidth / (2 * picWidth);
            mapParam.ViewBounds.LeftBottom.Y = mapParam.Center.Y - mapParam.Viewer.Height * cellHeight / (2 * picHeight);

        }

        /// <summary>
        /// Returns when either bounds is null or both are equal; otherwise stores the new bounds
        /// and clears, but keeps, only planes whose key starts with the tile-size prefix GetPlane2
        /// builds.
        /// </summary>
        public void UpdateReferBounds(int tileWidth,int tileHeight,MapRect referBounds)
        {
            if (m_referBounds == null || referBounds == null || m_referBounds.Equals(referBounds))
            {
                return;
            }
            lock (m_LockTarget)
            {
                m_referBounds = referBounds;
                foreach (KeyValuePair<string, MapCachePlane> planeKeyValue in m_Planes)
                {
                    string planeKey=planeKeyValue.Key;
                    if (!planeKey.StartsWith(tileWidth + "_" + tileHeight + "_", StringComparison.Ordinal))
                    {
                        continue;
                    }
                    planeKeyValue.Value.Clear();
                }    
            }
        }
    }
}
