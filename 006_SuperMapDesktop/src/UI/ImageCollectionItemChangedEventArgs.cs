/*
 * Immutable payload describing a change in an image collection as the number of images before and
 * after it. Both counts are fixed by the internal constructor and exposed read-only. A caller
 * compares them to see which way the collection moved; for example, adding one image to three
 * gives OldCount 3 and NewCount 4.
 */
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 保存ItemChanged事件参数
    /// </summary>
    internal class ImageCollectionItemChangedEventArgs
    {
        #region 构造函数

        /// <summary>
        /// ImageCollectionItemChangedEventArgs 构造函数
        /// </summary>
        /// <param name="oldCount"></param>
        /// <param name="newCount"></param>
        internal ImageCollectionItemChangedEventArgs(int oldCount, int newCount)
        {
            // Parameter order is old then new, while the fields are stored in the opposite order;
            // swapping the arguments at a call site would invert the reported change.
            this.m_newCount = newCount;
            this.m_oldCount = oldCount;
        }

        #endregion 构造函数

        #region 属性的设置与获取

        /// <summary>
        /// 集合中改变前图片的个数
        /// </summary>
        public int OldCount
        {
            get
            {
                return this.m_oldCount;
            }
        }

        /// <summary>
        /// 集合中改变后图片的个数
        /// </summary>
        public int NewCount
        {
            get
            {
                return this.m_newCount;
            }
        }

        #endregion 属性的设置与获取

        #region 字段

        /// <summary>
        /// 集合中改变前图片的个数
        /// </summary>
        private int m_oldCount;

        /// <summary>
        /// 集合中改变后图片的个数
        /// </summary>
        private int m_newCount;

        #endregion 字段
    }
}
