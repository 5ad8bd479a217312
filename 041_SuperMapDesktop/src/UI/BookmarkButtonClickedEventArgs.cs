using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 书签按钮单击事件
    /// </summary>
    class BookmarkButtonClickedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the value set when the bookmark button is clicked; handlers may change it through
        /// Result.
        /// </summary>
        private int m_nResult;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="nResult"></param>
        public BookmarkButtonClickedEventArgs(int nResult)
        {
            this.m_nResult = nResult;
        }

        /// <summary>
        /// 结果
        /// </summary>
        public int Result
        {
            get { return m_nResult; }
            set { m_nResult = value; }
        }
    }
}
