/*
 * Wraps an ImageCacheBuilder so the shared builder settings map onto it for image caches. It
 * tracks which computed output scales are selected in m_checkedScales, an array kept index-aligned
 * with OutputScales. Changing the dataset, sample size, image file or tiling mode recomputes the
 * scales and checks every level again. A new dataset also resets the clip region to the dataset
 * extent, unprojected when the dataset is projected. Build can apply the clip region, builds a
 * pyramid for an image dataset that lacks one, and trims OutputScales to the checked levels. It
 * then runs a full or append build with progress sent to the caller's handler.
 */
using SuperMap.Data.Processing;
using SuperMap.Data;
using System;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 影像缓存构造器
    /// </summary>
    internal class _CacheBuilderImage : _CacheBuilderBase
    {
        /// <summary>
        /// Every override below delegates to this object, so it is created first in the
        /// constructor.
        /// </summary>
        private ImageCacheBuilder m_cacheBuilder;
        /// <summary> 地理范围 </summary>
        private Rectangle2D m_bounds = new Rectangle2D();
        /// <summary>栅格影像裁剪区</summary>
        private GeoRegion m_geoRegion;
        /// <summary>哪些比例尺被勾选上了，用bool数组的下标和输出比例尺数组中的下标对待</summary>
        private bool[] m_checkedScales;

        #region 重写基类方法

        /// <summary>
        /// Fixed to Image3DCache for this builder.
        /// </summary>
        internal override CacheType CacheType
        {
            get
            {
                return CacheType.Image3DCache;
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
                // Returns the image dataset if one is set, otherwise the grid dataset. An
                // exception from either read is swallowed and gives null.
                Dataset dataset=null;
               
                try
                {
                    dataset=m_cacheBuilder.Dataset;
                    if (dataset == null)
                    {
                        dataset=m_cacheBuilder.DatasetGrid;

                    }
                     
                }
                catch
                {
                }

                 return dataset;
                
            }
            set
            {
                // Only one of Dataset and DatasetGrid is kept, and the other is cleared. A value
                // that is neither grid nor image leaves Dataset null after the as-cast.
                if (value is DatasetGrid)
                {
                    m_cacheBuilder.Dataset = null;
                    m_cacheBuilder.DatasetGrid = value as DatasetGrid;
                }
                else
                {
                    m_cacheBuilder.DatasetGrid = null;
                    m_cacheBuilder.Dataset = value as DatasetImage;
                }

                // The scale levels depend on the dataset, so they are recomputed and all of them
                // are checked.
                m_cacheBuilder.ComputeOutputScales();
                this.m_checkedScales = new bool[m_cacheBuilder.OutputScales.Length];
                for (int i = 0; i < m_cacheBuilder.OutputScales.Length; i++)
                {
                    m_checkedScales[i] = true;
                }

                //数据集发生改变时，更改缓存范围默认值
                PrjCoordSys prjCoordSys = value.PrjCoordSys;
                // Falls back to the datasource's coordinate system when the dataset has none.
                if (prjCoordSys == null)
                {
                    prjCoordSys = value.Datasource.PrjCoordSys;
                }
                // Replaces any earlier custom region with the whole dataset extent. Through the
                // ClipRegion setter this also updates m_bounds, unless the helper returned null.
                ClipRegion = GetPrjCoordSysedGeoRegion(value.Bounds, prjCoordSys);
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
                // An unchanged value does nothing. A value below 256 is not stored, yet the scales
                // are still recomputed and all levels re-checked. For example, setting 128 while
                // the size is 512 keeps 512.
                if (value != SampleSize)
                {
                    if (value >= 256)
                    {
                        m_cacheBuilder.SampleSize = value;
                    }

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
                    // A clip region always decides the bounds. With no region and an empty
                    // rectangle, the world extent from -180 to 180 and -90 to 90 is used and
                    // stored.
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
                    // The stored rectangle only lasts until the next read if a clip region exists,
                    // because the getter then replaces it.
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
                // Null clears the region but leaves m_bounds as it was. A non-null region also
                // becomes the bounds.
                m_geoRegion = value;
                if (m_geoRegion != null)
                {
                    m_bounds = m_geoRegion.Bounds;
                }
            }
        }

        internal override string ImageFileName
        {
            get
            {
                return m_cacheBuilder.ImageFileName;
                
            }
            set
            {
                // Changing the image file recomputes the scales and checks every level again.
                m_cacheBuilder.ImageFileName = value;
                // A failure while recomputing is logged and not thrown, so the new file name stays
                // set.
                try
                {
                    m_cacheBuilder.ComputeOutputScales();

                    m_checkedScales = new bool[m_cacheBuilder.OutputScales.Length];
                    for (int i = 0; i < m_cacheBuilder.OutputScales.Length; i++)
                    {
                        m_checkedScales[i] = true;
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary> 缓存类型 </summary>
        internal override TilingMode TilingMode
        {
            get
            {
                TilingMode tiling=TilingMode.Globe;

                // Only a longitude/latitude dynamic projection counts as Globe; every other type,
                // NonEarth included, reads as Local.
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
                // Setting the current mode again does nothing, so the scales and selections are
                // kept.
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

        internal CacheImageType ImageType
        {
            get
            {
                return m_cacheBuilder.ImageType;
            }
            set
            {
                m_cacheBuilder.ImageType = value;
            }
        }
        internal Dictionary<double, string> OutputScaleCaptions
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

        /// <summary>
        /// A replacement array must have the same length as OutputScales, because Build reads both
        /// by the same index.
        /// </summary>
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
        /// 影像缓存构造器的构造函数
        /// </summary>
        internal _CacheBuilderImage()
        {
            // The output folder starts at the shared DefaultFolder and storage at XML.
            // m_checkedScales stays null until the dataset, sample size, image file or tiling mode
            // is set.
            m_cacheBuilder = new ImageCacheBuilder();
            m_cacheBuilder.OutputFolder = DefaultFolder;
            m_cacheBuilder.StorageType = StorageType.XML;
            m_cacheBuilder.Dataset = null;
            m_cacheBuilder.DatasetGrid = null;
            // Goes through the setter so m_bounds follows the builder's initial region when it is
            // not null.
            ClipRegion = m_cacheBuilder.ClipRegion;
        }

        /// <summary>
        /// 构建根据给定比例尺级别构建缓存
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
                    // With default bounds the wrapped builder's own clip region is left as it is.
                    m_cacheBuilder.ClipRegion = ClipRegion;
                }

                bool isError = false;
                //构建影像缓存时若数据集没有建立过金字塔，自动建立金字塔，并设置构建金字塔时的进度条事件
                if (m_cacheBuilder.Dataset!=null && (!m_cacheBuilder.Dataset.HasPyramid))
                {
                    ((Dataset)m_cacheBuilder.Dataset).Stepped += eventHamdler;
                    // The handler is attached only while the pyramid builds, so it gets pyramid
                    // progress before cache progress. Grid datasets skip this step.
                    isError = !m_cacheBuilder.Dataset.BuildPyramid();
                    ((Dataset)m_cacheBuilder.Dataset).Stepped -= eventHamdler;
                }

                //如果金字塔构建失败，中断构建
                if (!isError)
                {
                    //构建之前，处理选中的比例尺等级
                    List<double> scales = new List<double>();
                    // Only checked levels are kept, and OutputScales is overwritten with them; the
                    // checked array is then reset to match the kept levels.
                    for (int i = 0; i < CheckedScales.Length; i++)
                    {
                        // For example, scales [1000000, 500000, 250000] with checks [true, false,
                        // true] become [1000000, 250000] with checks [true, true].
                        if (CheckedScales[i])
                        {
                            scales.Add(OutputScales[i]);
                        }
                    }

                    OutputScales = scales.ToArray();
                    m_checkedScales = new bool[OutputScales.Length];
                    for (int i = 0; i < OutputScales.Length; i++)
                    {
                        m_checkedScales[i] = true;
                    }
                    

                    // The password is handed over just before building; Confirm is not used here.
                    m_cacheBuilder.Password = Password;

                    // Removed again in the finally block, so repeated builds do not stack
                    // handlers.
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
            }
            catch
            {
            }
            finally
            {
                //构建完成
                m_cacheBuilder.Stepped -= eventHamdler;
            }

            // False if the pyramid or the build fails, or if anything throws, because the catch
            // swallows exceptions.
            return result;
        }

    }
}
