using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 数据文件信息类型集合
    /// </summary>
    public class DataFileInfoCollection : IEnumerator<DataFileInfo>, IList<DataFileInfo>
    {
        // 真正存放数据的地方
        private List<DataFileInfo> m_dataFileTypes;

        // 当前的索引
        private int m_currentIndex = -1;

        /// <summary>
        /// 构造数据文件类型集合
        /// </summary>
        internal DataFileInfoCollection()
        {
            // -1 means the position is before the first item, as the IEnumerator contract requires
            // before the first MoveNext.
            m_currentIndex = -1;
            m_dataFileTypes = new List<DataFileInfo>();
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(DataFileInfo[] items)
        {
            m_dataFileTypes.AddRange(items);
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="item"></param>
        public virtual void Add(DataFileInfo item)
        {
            m_dataFileTypes.Add(item);
        }

        /// <summary>
        /// 清除子项
        /// </summary>
        public void Clear()
        {
            m_dataFileTypes.Clear();
        }

        /// <summary>
        /// 查找格式相匹配的项
        /// </summary>
        /// <param name="fileType">需要查找的类型</param>
        /// <returns></returns>
        public DataFileInfo Find(int fileType)
        {
            return null;
        }

        /// <summary>
        /// 检查是否存在特定格式类型的信息
        /// </summary>
        /// <param name="fileType">需要查找的类型</param>
        /// <returns></returns>
        public bool Contains(int fileType)
        {
            return Find(fileType) != null;
        }


        public bool Contains(DataFileInfo item)
        {
            return m_dataFileTypes.Contains(item);
        }

        /// <summary>
        /// Throws as List&lt;T&gt;.CopyTo does if the array is too small from arrayIndex onward.
        /// </summary>
        public void CopyTo(DataFileInfo[] array, int arrayIndex)
        {
            m_dataFileTypes.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_dataFileTypes.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(DataFileInfo item)
        {
            m_dataFileTypes.Remove(item);
            return true;
        }

        #region IEnumerator<DataFileInfo> Members

        public DataFileInfo Current
        {
            // Valid only after MoveNext has returned true. At -1 the index throws
            // ArgumentOutOfRangeException.
            get { return m_dataFileTypes[m_currentIndex]; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return m_dataFileTypes[m_currentIndex]; }
        }

        /// <summary>
        /// When the collection is used directly as an enumerator, all such users share the same index.
        /// Two such loops over the same collection at the same time would interfere with each other.
        /// </summary>
        public bool MoveNext()
        {
            // 默认情况下，认为成功进行了移动
            bool result = true;

            // 下一个索引
            m_currentIndex++;

            // 如果超出了范围，则返回移动失败
            if (m_currentIndex >= this.Count)
            {
                // Resetting at the end lets the next foreach start from the first item even if
                // GetEnumerator is skipped.
                result = false;

                // 重置。这样，当foreach时，才可以正常的工作。
                Reset();
            }

            return result;
        }

        public void Reset()
        {
            m_currentIndex = -1;
        }

        #endregion

        #region IEnumerable<DataFileInfo> Members

        /// <summary>
        /// Each call returns an independent enumerator, so nested loops over the collection do not
        /// interfere with each other.
        /// </summary>
        public IEnumerator<DataFileInfo> GetEnumerator()
        {
            return m_dataFileTypes.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_dataFileTypes.GetEnumerator();
        }

        #endregion

        #region IList<DataFileInfo> Members

        public int IndexOf(DataFileInfo item)
        {
            return m_dataFileTypes.IndexOf(item);
        }

        public void Insert(int index, DataFileInfo item)
        {
            m_dataFileTypes.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_dataFileTypes.RemoveAt(index);
        }

        public DataFileInfo this[int index]
        {
            get
            {
                return m_dataFileTypes[index];
            }
            set
            {
                m_dataFileTypes[index] = value;
            }
        }

        #endregion

        internal DataFileInfo[] ToArray()
        {
            return m_dataFileTypes.ToArray();
        }

        public void Sort()
        {
            // Uses the default comparer, so DataFileInfo must implement IComparable; otherwise
            // Sort throws InvalidOperationException.
            m_dataFileTypes.Sort();
        }
    }
}
