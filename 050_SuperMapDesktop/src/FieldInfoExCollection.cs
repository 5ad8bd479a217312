/*
 * Wraps a List of FieldInfoEx behind the IList interface and adds lookups by field full name. Most
 * members forward directly to the inner list; the name-based members scan it in order and stop at
 * the first match. The exact-name indexer and ContainsFullName compare names differently, so a
 * name can be reported as contained yet not be found by the indexer.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 字段信息
    /// </summary>
    internal class FieldInfoExCollection : System.Collections.Generic.IList<FieldInfoEx>
    {
        #region 变量
        /// <summary>
        /// Created empty in the constructor and never replaced. Items therefore always returns this
        /// same instance, and edits made through it are seen by every other member.
        /// </summary>
        private List<FieldInfoEx> m_items;

        #endregion

        #region 属性
        /// <summary>
        /// 获取字段索引集合
        /// </summary>
        public List<FieldInfoEx> Items
        {
            get
            {
                return m_items;
            }
        }

        /// <summary>
        /// Returns -1 when no field has this exact full name. In that case the string indexer
        /// yields null, and the list holds no null entry unless one was added.
        /// </summary>
        public int IndexOf(string fullName)
        {
            FieldInfoEx fieldInfoEx = this[fullName];
            return m_items.IndexOf(fieldInfoEx);
        }
        #endregion


        #region IList<FieldInfoEx> 成员

        public int IndexOf(FieldInfoEx item)
        {
            return m_items.IndexOf(item);
        }

        public void Insert(int index, FieldInfoEx item)
        {
            m_items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_items.RemoveAt(index);
        }

        #endregion

        #region IList<FieldInfoEx> 成员

        public FieldInfoEx this[int index]
        {
            get
            {
                return m_items[index];
            }
            set
            {
                m_items[index] = value;
            }
        }

        /// <summary>
        /// string.Equals compares ordinally and case-sensitively. The indexer returns the first
        /// matching field, or null when none matches. It has no setter, so assignment goes through
        /// the int indexer.
        /// </summary>
        public FieldInfoEx this[string fullName]
        {
            get
            {
                FieldInfoEx result = null;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (string.Equals(m_items[i].FullName, fullName))
                    {
                        result = m_items[i];
                        break;
                    }
                }
                return result;
            }
        }
        #endregion

        /// <summary>
        /// 字段集合类的构造函数
        /// </summary>
        public FieldInfoExCollection()
        {
            m_items = new List<FieldInfoEx>();
        }

        #region ICollection<FieldInfoEx> 成员

        public void Add(FieldInfoEx item)
        {
            m_items.Add(item);
        }

        public void Clear()
        {
            m_items.Clear();
        }

        public bool Contains(FieldInfoEx item)
        {
            return m_items.Contains(item);
        }

        /// <summary>
        /// Compares under the current culture while ignoring case, so "NAME" matches a field named
        /// "Name" here even though this["NAME"] returns null. A null fullName throws inside the
        /// loop; the exception is logged and false is returned.
        /// </summary>
        public bool ContainsFullName(string fullName)
        {
            bool isContains = false;
            try
            {
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (fullName.Equals(m_items[i].FullName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isContains = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isContains;

        }

        public void CopyTo(FieldInfoEx[] array, int arrayIndex)
        {
            m_items.CopyTo(array, arrayIndex);
        }
        public int Count
        {
            get
            {
                return m_items.Count;
            }
        }

        /// <summary>
        /// Always false, so adding, inserting and removing through the interface are allowed.
        /// </summary>
        public bool IsReadOnly
        {
            get 
            {
                return false; 
            }
        }
        public bool Remove(FieldInfoEx item)
        {
            return m_items.Remove(item);
        }

        #endregion

        #region IEnumerable<FieldInfoEx> 成员

        public IEnumerator<FieldInfoEx> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        #endregion

    }
}
