using System;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// ICache 缓存接口定义
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 添加缓存列表
        /// </summary>
        /// <param name="key">缓存Cache列表项的键</param>
        /// <param name="data">缓存Cache列表项的值</param>
        void Add(string key, object data);
        /// <summary>
        /// 添加缓存列表
        /// </summary>
        /// <param name="key">缓存Cache列表项的键</param>
        /// <param name="data">缓存Cache列表项的值</param>
        /// <param name="timeSpan">缓存Cache列表项的过期时间</param>
        void Add(string key, object data,TimeSpan timeSpan);
        /// <summary>
        /// 更新缓存列表
        /// </summary>
        /// <param name="key">缓存Cache列表项的键</param>
        /// <param name="data">缓存Cache列表项的值</param>
        void Update(string key, object data);
        /// <summary>
        /// 判断是否存在列表
        /// </summary>
        /// <param name="key">缓存Cache列表项的键</param>
        /// <returns>布尔值</returns>
        bool Exists(string key);
        /// <summary>
        /// 根据缓存键得到列表值
        /// </summary>
        /// <param name="key">缓存Cache列表项的键</param>
        /// <returns>object</returns>
        object GetData(string key);
        /// <summary>
        /// 移除列表
        /// </summary>
        /// <param name="key">缓存Cache列表项的键</param>
        void Remove(string key);
        /// <summary>
        /// 清空所有缓存
        /// </summary>
        void Clear();
    }
}
