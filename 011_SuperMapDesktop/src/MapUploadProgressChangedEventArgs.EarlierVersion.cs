/*
 * Carries a map upload's progress percentage and the path being uploaded, both fixed at
 * construction and exposed read-only.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图上传进度类
    /// </summary>
    internal class MapUploadProgressChangedEventArgs
    {
        private int m_currentPercent;
        private string m_filePath;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="currentPercent">上传进度</param>
        /// <param name="filePath">上传路径</param>
        public MapUploadProgressChangedEventArgs(int currentPercent, string filePath)
        {
            // No range check is done, so a percentage outside 0 to 100 is stored unchanged.
            m_currentPercent = currentPercent;
            m_filePath = filePath;
        }

        /// <summary>
        /// 上传进度
        /// </summary>
        public int CurrentPercent
        {
            get { return m_currentPercent; }
        }

        /// <summary>
        /// 上传路径
        /// </summary>
        public string FilePath
        {
            get { return m_filePath; }
        }
    }
}
