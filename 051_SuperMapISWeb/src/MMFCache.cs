using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 基于.NET MMFCache的缓存
    /// </summary>
    public class MMFCache : ICache, IDisposable
    {
        private MemoryMappedCache mmc;

        /// <summary>
        /// A null or empty name falls back to a fixed default, so such instances share one mapping.
        /// </summary>
        public MMFCache(string cacheName)
        {
            if (cacheName == null || cacheName.Length == 0)
            {
                cacheName = "__DEFAULT__CACHE__";
            }
            mmc = new MemoryMappedCache(cacheName);
        }

        /// <summary>
        /// 增加缓存缓存项
        /// </summary>
        /// <param name="key">要插入的对象的缓存键</param>
        /// <param name="data">要插入缓存中的对象</param>
        public void Add(string key, object data)
        {
            mmc.Assign(key, data);
        }

        /// <summary>
        /// 缓存增加项，并设置缓存生存期
        /// </summary>
        /// <param name="key">要插入的对象的缓存键</param>
        /// <param name="data">要插入缓存中的对象</param>
        /// <param name="timeSpan">因为使用滑动过期策略，则为从上次访问对象开始到到期时所经过的时间间隔。
        /// 如果 slidingExpiration 参数的值大于零，则 absoluteExpiration 参数必须等于 Cache.NoAbsoluteExpiration。</param>
        public void Add(string key, object data, TimeSpan timeSpan)
        {
            // The lifetime is ignored here as well.
            mmc.Assign(key, data);
        }

        /// <summary>
        /// 更新缓存项值
        /// </summary>
        /// <param name="key">要插入的对象的缓存键</param>
        /// <param name="data">要插入缓存中的对象</param>
        public void Update(string key, object data)
        {
            if (mmc.Exists(key))
            {
                mmc.Assign(key, data);
            }
        }

        /// <summary>
        /// 判断指定的缓存项是否存在
        /// </summary>
        /// <param name="key">要检查的缓存项的标识符</param>
        /// <returns>bool值</returns>
        public bool Exists(string key)
        {
            return mmc.Exists(key);
        }

        /// <summary>
        /// 获取缓存项值
        /// </summary>
        /// <param name="key">要检索的缓存项的标识符</param>
        /// <returns>缓存项值</returns>
        public object GetData(string key)
        {
            return mmc.Contents(key);
        }

        /// <summary>
        /// 根据指定的标识符删除指定的缓存数据
        /// </summary>
        /// <param name="key">要检索的缓存项的标识符</param>
        public void Remove(string key)
        {
            mmc.Remove(key);
        }

        /// <summary>
        /// 清除全部缓存数据
        /// </summary>
        public void Clear()
        {
        }

        #region IDisposable 成员

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulls mmc after disposal, so repeated Dispose calls are harmless. Any use after disposal
        /// throws NullReferenceException.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mmc != null)
                {
                    mmc.Dispose();
                    mmc = null;
                }
            }
        }

        #endregion
    }
}
