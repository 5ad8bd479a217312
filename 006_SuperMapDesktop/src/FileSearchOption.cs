/*
 * Holds the settings for a search for image files: a bit-flag set of ImageFileTypes, a flag for
 * including subfolders, and a directory. SetFileType turns bits on or off, and GetFileType tests
 * them. GetFileNameExtensions turns a flag set into upper-case file extensions. A private helper
 * filters the loaded file engines down to those of type ImagePlugins.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文件搜索选项
    /// </summary>
    public class FileSearchOption
    {
        /// <summary>
        /// Combined with |, &amp; and ~, so each ImageFileTypes member acts as one or more bits in
        /// this set.
        /// </summary>
        private ImageFileTypes m_supportedFileTypes;
        private bool m_searchSubfolder;

        /// <summary>
        /// 获取所有图像插件的引擎信息
        /// </summary>
        /// <returns></returns>
        private static EngineInfo[] GetAllImagePlugins()
        {
            String dllPath = String.Empty;
            List<EngineInfo> infoList = new List<EngineInfo>();
            EngineInfo[] dataEngineInfos = CommonToolkit.DatasourceWrap.GetLoadedFileEngines();

            foreach (EngineInfo item in dataEngineInfos)
            {
                if (item.Type == EngineType.ImagePlugins)
                {
                    infoList.Add(item);
                }
            }
            return infoList.ToArray();
        }

        private string m_directory = string.Empty;

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="other"></param>
        public FileSearchOption(FileSearchOption other)
        {
            // Copies all three settings. A null argument throws NullReferenceException.
            this.m_searchSubfolder = other.SearchSubfolder;
            this.m_supportedFileTypes = other.m_supportedFileTypes;
            this.m_directory = other.m_directory;
        }

        /// <summary>
        /// 文件搜索选项
        /// </summary>
        public FileSearchOption()
        {
            // Defaults are to search subfolders and accept ImageFileTypes.ALL. The directory keeps
            // its empty-string initializer.
            this.m_searchSubfolder = true;
            this.m_supportedFileTypes = ImageFileTypes.ALL;
        }

        /// <summary>
        /// 设置文件类型
        /// </summary>
        /// <param name="fileTypes">文件类型</param>
        /// <param name="supported">支持标记</param>
        public void SetFileType(ImageFileTypes fileTypes, bool supported)
        {
            if (supported)
            {
                // OR adds bits and AND with the complement removes them. Clearing TIFF from ALL
                // turns off only the TIFF bits and leaves the rest set.
                this.m_supportedFileTypes |= fileTypes;
            }
            else
            {
                this.m_supportedFileTypes &= ~fileTypes;
            }
        }

        /// <summary>
        /// 获得文件类型
        /// </summary>
        /// <param name="fileTypes">文件类型</param>
        /// <returns>支持标记</returns>
        public bool GetFileType(ImageFileTypes fileTypes)
        {
            // True only when every bit of the argument is set. JPEG|PNG gives false while only
            // JPEG is on, and a zero argument always gives true.
            return (this.m_supportedFileTypes & fileTypes) == fileTypes;
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        public ImageFileTypes FileTypes
        {
            get { return this.m_supportedFileTypes; }
            // The internal setter replaces the whole set at once, unlike SetFileType.
            internal set { this.m_supportedFileTypes = value; }
        }

        /// <summary>
        /// 是否搜索子文件
        /// </summary>
        public bool SearchSubfolder
        {
            get { return this.m_searchSubfolder; }
            set { this.m_searchSubfolder = value; }
        }

        /// <summary>
        /// 搜索目录
        /// </summary>
        public string Directory
        {
            get { return this.m_directory; }
            set { this.m_directory = value; }
        }

        /// <summary>
        /// Each flag present adds its extensions, with a leading dot and in upper case, in a fixed
        /// order. TIFF and JPEG each add two. JPEG|PNG gives ".JPG", ".JPEG", ".PNG", and a set
        /// with none of these flags gives an empty array.
        /// </summary>
        public static string[] GetFileNameExtensions(ImageFileTypes fileTypes)
        {
            List<string> fileNameExtensions = new List<string>();

            if ((fileTypes & ImageFileTypes.IMG) == ImageFileTypes.IMG)
            {
                fileNameExtensions.Add(".IMG");
            }

            if ((fileTypes & ImageFileTypes.TIFF) == ImageFileTypes.TIFF)
            {
                fileNameExtensions.Add(".TIF");
                fileNameExtensions.Add(".TIFF");
            }

            if ((fileTypes & ImageFileTypes.JPEG) == ImageFileTypes.JPEG)
            {
                fileNameExtensions.Add(".JPG");
                fileNameExtensions.Add(".JPEG");
            }

            if ((fileTypes & ImageFileTypes.PNG) == ImageFileTypes.PNG)
            {
                fileNameExtensions.Add(".PNG");
            }

            if ((fileTypes & ImageFileTypes.GIF) == ImageFileTypes.GIF)
            {
                fileNameExtensions.Add(".GIF");
            }

            if ((fileTypes & ImageFileTypes.BMP) == ImageFileTypes.BMP)
            {
                fileNameExtensions.Add(".BMP");
            }

            return fileNameExtensions.ToArray();
        }
    }
}
