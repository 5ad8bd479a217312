using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图上传完成事件类
    /// </summary>
    internal class MapUploadProgressCompletedEventArgs
    {
        /// <summary>
        /// Path of the uploaded file, stored as given with no check for null or empty.
        /// </summary>
        private string m_filePath;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath">上传路径 </param>
        public MapUploadProgressCompletedEventArgs(string filePath)
        {
            m_filePath = filePath;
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
