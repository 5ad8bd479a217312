/*
 * Wraps a TerrainCacheBuilder for grid datasets. It maps the shared builder settings onto it and
 * keeps m_checkedScales index-aligned with the computed OutputScales. Changing the dataset, sample
 * size or tiling mode recomputes the scales and checks every level again, and a new dataset also
 * resets the clip region to its extent. Build applies the clip region when custom bounds are
 * chosen and keeps only the checked scales. It then passes the password and runs a full or append
 * build with progress sent to the caller's handler. Unlike the image builder, no pyramid step runs
 * and any sample size is accepted.
 */
using SuperMap.Data.Processing;
using SuperMap.Data;
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Recordset, ImageFileName and EncodeType keep the base stubs here, so values assigned to them
    /// are discarded.
    /// </summary>
    internal class _CacheBuilderTerrain : _CacheBuilderBase
    {
        /// <summary> 栅格缓存构造器 </summary>
        private TerrainCacheBuilder m_cacheBuilder;
        /// <summary> 地理范围 </summary>
        private Rectangle2D m_bounds = new Rectangle2D();
        /// <summary>栅格影像裁剪区</summary>
        private GeoRegion m_geoRegion;
        /// <summary>哪些比例尺被勾选上了，用bool数组的下标和输出比例尺数组中的下标对待</summary>
        private bool[] m_checkedScales;
        #region 重写基类方法

        internal override CacheType CacheType
        {
            get
            {
                // Fixed to Terrain3DCache for this builder.
                return CacheType.Terrain3DCache;
            }
        }

        /// <summary> 缓存名称 </summary>
        internal override string CacheName
        {
            get
            {
                return m_cacheBuilder.CacheName;
            }
            set
            {
                m_cacheBuilder.CacheName = value;
            }
        }

        /// <summary> 缓存数据源 </summary>
        internal override Dataset Dataset
        {
            get
            {
                return m_cacheBuilder.Dataset;
            }
            set
            {              
                // Anything that is not a grid is stored as null by the as-cast.
                m_cacheBuilder.Dataset = value as DatasetGrid;

                // Recomputes the scales for the new grid and checks all of them. The clip region
                // is then reset through the base helper, which reads the projection from Dataset,
                // the grid just stored.
                m_cacheBuilder.ComputeOutputScales();
                this.m_checkedScales = new bool[m_cacheBuilder.OutputScales.Length];

                for (int i = 0; i < m_cacheBuilder.OutputScales.Length; i++)
                {
                    m_checkedScales[i] = true;
                }

                //数据集发生改变时，更改缓存范围默认值
                ClipRegion = GetPrjCoordSysedGeoRegion(value.Bounds);
            }
        }

        /// <summary> 存储路径 </summary>
        internal override string OutputFolder
        {
            get
            {
                return m_cacheBuilder.OutputFolder;
            }
            set
            {
                m_cacheBuilder.OutputFolder = value;
            }
        }

        /// <summary> 存储方式 </summary>
        internal override StorageType StorageType
        {
            get
            {
                return m_cacheBuilder.StorageType;
            }
            set
            {
                m_cacheBuilder.StorageType = value;
            }
        }

        /// <summary> 采样大小 </summary>
        internal override int SampleSize
        {
            get
            {
                return m_cacheBuilder.SampleSize;
            }
            set
            {
                // Any changed value is stored, with no 256 minimum. An equal value leaves the
                // scales and selections untouched.
                if (value != SampleSize)
                {
                    m_cacheBuilder.SampleSize = value;

                    m_cacheBuilder.ComputeOutputScales();
                    this.m_checkedScales = new bool[m_cacheBuilder.OutputScales.Length];
                    for (int i = 0; i < m_cacheBuilder.OutputScales.Length; i++)
                    {
                        m_checkedScales[i] = true;
                    }
                }
            }
        }

        /// <summary> 构建缓存范围 </summary>
        internal override Rectangle2D Bounds
        {
            get
            {
                // 有裁剪区域时，以裁剪区域的范围作为边界
                if (this.ClipRegion != null)
                {
                    // Same rule as the image builder: the clip region's bounds win, otherwise an
                    // empty rectangle becomes the world extent.
                    m_bounds = this.ClipRegion.Bounds;
                }
                else if (m_bounds.Width == 0 && m_bounds.Height == 0)
                {
                    m_bounds = new Rectangle2D(-180, -90, 180, 90);
                }
                return m_bounds;
            }
            set
            {
                try
                {
                    this.m_bounds = value;
                }
                catch
                {
                }
            }
        }

        /// <summary> 裁剪区域 </summary>
        internal override GeoRegion ClipRegion
        {
            get
            {
                return m_geoRegion;
            }
            set
            {
                // Null clears the region without touching m_bounds.
                m_geoRegion = value;
                if (m_geoRegion != null)
                {
                    m_bounds = m_geoRegion.Bounds;
                }
            }
        }     

        /// <summary> 缓存类型 </summary>
        internal override TilingMode TilingMode
        {
            get
            {
                TilingMode tiling = TilingMode.Globe;

                // Globe only for a longitude/latitude dynamic projection, otherwise Local.
                if (this.m_cacheBuilder.DynamicPrjCoordSysType == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    tiling = TilingMode.Globe;
                }
                else 
                {
                    tiling = TilingMode.Local;
                }

                return tiling;
            }
            set
            {
                // Re-setting the current mode keeps the existing scales and checks.
                if (value != this.TilingMode)
                {
                    if (value == TilingMode.Globe)
                    {
                        m_cacheBuilder.DynamicPrjCoordSysType = PrjCoordSysType.EarthLongitudeLatitude;
                    }
                    else
                    {
                        m_cacheBuilder.DynamicPrjCoordSysType = PrjCoordSysType.NonEarth;
                    }

                    m_cacheBuilder.ComputeOutputScales();

                    m_checkedScales = new bool[m_cacheBuilder.OutputScales.Length];
                    for (int i = 0; i < m_cacheBuilder.OutputScales.Length; i++)
                    {
                        m_checkedScales[i] = true;
                    }
                }
            }

        }
        #endregion
        /// <summary>
        /// 输出比例尺及其标题
        /// </summary>
        internal Dictionary<double, String> OutputScaleCaptions
        {
            get
            {
                return m_cacheBuilder.OutputScaleCaptions;
            }
            set
            {
                m_cacheBuilder.OutputScaleCaptions = value;
            }
        }

        /// <summary> 比例尺数组 </summary>
        internal double[] OutputScales
        {
            get
            {
                return m_cacheBuilder.OutputScales;
            }
            set
            {
                m_cacheBuilder.OutputScales = value;
            }
        }
        /// <summary>哪些比例尺被勾选上了，用bool数组的下标和输出比例尺数组中的下标对待</summary>        
        internal bool[] CheckedScales
        {
            get
            {
                return m_checkedScales;
            }
            set
            {
                m_checkedScales = value;
            }
        }

        /// <summary>
        /// 栅格缓存构造器的构造函数
        /// </summary>
        internal _CacheBuilderTerrain()
        {
            // No dataset is assigned here, so m_checkedScales stays null until the dataset, sample
            // size or tiling mode is set.
            m_cacheBuilder = new TerrainCacheBuilder();
            m_cacheBuilder.OutputFolder = DefaultFolder;
            m_cacheBuilder.StorageType = StorageType.XML;
            ClipRegion = m_cacheBuilder.ClipRegion;
        }

        /// <summary>
        /// 构建根据给定诶布参数构建缓存
        /// </summary>
        /// <param name="eventHamdler">进度条信息处理器</param>
        /// <param name="isAppending">是否增量制作构建</param>
        /// <returns></returns>
        internal override bool Build(SteppedEventHandler eventHamdler, bool isAppending)
        {
            bool result = false;
            try
            {
                //如果选择范围，则设置裁剪范围
                if (!isDefaultBounds)
                {
                    // Default bounds leave the wrapped builder's clip region unchanged.
                    m_cacheBuilder.ClipRegion = ClipRegion;
                }

                //构建之前，处理选中的比例尺等级
                List<double> scales = new List<double>();
                // Keeps only the checked levels, in their order. This replaces OutputScales, and
                // the checked array is rebuilt below so that it matches the shortened list.
                for (int i = 0; i < CheckedScales.Length; i++)
                {
                    if (CheckedScales[i])
                    {
                        scales.Add(OutputScales[i]);
                    }
                }

                OutputScales = scales.ToArray();
                // ConvertAll gives one true for each kept scale, so both arrays have the same
                // length again.
                m_checkedScales = scales.ConvertAll(s => true).ToArray();


                // Only Password is passed on; Confirm is not used by the build.
                m_cacheBuilder.Password = Password;  

                m_cacheBuilder.Stepped += eventHamdler;

                //构建
                if (isAppending)    // 如果是追加构建
                {
                    result = m_cacheBuilder.BuildWithoutConfigFile();
                }
                else    // 首次构建
                {
                    result = m_cacheBuilder.Build();
                }

            }
            catch
            {
            }
            finally
            {
                //构建完成
                m_cacheBuilder.Stepped -= eventHamdler;
            }

            // False if the build reports failure or anything throws, since the catch swallows
            // exceptions.
            return result;
        }       

    }
}
