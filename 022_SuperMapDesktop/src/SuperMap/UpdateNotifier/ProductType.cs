using SuperMap.Desktop.UI;

namespace SuperMap.UpdateNotifier
{
    /// <summary>
    /// 产品类型
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// 空
        /// </summary>
        Null=0,


        /// <summary>
        /// 桌面版组件式GIS开发产品
        /// SuperMap Objects
        /// </summary>
        SuperMapObjectsDotNET=1,

        /// <summary>
        /// 跨平台GIS开发产品，如 for Java
        /// SuperMap Objects for Java
        /// </summary>
        SuperMapObjectsJava=2,

        /// <summary>
        /// 许可管理软件
        /// SuperMap License Manager
        /// </summary>
        SuperMapLicenseManager=3,

        /// <summary>
        /// 贴近市场产品
        /// </summary>
        SuperMapDeskproDotNET=4,


        /// <summary>
        /// GIS桌面产品
        /// </summary>
        SuperMapMapEditor = 5
    }

}
