namespace SuperMap.IS.Web
{
    /// <summary>
    /// 提供强类型的资源字符串
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        { }

        /// <summary>
        ///   获取此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager("SuperMap.IS.Web.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   查找类似 服务器地址不能为空 的资源字符串。
        /// </summary>
        internal static string ClientAppBalancer_Des_ArguNullEx
        {
            get { return ResourceManager.GetString("ClientAppBalancer_Des_ArguNullEx", resourceCulture); }
        }

        /// <summary>
        ///   查找类似 连接地图服务 {0}（地图 {1}）失败：{2} 的资源字符串。
        /// </summary>
        internal static string FailedConnectingService
        {
            get { return ResourceManager.GetString("FailedConnectingService", resourceCulture); }
        }
    }
}
