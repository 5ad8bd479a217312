// Stands in for the map server's map service (IMapService): answers from the map parameters it is sent, drawing each map image with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using SuperMap.IS.ServiceInterface;
using SuperMap.IS.Utility;
using ImageFormat = SuperMap.IS.Utility.ImageFormat;

namespace MapService
{
    /// <summary>
    /// Every map spans the whole globe in degrees, -180..180 by -90..90. An image shows its three layers over the
    /// requested view bounds: a graticule every 30 degrees, the globe's outline and the map name. Images go to the output
    /// folder under a running number; images asked for through GetCachedMapImage are kept by their parameters
    /// and handed out again for the same parameters until the cache is cleared.
    /// When the parameters hold layers, only those of them that are visible are drawn.
    /// </summary>
    internal class MapService : MarshalByRefObject, IMapService
    {
        private const int DefaultViewerWidth = 400;
        private const int DefaultViewerHeight = 300;
        /// <summary>Metres a degree spans at the equator and metres a screen pixel spans at 96 dpi.</summary>
        private const double MetresPerDegree = 111319.49;
        private const double MetresPerPixel = 0.0254 / 96;
        /// <summary>The layers every image is drawn from, in drawing order, with their kinds and colours.</summary>
        private static readonly string[] LayerNames = { "Graticule", "Outline", "Name" };
        private static readonly LayerType[] LayerTypes = { LayerType.Line, LayerType.Line, LayerType.Text };
        private static readonly Color[] LayerColors = { Color.SteelBlue, Color.DarkBlue, Color.Black };

        private readonly string[] maps;
        private readonly string folder;
        private readonly string url;
        private readonly Dictionary<string, string> cachedUrls = new Dictionary<string, string>();
        private int imageCount;

        public MapService(string[] maps, string folder, string url)
        {
            this.maps = maps;
            this.folder = folder;
            this.url = url;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public bool Initialize(object param)
        {
            return true;
        }

        #region Map images

        public MapImage GetDefaultMapImage()
        {
            return this.GetDefaultMapImage(this.maps[0], DefaultViewerWidth, DefaultViewerHeight);
        }

        public MapImage GetDefaultMapImage(string mapName, int mapWidth, int mapHeight)
        {
            MapParam mapParam = this.DefaultMapParam(mapName, mapWidth, mapHeight);
            // A size below 1 asks for the default parameters only.
            mapParam.ReturnImage = mapWidth > 0 && mapHeight > 0;
            return this.Draw(mapParam);
        }

        public MapImage GetMapImage(MapParam mapParam)
        {
            return this.Draw(this.Complete(mapParam));
        }

        public MapImage GetMapImage(MapParam mapParam, int imageDpi)
        {
            return this.GetMapImage(mapParam);
        }

        public MapImage GetCachedMapImage(MapParam mapParam)
        {
            MapParam param = this.Complete(mapParam);
            string key = CacheKey(param);
            string cachedUrl;
            lock (this.cachedUrls)
            {
                if (this.cachedUrls.TryGetValue(key, out cachedUrl))
                {
                    MapImage cached = new MapImage();
                    cached.ReturnMapParam = param;
                    cached.MapUrl = cachedUrl;
                    return cached;
                }
            }
            MapImage mapImage = this.Draw(param);
            if (mapImage.MapUrl != null)
            {
                lock (this.cachedUrls)
                {
                    this.cachedUrls[key] = mapImage.MapUrl;
                }
            }
            return mapImage;
        }

        public bool CheckCachedMapImage(MapParam mapParam)
        {
            lock (this.cachedUrls)
            {
                return this.cachedUrls.ContainsKey(CacheKey(this.Complete(mapParam)));
            }
        }

        public bool ClearCache()
        {
            lock (this.cachedUrls)
            {
                this.cachedUrls.Clear();
            }
            return true;
        }

        public bool ClearCache(string mapName)
        {
            lock (this.cachedUrls)
            {
                foreach (string key in new List<string>(this.cachedUrls.Keys))
                {
                    if (key.StartsWith(mapName + "|", StringComparison.Ordinal))
                    {
                        this.cachedUrls.Remove(key);
                    }
                }
            }
            return true;
        }

        public bool ClearCache(string mapName, MapRect clearBounds)
        {
            return this.ClearCache(mapName);
        }

        public MapRect GetCachedReferBounds(string mapName, int tileWidth, int tileHeight)
        {
            return this.DefaultMapParam(mapName, tileWidth, tileHeight).MapBounds;
        }

        #endregion

        #region Views

        public MapImage ViewEntire(string activeLayer, MapParam mapParam)
        {
            MapParam param = new MapParam(mapParam);
            MapParam defaultParam = this.DefaultMapParam(param.MapName, param.Viewer.Width, param.Viewer.Height);
            param.Center = null;
            param.MapScale = 0;
            param.ViewBounds = new MapRect(defaultParam.MapBounds);
            return this.GetMapImage(param);
        }

        public MapImage ViewEntire(string mapName, string activeLayer, int mapWidth, int mapHeight)
        {
            return this.GetDefaultMapImage(mapName, mapWidth, mapHeight);
        }

        public MapImage Zoom(MapCoord center, double ratio, MapParam mapParam)
        {
            MapParam param = this.Complete(mapParam);
            if (center != null)
            {
                param.Center = new MapCoord(center);
            }
            param.MapScale *= ratio;
            return this.GetMapImage(param);
        }

        public MapImage Zoom(MapRect wndRect, MapParam mapParam)
        {
            return this.ViewByBounds(wndRect, mapParam);
        }

        public MapImage Pan(double offsetX, double offsetY, MapParam mapParam)
        {
            MapParam param = this.Complete(mapParam);
            // The offset moves the picture, so the centre moves the other way, as part 051's CachedMap pans.
            param.Center = new MapCoord(param.Center.X - offsetX, param.Center.Y - offsetY);
            return this.GetMapImage(param);
        }

        public MapImage ViewByBounds(MapRect windowRect, MapParam mapParam)
        {
            MapParam param = new MapParam(mapParam);
            param.Center = null;
            param.MapScale = 0;
            param.ViewBounds = new MapRect(windowRect);
            return this.GetMapImage(param);
        }

        public MapImage ViewByScale(MapCoord center, double scale, MapParam mapParam)
        {
            MapParam param = this.Complete(mapParam);
            param.Center = new MapCoord(center);
            param.MapScale = scale;
            return this.GetMapImage(param);
        }

        #endregion

        #region Measures

        public MeasureResult MeasureDistance(MapCoord[] points, Highlight highlight, MapParam mapParam)
        {
            MeasureResult result = new MeasureResult();
            for (int i = 1; i < points.Length; i++)
            {
                result.Distance += Math.Sqrt(Math.Pow(points[i].X - points[i - 1].X, 2) + Math.Pow(points[i].Y - points[i - 1].Y, 2));
            }
            return result;
        }

        public MeasureResult MeasureArea(MapCoord[] points, Highlight highlight, MapParam mapParam)
        {
            // The shoelace formula over the closed ring.
            MeasureResult result = new MeasureResult();
            double twiceArea = 0;
            for (int i = 0; i < points.Length; i++)
            {
                MapCoord a = points[i];
                MapCoord b = points[(i + 1) % points.Length];
                twiceArea += a.X * b.Y - b.X * a.Y;
            }
            result.Area = Math.Abs(twiceArea) / 2;
            return result;
        }

        #endregion

        #region Overview and legend

        /// <summary>The whole map drawn at the overview's size.</summary>
        public Overview GetOverview(Overview overview)
        {
            Overview result = new Overview(overview);
            MapParam param = this.DefaultMapParam(overview.MapName, overview.Viewer == null ? 0 : overview.Viewer.Width, overview.Viewer == null ? 0 : overview.Viewer.Height);
            result.MapName = param.MapName;
            result.Viewer = param.Viewer;
            result.ViewBounds = param.ViewBounds;
            result.Url = this.Draw(param).MapUrl;
            return result;
        }

        public string GetLegend(MapParam mapParam, bool bShowTitle, int bgColorValue, int foreColorValue)
        {
            return this.GetLegend(mapParam, bShowTitle, bgColorValue, foreColorValue, 0);
        }

        /// <summary>
        /// A PNG with a row for each visible layer sent (else each layer drawn): its line or text sample in the
        /// colour it is drawn in and its caption, under the map name when a title is asked for. Colours are
        /// 0x00BBGGRR, -1 for the default (white background, black text).
        /// </summary>
        public string GetLegend(MapParam mapParam, bool bShowTitle, int bgColorValue, int foreColorValue, int picWidth)
        {
            string mapName = this.DefaultMapParam(mapParam == null ? null : mapParam.MapName, 0, 0).MapName;
            Layer[] layers = Array.FindAll(mapParam == null || mapParam.Layers == null ? DrawnLayers() : mapParam.Layers, layer => layer.Visible);
            const int row = 20;
            int top = bShowTitle ? row : 0;
            byte[] data;
            using (Bitmap bitmap = new Bitmap(picWidth > 0 ? picWidth : 160, top + row * Math.Max(1, layers.Length)))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            using (Brush text = new SolidBrush(foreColorValue < 0 ? Color.Black : ColorTranslator.FromOle(foreColorValue)))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.Clear(bgColorValue < 0 ? Color.White : ColorTranslator.FromOle(bgColorValue));
                if (bShowTitle)
                {
                    graphics.DrawString(mapName, font, text, 4, 3);
                }
                for (int i = 0; i < layers.Length; i++)
                {
                    int y = top + i * row;
                    int index = Array.IndexOf(LayerNames, layers[i].Name);
                    Color color = index < 0 ? Color.Gray : LayerColors[index];
                    if (layers[i].Type == LayerType.Text)
                    {
                        using (Brush sample = new SolidBrush(color))
                            graphics.DrawString("Aa", font, sample, 4, y + 3);
                    }
                    else
                    {
                        using (Pen sample = new Pen(color, 2))
                            graphics.DrawLine(sample, 4, y + row / 2, 28, y + row / 2);
                    }
                    graphics.DrawString(string.IsNullOrEmpty(layers[i].Caption) ? layers[i].Name : layers[i].Caption, font, text, 34, y + 3);
                }
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                data = stream.ToArray();
            }
            return this.Save(mapName + "_Legend", data, "png");
        }

        /// <summary>The layers every image is drawn from, as the map's layers.</summary>
        private static Layer[] DrawnLayers()
        {
            Layer[] layers = new Layer[LayerNames.Length];
            for (int i = 0; i < layers.Length; i++)
            {
                layers[i] = new Layer();
                layers[i].ID = i;
                layers[i].Name = LayerNames[i];
                layers[i].Caption = LayerNames[i];
                layers[i].Type = LayerTypes[i];
            }
            return layers;
        }

        #endregion

        #region Members that need the GIS engine's data

        public LatLong[] MapCoordToLatLongCoord(MapCoord[] mapCoords, PJCoordSysType pjCoordSysType) { throw NeedsData(); }

        public MapCoord[] LatLongCoordToMapCoord(LatLong[] latLongs, PJCoordSysType pjCoordSysType) { throw NeedsData(); }

        public string GetResource(ResourceParam resourceParam) { throw NeedsData(); }

        public string GetTrackingLayerImage(MapParam mapParam) { throw NeedsData(); }

        public GeometryImage GetGeometryImage(string mapName, GeometryParam geometryParam) { throw NeedsData(); }

        public DotDensityTheme MakeDefaultDotDensityTheme(string mapName, string layerName, string expression, ColorGradientType colorSet) { throw NeedsData(); }

        public GraduatedSymbolTheme MakeDefaultGraduatedSymbolTheme(string mapName, string layerName, string expression, ColorGradientType colorSet) { throw NeedsData(); }

        public GraphTheme MakeDefaultGraphTheme(string mapName, string layerName, string[] expressions, ColorGradientType colorSet) { throw NeedsData(); }

        public RangeTheme MakeDefaultRangeTheme(string mapName, string layerName, string expression, int breakCount, ColorGradientType colorSet) { throw NeedsData(); }

        public UniqueTheme MakeDefaultUniqueTheme(string mapName, string layerName, string expression, ColorGradientType colorSet, int startSmID, int expectCount) { throw NeedsData(); }

        public GridRangeTheme MakeDefaultGridRangeTheme(string mapName, string layerName, int breakCount, ColorGradientType colorSet) { throw NeedsData(); }

        private static NotSupportedException NeedsData()
        {
            return new NotSupportedException("This map service has no layers or data: it draws only the view it is sent.");
        }

        #endregion

        /// <summary>
        /// The whole globe fitted into a viewer of the given size (the default size when not positive).
        /// </summary>
        private MapParam DefaultMapParam(string mapName, int width, int height)
        {
            if (string.IsNullOrEmpty(mapName))
            {
                mapName = this.maps[0];
            }
            if (Array.IndexOf(this.maps, mapName) < 0)
            {
                throw new ArgumentException("No map named " + mapName + " is published here.", "mapName");
            }
            if (width <= 0 || height <= 0)
            {
                width = DefaultViewerWidth;
                height = DefaultViewerHeight;
            }
            MapParam mapParam = new MapParam(mapName, width, height);
            mapParam.MapBounds = new MapRect(-180, -90, 180, 90);
            mapParam.ViewBounds = new MapRect(mapParam.MapBounds);
            mapParam.Center = new MapCoord(0, 0);
            // Widen the bounds to the viewer's shape, then the scale is screen length over ground length.
            if (mapParam.ViewBounds.Width * height > mapParam.ViewBounds.Height * width)
            {
                double half = mapParam.ViewBounds.Width * height / width / 2;
                mapParam.ViewBounds = new MapRect(-180, -half, 180, half);
            }
            else
            {
                double half = mapParam.ViewBounds.Height * width / height / 2;
                mapParam.ViewBounds = new MapRect(-half, -90, half, 90);
            }
            mapParam.MapScale = width * MetresPerPixel / (mapParam.ViewBounds.Width * MetresPerDegree);
            return mapParam;
        }

        /// <summary>
        /// A copy of the sent parameters with what is missing taken from the default: the view follows the
        /// centre and scale when both are given, else the view bounds, else the default view.
        /// </summary>
        private MapParam Complete(MapParam mapParam)
        {
            MapParam param = mapParam == null ? new MapParam() : new MapParam(mapParam);
            MapParam defaultParam = this.DefaultMapParam(param.MapName, param.Viewer == null ? 0 : param.Viewer.Width, param.Viewer == null ? 0 : param.Viewer.Height);
            param.MapName = defaultParam.MapName;
            param.Viewer = defaultParam.Viewer;
            param.MapBounds = defaultParam.MapBounds;
            if (param.ViewBounds == null)
            {
                param.ViewBounds = new MapRect();
            }
            if (param.Center != null && param.MapScale > 0)
            {
                param.Rectify(defaultParam, MapParam.RectifyType.ByCenterAndMapScale);
            }
            else if (param.ViewBounds.Width > 0 && param.ViewBounds.Height > 0)
            {
                param.Center = null;
                param.MapScale = 0;
                param.Rectify(defaultParam, MapParam.RectifyType.ByViewBounds);
            }
            else
            {
                param.ViewBounds = defaultParam.ViewBounds;
                param.Center = defaultParam.Center;
                param.MapScale = defaultParam.MapScale;
            }
            return param;
        }

        private static string CacheKey(MapParam param)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}x{2}|{3:R},{4:R},{5:R},{6:R}|{7}", param.MapName,
                param.Viewer.Width, param.Viewer.Height, param.ViewBounds.LeftBottom.X, param.ViewBounds.LeftBottom.Y,
                param.ViewBounds.RightTop.X, param.ViewBounds.RightTop.Y, param.Option == null ? ImageFormat.DEFAULT : param.Option.Format);
        }

        /// <summary>
        /// Draws the view of the parameters when they ask for an image; the parameters go back as they are.
        /// </summary>
        private MapImage Draw(MapParam param)
        {
            MapImage mapImage = new MapImage();
            mapImage.ReturnMapParam = param;
            if (param.ReturnLayers && param.Layers == null)
            {
                param.Layers = DrawnLayers();
            }
            if (!param.ReturnImage || param.ImageReturnType == ImageReturnType.NoImage)
            {
                return mapImage;
            }
            int width = param.Viewer.Width;
            int height = param.Viewer.Height;
            MapRect view = param.ViewBounds;
            ImageFormat format = param.Option == null ? ImageFormat.DEFAULT : param.Option.Format;
            bool clear = format == ImageFormat.PNG_NO_BACKGROUND || (param.Option != null && param.Option.ImageTransparent == true);
            byte[] data;
            using (Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Func<double, float> toX = x => (float)((x - view.LeftBottom.X) / view.Width * width);
                    Func<double, float> toY = y => (float)((view.RightTop.Y - y) / view.Height * height);
                    graphics.Clear(clear ? Color.Transparent : Color.AliceBlue);
                    // Only the layers sent visible are drawn; without layers sent, all three are.
                    Predicate<int> shown = i => param.Layers == null || Array.Exists(param.Layers, layer => layer.Name == LayerNames[i] && layer.Visible);
                    if (shown(0))
                    using (Pen line = new Pen(Color.SteelBlue))
                    {
                        for (int x = -180; x <= 180; x += 30)
                        {
                            graphics.DrawLine(line, toX(x), toY(-90), toX(x), toY(90));
                        }
                        for (int y = -90; y <= 90; y += 30)
                        {
                            graphics.DrawLine(line, toX(-180), toY(y), toX(180), toY(y));
                        }
                    }
                    if (shown(1))
                    using (Pen outline = new Pen(Color.DarkBlue, 2))
                    {
                        graphics.DrawRectangle(outline, toX(-180), toY(90), toX(180) - toX(-180), toY(-90) - toY(90));
                    }
                    if (shown(2))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                    {
                        graphics.DrawString(param.MapName, font, Brushes.Black, 4, 4);
                    }
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, DrawingFormat(format));
                    data = stream.ToArray();
                }
            }
            if (param.ImageReturnType == ImageReturnType.ReturnBinaryData)
            {
                mapImage.MapBinaryData = data;
                return mapImage;
            }
            mapImage.MapUrl = this.Save(param.MapName, data, Extension(format));
            return mapImage;
        }

        /// <summary>Writes an image to the output folder under a running number and gives its URL.</summary>
        private string Save(string prefix, byte[] data, string extension)
        {
            string name = string.Format(CultureInfo.InvariantCulture, "{0}_{1}.{2}", prefix,
                Interlocked.Increment(ref this.imageCount), extension);
            File.WriteAllBytes(Path.Combine(this.folder, name), data);
            return this.url + Uri.EscapeDataString(name);
        }

        private static System.Drawing.Imaging.ImageFormat DrawingFormat(ImageFormat format)
        {
            switch (format)
            {
                case ImageFormat.JPG: return System.Drawing.Imaging.ImageFormat.Jpeg;
                case ImageFormat.BMP: return System.Drawing.Imaging.ImageFormat.Bmp;
                case ImageFormat.TIFF: return System.Drawing.Imaging.ImageFormat.Tiff;
                case ImageFormat.GIF: return System.Drawing.Imaging.ImageFormat.Gif;
                default: return System.Drawing.Imaging.ImageFormat.Png;
            }
        }

        private static string Extension(ImageFormat format)
        {
            switch (format)
            {
                case ImageFormat.JPG: return "jpg";
                case ImageFormat.BMP: return "bmp";
                case ImageFormat.TIFF: return "tif";
                case ImageFormat.GIF: return "gif";
                default: return "png";
            }
        }
    }
}
