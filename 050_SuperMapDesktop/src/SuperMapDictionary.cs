/*
 * Stores key/value pairs in two parallel lists, so the key at index i belongs to the value at
 * index i and insertion order is kept. Key lookups go through List.IndexOf, which scans linearly
 * using the type's default equality. Every mutating member changes both lists together so they
 * stay aligned; Keys and Values hand out the lists themselves, so adding or removing through them
 * directly breaks the pairing.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 基于键列表和值列表实现的字典管理类
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    internal class SuperMapDictionary<TKey,  TValue>
    {
     

        /// <summary>
        /// Each key sits at the same index as its value in m_values; keys stay unique because the
        /// setter replaces an existing key's value instead of adding it again.
        /// </summary>
        private List<TKey> m_keys;

        /// <summary>
        /// 仅获取对象的键集合
        /// </summary>
        public List<TKey> Keys
        {
            get
            {
                return m_keys;
            }
           
        }
        private List<TValue> m_values;

        /// <summary>
        /// 仅返回对象的值集合
        /// </summary>
        public List<TValue> Values
        {
            get
            {
                return m_values;
            }
           
        }

        /// <summary>
        /// 构造函数，默认初始化字典对象
        /// </summary>
        public SuperMapDictionary()
        {
            m_keys = new List<TKey>();
            m_values = new List<TValue>();
           
        }
        

        #region 字典管理类

        // 返回键值对的个数
        public int Count
        {
            // Counts the keys, which equals the value count as long as both lists stay aligned.
            get { return m_keys.Count; }
        }

        /// <summary>
        /// 通过键找到键值对的“值”,如果键不存在则抛出异常
        /// </summary>
        /// <param name="key"></param>
        public TValue this[TKey key]
        {
            get
            {
                TValue result = default(TValue);
                // A null key throws ArgumentNullException, and a key that is absent throws
                // KeyNotFoundException.
                if (null != key)
                {
                    int loc = m_keys.IndexOf(key);
                    if (loc < 0)
                    {
                        throw new KeyNotFoundException();
                    }
                    else
                    {
                        result = m_values[loc];
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }
                return result;
            }
            set
            {
                // A new pair goes to the end of both lists, and a replaced value keeps its
                // position, so positions follow first insertion.
                if (key != null)
                {
                    int loc = m_keys.IndexOf(key);
                    if (loc == -1)//如果此时找不到键，就新增键值对
                    {
                        m_keys.Add(key);
                        m_values.Add(value);
                    }
                    else//如果键已存在，修改其值
                    {
                        m_values[loc] = value;
                    }
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }
       

        /// <summary>
        /// 通过索引得到键值对，如果索引大于数量边界抛出异常
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TValue this[int index]
        {
            get
            {
                TValue result = default(TValue);
                // Access by position, valid from 0 to Count − 1. When TKey is int, d[5] binds to
                // this overload rather than the key indexer, because C# prefers the non-generic
                // parameter type; the same applies to Remove.
                if (index < 0 || index > m_keys.Count - 1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                else
                {
                    result = m_values[index];
                }
                return result;
            }
        }

        /// <summary>
        /// 检查字典中是否存在对应key,存在则返回true，否则返回false
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(TKey key)
        {
            return m_keys.Contains(key);
        }

        /// <summary>
        /// 根据值检查字典对象中是否存在对应值的值，存在返回true，否则返回false
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ContainsValue(TValue value)
        {
            return m_values.Contains(value);
        }

        /// <summary>
        /// 判断字典对象中的key是否存在，如果存在则返回值否则返回false，与ContainsKey类似
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            bool bl = false;
            value = default(TValue);
            try
            {
                // A null or absent key returns false with value left at its default instead of
                // throwing. A present key is looked up twice, once by ContainsKey and once by the
                // indexer, and any exception is logged and reported as false.
                if (null != key && ContainsKey(key))
                {
                    value = this[key];
                    bl = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bl;
        }

        /// <summary>
        /// 删除索引为index的键值对
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            try
            {
                // A bad index raises an exception that the catch below logs, so the call leaves
                // the dictionary unchanged instead of throwing to the caller.
                if (index < 0 || index > m_keys.Count - 1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_keys.RemoveAt(index);
                m_values.RemoveAt(index);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除键值对
        /// </summary>
        /// <param name="key"></param>
        public void Remove(TKey key)
        {
            // Unlike Remove(int), a null or missing key throws to the caller.
            if (null != key)
            {
                int loc = m_keys.IndexOf(key);
                if (loc < 0)
                {
                    throw new KeyNotFoundException();
                }
                else
                {
                    m_keys.RemoveAt(loc);
                    m_values.RemoveAt(loc);
                }
            }
            else
            {
                throw new ArgumentNullException();
            }

        }

        /// <summary>
        ///清空字典
        /// </summary>
        public void Clear()
        {
            try
            {
                // Both lists are cleared together so Count and the indexes stay consistent.
                m_keys.Clear();
                m_values.Clear();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
