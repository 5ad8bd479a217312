/*
 * An ordered list of import settings whose entries come from ImportSettingChart.CreateInstanse
 * rather than the caller's objects. Each entry carries a handle that this list releases through
 * ClearHandle whenever the entry leaves. A null list field means disposed: ClearHandle sets it,
 * IsDisposed reports it, and most members then throw ObjectDisposedException.
 */
namespace SuperMap.Chart.Conversion
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using SuperMap.Data;

    /// <summary>
    /// 海图转换器导入设置类。
    /// </summary>
    public class ImportSettingCharts : IEnumerable
    {
        private List<ImportSettingChart> m_importSettingCharts;

        internal ImportSettingCharts()
        {
            this.m_importSettingCharts = new List<ImportSettingChart>();
        }

        /// <summary>
        /// A self-reset is skipped, since Clear would release and empty the source before anything
        /// is copied. Otherwise the current entries are released, and the other list's entries are
        /// added in order through CreateInstanse, reading its field directly rather than through
        /// its indexer.
        /// </summary>
        internal void Reset(ImportSettingCharts m_importSettingCharts)
        {
            if (m_importSettingCharts != this)
            {
                this.Clear();

                int count = m_importSettingCharts.Count;

                for (int i = 0; i < count; i++)
                {
                    this.m_importSettingCharts.Add(ImportSettingChart.CreateInstanse(m_importSettingCharts.m_importSettingCharts[i]));
                }
            }

            return;
        }

        /// <summary>
        /// Final teardown: releases every entry's handle, empties the list and drops it, after
        /// which IsDisposed is true. A second call does nothing because the field is already null.
        /// </summary>
        internal void ClearHandle()
        {
            if (this.m_importSettingCharts != null)
            {
                int count = this.Count;

                for (int i = 0; i < count; i++)
                {
                    this.m_importSettingCharts[i].ClearHandle();
                }

                m_importSettingCharts.Clear();
                this.m_importSettingCharts = null;
            }

            return;
        }

        /// <summary>
        /// True only after ClearHandle has run, since that is where the list field is set to null.
        /// </summary>
        internal bool IsDisposed
        {
            get
            {
                return (this.m_importSettingCharts == null);
            }
        }

        private void VerifyNotDisposed()
        {
            if (this.m_importSettingCharts == null)
            {
                throw new ObjectDisposedException("ImportSettingCharts", RS.GetString(RS.HasDisposed));
            }

            return;
        }
        /// <summary>
        /// 获取导入设置的数目。
        /// </summary>
        public int Count
        {
            get
            {
                this.VerifyNotDisposed();

                return this.m_importSettingCharts.Count;
            }
        }
        /// <summary>
        /// 获取某个索引指定的海图导入设置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ImportSettingChart this[int index]
        {
            get
            {
                this.VerifyNotDisposed();

                return this.m_importSettingCharts[index];
            }
        }
        /// <summary>
        /// 将海图导入设置添加到海图导入设置列表的末尾。
        /// </summary>
        /// <param name="importSettingChart"></param>
        /// <returns></returns>

        public unsafe int Add(ImportSettingChart importSettingChart)
        {
            this.VerifyNotDisposed();

            if (importSettingChart == null)
            {
                throw new ArgumentNullException("importSettingChart", RS.GetString(RS.ArgumentIsNull));
            }
            // An entry whose ugcHandle is null counts as disposed and is rejected before anything
            // is added.
            if (importSettingChart.ugcHandle== null)
            {
                throw new ObjectDisposedException("importSettingChart", RS.GetString(RS.HasDisposed));
            }
            this.m_importSettingCharts.Add(ImportSettingChart.CreateInstanse(importSettingChart));

            // Returns Count after the add, which is the new total rather than an index, so the
            // first Add into an empty list returns 1.
            return Count;
        }
        /// <summary>
        /// 将海图导入设置插入到海图导入设置列表的指定位置。
        /// </summary>
        /// <param name="index"></param>
        /// <param name="importSettingChart"></param>
        /// <returns></returns>
        public unsafe bool Insert(int index, ImportSettingChart importSettingChart)
        {
            this.VerifyNotDisposed();

            if (importSettingChart == null)
            {
                throw new ArgumentNullException("importSettingChart", RS.GetString(RS.ArgumentIsNull));
            }
            if (importSettingChart.ugcHandle == null)
            {
                throw new ObjectDisposedException("importSettingChart", RS.GetString(RS.HasDisposed));
            }
            // List.Insert allows 0 through Count and throws ArgumentOutOfRangeException otherwise.
            // That exception comes after CreateInstanse has already run.
            this.m_importSettingCharts.Insert(index, ImportSettingChart.CreateInstanse(importSettingChart));

            return true;
        }
        /// <summary>
        /// 移除海图导入设置列表中指定的海图导入设置。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool Remove(int index)
        {
            this.VerifyNotDisposed();

            // The handle is released before the entry is removed. An invalid index throws from the
            // indexer here, so nothing is released or removed.
            this.m_importSettingCharts[index].ClearHandle();
            this.m_importSettingCharts.RemoveAt(index);

            return true;
        }
        /// <summary>
        /// 清空海图导入设置列表
        /// </summary>
        public void Clear()
        {
            this.VerifyNotDisposed();

            // ClearHandle runs on every entry before the list is emptied.
            int count = this.Count;

            for (int i = 0; i < count; i++)
            {
                this.m_importSettingCharts[i].ClearHandle();
            }

            this.m_importSettingCharts.Clear();
        }
        /// <summary>
        ///  返回一个循环访问ImportSettingCharts集合的枚举器。
        /// </summary>
        /// <returns></returns>

        public virtual IEnumerator GetEnumerator()
        {
            // Enumerates the live list, so changing the collection during a loop makes the
            // enumerator throw.
            return this.m_importSettingCharts.GetEnumerator();
        }
    }
}
