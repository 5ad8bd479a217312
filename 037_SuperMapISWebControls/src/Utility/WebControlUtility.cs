/*
 * Static helpers shared by the map controls: resolving file paths, reading and writing session
 * values, naming the current page file, and locating a MapControl either by ID or as the first one
 * in the page tree. The tool and toolbar controls call FindMapControl and then
 * FindDefaultMapControl during Load.
 */
using System;
using SuperMap.IS.WebControls;
using System.Resources;
using System.Reflection;
using SuperMap.IS.Utility;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls.Utility
{
    /// <summary>
    /// ControlUtility 类提供一些帮助类的功能。
    /// </summary>
    public static class WebControlUtility
    {
        #region Static member

        /// <summary>
        ///与渲染图片处理程序相对应的前缀。
        /// </summary>
        internal static string ImageHandlerPrefix = "ImageHandler.ashx?IU=";

        /// <summary>
        /// Reads localized strings from the resource set embedded in this assembly.
        /// </summary>
        internal static ResourceManager TextResources =
            new ResourceManager("SuperMap.IS.WebControls.Resources", Assembly.GetExecutingAssembly());

        #endregion

        #region General Method

        internal static string GetRightPath(WebControl control, string url)
        {
            return GetRightPath(control, url, false);
        }

        // 获取文件的实际文件路径。
        internal static string GetRightPath(WebControl control, string url, bool bConvertToAbsolute)
        {
            if (url.Length == 0)
                return string.Empty;

            string sPath = string.Empty;
            Uri uri = null;

            // A url without a colon is treated as relative and is returned unchanged, or mapped to
            // a physical server path when conversion is asked for. A url with a colon is parsed as
            // a Uri, and only its path part is returned, without host or query.
            if (url.IndexOf(":") == -1)
            {
                sPath = url;

                if (!bConvertToAbsolute)
                    return sPath;

                sPath = control.Page.Server.MapPath(url);
            }
            else
            {
                uri = new Uri(url);
                sPath = uri.AbsolutePath;
            }

            return sPath;
        }

        public static object GetSessionFromSessionKey(string key)
        {
            // Without a current HTTP context, or with an empty key, the session is not touched and
            // null is returned.
            if (HttpContext.Current != null && key != null && key.Length > 0)
                return HttpContext.Current.Session[key];

            return null;
        }

        public static void SaveSessionBySessionKey(string key, object value)
        {
            if (HttpContext.Current != null && key != null && key.Length > 0)
                HttpContext.Current.Session[key] = value;
        }

        public static string GetWebFormFileNameWithExt(WebControl control)
        {
            if (control == null)
                return null;

            string sTag = control.Page.Request.FilePath;
            if (sTag == null)
                return null;
            // A request path of /app/maps/Default.aspx gives Default.aspx here and Default once
            // everything from the last dot on is cut.
            string sResult = sTag.Substring(sTag.LastIndexOf('/') + 1);
            if (sResult == null)
                return null;
            return sResult.Substring(0, sResult.LastIndexOf('.'));
        }

        public static MapControl FindMapControl(string mapControlID, System.Web.UI.Control control)
        {
            if (mapControlID == null || mapControlID.Length == 0 || control == null)
                return null;

            // FindControl looks within only one naming container, so the search retries at each
            // ancestor; a map beside a ToolbarControl is found once the loop reaches the toolbar's
            // parent. A control with that ID that is not a MapControl ends the search with null.
            for (Control current = control; current != null; current = current.Parent)
            {
                Control found = current.FindControl(mapControlID);
                if (found != null)
                {
                    return (found as MapControl);
                }
            }
            return null;
        }

        /// <summary>
        /// 寻找默认的MapControl控件。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static MapControl FindDefaultMapControl(System.Web.UI.Control control)
        {
            if (control == null)
                return null;

            // Climbs to the root of the tree and searches depth-first from there, so the first
            // MapControl in tree order wins.
            Control ctrlTop = control;
            while (ctrlTop.Parent != null)
            {
                ctrlTop = ctrlTop.Parent;
            }
            return FindDefaultMapControlResc(ctrlTop.Controls);
        }

        static MapControl FindDefaultMapControlResc(ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is MapControl)
                {
                    return control as MapControl;
                }
                if (control.Controls != null)
                {
                    MapControl mc = FindDefaultMapControlResc(control.Controls);
                    if (mc != null)
                    {
                        return mc;
                    }
                }
            }
            return null;
        }

        internal static bool IsHighlight(Highlight highlight)
        {
            // A null Highlight counts as highlighting being on.
            if (highlight == null || highlight.HighlightQueryArea || highlight.HighlightResult)
                return true;
            return false;
        }
        #endregion
    }
}
