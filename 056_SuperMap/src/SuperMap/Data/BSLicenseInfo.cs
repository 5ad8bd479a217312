/*
 * Data contracts for JSON from a BSLicense server: BSLicenseInfos wraps a result code, a
 * description and an array of feature entries, and BSLicenseInfo describes one feature.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using SuperMap.Data;
namespace SuperMap.Data
{
    /// <summary>
    /// 与BSLicense服务进行交互返回值
    /// </summary>
    [DataContract]
    internal class BSLicenseInfos
    {

        [DataMember(Name = "code")]
        internal int Code{get;set;}

        [DataMember(Name = "des")]
        internal string Des{ get; set; }

        /// <summary>
        /// Read from the "features" JSON array; each element becomes one BSLicenseInfo.
        /// </summary>
        [DataMember(Name = "features")]
        internal BSLicenseInfo[] LicenseInfos { get; set; }
    }

    /// <summary>
    /// BSLicense许可包括许可功能模块ID,安装ID,许可个数,许可过期时间，备注信息
    /// </summary>
    [DataContract]
    public class BSLicenseInfo
    {
        /// <summary>
        /// 功能模块ID
        /// </summary>
        [DataMember(Name = "id")]
        public int ID { get; set; }
        /// <summary>
        /// 许可总个数(为-1时表明是不限制运行个数)
        /// </summary>
        [DataMember(Name = "totalNum")]
        public int TotalNum { get; set; }
        /// <summary>
        /// 许可剩余可用个数(为-1时表明是不限制运行个数)
        /// </summary>
        [DataMember(Name = "remainNum")]
        public int RemainNum { get; set; }
        /// <summary>
        /// 许可过期时间
        /// </summary>
        [DataMember(Name = "validity")]
        public string Validity { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        [DataMember(Name = "version")]
        public string Version { get; set; }
       /// <summary>
       /// 功能模块名称
       /// </summary> 
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Parses Validity with Convert.ToDateTime on every read, using the current culture; a null
        /// Validity gives DateTime.MinValue and unparsable text throws FormatException.
        /// </summary>
        public DateTime ExpiredTime { get { return Convert.ToDateTime(Validity); } }
    }
}
