using System;
using System.Collections;
using System.Web.Caching;
using System.Web;


namespace SuperMap.IS.Web
{
    /// <summary>
    /// 基于.NET System.Web.Caching.Cache的缓存
    /// </summary>
    public class HttpContextCache : ICache
    {
        /// <summary>
        /// The ASP.NET cache is shared by every instance. m_Keys records which keys this wrapper
        /// added so Clear can remove only those.
        /// </summary>
        private Cache m_Cache = null;
        private ArrayList m_Keys = null;

        /// <summary>
        /// HttpContextCache 构造函数
        /// </summary>
        /// <param name="context">创建cache请求所在的 HttpContext</param>
        public HttpContextCache(HttpContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            this.m_Cache = context.Cache;
            // The key list lives in the cache under a fixed name, so all instances share one list.
            this.m_Keys = this.m_Cache["HttpContextCache_Keys"] as ArrayList;

            if (this.m_Keys == null)
            {
                // Locks this new instance only, so two instances constructed at once can each
                // create a list. Cache.Add keeps the first stored item, so the second instance
                // keeps an unstored list.
                lock (this)
                {
                    this.m_Keys = ArrayList.Synchronized(new ArrayList());
                    // NotRemovable with no expiry keeps the key list from being scavenged while
                    // items still refer to it.
                    this.m_Cache.Add("HttpContextCache_Keys", this.m_Keys, null, DateTime.MaxValue, TimeSpan.Zero, CacheItemPriority.NotRemovable, null);
                }
            }
        }

        /// <summary>
        /// 增加缓存缓存项
        /// </summary>
        /// <param name="key">要插入的对象的缓存键</param>
        /// <param name="data">要插入缓存中的对象</param>
        public void Add(string key, object data)
        {
            // Insert overwrites an existing entry. NotRemovable items stay until removed
            // explicitly.
            m_Cache.Insert(key, data, null, DateTime.MaxValue, TimeSpan.Zero, CacheItemPriority.NotRemovable, null);
            if (!m_Keys.Contains(key))
            {
                m_Keys.Add(key);
            }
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
            // Sliding expiry may let the cache drop this item while its key stays in m_Keys. Clear
            // tolerates that because removing a missing key has no effect.
            m_Cache.Insert(key, data, null, System.Web.Caching.Cache.NoAbsoluteExpiration, timeSpan);
            if (!m_Keys.Contains(key))
            {
                m_Keys.Add(key);
            }
        }

        /// <summary>
        /// 更新缓存项值
        /// </summary>
        /// <param name="key">要插入的对象的缓存键</param>
        /// <param name="data">要插入缓存中的对象</param>
        public void Update(string key, object data)
        {
            // Only existing items are replaced. The replacement uses Insert without arguments, so
            // it drops the original expiry and priority.
            if (Exists(key))
            {
                m_Cache.Insert(key, data);
            }
        }

        /// <summary>
        /// 判断指定的缓存项是否存在
        /// </summary>
        /// <param name="key">要检查的缓存项的标识符</param>
        /// <returns>bool值</returns>
        public bool Exists(string key)
        {
            if (this.m_Cache[key] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取缓存项值
        /// </summary>
        /// <param name="key">要检索的缓存项的标识符</param>
        /// <returns>缓存项值</returns>
        public object GetData(string key)
        {
            return m_Cache.Get(key);
        }

        /// <summary>
        /// 根据指定的标识符删除指定的缓存数据
        /// </summary>
        /// <param name="key">要检索的缓存项的标识符</param>
        public void Remove(string key)
        {
            m_Cache.Remove(key);
            m_Keys.Remove(key);
        }

        /// <summary>
        /// 清除全部缓存数据
        /// </summary>
        public void Clear()
        {
            // Enumerating a synchronized ArrayList is not thread-safe by itself, so the SyncRoot
            // lock blocks concurrent Add and Remove during the loop.
            lock (m_Keys.SyncRoot)
            {
                foreach (string key in m_Keys)
                {
                    m_Cache.Remove(key);
                }
                m_Keys.Clear();
            }
        }
    }
	
    /// <summary>
    /// 基于集合类型 IDictionary 的内存缓存.
    /// </summary>
    /// <remarks>IDictionary 定义了所有非泛型字典集合的基接口.</remarks>
    public class DictionaryCache : ICache
    {
        private IDictionary m_dict;

        /// <summary>
        /// DictionaryCache 构造函数.
        /// </summary>
        /// <param name="dict">基于IDictionary成员的集合对象</param>

        public DictionaryCache(IDictionary dict)
        {
            if (dict == null)
            {
                throw new ArgumentNullException("dict");
            }
            this.m_dict = dict;
        }

        /// <summary>
        /// 增加缓存缓存项.
        /// </summary>
        /// <param name="key">要插入的对象的缓存键.</param>
        /// <param name="data">要插入缓存中的对象.</param>
        public void Add(string key, object data)
        {
            // IDictionary.Add throws on a duplicate key, unlike the ASP.NET cache wrapper, which
            // overwrites. Use Update to replace an item.
            this.m_dict.Add(key, data);
        }

        /// <summary>
        /// 缓存增加项，并设置缓存生存期.
        /// </summary>
        /// <param name="key">要插入的对象的缓存键.</param>
        /// <param name="data">要插入缓存中的对象.</param>
        /// <param name="timeSpan">因为使用滑动过期策略，则为从上次访.问对象开始到到期时所经过的时间间隔.
        /// 如果 slidingExpiration 参数的值大于零，则 absolute.Expiration 参数必须等于 Cache.NoAbsoluteExpiration.</param>
        public void Add(string key, object data, TimeSpan timeSpan)
        {
            // The lifetime is ignored, so items never expire.
            this.m_dict.Add(key, data);
        }

        /// <summary>
        /// 更新缓存项值.
        /// </summary>
        /// <param name="key">要插入的对象的缓存键.</param>
        /// <param name="data">要插入缓存中的对象.</param>
        public void Update(string key, object data)
        {
            // The indexer inserts a missing key as well as replacing an existing one.
            this.m_dict[key] = data;
        }

        /// <summary>
        /// 判断指定的缓存项是否存在.
        /// </summary>
        /// <param name="key">要检查的缓存项的标识符.</param>
        /// <returns>bool值.</returns>
        public bool Exists(string key)
        {
            return this.m_dict.Contains(key);
        }

        /// <summary>
        /// 获取缓存项值.
        /// </summary>
        /// <param name="key">要检索的缓存项的标识符.</param>
        /// <returns>获取缓存项值</returns>
        public object GetData(string key)
        {
            return this.m_dict[key];
        }

        /// <summary>
        /// 根据指定的标识符删除指定的缓存数据.
        /// </summary>
        /// <param name="key">要检索的缓存项的标识符.</param>
        public void Remove(string key)
        {
            this.m_dict.Remove(key);
        }

        /// <summary>
        /// 清除全部缓存数据.
        /// </summary>
        public void Clear()
        {
            this.m_dict.Clear();
        }
    }
    
}
