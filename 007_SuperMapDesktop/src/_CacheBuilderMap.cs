using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Data.TileStorage;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图缓存构建器：the map cache window's parameters, kept in the engine's MapCacheBuilder, which builds the cache.
    /// </summary>
    internal class _CacheBuilderMap : _CacheBuilderBase
    {
        private MapCacheBuilder m_cacheBuilder = new MapCacheBuilder();

        internal _CacheBuilderMap()
        {
            m_cacheBuilder.OutputFolder = DefaultFolder;
            m_cacheBuilder.StorageType = StorageType.MixedFiles;
        }

        internal override CacheType CacheType
        {
            get { return CacheType.MapCache; }
        }

        internal override string CacheName
        {
            get { return m_cacheBuilder.CacheName; }
            set { m_cacheBuilder.CacheName = value; }
        }

        /// <summary> 地图缓存没有数据集 </summary>
        internal override Dataset Dataset
        {
            get { return null; }
            set { }
        }

        internal override string OutputFolder
        {
            get { return m_cacheBuilder.OutputFolder; }
            set { m_cacheBuilder.OutputFolder = value; }
        }

        internal override StorageType StorageType
        {
            get { return m_cacheBuilder.StorageType; }
            set { m_cacheBuilder.StorageType = value; }
        }

        internal override Rectangle2D Bounds
        {
            get { return m_cacheBuilder.Bounds; }
            set { m_cacheBuilder.Bounds = value; }
        }

        internal override GeoRegion ClipRegion
        {
            get { return m_cacheBuilder.ClipRegion; }
            set { m_cacheBuilder.ClipRegion = value; }
        }

        internal override TilingMode TilingMode
        {
            get { return TileType == MapTileType.Global ? TilingMode.Globe : TilingMode.Local; }
            set { TileType = value == TilingMode.Globe ? MapTileType.Global : MapTileType.Scale; }
        }

        internal Map Map
        {
            get { return m_cacheBuilder.Map; }
            set { m_cacheBuilder.Map = value; }
        }

        /// <summary> 地图是否来自打开的地图窗口 </summary>
        internal bool HasMapControl { get; set; }

        internal TileStorageConnection ConnectionInfo
        {
            get { return m_cacheBuilder.ConnectionInfo; }
        }

        internal Rectangle2D IndexBounds
        {
            get { return m_cacheBuilder.IndexBounds; }
            set { m_cacheBuilder.IndexBounds = value; }
        }

        internal Rectangle2D DefaultClipRect { get; set; }

        internal Rectangle2D DefaultIndexRect { get; set; }

        /// <summary> 地图计算出的比例尺，界面恢复默认时用 </summary>
        internal Dictionary<double, string> DefaultScaleCaptions { get; } = new Dictionary<double, string>();

        internal Dictionary<double, string> OutputScaleCaptions
        {
            get { return m_cacheBuilder.OutputScaleCaptions; }
            set { m_cacheBuilder.OutputScaleCaptions = value; }
        }

        internal MapCacheVersion Version
        {
            get { return m_cacheBuilder.Version; }
            set { m_cacheBuilder.Version = value; }
        }

        internal MapTileType TileType
        {
            get { return m_cacheBuilder.TileType; }
            set { m_cacheBuilder.TileType = value; }
        }

        internal TileFormat TileFormat
        {
            get { return m_cacheBuilder.TileFormat; }
            set { m_cacheBuilder.TileFormat = value; }
        }

        internal CacheImageSize ImageSize
        {
            get { return m_cacheBuilder.ImageSize; }
            set { m_cacheBuilder.ImageSize = value; }
        }

        internal int ImageCompress
        {
            get { return m_cacheBuilder.ImageCompress; }
            set { m_cacheBuilder.ImageCompress = value; }
        }

        internal bool IsFillMargin
        {
            get { return m_cacheBuilder.IsFillMargin; }
            set { m_cacheBuilder.IsFillMargin = value; }
        }

        internal bool IsTransparent
        {
            get { return m_cacheBuilder.IsTransparent; }
            set { m_cacheBuilder.IsTransparent = value; }
        }

        /// <summary> 是否只输出选中的图层 </summary>
        internal bool IsFilterSelectedlayers { get; set; }

        internal List<Layer> SelectedLayers { get; set; }

        internal void ComputeOutputScales()
        {
            m_cacheBuilder.ComputeOutputScales();
        }

        internal Dictionary<double, string> GlobalLevelToScale(int[] levels)
        {
            return m_cacheBuilder.GlobalLevelToScale(levels);
        }

        internal bool FromConfigFile(string fileName)
        {
            return m_cacheBuilder.FromConfigFile(fileName);
        }

        internal bool ToConfigFile(string fileName)
        {
            return m_cacheBuilder.ToConfigFile(fileName);
        }

        /// <summary> 从比例尺文件导入输出比例尺 </summary>
        internal bool FromXMLFile(string fileName)
        {
            List<double> scales = _MapScalesFile.ReadScales(fileName);
            OutputScaleCaptions.Clear();
            foreach (double scale in scales)
            {
                OutputScaleCaptions[scale] = string.Empty;
            }
            return scales.Count > 0;
        }

        internal override bool Build(SteppedEventHandler eventHamdler, bool isAppending)
        {
            m_cacheBuilder.Password = Password;
            m_cacheBuilder.Stepped += eventHamdler;
            try
            {
                // 追加构建不产生配置文件
                return isAppending ? m_cacheBuilder.BuildWithoutConfigFile() : m_cacheBuilder.Build();
            }
            finally
            {
                m_cacheBuilder.Stepped -= eventHamdler;
            }
        }

        public override void Dispose()
        {
            m_cacheBuilder.Dispose();
        }
    }
}
