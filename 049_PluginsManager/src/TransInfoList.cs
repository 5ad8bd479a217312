/*
 * Keeps an ordered list of transfer entries and finds them by position, plugin ID or plugin name,
 * casting each entry to TransInfoBase to reach its plugin. Adding or removing an entry that is a
 * DownloadInfo also adds or removes its plugin, by name, in ManagerApp.ListManager.LocalPlugins.
 * Enumeration walks a copied array through TransportInfoEnum, so the list may change during a
 * foreach without affecting it.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace PluginsManager
{
    /// <summary>
    /// 插件下载等信息集合
    /// </summary>
    public class TransInfoList<T> : ListBase, IEnumerable
    {
        private List<T> m_info;
        /// <summary>
        /// 插件下载等信息集合实例化
        /// </summary>
        public TransInfoList()
        {
            m_info = new List<T>();
        }
        /// <summary>
        /// 集合中对象的个数
        /// </summary>
        public int Count
        {
            get
            {
                return m_info.Count;
            }
        }
        /// <summary>
        /// 重载[]属性 返回对象集合中制定索引的对象
        /// </summary>
        public T this[int index]
        {
            get
            {
                return m_info[index];
            }
        }
        /// <summary>
        /// 重载[]属性 返回对象集合中制定对象
        /// </summary>
        public T this[int pluginID, bool isID]
        {
            get
            {
                // When isID is false, the number is treated as a position and passed to the plain
                // indexer, outside the try, so an out-of-range value throws.
                if (!isID)
                {
                    return this[pluginID];
                }
                T result = default(T);
                try
                {
                    // The first entry whose plugin ID matches wins, and no match gives default(T).
                    // An entry that is not a TransInfoBase, or that has no plugin, throws inside
                    // the loop; the exception is logged and the search ends with default(T).
                    for (int i = 0; i < m_info.Count; i++)
                    {
                        if ((m_info[i] as TransInfoBase).Plugin.PluginInfo.ID == pluginID)
                        {
                            result = m_info[i];
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return result;
            }
        }
        /// <summary>
        /// 重载[]属性 返回对象集合中制定对象
        /// </summary>
        public T this[string pluginName]
        {
            get
            {
                T result = default(T);
                try
                {
                    // Same first-match search as the ID lookup, comparing names with ordinal,
                    // case-sensitive string equality.
                    for (int i = 0; i < m_info.Count; i++)
                    {
                        if ((m_info[i] as TransInfoBase).Plugin.PluginInfo.Name == pluginName)
                        {
                            result = m_info[i];
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return result;
            }
        }
        /// <summary>
        /// 添加对象
        /// </summary>
        public void Add(T info)
        {
            // Null entries are ignored. The same entry can be added twice, but its plugin goes
            // into LocalPlugins only when no local plugin already has that name.
            if (info != null)
            {
                m_info.Add(info);
                if (info is DownloadInfo)
                {
                    Plugin emDownload = (info as TransInfoBase).Plugin;
                    if (ManagerApp.ListManager.LocalPlugins[emDownload.PluginInfo.Name] == null)
                    {
                        ManagerApp.ListManager.LocalPlugins.Add(emDownload);
                    }
                }
            }
        }
        /// <summary>
        /// 移除对象
        /// </summary>
        public void Remove(T info)
        {
            if (info != null)
            {
                // List.Remove drops only the first equal entry; the plugin is then removed from
                // LocalPlugins by name, if it is there.
                m_info.Remove(info);
                if (info is DownloadInfo)
                {
                    Plugin emDownload = (info as TransInfoBase).Plugin;
                    if (ManagerApp.ListManager.LocalPlugins[emDownload.PluginInfo.Name] != null)
                    {
                        ManagerApp.ListManager.LocalPlugins.Remove(emDownload.PluginInfo.Name);
                    }
                }
            }
        }
        /// <summary>
        /// 移除所有对象
        /// </summary>
        public void Clear()
        {
            m_info.Clear();
            // StartIndex, inherited from ListBase, is reset to 0 along with the entries.
            StartIndex = 0;
        }
        /// <summary>
        /// 移除指定名称的对象
        /// </summary>
        public void Remove(string pluginName)
        {
            try
            {
                // Removes only the first entry with that name and, unlike Remove(T), leaves
                // LocalPlugins as it is.
                for (int i = 0; i < m_info.Count; i++)
                {
                    if ((m_info[i] as TransInfoBase).Plugin.PluginInfo.Name == pluginName)
                    {
                        m_info.RemoveAt(i);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 获取信息
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Because of the copy, later Add or Remove calls do not disturb an enumeration that is
            // already running.
            return new TransportInfoEnum<T>(m_info.ToArray());
        }
    }
    /// <summary>
    /// 插件下载等信息枚举器
    /// </summary>
    public class TransportInfoEnum<T> : IEnumerator
    {
        /// <summary>
        /// 信息
        /// </summary>
        public T[] m_info;
        /// <summary>
        /// 当前索引
        /// </summary>
        private int m_position = -1;
        /// <summary>
        /// 信息枚举器实例化
        /// </summary>
        public TransportInfoEnum(T[] infos)
        {
            m_info = infos;
        }
        /// <summary>
        /// 移动下一个
        /// </summary>
        public bool MoveNext()
        {
            // Position starts at -1, so the first MoveNext lands on index 0; once past the end it
            // keeps returning false.
            m_position++;
            return (m_position < m_info.Length);
        }
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            m_position = -1;
        }
        /// <summary>
        /// 当前信息
        /// </summary>
        public object Current
        {
            get
            {
                object result = null;
                // Reading Current before the first MoveNext or after the end indexes out of range;
                // the exception is logged and null is returned.
                try
                {
                    result = m_info[m_position];
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return result;
            }
        }
    }
}
