/*
 * Stores tile URLs for one map area cut into equal cells, indexed by column x from the left edge
 * and row y from the top edge, each with a write time used for expiry. Cells inside a precomputed
 * grid are kept in two arrays, while cells outside it, negative indices included, go into
 * dictionaries keyed by a packed 64-bit value and guarded by a lock. GetByBoundsAndCachedStatus
 * turns a view rectangle into a range of cells and measures how many are cached; if enough are, it
 * fetches the missing ones from the map service and returns a JavaScript-style object string with
 * the grid counts, pixel offsets and a pipe-separated URL list. GetByBounds and GetCachedStatus
 * only wrap it with threshold 0 or 1, and RemoveByBounds clears a view's cells plus a one-cell
 * margin.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SuperMap.IS.Utility;
using SuperMap.IS.ServiceInterface;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 缓存平面，一个缓存区域，由多个(长宽相等的)图片组成
    /// 由于用于缓存的图片不一定能与地图的范围对准
    /// 有的图片没有缓存，有的图片已经过期
    /// 故而，再返回时，也可能只返回了部分图片，有的为空
    /// </summary>
    internal class MapCachePlane
    {
        /// <summary>
        /// The cellMapParam object is kept and changed in place: it is set to return one image URL
        /// without layers, and its Center is overwritten later for each cell fetched. For example,
        /// bounds 10000 wide with cells 3000 wide give 3.33, rounded up to 4.
        /// </summary>
        public MapCachePlane(MapRect mapBounds, double cellWidth, double cellHeight, MapParam cellMapParam)
        {
            m_MapBounds = mapBounds;
            m_CellMapWidth = cellWidth;
            m_CellMapHeight = cellHeight;
            m_CellMapParam = cellMapParam;
            m_CellMapParam.ReturnImage = true;
            m_CellMapParam.ReturnLayers = false;
            m_CellMapParam.ImageReturnType = ImageReturnType.ReturnUrl;
            m_CellMapParam.Frequency = MapFrequency.OnceOneReturn;

            double newW = m_MapBounds.Width / m_CellMapWidth;
            double newH = m_MapBounds.Height / m_CellMapHeight;

            int countX = (int)Math.Ceiling(newW);
            int countY = (int)Math.Ceiling(newH);

            // If either side reaches 2000 cells, both maximums are capped at 1999; cells beyond
            // the cap fall through to the dictionaries.
            if (countX < c_ArrayMaxLength && countY < c_ArrayMaxLength)
            {
                m_MaxX = countX;
                m_MaxY = countY;
            }
            else
            {
                m_MaxX = c_ArrayMaxLength - 1;
                m_MaxY = c_ArrayMaxLength - 1;
            }

            // The sizes are max + 1 because the bound checks below accept indices up to and
            // including m_MaxX and m_MaxY.
            m_ArrCellUrls = new string[m_MaxX + 1, m_MaxY + 1];
            m_ArrCellLastWriteTimes = new long[m_MaxX + 1, m_MaxY + 1];

            m_CellUrls = new Dictionary<long, string>();
            m_CellLastWriteTimes = new Dictionary<long, long>();
        }

        #region 分幅列表操作

        /// <summary>
        /// Returns null when no URL was ever stored and an empty string when the entry has expired
        /// or has no write time; expiry applies only while ImageCacheDuration is positive.
        /// </summary>
        public string Get(int x, int y)
        {
            if (x >= 0 && x <= m_MaxX && y >= 0 && y <= m_MaxY)
            {
                string mapUrl = m_ArrCellUrls[x, y];
                if (!string.IsNullOrEmpty(mapUrl))
                {
                    if (MapCacheManager.Instance.Option.ImageCacheDuration > 0)
                    {
                        long curTicks = m_ArrCellLastWriteTimes[x, y];
                        if (curTicks > 0)
                        {
                            // Write times are stored as UTC file times, so FromFileTimeUtc
                            // recovers the moment of writing; with a duration of 900, an entry
                            // written 901 seconds ago reads as empty.
                            DateTime curDT = DateTime.FromFileTimeUtc(curTicks);
                            TimeSpan ts = DateTime.UtcNow.Subtract(curDT);
                            if (ts.TotalSeconds > MapCacheManager.Instance.Option.ImageCacheDuration)
                            {
                                return string.Empty;
                            }
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
                return mapUrl;
            }
            else
            {
                long key = GetKey(x, y);
                string ret;
                long curTicks;
                bool hasUrl;
                bool hasTime;
                lock (m_LockTarget)
                {
                    // Both dictionaries are read in one locked step, so the URL and its time come
                    // from the same moment.
                    hasUrl = m_CellUrls.TryGetValue(key, out ret);
                    hasTime = m_CellLastWriteTimes.TryGetValue(key, out curTicks);
                }
                if (hasUrl && MapCacheManager.Instance.Option.ImageCacheDuration > 0)
                {
                    if (hasTime)
                    {
                        DateTime curDT = DateTime.FromFileTimeUtc(curTicks);
                        TimeSpan ts = DateTime.UtcNow.Subtract(curDT);
                        if (ts.TotalSeconds > MapCacheManager.Instance.Option.ImageCacheDuration)
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                return ret;
            }
        }

        public void Remove(int x, int y)
        {
            if (x >= 0 && x <= m_MaxX && y >= 0 && y <= m_MaxY)
            {
                m_ArrCellUrls[x, y] = null;
                m_ArrCellLastWriteTimes[x, y] = 0;
            }
            else
            {
                long key = GetKey(x, y);
                lock (m_LockTarget)
                {
                    m_CellUrls.Remove(key);
                    m_CellLastWriteTimes.Remove(key);
                }
            }
        }

        public void Clear()
        {
            lock (m_LockTarget)
            {
                int xCount = m_ArrCellUrls.GetLength(0);
                int yCount = m_ArrCellUrls.GetLength(1);
                for (int i = 0; i < xCount; i++)
                {
                    for (int j = 0; j < yCount; j++)
                    {
                        m_ArrCellUrls[i, j] = null;
                        m_ArrCellLastWriteTimes[i, j] = 0;
                    }
                }

                m_CellUrls.Clear();
                m_CellLastWriteTimes.Clear();
            }
        }

        /// <summary>
        /// Unlike Get, this ignores expiry, so an expired cell still counts as cached in the ratio
        /// that GetByBoundsAndCachedStatus computes.
        /// </summary>
        public bool Exists(int x, int y)
        {
            if (x >= 0 && x <= m_MaxX && y >= 0 && y <= m_MaxY)
            {
                return !string.IsNullOrEmpty(m_ArrCellUrls[x, y]);
            }
            else
            {
                lock (m_LockTarget)
                {
                    return m_CellUrls.ContainsKey(GetKey(x, y));
                }
            }
        }

        public void Add(int x, int y, string url)
        {
            // The time is taken before either branch, and writing a cell again replaces its URL
            // and restarts its expiry.
            long writeTime = DateTime.UtcNow.ToFileTimeUtc();
            if (x >= 0 && x <= m_MaxX && y >= 0 && y <= m_MaxY)
            {
                m_ArrCellUrls[x, y] = url;
                m_ArrCellLastWriteTimes[x, y] = writeTime;
            }
            else
            {
                long key = GetKey(x, y);
                lock (m_LockTarget)
                {
                    m_CellUrls[key] = url;
                    m_CellLastWriteTimes[key] = writeTime;
                }
            }
        }
        #endregion

        #region 根据地图的请求范围，绘制图片

        #region 获取分幅的范围

        /// <summary>
        /// 获取地图框架数
        /// </summary>
        /// <param name="viewBounds">地图缩放的范围</param>
        /// <param name="cellsBounds">图片的网格边界</param>
        /// <param name="realBounds">请求的地图的真实网格边界</param>
        public void GetCellBounds(MapRect viewBounds, out PixelRect cellsBounds, out MapRect realBounds)
        {
            // Converts the view into fractional cell coordinates, with x to the right of the left
            // edge and y down from the top edge, which is why the Y terms are negated. Example:
            // left 0, top 1000, 100 by 100 cells and a view from (150, 720) to (380, 930) give x
            // from 1.5 to 3.8 and y from 0.7 to 2.8.
            double leftBottomX = m_MapBounds.LeftBottom.X;
            double rightTopY = m_MapBounds.RightTop.Y;

            double tmpBeginX = (viewBounds.LeftBottom.X - leftBottomX) / m_CellMapWidth;
            double tmpBeginY = -(viewBounds.RightTop.Y - rightTopY) / m_CellMapHeight;

            double tmpEndX = (viewBounds.RightTop.X - leftBottomX) / m_CellMapWidth;
            double tmpEndY = -(viewBounds.LeftBottom.Y - rightTopY) / m_CellMapHeight;

            realBounds = new MapRect();
            // The fractional top row goes into RightTop.Y and the bottom row into LeftBottom.Y, so
            // the larger row number sits in LeftBottom.
            realBounds.LeftBottom.X = tmpBeginX;
            realBounds.LeftBottom.Y = tmpEndY;
            realBounds.RightTop.X = tmpEndX;
            realBounds.RightTop.Y = tmpBeginY;

            int pointBeginX, pointBeginY;
            int pointEndX, pointEndY;

            // Rounding outward yields whole cells that cover the view: in the example, columns 1
            // to 4 and rows 0 to 3.
            pointBeginX = (int)Math.Floor(tmpBeginX);
            pointBeginY = (int)Math.Floor(tmpBeginY);
            pointEndX = (int)Math.Ceiling(tmpEndX);
            pointEndY = (int)Math.Ceiling(tmpEndY);

            if (MapCacheManager.Instance.Option.NeedMoreCell)
            {
                // Begin indices shrink only while above 0, but end indices grow with no cap; in
                // the example the columns become 0 to 5, and the rows 0 to 4 because row 0 stays.
                if (pointBeginX > 0)
                {
                    pointBeginX--;
                }
                if (pointBeginY > 0)
                {
                    pointBeginY--;
                }
                pointEndX++;
                pointEndY++;
            }
            
            cellsBounds = new PixelRect(pointBeginX, pointBeginY, pointEndX, pointEndY);
        }

        #endregion

        /// <summary>
        /// 根据请求地图的参数获取缓存服务器的地图控件地址
        /// </summary>
        /// <param name="viewBounds">地图缩放框</param>
        /// <param name="mapService">地图服务</param>
        /// <param name="threshold">缓存图片的最低缓存比例</param>
        /// <param name="mapUrls">缓存图片url，以及分割图片信息</param>
        /// <param name="cachedRatio">图片的缓存比例</param>
        public void GetByBoundsAndCachedStatus(MapRect viewBounds, IMapService mapService, double threshold, out string mapUrls, out double cachedRatio)
        {

            #region 根据缓存图片的比例，决定拼接的方式，如果分割拼接图片的效果
            // Example ratio: 12 cells with 3 missing give 1 - 3/12 = 0.75. The ratio cannot fall
            // below 0, because uncachedCount never exceeds rectCount.
            int uncachedCount = 0;
            PixelRect cellsBounds;
            MapRect realBounds;
            GetCellBounds(viewBounds, out cellsBounds, out realBounds);
            int beginX = cellsBounds.LeftTop.X;
            int beginY = cellsBounds.LeftTop.Y;
            // param is the plane's single cell parameter, not a copy; its Center is rewritten for
            // each cell, which is why the rewrite and the service call share one lock.
            MapParam param = m_CellMapParam;

            int rectCount = cellsBounds.Width * cellsBounds.Height;
            for (int i = 0; i < cellsBounds.Width; i++)
            {
                for (int j = 0; j < cellsBounds.Height; j++)
                {
                    int x = beginX + i;
                    int y = beginY + j;
                    if (!Exists(x, y))
                    {
                        uncachedCount++;
                    }
                }
            }
            cachedRatio = 1 - (float)uncachedCount / rectCount;
            // Threshold 1, used by GetCachedStatus, returns here unless every cell is cached;
            // threshold 0, used by GetByBounds, never returns here.
            if (cachedRatio < threshold)
            {
                mapUrls = string.Empty;
                return;
            }
            #endregion


            // Filled column by column, so urls[i * Height + j] belongs to cell (beginX + i, beginY
            // + j); the client must read the list in that order.
            string[] urls = new string[rectCount];

            string url;

            int urlIndex = 0;
            for (int i = 0; i < cellsBounds.Width; i++)
            {
                for (int j = 0; j < cellsBounds.Height; j++)
                {
                    //一个缓存框内的图片
                    int x = beginX + i;
                    int y = beginY + j;

                    url = Get(x, y);

                    //有效性验证
                    if (string.IsNullOrEmpty(url) && (mapService != null))
                    {
                        lock (m_LockTarget)
                        {
                            param.Center.X = m_MapBounds.LeftBottom.X + (x + 0.5) * m_CellMapWidth;
                            param.Center.Y = m_MapBounds.RightTop.Y - (y + 0.5) * m_CellMapHeight;
                            var img = mapService.GetCachedMapImage(param);
                            if (img == null)
                            {
                                url = string.Empty;
                            }
                            else
                            {
                                url = img.MapUrl;
                            }
                        }
                        Add(x, y, url);
                    }


                    urls[urlIndex] = url;
                    urlIndex++;
                }
            }
            int picWidth = MapCacheManager.Instance.Option.PicCellWidth;
            int picHeight = MapCacheManager.Instance.Option.PicCellHeight;



            int offsetLTX;          //左上角位置
            int offsetLTY;            //生成地图边框中 左上角的点 在生成的大图片中的偏移量
            int offsetRBX;    //生产成的图片与地图框架边缘的偏移量
            int offsetRBY;

            // The left offset is the part of the first tile that lies left of the view, in pixels
            // and truncated to an int: with the view starting at column 1.5, first column 1 and
            // 400-pixel tiles, (1.5 - 1) × 400 = 200.
            offsetLTX = (int)((realBounds.LeftBottom.X - cellsBounds.LeftTop.X) * picWidth);
            offsetLTY = (int)((realBounds.RightTop.Y - cellsBounds.LeftTop.Y) * picHeight);
            offsetRBX = (int)((cellsBounds.RightBottom.X - realBounds.RightTop.X) * picWidth);
            offsetRBY = (int)((cellsBounds.RightBottom.Y - realBounds.LeftBottom.Y) * picHeight);

            string urlStrings = string.Empty;
            StringBuilder sbAll = new StringBuilder();
            for (int i = 0; i < urls.Length; i++)
            {
                // Every entry, empty or null ones included, gets a trailing '|', so each cell
                // keeps its position in the list and the list ends with a separator.
                sbAll.Append(urls[i] + "|");
            }
            urlStrings = sbAll.ToString();

            // Doubled braces are literal braces in string.Format, and placeholders 9 and 10 put
            // the first cell's column and row at the front; the single quotes make this a
            // JavaScript object literal, not strict JSON.
            string html = string.Format(
                CultureInfo.InvariantCulture,
                "{{'cellLTX':{9}, 'cellLTY':{10}, 'countX':{0}, 'countY':{1}, 'cellWidth':{2}, 'cellHeight':{3}, 'offsetLTX':{4}, 'offsetLTY':{5}, 'offsetRBX':{6}, 'offsetRBY':{7}, 'urls':'{8}'}}",
                cellsBounds.Width, 
                cellsBounds.Height, 
                picWidth, 
                picHeight, 
                offsetLTX, 
                offsetLTY, 
                offsetRBX, 
                offsetRBY, 
                urlStrings,
                cellsBounds.LeftTop.X,
                cellsBounds.LeftTop.Y);

            
            mapUrls = html;
        }

        /// <summary>
        /// 生成缓存图片所需要的合并图片的JSON数据
        /// </summary>
        /// <param name="viewBounds">图片范围框</param>
        /// <param name="mapService">地图服务</param>
        public string GetByBounds(MapRect viewBounds, IMapService mapService)
        {
            string mapUrls;
            double cachedRatio;

            // Threshold 0 guarantees a full layout with all missing cells fetched; the cached
            // ratio is discarded.
            GetByBoundsAndCachedStatus(viewBounds, mapService, 0, out mapUrls, out cachedRatio);

            return mapUrls;
        }

        /// <summary>
        /// 返回图片的缓存比例
        /// </summary>
        /// <param name="viewBounds">图片范围框</param>
        public double GetCachedStatus(MapRect viewBounds)
        {
            string mapUrls;
            double cachedRatio;

            // A null service skips fetching, and threshold 1 returns right after counting unless
            // every cell is cached, in which case the layout is built but thrown away.
            GetByBoundsAndCachedStatus(viewBounds, null, 1, out mapUrls, out cachedRatio);

            return cachedRatio;
        }
        /// <summary>
        /// 清除指定的地图区域、范围内的图片缓存
        /// </summary>
        /// <param name="clearBounds">需要清空缓存图片的范围</param>
        public void RemoveByBounds(MapRect clearBounds)
        {
            PixelRect cellsBounds;
            MapRect realBounds;
            GetCellBounds(clearBounds, out cellsBounds, out realBounds);

            // The range is widened by one cell on every side: the start moves back by one and each
            // count grows by two, so edge cells are cleared too and negative indices reach the
            // dictionary branch of Remove.
            int extend = 1;
            int beginX = cellsBounds.LeftTop.X - extend;
            int beginY = cellsBounds.LeftTop.Y - extend;
            for (int i = 0; i < cellsBounds.Width + extend * 2; i++)
            {
                for (int j = 0; j < cellsBounds.Height + extend * 2; j++)
                {
                    int x = beginX + i;
                    int y = beginY + j;
                    Remove(x, y);
                }
            }
        }

        #endregion



        /// <summary>
        /// 将坐标x和y作为一个Int64键
        /// </summary>
        private static Int64 GetKey(int x, int y)
        {
            long x1 = x;
            long y1 = y;
            // Negative values are moved above Int32.MaxValue so they cannot collide with
            // non-negative ones: -1 becomes 2147483648, and each part still fits in 32 bits. The
            // key is then x in the upper 32 bits OR'd with y.
            if (x1 < 0)
            {
                x1 = Int32.MaxValue - x1;
            }
            if (y1 < 0)
            {
                y1 = Int32.MaxValue - y1;
            }
            long key = (x1 << 32 | y1);
            return key;
        }

        private const int c_ArrayMaxLength = 2000;                  //一个缓存区是允许的最大的片状图片集合数

        private readonly MapRect m_MapBounds;                 //缓存区范围
        private readonly double m_CellMapWidth, m_CellMapHeight;  //当个缓存图块的长宽
        private readonly MapParam m_CellMapParam;                       //缓存一个片状图片时的地图参数

        /// <summary>
        /// The array pair serves indices 0..m_MaxX by 0..m_MaxY, and the dictionary pair below
        /// serves every other index.
        /// </summary>
        private string[,] m_ArrCellUrls;                    //片状图片集合的字符串链接
        private long[,] m_ArrCellLastWriteTimes;                              //片状图片生成时间    
        private Dictionary<long, string> m_CellUrls;                        //片状图片集合的字符串链接
        private Dictionary<long, long> m_CellLastWriteTimes;                              //片状图片生成时间
        private int m_MaxX;                                         //地图最大X方向的框框
        private int m_MaxY;                                         //地图最大Y方向的框框
        /// <summary>
        /// Guards the dictionaries, Clear, and the shared cell parameter while it is used for a
        /// service call.
        /// </summary>
        private Object m_LockTarget = new Object();
    }
}
