/*
 * Holds update-check settings and version data for products, and keeps a static registry of them
 * keyed by ProductType. The static constructor fills that registry with one desktop entry, reads
 * its current version from the executable's file version and sets its check interval from a tick
 * count. The interval is stored once but exposed twice: as a TimeSpan for code and as a tick count
 * for XML serialization. Two static helpers convert between ProductType values and fixed names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace SuperMap.UpdateNotifier
{
    /// <summary>
    /// 产品更新相关信息
    /// </summary>
    [Serializable]
    public class ProductUpdate
    {
        /// <summary>
        /// CheckInterval and TimeSinceLastEventTicks share this backing field, so setting either
        /// property changes both.
        /// </summary>
        private TimeSpan m_imeSinceLastEventTicks;

        /// <summary>
        /// 各个产品更新信息
        /// </summary>
        public static Dictionary<ProductType, ProductUpdate> ProductList = new Dictionary<ProductType, ProductUpdate>();

        /// <summary>
        /// Runs once, before ProductList or any other static member is first used, so the registry
        /// holds the desktop entry from the start. Adding the same key again would make
        /// Dictionary.Add throw.
        /// </summary>
        static ProductUpdate()
        {
            ProductUpdate desktopUpdate = new ProductUpdate();
            desktopUpdate.ProductType = ProductType.SuperMapDeskproDotNET;
            // Path.Combine keeps the "..", so this path names Updater.exe in the parent of the
            // application's base directory.
            desktopUpdate.UpdateToolName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Updater.exe");
            // 144000000000 ticks at 10,000,000 ticks per second is 14,400 seconds, which is 4
            // hours, the same as the default set by the instance constructor.
            desktopUpdate.TimeSinceLastEventTicks = 144000000000L;
            desktopUpdate.LastCheckDate = DateTime.Now;
            desktopUpdate.NewUpdate = false;
            // Reads the version of the executable in the base directory; if that file is missing,
            // GetProductVersion returns its fallback string.
            desktopUpdate.CurrentVer = GetProductVersion(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SuperMap iDesktop.exe"));
            desktopUpdate.UpdateVer = string.Empty;
            desktopUpdate.Description = SuperMap.Desktop.Properties.AssistanceResources.String_DesktopDescription;
            ProductList.Add(ProductType.SuperMapDeskproDotNET, desktopUpdate);
        }

        /// <summary>
        /// 构造函数，升级检查间隔默认为4小时
        /// </summary>
        public ProductUpdate()
        {
            this.CheckInterval = new TimeSpan(4, 0, 0);
        }

        /// <summary>
        /// 产品类型
        /// </summary>
        public ProductType ProductType { get; set; }
        /// <summary>
        /// 升级工具名称
        /// </summary>
        public string UpdateToolName { get; set; }
        /// <summary>
        /// 升级检查间隔时间
        /// </summary>
        [XmlIgnore]
        public TimeSpan CheckInterval
        {
            get { return this.m_imeSinceLastEventTicks; }
            set { this.m_imeSinceLastEventTicks = value; }
        }
        /// <summary>
        /// 升级检查间隔时间
        /// </summary>
        public long TimeSinceLastEventTicks
        {
            // CheckInterval is XmlIgnore, so XML serialization writes and reads the interval only
            // through this long, which round-trips the same TimeSpan.
            get { return this.m_imeSinceLastEventTicks.Ticks; }
            set { this.m_imeSinceLastEventTicks = new TimeSpan(value); }
        }
        /// <summary>
        /// 最近一次检查升级的时间点
        /// </summary>
        public DateTime LastCheckDate { get; set; }
        /// <summary>
        /// 是否有新版，该值当LatestVersion比InitVersion大，即为True
        /// </summary>
        public bool NewUpdate { get; set; }
        /// <summary>
        /// 当前程序版本
        /// </summary>
        public string CurrentVer { get; set; }
        /// <summary>
        /// 升级版本
        /// </summary>
        public string UpdateVer { get; set; }
        /// <summary>
        /// 图标
        /// </summary>
        [XmlIgnore]
        public Bitmap ProductIcon { get; set; }
        /// <summary>
        /// 自由名称
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 产品的主页URL
        /// </summary>
        public string ProductURL { get; set; }

        /// <summary>
        /// 根据类型取出升级包类型的字符串
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetProductTypeName(ProductType type)
        {
            // Types the switch does not list, such as ProductType.Null, return an empty string.
            string productTypeName = string.Empty;

            switch (type)
            {
                case ProductType.SuperMapObjectsDotNET:
                    productTypeName = "SuperMap iObjects .NET 7C";
                    break;
                case ProductType.SuperMapObjectsJava:
                    productTypeName = "SuperMap iObjects Java 7C";
                    break;
                case ProductType.SuperMapLicenseManager:
                    productTypeName = "SuperMap License Manager";
                    break;
                case ProductType.SuperMapDeskproDotNET:
                    productTypeName = "SuperMap iDesktop 7C";
                    break;
                default:
                    break;
            }
            return productTypeName;
        }
        /// <summary>
        /// 从名称枚举值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ProductType GetProductType(string name)
        {
            // Matching ignores case under the current culture, so "supermapobjectsjava" gives
            // SuperMapObjectsJava. Unmatched names give ProductType.Null, and a null name throws
            // on the first Equals.
            ProductType productType = ProductType.Null;
            if (name.Equals("SuperMapObjectsDotNET", StringComparison.CurrentCultureIgnoreCase))
            {
                productType = ProductType.SuperMapObjectsDotNET;
            }
            else if (name.Equals("SuperMapObjectsJava", StringComparison.CurrentCultureIgnoreCase))
            {
                productType = ProductType.SuperMapObjectsJava;
            }
            else if (name.Equals("SuperMapLicenseManager", StringComparison.CurrentCultureIgnoreCase))
            {
                productType = ProductType.SuperMapLicenseManager;
            }
            else if (name.Equals("SuperMapDeskproDotNET", StringComparison.CurrentCultureIgnoreCase))
            {
                productType = ProductType.SuperMapDeskproDotNET;
            }            
            return productType;
        }

        /// <summary>
        /// 返回产品的版本号
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal static string GetProductVersion(string filePath)
        {
            // This fallback is returned when the file does not exist or reading its version fails,
            // so callers always get a non-empty string.
            string productVer = "6.1.2.5412";//这个版本号均为出错时的缺省值，不取为空
            
            try
            {
                if(System.IO.File.Exists(filePath))
                {
                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
                    productVer = versionInfo.ProductVersion.Replace(",", ".");
                }
            }
            catch (Exception)
            {
                
            }
            return productVer;
        }
    }
}
