/*
 * Defines the shared base for 3D cache builders. It stores the common settings itself: default
 * folder, default-bounds flag, password and confirmation, and projection. Name, dataset, output
 * folder, storage type, bounds, cache type and tiling mode are left to subclasses. Sample size,
 * clip region, recordset, image file and encoding are stubs that subclasses may override.
 * CloneProperties copies settings from another builder through these properties, so a subclass's
 * setter logic runs on each copied value. Static helpers build a four-corner GeoRegion from a
 * rectangle, unproject it when the dataset uses a projected system, convert regions between
 * coordinate systems, and map cache-type and tiling-mode values to resource captions and back.
 */
using SuperMap.Data;
using SuperMap.Data.Processing;
using System;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 缓存构建器的抽象基类
    /// </summary>
    internal abstract class _CacheBuilderBase : IDisposable
    {
        // 默认存储目录
        private static string m_defaultFolder = @"C:\";
        // 是否使用默认范围
        private bool m_isDefaultBounds = true;
        // 密码
        private string m_password = string.Empty;
        /// <summary> 确认密码 </summary>
        private string m_confirm = string.Empty;
        /// <summary> 透视投影坐标系 </summary>
        private PrjCoordSys m_prjCoordSys = null;

        /// <summary> 默认存储目录 </summary>
        internal static string DefaultFolder
        {
            // Static, so one folder is shared by every builder instance.
            get
            {
                // An empty string is put back to the drive root on read, so setting DefaultFolder
                // to empty later reads as C:\. A null value is not matched by this check and is
                // returned as is.
                if (m_defaultFolder == string.Empty)
                {
                    m_defaultFolder = @"C:\";
                }
                return m_defaultFolder;
            }
            set
            {
                m_defaultFolder = value;
            }
        }

        /// <summary> 是否使用地图范围 </summary>
        internal bool isDefaultBounds
        {
            get
            {
                return this.m_isDefaultBounds;
            }
            set
            {
                this.m_isDefaultBounds = value;
            }
        }
        /// <summary> 密码 </summary>
        internal string Password
        {
            get
            {
                return this.m_password;
            }
            set
            {
                this.m_password = value;
            }
        }
        /// <summary> 确认密码 </summary>
        internal String Confirm
        {
            get
            {
                return this.m_confirm;
            }
            set
            {
                this.m_confirm = value;
            }
        }
        /// <summary> 指示生成的UGC3D缓存类型 </summary>
        internal abstract CacheType CacheType
        {
            // Each subclass returns its own fixed cache type.
            get;
        }

        /// <summary> 缓存名称 </summary>
        internal abstract string CacheName
        {
            get;
            set;
        }
        /// <summary> 缓存数据集 </summary>
        internal abstract Dataset Dataset
        {
            get;
            set;
        }
        /// <summary> 存储路径 </summary>
        internal abstract string OutputFolder
        {
            get;
            set;
        }
        /// <summary> 存储方式 </summary>
        internal abstract StorageType StorageType
        {
            get;
            set;
        }
        /// <summary> 构建范围 </summary>
        internal abstract Rectangle2D Bounds
        {
            get;
            set;
        }
        /// <summary> 透视投影坐标系 </summary>
        internal PrjCoordSys PrjCoordSys
        {
            get
            {
                return this.m_prjCoordSys;
            }
            set
            {
                this.m_prjCoordSys = value;
            }
        }
        /// <summary> 记录集 </summary>
        internal virtual Recordset Recordset
        {
            get
            {
                // Base stub: the getter returns null and the setter discards the value. A subclass
                // that does not override this ignores the setting, including during
                // CloneProperties.
                return null;
            }
            set
            {
            }
        }
        /// <summary> 采样大小，默认256 </summary>
        internal virtual int SampleSize
        {
            get
            {
                // Zero means this builder has no sample size of its own; the setter discards
                // values.
                return 0;
            }
            set
            {

            }
        }
        /// <summary> 构建缓存裁剪区 </summary>
        internal virtual GeoRegion ClipRegion
        {
            get
            {
                // With no override there is never a clip region, and assignments are dropped.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 记录集为色彩表数据集或者纯UI调色板数据集对应的图片或者是UGC图片数据集对应的图片
        /// </summary>
        internal virtual string ImageFileName
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }
        /// <summary>
        /// 保存一次配置文件时，记录下编码方式 ，用于正常读取tds文件
        /// </summary>
        internal virtual EncodeType EncodeType
        {
            get
            {
                // Stub: reports no encoding and ignores assignments unless a subclass overrides
                // it.
                return EncodeType.None;
            }
            set
            {

            }
        }

        /// <summary>
        /// 克隆参数到子类中
        /// </summary>
        /// <param name="otherBuilder"></param>
        internal void CloneProperties(_CacheBuilderBase otherBuilder)
        {
            // Base-held values are copied first, then the abstract and virtual ones. PrjCoordSys,
            // the cache type and the tiling mode are not copied.
            isDefaultBounds = otherBuilder.isDefaultBounds;
            Password = otherBuilder.Password;
            Confirm = otherBuilder.Confirm;

            CacheName = otherBuilder.CacheName;
            // In both subclasses, setting Dataset recomputes the output scales, checks every level
            // again and resets the clip region to the dataset extent. That is why SampleSize and
            // ClipRegion are copied after it and their copied values win.
            Dataset = otherBuilder.Dataset;
            OutputFolder = otherBuilder.OutputFolder;
            StorageType = otherBuilder.StorageType;
            // When the copied ClipRegion is not null, its setter below overwrites these bounds
            // with the region's own bounds.
            Bounds = otherBuilder.Bounds;

            // In the subclasses a changed sample size recomputes the scales again and re-checks
            // all levels.
            SampleSize = otherBuilder.SampleSize;
            ClipRegion = otherBuilder.ClipRegion;
        }

        /// <summary>
        /// 根据坐标系转换之后的AoI范围
        /// </summary>
        /// <param name="beforeBounds"></param>
        /// <returns></returns>
        internal Rectangle2D GetPrjCoordSysedBounds(Rectangle2D beforeBounds)
        {
            // With no dataset the rectangle comes back unchanged. Otherwise the dataset's
            // projection is used, falling back to its datasource's, and
            // FormAllCacheBuilder.GetPrjCoordSysedBounds does the conversion.
            Rectangle2D tempRect = beforeBounds;
            if (Dataset != null)
            {
                PrjCoordSys prjCoordSys = Dataset.PrjCoordSys;

                if (prjCoordSys == null)
                {
                    // Datasets without their own coordinate system inherit the datasource's.
                    prjCoordSys = Dataset.Datasource.PrjCoordSys;
                }

                tempRect = FormAllCacheBuilder.GetPrjCoordSysedBounds(beforeBounds, prjCoordSys);
            }
            return tempRect;
        }

        /// <summary>
        /// 根据坐标系转换之后的GeoRegion
        /// </summary>
        /// <param name="beforeBounds"></param>
        /// <returns></returns>
        internal GeoRegion GetPrjCoordSysedGeoRegion(Rectangle2D beforeBounds)
        {
            // Looks up the projection the same way as GetPrjCoordSysedBounds. With no dataset it
            // stays null and the overload below builds the region without converting it.
            PrjCoordSys prjCoordSys = null;
            if (Dataset != null)
            {
                prjCoordSys = Dataset.PrjCoordSys;

                if (prjCoordSys == null)
                {
                    prjCoordSys = Dataset.Datasource.PrjCoordSys;
                }
            }

            return GetPrjCoordSysedGeoRegion(beforeBounds, prjCoordSys);
        }

        internal GeoRegion GetPrjCoordSysedGeoRegion(Rectangle2D beforeBounds, PrjCoordSys prjCoordSys)
        {
            //根据当前数据集的坐标系，转换GeoRegion
            GeoRegion tempRegion = null;
            try
            {
                // Corners go bottom-left, top-left, top-right, bottom-right. For example, bounds
                // from (0,0) to (10,5) give (0,0), (0,5), (10,5), (10,0).
                Point2Ds boundPoints = new Point2Ds();
                boundPoints.Add(new Point2D(beforeBounds.Left, beforeBounds.Bottom));
                boundPoints.Add(new Point2D(beforeBounds.Left, beforeBounds.Top));
                boundPoints.Add(new Point2D(beforeBounds.Right, beforeBounds.Top));
                boundPoints.Add(new Point2D(beforeBounds.Right, beforeBounds.Bottom));

                // Only a projected system is inverted to geographic coordinates.
                // Longitude/latitude, non-earth or null systems leave the corners as given.
                // Inverse works on boundPoints, which is why the region is built only after this
                // step.
                if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Type != PrjCoordSysType.NonEarth)
                {
                    CoordSysTranslator.Inverse(boundPoints, prjCoordSys);
                }

                tempRegion = new GeoRegion(boundPoints);
            }
            catch (Exception e)
            {
                // On an exception the message is logged and null is returned. A subclass that
                // assigns the result to ClipRegion then has no clip region.
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
            }

            return tempRegion;
        }

        /// <summary>
        /// 将地理坐标点转换为指定坐标系下的坐标点
        /// </summary>
        /// <param name="geoRegion">源坐标系下表示区域的点集合</param>
        /// <param name="oldPrjCoordSys">源投影坐标系</param>
        /// <param name="newPrjCoordSys">转换后的投影坐标系</param>
        /// <returns></returns>
        internal static GeoRegion GetPrjCoordSysedGeoRegion(GeoRegion geoRegion, PrjCoordSys oldPrjCoordSys, PrjCoordSys newPrjCoordSys)
        {
            GeoRegion tempRegion = new GeoRegion(geoRegion);

            CoordSysTransParameter tansParams = new CoordSysTransParameter();
            // Default transformation parameters are used with the position-vector method.
            CoordSysTransMethod transMethod = CoordSysTransMethod.MTH_POSITION_VECTOR;

            //为了显示各个地理坐标系统下的GeoRegion，直接进行转换
            try
            {
                // If either system is null the region is returned unconverted. A conversion error
                // is logged and tempRegion is still returned.
                if (oldPrjCoordSys != null && newPrjCoordSys != null)
                {
                    CoordSysTranslator.Convert(tempRegion, oldPrjCoordSys, newPrjCoordSys, tansParams, transMethod);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The parameter object is disposed whether or not the conversion succeeded.
                if (tansParams != null)
                {
                    tansParams.Dispose();
                    tansParams = null;
                }
            }

            return tempRegion;
        }



        /// <summary>
        /// 获取MapCacheType对应的中文说明
        /// </summary>
        /// <param name="cacheType"></param>
        /// <returns></returns>
        internal static string GetCacheTypeString(CacheType cacheType)
        {
            // Any type other than image or terrain gets the vector caption.
            string caption = ProcessingResources.String_CacheType_Vector3DCache;
            if (cacheType == CacheType.Image3DCache)
            {
                caption = ProcessingResources.String_CacheType_Image3DCache;
            }
            else if (cacheType == CacheType.Terrain3DCache)
            {
                caption = ProcessingResources.String_CacheType_Terrain3DCache;
            }
            return caption;
        }

        /// <summary>
        /// 根据中文说明获取对应的MapCacheType
        /// </summary>
        /// <param name="cacheTypeName"></param>
        /// <returns></returns>
        internal static CacheType GetCacheTypeByName(string cacheTypeName)
        {
            // Reverse of GetCacheTypeString. An unknown or vector caption gives Vector3DCache, and
            // a null name throws on Equals.
            CacheType type = CacheType.Vector3DCache;
            if (cacheTypeName.Equals(ProcessingResources.String_CacheType_Image3DCache))
            {
                type = CacheType.Image3DCache;
            }
            else if (cacheTypeName.Equals(ProcessingResources.String_CacheType_Terrain3DCache))
            {
                type = CacheType.Terrain3DCache;
            }

            return type;
        }

        /// <summary>
        /// 获取TilingMode对应的中文说明
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        internal static string GetTilingModeString(TilingMode mode)
        {
            // Modes other than Globe and Local keep the globe caption.
            string caption = ProcessingResources.String_SceneType_Globe;
            if (mode == TilingMode.Globe)
            {
                caption = ProcessingResources.String_SceneType_Globe;
            }
            else if (mode == TilingMode.Local)
            {
                caption = ProcessingResources.String_SceneType_Flat;
            }
            return caption;
        }

        /// <summary>
        /// 根据中文说明获取对应的TilingMode
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        internal static TilingMode GetTilingModeByName(string typeName)
        {
            // Any caption that matches neither resource maps to Globe.
            TilingMode type = TilingMode.Globe;
            if (typeName.Equals(ProcessingResources.String_SceneType_Globe))
            {
                type = TilingMode.Globe;
            }
            else if (typeName.Equals(ProcessingResources.String_SceneType_Flat))
            {
                type = TilingMode.Local;
            }

            return type;
        }

        /// <summary>
        /// 矩形转换为可几何对象
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        internal static GeoRegion GeometryFromRect(Rectangle2D rect)
        {
            // Same corner order as GetPrjCoordSysedGeoRegion, but with no projection step.
            Point2Ds pnts = new Point2Ds();
            pnts.Add(new Point2D(rect.Left, rect.Bottom));
            pnts.Add(new Point2D(rect.Left, rect.Top));
            pnts.Add(new Point2D(rect.Right, rect.Top));
            pnts.Add(new Point2D(rect.Right, rect.Bottom));
            GeoRegion geometry = new GeoRegion(pnts);

            return geometry;
        }

        /// <summary>
        /// 释放参数占用的对象资源
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// 构建缓存。参数IsAppending表示不产生配置文件。
        /// </summary>
        /// <param name="eventHamdler"></param>
        /// <param name="isAppending"></param>
        /// <returns></returns>
        internal abstract bool Build(SteppedEventHandler eventHamdler, bool isAppending);

        /// <summary>
        /// Both subclasses derive this from the wrapped builder's dynamic projection type.
        /// </summary>
        internal abstract TilingMode TilingMode
        {
            get;
            set;
        }

    }
}
