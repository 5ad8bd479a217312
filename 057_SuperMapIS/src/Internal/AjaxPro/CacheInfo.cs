/*
 * Holds an entity tag and a last-modified time for a cached response. The constructor stores both,
 * but the ETag property always returns null, so only LastModified reaches callers.
 */
using System;

namespace Internal.AjaxPro
{
    /// <summary>
    /// 获取缓存对象的信息
    /// </summary>
    class CacheInfo
    {
        private String etag;

        /// <summary>
        /// ETAG
        /// </summary>
        internal String ETag
        {
            get
            {
                return null;
            }
        }

        private DateTime lastMod;

        /// <summary>
        /// LastModified
        /// </summary>
        internal DateTime LastModified
        {
            get
            {
                return this.lastMod;
            }
        }

        //构造函数(两个参数是因为HTTP协议中的server时间只能精确到秒)
        internal CacheInfo(String etag, DateTime lastMod)
        {
            this.etag = etag;
            this.lastMod = lastMod;
        }

    }
}
