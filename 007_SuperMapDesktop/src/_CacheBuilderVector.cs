/*
 * Wraps a VectorCacheBuilder behind the _CacheBuilderBase interface. Most properties pass straight
 * through to the wrapped builder, but bounds, clip region and field names are held here and pushed
 * into it only when Build runs. Bounds and ClipRegion are linked: setting a region replaces the
 * bounds with the region's bounds, reading Bounds prefers the region, and setting Bounds releases
 * the region. Build chooses between a full build and BuildWithoutConfigFile, attaching the
 * progress handler only for that call. Dispose releases the recordset the wrapped builder holds.
 */
using System;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 矢量三维缓存生成内部类，用于补充VectorCacheBuilder没有的一些基本功能。
    /// </summary>
    internal class _CacheBuilderVector : _CacheBuilderBase, IDisposable
    {
        /// <summary>
        /// Created once in the constructor and used by every property, Build and Dispose; it is
        /// never replaced.
        /// </summary>
        private VectorCacheBuilder m_vectorCacheBuilder;//矢量三维缓存生成对象
        /// <summary>
        /// Only stored and returned here; Build does not pass it to the wrapped builder.
        /// </summary>
        private bool m_isBuildPreCache;//判断是否生成预数据

        //以下临时保存各属性的值，创建SCI时把它们传入VectorCacheBuilder，此过程应该非常快
        private Rectangle2D m_bounds;
        /// <summary>
        /// Owned by this object: the Bounds setter releases it through
        /// CommonToolkit.ReleaseGeometry.
        /// </summary>
        private GeoRegion m_geoRegion;
        /// <summary>
        /// Copied into FieldNames at Build time; null there becomes an empty array.
        /// </summary>
        private string[] m_fieldsInfo;

        #region base

        #region 属性
        /// <summary>
        /// 缓存类型
        /// </summary>
        internal override CacheType CacheType
        {
            get
            {
                return CacheType.Vector3DCache;
            }
        }

        internal override EncodeType EncodeType
        {
            get
            {
                return m_vectorCacheBuilder.EncodeType;
            }
            set
            {
                m_vectorCacheBuilder.EncodeType = value;
            }
        }

        internal override string CacheName
        {
            get
            {
                return m_vectorCacheBuilder.CacheName;
            }
            set
            {
                m_vectorCacheBuilder.CacheName = value;
            }
        }

        /// <summary>
        /// 数据源对象
        /// 设置数据集后，坐标系也会随之变化
        /// </summary>
        internal override Dataset Dataset
        {
            get
            {
                return m_vectorCacheBuilder.Dataset;
            }
            set
            {
                try
                {
                    // The "as" cast turns a non-vector dataset into null. The exception that
                    // follows is logged with its stack trace, and PrjCoordSys is not updated.
                    m_vectorCacheBuilder.Dataset = value as DatasetVector;
                    // Keeps the base class's coordinate system in step with the dataset just
                    // assigned.
                    this.PrjCoordSys = m_vectorCacheBuilder.Dataset.PrjCoordSys;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 输出文件夹
        /// </summary>
        /// <returns>输出文件夹</returns>
        internal override string OutputFolder
        {
            get
            {
                return m_vectorCacheBuilder.OutputFolder;
            }
            set
            {
                m_vectorCacheBuilder.OutputFolder = value;
            }
        }

        /// <summary>
        /// 存储类型
        /// </summary>
        /// <returns>存储类型</returns>
        internal override StorageType StorageType
        {
            get
            {
                return m_vectorCacheBuilder.StorageType;
            }
            set
            {
                m_vectorCacheBuilder.StorageType = value;
            }
        }
        #endregion

        /// <summary>
        /// 影像块的大小(形式: 在图层坐标系下块的可视范围)
        /// </summary>
        internal double TileWidth
        {
            get
            {
                return m_vectorCacheBuilder.TileWidth;
            }
            set
            {
                m_vectorCacheBuilder.TileWidth = value;
            }
        }

        /// <summary>
        /// 判断是否生成预数据(是否生成文件保存所有的Feature，并进行一次区域查询)
        /// </summary>
        internal bool IsBuildPreCache
        {
            get
            {
                return m_isBuildPreCache;
            }
            set
            {
                m_isBuildPreCache = value;
            }
        }

        /// <summary>
        /// 缓存的范围(当前图层坐标系下)
        /// </summary>
        internal override Rectangle2D Bounds
        {
            // The getter also writes m_bounds. A region's bounds take priority; with no region and
            // a 0×0 rectangle it falls back to (-180, -90, 180, 90), that is, the whole globe in
            // degrees.
            get
            {
                if (ClipRegion != null)
                {
                    m_bounds = ClipRegion.Bounds;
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
                    //修改之前要先释放资源，以免造成内存的堆积
                    CommonToolkit.ReleaseGeometry(ref m_geoRegion);
                    // Because the region was released just above, ClipRegion is null after this,
                    // and the getter returns exactly the rectangle set here.
                    m_bounds = value;
                }
                catch { }
            }
        }

        /// <summary>
        /// 切割的范围(当前图层坐标系下)
        /// </summary>
        internal override GeoRegion ClipRegion
        {
            get
            {
                return m_geoRegion;
            }
            set
            {
                // A previous region is replaced without being released; a non-null region
                // overwrites m_bounds so that both stay consistent.
                m_geoRegion = value;
                if (m_geoRegion != null)
                {
                    m_bounds = m_geoRegion.Bounds;
                }
            }
        }

        /// <summary>
        /// 动态投影的类型
        /// </summary>    
        internal override TilingMode TilingMode
        {
            //注意：二维端暂时只开放Globe和Local模式
            set
            {
                // Writes only when the mode changes. Globe maps to EarthLongitudeLatitude, and
                // every other mode maps to NonEarth.
                if (value != this.TilingMode)
                {
                    if (value == TilingMode.Globe)
                    {
                        m_vectorCacheBuilder.DynamicPrjCoordSysType = PrjCoordSysType.EarthLongitudeLatitude;
                    }
                    else
                    {
                        m_vectorCacheBuilder.DynamicPrjCoordSysType = PrjCoordSysType.NonEarth;
                    }
                }
            }
            get
            {
                TilingMode tilingMode = TilingMode.Globe;

                // Anything other than EarthLongitudeLatitude reads back as Local, so a mode set to
                // something else is not returned as it was set.
                if (m_vectorCacheBuilder.DynamicPrjCoordSysType == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    tilingMode = TilingMode.Globe;
                }
                else
                {
                    tilingMode = TilingMode.Local;
                }
                return tilingMode;
            }
        } 
        #endregion

        /// <summary>
        /// 选择需要属性名称
        /// </summary>
        internal string[] FieldsInfo
        {
            get
            {
                return m_fieldsInfo;
            }
            set
            {
                m_fieldsInfo = value;
            }
        }

        /// <summary>
        /// 设置与控制当前矢量三维缓存生成器的最终生成对象效果，如将数据集的特定记录集转换为矢量三维缓存等。
        /// </summary>
        internal Recordset Recordset
        {
            get
            {
                return m_vectorCacheBuilder.Recordset;
            }
            set
            {
                // The old recordset is disposed when it is replaced, so a caller must not keep
                // using a recordset after assigning another one.
                if (m_vectorCacheBuilder.Recordset != null)
                {
                    m_vectorCacheBuilder.Recordset.Dispose();
                    m_vectorCacheBuilder.Recordset = null;
                }
                m_vectorCacheBuilder.Recordset = value;
            }
        }

        /// <summary>
        /// 是否创建细节层次（LOD）模型。如果创建细节层次，需指定 SimplificationPercent 属性值来确定简化的程度。
        /// </summary>
        internal bool IsBuildLOD
        {
            get
            {
                return m_vectorCacheBuilder.IsBuildLOD;
            }
            set
            {
                m_vectorCacheBuilder.IsBuildLOD = value;
            }
        }

        /// <summary>
        /// 创建的细节层次（LOD）模型的简化程度。
        /// </summary>
        internal double SimplificationPercent
        {
            get
            {
                return m_vectorCacheBuilder.SimplificationPercent;
            }
            set
            {
                m_vectorCacheBuilder.SimplificationPercent = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal _CacheBuilderVector()
        {
            // Defaults: the base class's DefaultFolder, Original storage and LZW encoding.
            m_vectorCacheBuilder = new VectorCacheBuilder();
            m_vectorCacheBuilder.OutputFolder = DefaultFolder;
            m_vectorCacheBuilder.StorageType = StorageType.Original;
            m_vectorCacheBuilder.EncodeType = EncodeType.LZW;
            //初始化范围为生成器的范围
            this.Bounds = m_vectorCacheBuilder.Bounds;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Releases only the recordset held by the wrapped builder.
            if (m_vectorCacheBuilder.Recordset != null)
            {
                m_vectorCacheBuilder.Recordset.Dispose();
                m_vectorCacheBuilder.Recordset = null;
            }
        }

        /// <summary>
        /// 生成矢量三维缓存
        /// </summary>
        /// <param name="eventHamdler">进度条</param>
        /// <param name="isAppending">是否是追加</param>
        /// <returns>生成是否成功</returns>
        internal override bool Build(SteppedEventHandler eventHamdler, bool isAppending)
        {
            // Stays false if any step throws, because the catch below swallows the exception.
            bool buildResult = false;
            try
            {
                //设置属性名称
                if (m_fieldsInfo != null)
                {
                    // With no fields chosen, an empty array is sent instead of null.
                    m_vectorCacheBuilder.FieldNames = m_fieldsInfo;
                }
                else
                {
                    m_vectorCacheBuilder.FieldNames = new string[] { };
                }

                //修复Recordset设置了有效值，但isDefaultBounds仍为true的情况
                //允许用户删除记录集和范围变为全图的操作
                if (isDefaultBounds && Recordset != null)
                {
                    // isDefaultBounds comes from the base class. With default bounds, an assigned
                    // recordset is disposed through the setter so that the whole dataset is
                    // cached. With custom bounds, they are pushed to the builder. With default
                    // bounds and no recordset, the builder keeps its own bounds.
                    Recordset = null;
                }
                else if (!isDefaultBounds)
                {
                    m_vectorCacheBuilder.Bounds = this.Bounds;
                }

                //设置进度条事件，密码以及调用Build开始创建
                m_vectorCacheBuilder.Stepped += eventHamdler;
                // Unlike _BuildCacheBase, the password is always assigned, even when it is null or
                // empty.
                m_vectorCacheBuilder.Password = this.Password;

                if (isAppending)
                {
                    // Appending calls BuildWithoutConfigFile instead of Build.
                    buildResult = m_vectorCacheBuilder.BuildWithoutConfigFile();
                }
                else
                {
                    buildResult = m_vectorCacheBuilder.Build();
                }
            }
            catch
            {
            }
            finally
            {
                // Detached in finally so that a later Build call with a different handler does not
                // also report to this one, even after an exception.
                m_vectorCacheBuilder.Stepped -= eventHamdler;
            }
            return buildResult;
        }
    }
}
