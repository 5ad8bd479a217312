/*
 * Describes how map images are served through an HTTP handler: the handler path, whether images
 * are saved to disk and where, whether cached data is removed at once, the image format, and an
 * image URL or image key. Every setting lives in a StateBag, which is shared with the caller when
 * one is passed and created otherwise. The getters return a constant default when a key is absent.
 * GetImageHandlerUrl packs the settings into a query string, and Parse rebuilds an instance from
 * such a string, setting only the keys it finds.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.IO;
using System.Security.Principal;
using SuperMap.IS.Utility;
using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.Web;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// ImageHandler 类是图像模块的相关参数，包括是否保存图像到本地、图像是否立即删除等。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ImageHandlerOption
    {
        /// <summary>
        /// Defaults used by the parameterless constructor and returned by the getters when a key is
        /// missing from the bag.
        /// </summary>
        const string DEFAULT_PATH = "ImageHandler.ashx";
        const bool DEFAULT_SAVE_TO_LOCAL = false;
        const string DEFAULT_SAVE_PHYSICAL_PATH = ".\\mapImages\\"; //将图像保存到本地的物理路径,相对路径
        const string DEFAULT_SAVE_WEB_PATH = "mapImages/"; //将图像保存到本地的WEB路径,相对路径
        const bool DEFAULT_REMOVE_CACHED_DATA = false;

        /// <summary>
        /// Backing store for all properties; it is never null after any constructor has run.
        /// </summary>
        StateBag m_ViewState = null;

        /// <summary>
        /// ImageHandlerOption 构造函数。
        /// </summary>
        public ImageHandlerOption()
            : this(DEFAULT_PATH, DEFAULT_SAVE_TO_LOCAL, DEFAULT_SAVE_PHYSICAL_PATH,
                DEFAULT_SAVE_WEB_PATH, DEFAULT_REMOVE_CACHED_DATA)
        {
        }
        /// <summary>
        /// Assigns through the properties, so every argument, default or not, is written into the
        /// bag. Enabled and ImageFormat are not set here and keep their getter defaults of false
        /// and PNG.
        /// </summary>
        public ImageHandlerOption(string path, bool saveToLocal, string physicalPath,
            string webPath, bool removeCachedData)
            : this(null)
        {
            this.Path = path;
            this.SaveToLocal = saveToLocal;
            this.PhysicalPath = physicalPath;
            this.WebPath = webPath;
            this.RemoveCachedData = removeCachedData;
        }
        public ImageHandlerOption(StateBag viewState)
        {
            // A null bag is replaced by a private one, so the other constructors always get their
            // own store.
            if (viewState != null)
            {
                m_ViewState = viewState;
            }
            else
            {
                m_ViewState = new StateBag();
            }
        }

        /// <summary>
        /// 获取或设置是否启用图像处理功能。	
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("ImageHandler_Enabled")]
        [DefaultValue(false)]
        public bool Enabled
        {
            get
            {
                object enabled = m_ViewState["ImageHandler_Enabled"];
                // An absent key reads as false; only a stored true enables the handler.
                return (enabled != null && (bool)enabled);
            }
            set
            {
                m_ViewState["ImageHandler_Enabled"] = value;
            }
        }

        /// <summary>
        /// 获取或设置用于处理图像的图像模块虚拟路径。
        /// </summary>
        [DefaultValue(DEFAULT_PATH)]
        [LocalizedDescription("ImageHandler_Path")]
        [NotifyParentProperty(true)]
        public string Path
        {
            get
            {
                // A stored empty string is returned as is; only a missing key falls back to
                // ImageHandler.ashx.
                string path = (string)m_ViewState["ImageHandler_Path"];
                if (path != null)
                {
                    return path;
                }
                return DEFAULT_PATH;
            }
            set
            {
                m_ViewState["ImageHandler_Path"] = value;
            }
        }

        /// <summary>
        /// 获取或设置是否将图像保存到本地。
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_SAVE_TO_LOCAL)]
        [LocalizedDescription("ImageHandler_SaveToLocal")]
        public bool SaveToLocal
        {
            get
            {
                object saveToLocal = m_ViewState["ImageHandler_SaveToLocal"];
                // Same pattern as Enabled: saving to disk is off unless true has been stored.
                return (saveToLocal != null && (bool)saveToLocal);
            }
            set
            {
                m_ViewState["ImageHandler_SaveToLocal"] = value;
            }
        }

        /// <summary>
        /// 获取或设置将图像保存到本地的物理路径。
        /// </summary>
        [LocalizedDescription("ImageHandler_PhysicalPath")]
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_SAVE_PHYSICAL_PATH)]
        public string PhysicalPath
        {
            get
            {
                string physicalPath = (string)m_ViewState["ImageHandler_PhysicalPath"];
                if (physicalPath != null)
                {
                    return physicalPath;
                }
                // Returned when nothing is stored; in the literal the doubled backslashes mean the
                // path is .\mapImages\ at run time.
                return DEFAULT_SAVE_PHYSICAL_PATH;
            }
            set
            {
                m_ViewState["ImageHandler_PhysicalPath"] = value;
            }
        }

        /// <summary>
        /// 获取或设置将图像保存到本地的 Web 路径。
        /// </summary>
        [LocalizedDescription("ImageHandler_WebPath")]
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_SAVE_WEB_PATH)]
        public string WebPath
        {
            get
            {
                string webPath = (string)m_ViewState["ImageHandler_WebPath"];
                if (webPath != null)
                {
                    return webPath;
                }
                return DEFAULT_SAVE_WEB_PATH;
            }
            set
            {
                m_ViewState["ImageHandler_WebPath"] = value;
            }
        }

        /// <summary>
        /// 图像是否立刻删除
        /// true图像立刻删除；false图像不立刻删除需要服务器定时删除
        /// 获取或设置图像是否立刻删除。
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_REMOVE_CACHED_DATA)]
        [LocalizedDescription("ImageHandler_RemoveCachedData")]
        public bool RemoveCachedData
        {
            get
            {
                object removeCachedData = m_ViewState["ImageHandler_RemoveCachedData"];
                // Absent means false, so by default cached images are not removed immediately.
                return (removeCachedData != null && (bool)removeCachedData);
            }
            set
            {
                m_ViewState["ImageHandler_RemoveCachedData"] = value;
            }
        }

        /// <summary>
        /// 获取或设置返回地图图像的图像格式。
        /// </summary>
        [DefaultValue(SuperMap.IS.Utility.ImageFormat.PNG)]
        [LocalizedDescription("ImageHandler_ImageFormat")]
        [NotifyParentProperty(true)]
        public SuperMap.IS.Utility.ImageFormat ImageFormat
        {
            get
            {
                object imageFormat = m_ViewState["ImageHandler_ImageFormat"];
                if (imageFormat != null)
                {
                    // Cast back from the boxed enum stored by the setter; a value of another type
                    // in the bag would throw InvalidCastException.
                    return (SuperMap.IS.Utility.ImageFormat)imageFormat;
                }
                return SuperMap.IS.Utility.ImageFormat.PNG;
            }
            set
            {
                m_ViewState["ImageHandler_ImageFormat"] = value;
            }
        }

        /// <summary>
        /// 获取或设置保存到本地的文件名。
        /// </summary>
        [Browsable(false)]
        [NotifyParentProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ImageUrl
        {
            get
            {
                string imageUrl = (string)m_ViewState["ImageHandler_ImageUrl"];
                if (imageUrl != null)
                {
                    return imageUrl;
                }
                // Returns empty rather than null when unset, so GetImageHandlerUrl writes IU= with
                // nothing after it.
                return string.Empty;
            }
            set
            {
                m_ViewState["ImageHandler_ImageUrl"] = value;
                // Assigning ImageUrl blanks ImageKey, and ImageKey's setter does the reverse, so
                // at most one of the two is non-empty after any setter call.
                m_ViewState["ImageHandler_ImageKey"] = string.Empty;
            }
        }

        /// <summary>
        /// 获取或设置保存的服务器图像的键。
        /// </summary>
        [Browsable(false)]
        [NotifyParentProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ImageKey
        {
            get
            {
                string imageKey = (string)m_ViewState["ImageHandler_ImageKey"];
                if (imageKey != null)
                {
                    return imageKey;
                }
                return string.Empty;
            }
            set
            {
                m_ViewState["ImageHandler_ImageKey"] = value;
                // Mirror of the ImageUrl setter: storing a key clears the URL.
                m_ViewState["ImageHandler_ImageUrl"] = string.Empty;
            }
        }

        /// <summary>
        /// 将此实例的值转换为其等效 String 表示形式。
        /// </summary>
        /// <returns>此实例的 String 表示形式。</returns>
        public override string ToString()
        {
            // Shows only the handler path, for example "ImageHandler.ashx" with defaults.
            return Path;
        }

        /// <summary>
        /// 获取图像处理程序的地址。
        /// </summary>
        /// <returns> Path"?IU={1}&amp;IK={2}&amp;STL={3}&amp;PP={4}&amp;WP={5}&amp;RCD={6}&amp;IF={7}"。</returns>
        public string GetImageHandlerUrl()
        {
            // Values are inserted as they are, without URL encoding, and Enabled is not part of
            // the string.
            string strUrl = "{0}?IU={1}&IK={2}&STL={3}&PP={4}&WP={5}&RCD={6}&IF={7}";
            // With defaults this yields
            // ImageHandler.ashx?IU=&IK=&STL=False&PP=.\mapImages\&WP=mapImages/&RCD=False&IF=PNG.
            // Booleans print as True or False, which bool.Parse in Parse accepts.
            return string.Format(strUrl, this.Path, this.ImageUrl, this.ImageKey, this.SaveToLocal, this.PhysicalPath, this.WebPath, this.RemoveCachedData, this.ImageFormat);
        }
        /// <summary>
        /// 将 ImageHandler 转换为 ImageHandlerOption。
        /// </summary>
        /// <param name="imageHandlerUrl"></param>
        /// <returns></returns>
        public static ImageHandlerOption Parse(string imageHandlerUrl)
        {
            // A null argument throws here; the first element of the split is the handler path.
            string[] urlParts = imageHandlerUrl.Split(new char[] { '?' });

            if (urlParts == null || urlParts.Length == 0)
            {
                return null;
            }
            // Starts from the defaults, so keys absent from the query keep their default values.
            ImageHandlerOption ihOption = new ImageHandlerOption();
            ihOption.Path = urlParts[0];
            // With no '?' only the path is set, for example "h.ashx" gives Path "h.ashx" and
            // everything else at its default.
            if (urlParts.Length < 2)
            {
                return ihOption;
            }
            // Takes everything after the first '?': for "h.ashx?IU=a&STL=true", sParam is
            // "IU=a&STL=true".
            string sParam = imageHandlerUrl.Substring(urlParts[0].Length + 1);
            string[] strParams = sParam.Split(new char[] { '&' });

            if (strParams == null || strParams.Length == 0)
            {
                return ihOption;
            }
            for (int i = 0; i < strParams.Length; i++)
            {
                // Pairs without '=' are skipped. If there is more than one '=', only the text
                // between the first and second is used, so "IU=a=b" sets ImageUrl to "a".
                string[] arrParam = strParams[i].Split(new char[]{'='});
                if (arrParam != null && arrParam.Length>=2)
                {
                    // Keys are matched case-sensitively, and unknown keys are ignored.
                    switch (arrParam[0])
                    {
                        case "IU":
                            ihOption.ImageUrl = arrParam[1];
                            break;
                        case "IK":
                            ihOption.ImageKey = arrParam[1];
                            break;
                        case "STL":
                            // bool.Parse accepts True or False in any letter case and throws
                            // FormatException otherwise, so one malformed flag ends the whole
                            // parse with an exception.
                            ihOption.SaveToLocal = bool.Parse(arrParam[1]);
                            break;
                        case "PP":
                            ihOption.PhysicalPath = arrParam[1];
                            break;
                        case "WP":
                            ihOption.WebPath = arrParam[1];
                            break;
                        case "RCD":
                            ihOption.RemoveCachedData = bool.Parse(arrParam[1]);
                            break;
                        case "IF":
                            // This form of Enum.Parse is case-sensitive and throws
                            // ArgumentException for names that are not ImageFormat members, for
                            // example "png" instead of "PNG".
                            ihOption.ImageFormat = (SuperMap.IS.Utility.ImageFormat)Enum.Parse(typeof(SuperMap.IS.Utility.ImageFormat), arrParam[1]);
                            break;
                    }
                }
            }
            return ihOption;
        }
    }
}
