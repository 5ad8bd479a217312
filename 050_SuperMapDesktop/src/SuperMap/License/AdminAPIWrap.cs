/*
 * Wraps a single static Sentinel AdminApi instance that status-returning helpers use for
 * connecting, querying and setting license data. Scope limits a query to one vendor element.
 * GetAllFeature asks for the same elements that LicenseFeature.FormXml reads. GetErrorText turns a
 * returned status into readable text.
 */
using SafeNet.Sentinel;

namespace SuperMap.License
{
    /// <summary>
    /// 对AdminAPI的应用层封装
    /// 实现了AdminAPI的连接、Set、Get、错误信息获取功能
    /// </summary>
    internal class AdminAPIWrap
    {
        private static SafeNet.Sentinel.AdminApi g_adminApi ;
        static AdminAPIWrap()
        {
            // Runs once, before the class is first used. The instance points at the license
            // manager on localhost port 1947 and is shared by every call, with no locking here.
            g_adminApi = new SafeNet.Sentinel.AdminApi("localhost", 1947, "");
        }


        /// <summary>
        /// Get操作的范围，过滤全部hasp硬件锁
        /// </summary>
        internal static readonly string Scope = "<haspscope> <vendor id=\"YOUR_VENDOR_ID\" /></haspscope>";
         

        /// <summary>
        /// 获取所有feature的xml参数
        /// </summary>
        internal static readonly string GetAllFeature = @"<admin>  <feature>    <element name=""featureid"" />    <element name=""locked"" />    <element name=""disabled"" />    <element name=""expired"" />    <element name=""unusable"" />    <element name=""licenserestrictions"" />    <element name=""typename"" />  </feature></admin>";

        #region AdminAPIWrap

        /// <summary>
        /// 查询实体信息，不返回查询结果
        /// </summary>
        /// <returns>一个状态码</returns>
        public static AdminStatus AdminGet(string scope, string format)
        {
            string target = "";
            // target is discarded, so this overload only reports the status.
            return AdminGet(scope, format, ref target);
        }
     
        /// <summary>
        /// 查询实体信息
        /// </summary>
        /// <param name="scope">表示查询范围</param>
        /// <param name="format">查询格式</param>
        /// <param name="target">输出参数，返回查询实体</param>
        /// <returns>返回一个状态码</returns>
        public static AdminStatus AdminGet(string scope, string format, ref string target)
        {
            AdminStatus value = AdminStatus.OK;
            // target receives the reply text that the query produced.
            value = g_adminApi.adminGet(scope, format, ref target);
          
            return value;
        }      


        /// <summary>
        /// 修饰获得的许可
        /// 使用AdminApi的set方法来修改许可授权
        /// </summary> 
        /// <param name="config"></param>
        /// <returns></returns>
        public static AdminStatus AdminSet(string config)
        {
            AdminStatus value = AdminStatus.OK;

            string target = "";
            // The reply written to target is dropped, and only the status reaches the caller.
            value = g_adminApi.adminSet(config, ref target);
            return (AdminStatus) value;
        }              


        /// <summary>
        /// 建立和本地的许可管理器的连接
        /// </summary>  
        /// <returns>返回一个状态码</returns>
        public static AdminStatus AdminConnect()
        {
            AdminStatus value = AdminStatus.OK;
            // The status from connect() is returned unchanged, so the initial OK is always
            // overwritten.
            value = g_adminApi.connect();
            return value;
        }

        /// <summary>
        /// 获取状态码描述
        /// </summary>
        /// <param name="status">状态码</param>
        /// <returns>状态码描述字符串</returns> 
        internal static string GetErrorText(AdminStatus status)
        {
            string text = "";
            // Seven statuses get fixed English text. Every other value falls back to the enum
            // name, so the result is never empty.
            switch (status)
            {
                case AdminStatus.OK:
                    text = "Ok";
                    break;
                case AdminStatus.LmNotFound:
                    text = "License manager is not found";
                    break;
                case AdminStatus.LmTooOld:
                    text = "License manager is too old";
                    break;
                case AdminStatus.BadParameters:
                    text = "BadParameters";
                    break;
                case AdminStatus.DotNetDllBroken:
                    text = "DotNetDllBroken";
                    break;
                case AdminStatus.ConnectMissing:
                    text = "ConnectMissing";
                    break;
                case AdminStatus.BadValue:
                    text = "BadValue";
                    break;
                default:
                    text = status.ToString();
                    break;
            }
            return text;
        }


        #endregion
    }
}
