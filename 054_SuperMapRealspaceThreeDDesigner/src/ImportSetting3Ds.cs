/*
 * Keeps an ordered list of ImportSetting3D entries, each produced by
 * ImportSetting3D.CreateInstanse from the argument rather than being the argument object itself.
 * Removing or clearing entries calls ClearHandle on each stored entry before dropping it.
 * ClearHandle on the collection itself sets the list to null, after which IsDisposed is true and
 * the guarded members throw ObjectDisposedException. Reset replaces the contents with new
 * instances built from another collection's entries.
 */
namespace SuperMap.Realspace.ThreeDDesigner
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Collections.Generic;
	using ALib = SuperMap.Data;

    /// <summary>
    /// 导入3维文件设置类
    /// </summary>
    public class ImportSetting3Ds : IEnumerable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        internal ImportSetting3Ds()
        {
            // A non-null list marks the collection as live; IsDisposed and every guard test this
            // field.
            m_importSettings = new List<ImportSetting3D>();
        }

        /// <summary>
        /// 清空再复制
        /// </summary>
        internal void Reset(ImportSetting3Ds importSettings)
        {
            // Resetting from itself is skipped, because Clear would empty the source before the
            // copy loop and leave nothing to copy. The argument must not be null, since its Count
            // is read after Clear.
            if (importSettings != this)
            {
                Clear();

                int nCount = importSettings.Count;
                for (int index = 0; index < nCount; index++)
                {
                    // Each source entry goes through CreateInstanse, so this collection never
                    // stores the other collection's entry objects.
                    m_importSettings.Add(ImportSetting3D.CreateInstanse(importSettings.m_importSettings[index]));
                }
            }
        }

        /// <summary>
        /// 清除导入设置。
        /// </summary>
        internal void ClearHandle()
        {
            // The null check turns a second call into a no-op; after this call the collection
            // counts as released.
            if (m_importSettings != null)
            {
                int nCount = Count;
                for (int index = 0; index < nCount; index++)
                {
                    // Each entry's handle is cleared before the list itself is dropped.
                    m_importSettings[index].ClearHandle();
                }
                m_importSettings.Clear();
                m_importSettings = null;
            }
        }

		#region IsDisposed
		/// <summary>
		/// 表示导入设置是否已释放。
		/// </summary>
		/// <returns>如果导入设置已释放，则为 true；否则为 false。</returns>
		internal bool IsDisposed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// True only after ClearHandle; Clear leaves an empty list that is still usable.
				return (m_importSettings == null);
			}
		}
		#endregion
        private List<ImportSetting3D> m_importSettings;
        #region Count
        /// <summary>
        /// 导入设置的个数。与LayerID无关。
        /// </summary>
        /// <returns>导入设置的个数。</returns>
        public int Count
        {
            get
            {
                // Reading the field once into a local means the null check and the Count read use
                // the same list reference.
                List<ImportSetting3D> tmpList = m_importSettings;
                if (tmpList == null)
                {
                    throw new ObjectDisposedException("ImportSettings", ALib.RS.GetString(ALib.RS.HasDisposed));
                }
                return tmpList.Count;
            }
        }
        #endregion

        #region Item
        /// <summary>
        /// 获取指定索引处的导入设置。
        /// </summary>
        /// <param name="index">索引。</param>
        /// <returns>指定索引处的导入设置。</returns>
        public ImportSetting3D this[int index]
        {
            get
            {
                List<ImportSetting3D> tmpList = m_importSettings;
                if (tmpList == null)
                {
                    throw new ObjectDisposedException("ImportSettings", ALib.RS.GetString(ALib.RS.HasDisposed));
                }
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException from List.
                return tmpList[index];
            }
        }
        #endregion

        #region Add
        /// <summary>
        /// 添加导入设置的副本。
        /// </summary>
        /// <param name="importSetting">导入设置。</param>
        /// <returns>添加后导入设置的个数。</returns>
        public unsafe int Add(ImportSetting3D importSetting)
        {
            if (m_importSettings == null)
            {
                throw new ObjectDisposedException("ImportSettings", ALib.RS.GetString(ALib.RS.HasDisposed));
            }
            if (importSetting == null)
            {
                throw new ArgumentNullException("importSetting", ALib.RS.GetString(ALib.RS.ArgumentIsNull));
            }
            // An argument whose handle is already null is rejected with ObjectDisposedException
            // instead of being passed to CreateInstanse.
            if (importSetting.ugcHandle == null)
            {
                throw new ObjectDisposedException("importSetting", ALib.RS.GetString(ALib.RS.HasDisposed));
            }
            m_importSettings.Add(ImportSetting3D.CreateInstanse(importSetting));
            // Returns the new size; for example, adding to a collection of 2 returns 3.
            return Count;
        }
        #endregion

        #region Insert
        /// <summary>
        /// 在指定位置插入导入设置的副本。
        /// </summary>
        /// <param name="index">插入位置。</param>
        /// <param name="importSetting">导入设置。</param>
        /// <returns>插入成功返回 true。</returns>
        public unsafe bool Insert(int index, ImportSetting3D importSetting)
        {
            if (m_importSettings == null)
            {
                throw new ObjectDisposedException("ImportSettings", ALib.RS.GetString(ALib.RS.HasDisposed));
            }
            if (importSetting == null)
            {
                throw new ArgumentNullException("importSetting", ALib.RS.GetString(ALib.RS.ArgumentIsNull));
            }
            if (importSetting.ugcHandle == null)
            {
                throw new ObjectDisposedException("importSetting", ALib.RS.GetString(ALib.RS.HasDisposed));
            }
            // Valid positions run from 0 to Count, and an index equal to Count appends. The method
            // either returns true or throws.
            m_importSettings.Insert(index, ImportSetting3D.CreateInstanse(importSetting));
            return true;
        }
        #endregion

        #region Remove
        /// <summary>
        /// 移除指定索引处的导入设置。
        /// </summary>
        /// <param name="index">索引。</param>
        /// <returns>移除成功返回 true。</returns>
        public bool Remove(int index)
        {
            List<ImportSetting3D> tmpList = m_importSettings;
            if (tmpList == null)
            {
                throw new ObjectDisposedException("ImportSettings", ALib.RS.GetString(ALib.RS.HasDisposed));
            }
            // An out-of-range index throws here before ClearHandle runs, so nothing changes.
            // Otherwise the entry's handle is cleared before it leaves the list.
            tmpList[index].ClearHandle();
            m_importSettings.RemoveAt(index);
            return true;
        }
        #endregion

        #region Clear
        /// <summary>
        /// 清空所有导入设置。
        /// </summary>
        public void Clear()
        {
            if (m_importSettings == null)
            {
                throw new ObjectDisposedException("ImportSettings", ALib.RS.GetString(ALib.RS.HasDisposed));
            }
            // Unlike ClearHandle, this keeps the list allocated, so the collection stays usable
            // after Clear.
            int nCount = Count;
            for (int index = 0; index < nCount; index++)
            {
                m_importSettings[index].ClearHandle();
            }
            m_importSettings.Clear();
        }
        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// 返回循环访问集合的枚举数。
        /// Returns instance of the enumerator.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            // Yields the stored entries, typed as object, in list order.
            return m_importSettings.GetEnumerator();
        }

        #endregion
    }
}
