/*
 * Carries one progress report for map publishing: an overall and a current percentage, each with
 * its own message, plus a Cancel flag. The constructor fixes every value except Cancel. Cancel
 * starts false and is the one member a receiver can change.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图发布进度汇报事件
    /// </summary>
    internal class MapReleaseProgressChangedEventArgs
    {
        private int m_totalPercent;
        private int m_currentPercent;
        private string m_totalMessage;
        private string m_currentMessage;
        private bool m_cancel = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="totalPercent">总体发布进度</param>
        /// <param name="currentPercent">当前发布进度</param>
        /// <param name="totalMessage">总体发布提示信息</param>
        /// <param name="currentMessage">当前发布提示信息</param>
        public MapReleaseProgressChangedEventArgs(int totalPercent, int currentPercent, string totalMessage, string currentMessage)
        {
            // The parameter order is total before current for both the percentages and the
            // messages, so swapping the two strings would show each message in the other's place.
            m_totalPercent = totalPercent;
            m_currentPercent = currentPercent;
            m_totalMessage = totalMessage;
            m_currentMessage = currentMessage;
        }

        /// <summary>
        /// 总体发布进度
        /// </summary>
        public int TotalPercent
        {
            get
            {
                return m_totalPercent;
            }
        }

        /// <summary>
        /// 当前发布进度
        /// </summary>
        public int CurrentPercent
        {
            get
            {
                return m_currentPercent;
            }
        }

        /// <summary>
        /// 总体发布提示信息
        /// </summary>
        public string TotalMessage
        {
            get
            {
                return m_totalMessage;
            }
        }

        /// <summary>
        /// 当前发布提示信息
        /// </summary>
        public string CurrentMessage
        {
            get
            {
                return m_currentMessage;
            }
        }

        /// <summary>
        /// 停止发布
        /// </summary>
        public bool Cancel
        {
            // Stays false until some holder of this object sets it; nothing in the class resets
            // it.
            get
            {
                return m_cancel;
            }
            set
            {
                m_cancel = value;
            }
        }
    }
}
