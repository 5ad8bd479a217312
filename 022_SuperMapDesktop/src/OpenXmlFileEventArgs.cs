/*
 * Event arguments that carry one settable path, the location of an .xml thematic map template to
 * open.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开格式为<c>xml</c>的专题图模板文件所需参数
    /// </summary>
    public class OpenXmlFileEventArgs : EventArgs
    {
        private string m_filePath;
        /// <summary>
        /// .xml格式的专题图模板文件的路径
        /// </summary>
        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }
    }
}
