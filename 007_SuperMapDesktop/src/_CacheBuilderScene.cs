using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The settings of the 3D cache window's scene cache: the scene, its chosen layers and terrain
    /// layers, handed to the engine's scene cache builder when the window builds.
    /// </summary>
    internal class _CacheBuilderScene : _CacheBuilderBase
    {
        private SceneCacheBuilder m_cacheBuilder;
        private Rectangle2D m_bounds = new Rectangle2D();
        private GeoRegion m_geoRegion;

        internal _CacheBuilderScene()
        {
            m_cacheBuilder = new SceneCacheBuilder();
            m_cacheBuilder.OutputFolder = DefaultFolder;
            m_cacheBuilder.StorageType = StorageType.XML;
        }

        internal override CacheType CacheType
        {
            get { return CacheType.SceneCache; }
        }

        internal override string CacheName
        {
            get { return m_cacheBuilder.CacheName; }
            set
            {
                m_cacheBuilder.CacheName = value;
                m_cacheBuilder.OutputSceneName = value;
            }
        }

        // A scene cache is built from the scene's layers, not from one dataset.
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

        internal override int SampleSize
        {
            get { return m_cacheBuilder.SampleSize; }
            set { m_cacheBuilder.SampleSize = value; }
        }

        internal override Rectangle2D Bounds
        {
            get { return this.ClipRegion != null ? this.ClipRegion.Bounds : m_bounds; }
            set
            {
                m_bounds = value;
                m_geoRegion = GeometryFromRect(value);
            }
        }

        internal override GeoRegion ClipRegion
        {
            get { return m_geoRegion; }
            set
            {
                m_geoRegion = value;
                if (m_geoRegion != null)
                {
                    m_bounds = m_geoRegion.Bounds;
                }
            }
        }

        internal override TilingMode TilingMode
        {
            get { return m_cacheBuilder.DynamicPrjCoordSysType == PrjCoordSysType.EarthLongitudeLatitude ? TilingMode.Globe : TilingMode.Local; }
            set { m_cacheBuilder.DynamicPrjCoordSysType = value == TilingMode.Globe ? PrjCoordSysType.EarthLongitudeLatitude : PrjCoordSysType.NonEarth; }
        }

        internal Scene Scene
        {
            get { return m_cacheBuilder.Scene; }
            set { m_cacheBuilder.Scene = value; }
        }

        /// <summary>
        /// Whether the scene is the one a scene window shows; otherwise the builder opened it and closes it.
        /// </summary>
        internal bool HasSceneControl { get; set; }

        internal string[] OutputLayerNames
        {
            get { return m_cacheBuilder.OutputLayerNames; }
            set { m_cacheBuilder.OutputLayerNames = value; }
        }

        internal string[] OutputTerrainLayerNames
        {
            get { return m_cacheBuilder.OutputTerrainLayerNames; }
            set { m_cacheBuilder.OutputTerrainLayerNames = value; }
        }

        internal CompressedTextureType CompressedTextureType
        {
            get { return m_cacheBuilder.CompressedTextureType; }
            set { m_cacheBuilder.CompressedTextureType = value; }
        }

        /// <summary>
        /// The layers chosen for pre-caching when the textures are S3TC compressed.
        /// </summary>
        internal string[] PreCacheLayerNames { get; set; }

        internal override bool Build(SteppedEventHandler eventHamdler, bool isAppending)
        {
            bool result = false;
            try
            {
                if (!isDefaultBounds)
                {
                    m_cacheBuilder.ClipRegion = ClipRegion;
                }
                m_cacheBuilder.Password = Password;
                m_cacheBuilder.Stepped += eventHamdler;
                result = isAppending ? m_cacheBuilder.BuildWithoutConfigFile() : m_cacheBuilder.Build();
            }
            finally
            {
                m_cacheBuilder.Stepped -= eventHamdler;
            }
            return result;
        }

        public override void Dispose()
        {
            if (!HasSceneControl && m_cacheBuilder.Scene != null)
            {
                m_cacheBuilder.Scene.Close();
            }
            m_cacheBuilder.Scene = null;
        }
    }
}
