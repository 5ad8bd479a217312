/*
 * Holds the metadata and images for an upload. Text fields are read from an XML string's root
 * element, and a logo plus up to five preview images are read from a zip package. LoadConfigXml
 * sets caption, version, author, keywords, description and detail. LoadImagesFromZip sets the logo
 * path and image and the preview paths and images, so the two calls fill disjoint fields and can
 * run in either order. This object owns its images: the Logo setter and LoadImagesFromZip dispose
 * held images before replacing them. Both loaders write failures to the application output and
 * return false.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Ionic.Zip;
using System.IO;
using System.Linq;
using System.Xml;
namespace SuperMap.Desktop
{
    /// <summary>
    /// iMapCloud 地图上传/更新 时 读取配置信息
    /// </summary>
    internal class iMapUploadInfo
    {

        private string m_caption;
        private string m_author;
        private string m_version;
        private string m_keywords;
        private  string m_logoFilePath;
        private string m_description;
        private string m_detail;
        /// <summary>
        /// The constructor and LoadImagesFromZip each leave five slots, with string.Empty marking
        /// an unused one.
        /// </summary>
        private  List<string> m_previewFilePaths;
        private Image m_logoImage;
        /// <summary>
        /// Holds only decoded previews, so it may have fewer than five entries; index i matches
        /// slot i of m_previewFilePaths because both are filled together.
        /// </summary>
        private List<Image> m_previewImages;

        /// <summary>
        /// 配置信息已就绪
        /// </summary>
		public bool IsReady
        {
            get
            {
                return m_caption != string.Empty && m_version != string.Empty && m_keywords != string.Empty && m_logoFilePath != string.Empty && m_description != string.Empty && m_detail != string.Empty;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
		public string Caption
        {
            get
            {
                return m_caption;
            }
            set { m_caption = value; }
        }
        /// <summary>
        /// 作者信息
        /// </summary>
		public string Author
        {
            get
            {
                return m_author;
            }
        }
        /// <summary>
        /// 版本
        /// </summary>
		public string Version
        {
            get
            {
                return m_version;
            }
        }
        /// <summary>
        /// 关键词
        /// </summary>
		public string Keywords
        {
            get
            {
                return m_keywords;
            }
            set { m_keywords = value;  }
        }
        /// <summary>
        /// logo
        /// </summary>
		public string LogoFilePath
        {
            get
            {
                return m_logoFilePath;
            }
            set { m_logoFilePath = value; }
        }
        /// <summary>
        /// 简介
        /// </summary>
		public string Description
        {
            get
            {
                return m_description;
            }
            set { m_description = value; }
        }
        /// <summary>
        /// 详细描述
        /// </summary>
		public string Detail
        {
            get
            {
                return m_detail;
            }
            set { m_detail = value;  }
        }
        /// <summary>
        /// 缩略图
        /// </summary>
		public List<string> PreviewFilePaths
        {
            get
            {
                return m_previewFilePaths;
            }
        }

        /// <summary>
        /// 地图图片
        /// </summary>
		public Image Logo
        {
            get
            {
                return m_logoImage;
            }
            // The previous image is disposed on replacement, so callers must not keep using an
            // image after swapping it out through this setter.
            set
            {
                if (m_logoImage != null)
                {
                    m_logoImage.Dispose();
                    m_logoImage = null;
                }
                m_logoImage = value;
            }
        }

        /// <summary>
        /// 预览图片
        /// </summary>
		public List<Image> PreviewImages
        {
            get
            {
                return m_previewImages;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
		public iMapUploadInfo()
        {
            m_caption = string.Empty;
            // Default version, kept until LoadConfigXml overwrites it.
            m_version = "1.0.0.0";
            m_keywords = string.Empty;
            m_logoFilePath = string.Empty;
            m_description = string.Empty;
            m_detail = string.Empty;
            m_previewFilePaths = new List<string>(5);
            m_previewImages = new List<Image>(5);
            // Five empty slots let callers index previews 0 to 4 before any zip is loaded.
            for (int i = 0; i < 5; i++)
            {
                m_previewFilePaths.Add(string.Empty);
            }
        }

        /// <summary>
        /// 从iMapCloud.xml配置文件读取信息
        /// 补全本类的信息
        /// </summary>
		public bool LoadConfigXml(string xml)
        {
            bool result = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the XML are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                XmlElement elements = doc["root"];

                // Without a root element nothing is assigned and false is returned; a parse error
                // also throws before any assignment, so fields stay unchanged.
                if (elements != null)
                {
                    XmlElement element = elements["Name"];
                    m_caption = element != null ? element.InnerText : string.Empty;
                    element = elements["Version"];
                    m_version = element != null ? element.InnerText : string.Empty;
                    element = elements["Author"];
                    m_author = element != null ? element.InnerText : string.Empty;
                    element = elements["Keywords"];
                    m_keywords = element != null ? element.InnerText : string.Empty;
                    element = elements["Introduce"];
                    m_description = element != null ? element.InnerText : string.Empty;
                    element = elements["Detail"];
                    m_detail = element != null ? element.InnerText : string.Empty;
                    result = true;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 从地图压缩包读取图片
        /// 补全本类信息
        /// </summary>
		public bool LoadImagesFromZip(string zipFile)
        {
            bool result = false;
            try
            {
                if (ZipFile.IsZipFile(zipFile))
                {
                    using (ZipFile zip = ZipFile.Read(zipFile))
                    {
                        string directoryName = zip[0].FileName;

                        //允许获取图片的条件：文件结构符合 uploadname/[Manifest.xml][logo.xxx][/preview/img1....]，logo.xxx及/preview/imgs非必须

                        int index = directoryName.IndexOf('/');
                        // The first entry must be a directory whose name holds exactly one slash.
                        // With DotNetZip's trailing-slash directory names, "pkg/" passes,
                        // "pkg/sub/" fails, and "pkg/a.xml" fails as a non-directory.
                        if ((index != -1) && (index == directoryName.LastIndexOf('/')) && zip[0].IsDirectory)
                        {
                            // 读取logo
                            string logo = string.Empty;
                            // Takes the first entry whose lowercased name contains "logo."
                            // anywhere, including entries in subfolders.
                            for (int i = 0; i < zip.EntryFileNames.Count; i++)
                            {
                                string fileName = zip[i].FileName;
                                if (fileName.ToLower().Contains("logo."))
                                {
                                    logo = fileName;
                                    break;
                                }
                            }

                            // When no entry matches, the previous logo path and image are kept.
                            if (!string.IsNullOrEmpty(logo))
                            {
                                // Stores the entry name inside the archive, not a local file path.
                                m_logoFilePath = logo;
                                MemoryStream stream = new MemoryStream();
                                {
                                    ZipEntry entry = zip[logo];
                                    // Extracting leaves the stream at its end, so it is rewound
                                    // before decoding. GDI+ needs the stream for the image's whole
                                    // lifetime, so it is not disposed here.
                                    entry.Extract(stream);
                                    stream.Position = 0;

                                    if (m_logoImage != null)
                                    {
                                        m_logoImage.Dispose();
                                        m_logoImage = null;
                                    }
                                    m_logoImage = Image.FromStream(stream);
                                }
                            }

                            // 读取preview
                            string directoryPreview = directoryName.Remove(index) + "\\preview";
                            ICollection<ZipEntry> previews = zip.SelectEntries("*.*", directoryPreview);

                            int number = 0;

                            ZipEntry preview = null;
                            // Old paths and images are reset before filling, and prior previews
                            // are disposed so images from an earlier package do not linger.
                            m_previewFilePaths.Clear();
                            for (int i = 0; i < 5; i++)
                            {
                                m_previewFilePaths.Add(string.Empty);
                            }
                            for (int i = 0; i < m_previewImages.Count; i++)
                            {
                                m_previewImages[i].Dispose();
                            }
                            m_previewImages.Clear();

                            // At most five previews are taken. Only entries with the Archive
                            // attribute bit consume a slot, e.g. seven archived entries yield the
                            // first five.
                            for (int i = 0; i < previews.Count && number < 5; i++)
                            {
                                preview = previews.ElementAt(i);
                                if ((preview.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
                                {
                                    m_previewFilePaths[number] = preview.FileName;
                                    // As with the logo, the stream stays open because the decoded
                                    // image depends on it.
                                    MemoryStream stream = new MemoryStream();
                                    {
                                        preview.Extract(stream);
                                        stream.Position = 0;
                                        m_previewImages.Add(Image.FromStream(stream));
                                    }
                                    number++;
                                }
                            }
                        }
                        // Reached even when the layout check failed, so true does not mean a logo
                        // or previews were found.
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is logged, not the exception message.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return result;
        }
    }
}
