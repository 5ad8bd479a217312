/*
 * Keeps a capped history of view bookmarks with a cursor marking the active one, so the user can
 * step back and forward through earlier views. Adding a bookmark gives it a name not yet held,
 * compared without case, appends it, drops the oldest entries beyond 20 and makes the new one
 * current. RemoveViewBookmark shifts the cursor so it still points at a neighbouring entry, and
 * the Pre and Next methods move the cursor only after their Can checks allow it. Most members
 * catch and drop any exception, so failures show up only as a false or null result or as no
 * change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Layout;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class ViewBookmarkManager
    {
        /// <summary>
        /// 保存历史定位的最大数量
        /// </summary>
        private const int g_maxBoundsBookmarkCount = 20;


        /// <summary>
        /// 当前界面需要存储的视图的集合
        /// </summary>
        private List<ViewBookmark> m_listViewBookmarks;             // 书签列表

        /// <summary>
        /// 当前的Bookmark，键值-1表示为没有定位视图
        /// </summary>
        private Int32 m_nCurrentBoundsBookmarkIndex;          // 当前活动书签

        /// <summary>
        /// 返回指定下标的历史定位视图
        /// </summary>
        internal ViewBookmark this[Int32 index]
        {
            get
            {
                ViewBookmark viewBookmark = null;
                try
                {
                    // Any exception from the list lookup, such as an index outside 0..Count-1, is
                    // caught and null is returned instead.
                    viewBookmark = this.m_listViewBookmarks[index];
                }
                catch
                {
                }
                return viewBookmark;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ViewBookmarkManager()
        {
            try
            {
                this.m_listViewBookmarks = new List<ViewBookmark>();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 得到当前Map的历史定位视图的数量
        /// </summary>
        internal int Count
        {
            get
            {
                return this.m_listViewBookmarks.Count;
            }
        }

        /// <summary>
        /// 得到当前活动的历史定位视图
        /// </summary>
        internal ViewBookmark CurrentViewBookmark
        {
            get
            {
                // Unlike the indexer, this reads the list without a catch, so an empty list or a
                // cursor outside 0..Count-1 throws ArgumentOutOfRangeException.
                return this.m_listViewBookmarks[this.m_nCurrentBoundsBookmarkIndex];
            }
        }


        /// <summary>
        /// 当前激活的BookmarkIndex
        /// </summary>
        internal int CurrentBoundsBookmarkIndex
        {
            get
            {
                return m_nCurrentBoundsBookmarkIndex;
            }
            set
            {
                // The value is stored without a range check; CanPreViewBound and CanNextViewBound
                // compare against it as given.
                this.m_nCurrentBoundsBookmarkIndex = value;
            }
        }

        /// <summary>
        /// 保存当前定位视图到容器
        /// </summary>
        /// <param name="layoutViewBookmark">待保存的定位视图</param>
        internal bool AddViewBookmark(ViewBookmark layoutViewBookmark)
        {
            bool result = false;
            try
            {
                // Renaming happens before the append, so the name is checked only against
                // bookmarks already held; the passed object's Name is changed in place.
                layoutViewBookmark.Name = this.GetAvailableBookmarkName(layoutViewBookmark.Name);
                this.m_listViewBookmarks.Add(layoutViewBookmark);
                // Oldest entries are trimmed from the front through RemoveViewBookmark; for
                // example adding a 21st bookmark removes index 0, leaving 20.
                while (this.m_listViewBookmarks.Count > ViewBookmarkManager.g_maxBoundsBookmarkCount)
                {
                    this.RemoveViewBookmark(0);
                }
                // Whatever adjustment the trimming made to the cursor, the new bookmark at the end
                // becomes current, e.g. index 19 when the list is full.
                this.m_nCurrentBoundsBookmarkIndex = this.Count - 1;
                result = true;
            }
            catch
            {
            }
            // A null bookmark throws at the Name access, which is caught, so the result stays
            // false and nothing is added.
            return result;
        }

        /// <summary>
        /// 删除指定的定位视图
        /// </summary>
        /// <param name="nKey">指定的定位视图的键值</param>
        /// <returns>是否删除成功</returns>
        internal bool RemoveViewBookmark(Int32 nKey)
        {
            bool result = false;
            try
            {
                // With a single bookmark the cursor drops by one, e.g. from 0 to -1, the value
                // that marks no current view.
                if (m_listViewBookmarks.Count == 1)
                {
                    // 此时待删除的视图为唯一视图，将当前视图置空
                    m_nCurrentBoundsBookmarkIndex--;
                }
                else if (nKey == m_nCurrentBoundsBookmarkIndex)
                {
                    // 此时待删除的视图为当前视图，指向后一个视图
                    if (nKey == m_listViewBookmarks.Count - 1)
                    {
                        // Deleting the current bookmark at the end moves the cursor back one, e.g.
                        // removing 4 of 5 leaves 3; otherwise the cursor keeps its value and lands
                        // on the bookmark that slides into that slot, e.g. removing current 2 of 5
                        // makes the former 3 current.
                        m_nCurrentBoundsBookmarkIndex--;
                    }
                }
                else if( nKey < m_nCurrentBoundsBookmarkIndex )
                {
                    // 此时删除视图低于当前视图，则当前视图需要-1
                    m_nCurrentBoundsBookmarkIndex--;
                }

                // The cursor is adjusted before RemoveAt because the cases compare nKey with the
                // list size before removal; removing above the cursor leaves it unchanged.
                m_listViewBookmarks.RemoveAt(nKey);
                result = true;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 清除原来的bookmarkName,获取可用的bookmarkName
        /// </summary>
        private string GetAvailableBookmarkName(string strBookmarkName)
        {
            if (strBookmarkName == null || strBookmarkName.Length == 0)
            {
                // Null or empty names fall back to the resource string for an unnamed bookmark.
                strBookmarkName = SuperMap.Desktop.UI.Properties.ControlsResources.Strin_UnnameBookmark;
            }
            String strAvailableBookmarkName = String.Empty;
            List<String> listBookmarkName = new List<string>();
            String lowerName = String.Empty;
            for (int i = 0; i < this.Count; i++)
            {
                String strName = this[i].Name;
                // Existing names are lower-cased so matching ignores case; null names stay null
                // and never match, since the candidate is never null.
                listBookmarkName.Add(strName == null ? null : strName.ToLower());
            }
            lowerName = strBookmarkName.ToLower();
            if (!listBookmarkName.Contains(lowerName))
            {
                strAvailableBookmarkName = strBookmarkName;
            }
            else
            {
                // Example: with "view" and "view1" held, asking for "VIEW" tries "VIEW1", which
                // matches, then returns "VIEW2"; the suffix counts up until a free name appears,
                // keeping the caller's casing.
                for (int i = 1; ; i++)
                {
                    strAvailableBookmarkName = String.Format("{0}{1}", strBookmarkName, i);
                    lowerName = strAvailableBookmarkName.ToLower();
                    if (!listBookmarkName.Contains(lowerName))
                    {
                        break;
                    }
                }
            }
            return strAvailableBookmarkName;
        }

        /// <summary>
        /// 是否存在前一个定位视图
        /// </summary>
        public bool CanPreViewBound()
        {
            bool result = true;
            try
            {
                // Index 0 or -1 means there is nothing earlier to go back to.
                if (m_nCurrentBoundsBookmarkIndex <= 0)
                {
                    result = false;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 定位到前一个定位视图
        /// </summary>
        public void PreViewBound()
        {
            try
            {
                if (this.CanPreViewBound())
                {
                    // Only the cursor moves; the bookmark at the new position is read through
                    // CurrentViewBookmark.
                    m_nCurrentBoundsBookmarkIndex--;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否存在后一个定位视图
        /// </summary>
        public bool CanNextViewBound()
        {
            bool bRet = true;
            try
            {
                // An empty list has no later bookmark.
                if (m_listViewBookmarks.Count == 0) //空队可以退出
                {
                    return false;
                }
                
                // At the last index there is nothing later; any other index, including -1 with a
                // non-empty list, reports a next bookmark.
                if (m_nCurrentBoundsBookmarkIndex == m_listViewBookmarks.Count - 1 )
                {
                    bRet = false;
                }
                
            }
            catch
            {
            }
            return bRet;
        }

        /// <summary>
        /// 定位到后一个定位视图
        /// </summary>
        public void NextViewBound()
        {
            try
            {
                if (this.CanNextViewBound())
                {
                    // As with PreViewBound, only the cursor changes.
                    m_nCurrentBoundsBookmarkIndex++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes.
        /// </summary>
		public void Dispose()
		{
            // Only the list is emptied; the cursor keeps its value.
            m_listViewBookmarks.Clear();
		}
    }
}
