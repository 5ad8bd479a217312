/*
 * Static helpers shared by the web controls. They cover URL-to-path resolution, per-user session
 * storage, the current page's file name, escaping text for JavaScript string literals and a
 * highlight test. The two MapControl lookups walk the control tree in opposite directions. The
 * named lookup climbs from a given control through its ancestors and calls FindControl at each
 * level. The default lookup first climbs to the root and then searches all descendants depth-first
 * for the first MapControl. The session helpers do nothing, or return null, when there is no
 * current HTTP context or the key is empty.
 */
namespace SuperMap.IS.AjaxControls.Utility
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using SuperMap.IS.Utility;

    /// <summary>
    /// <para type="description">WebControl 的工具类，提供 Web Control 开发所需的一些公共方法</para>
    /// </summary>
    public static class WebControlUtility
    {
        #region 内部成员

        /// <summary>
        /// 获取图片生成URL的前缀字符窜
        /// </summary>
        internal static string ImageHandlerPrefix = "ImageHandler.ashx?IU=";

        /// <summary>
        /// 获取正确的路径
        /// </summary>
        /// <param name="control">目标控件</param>
        /// <param name="url">输入请求路径</param>
        /// <returns>返回正确的路径</returns>
        internal static string GetRightPath(System.Web.UI.WebControls.WebControl control, string url)
        {
            // Delegates with conversion turned off, so a relative URL is returned exactly as
            // given.
            return GetRightPath(control, url, false);  
        }

        internal static string GetRightPath(System.Web.UI.WebControls.WebControl control, string url, bool bConvertToAbsolute)
        {
            // An empty URL short-circuits to an empty result before any parsing.
            if (url.Length == 0)
                return string.Empty;

            string uri = string.Empty;
            Uri parsedOldUri = null;
            // A colon anywhere is taken as the mark of an absolute URI: "images/a.png" stays
            // relative, while a scheme-qualified URL is parsed below.
            if (!url.Contains(":"))
            {
                uri = url;
                //bConvertToAbsolute:true 转为物理路径 除SceneLayer其他地方不需要转物理路径
                if (bConvertToAbsolute)
                {
                    // MapPath turns the virtual path into a physical server file path, so this
                    // branch needs the control to be placed on a page.
                    uri = control.Page.Server.MapPath(url);
                }
            }
            else
            {
                parsedOldUri = new Uri(url);
                // Only the path part of the URI is kept, which drops the scheme, host, port, query
                // and fragment; the conversion flag has no effect on this branch.
                uri =  parsedOldUri.AbsolutePath;
            }
            
            return uri; 
        }

        /// <summary>
        /// <para type="description">从Session中获取相应key的变量</para>
        /// <para type="description">可以在同一用户的页面之间共享</para>
        ///	</summary>
        /// <param name="key">
        /// <para type="argument">string</para>
        /// <para type="description">变量名</para>
        ///	</param>
        public static object GetSessionFromSessionKey(string key)
        {
            // Without a request context or with a null or empty key, the read yields null rather
            // than touching Session.
            if(System.Web.HttpContext.Current != null &&
                key != null && key.Length > 0)
            {
                return HttpContext.Current.Session[key];
            }

            return null;
        }

        /// <summary>
        /// <para type="description">根据相应key的值保存到Session中</para>
        /// <para type="description">可以在同一用户的页面之间共享</para>
        ///	</summary>
        /// <param name="key">
        /// <para type="argument">string</para>
        /// <para type="description">变量名</para>
        ///	</param>
        /// <param name="value">
        ///	<para type="argument">object</para>
        /// <para type="description">变量的实际值</para>
        /// </param>
        public static void SaveSessionBySessionKey(string key, object value)
        {
            if (System.Web.HttpContext.Current != null &&
                key != null && key.Length > 0)
            {
                // Under the same conditions as the read, a write is skipped silently and the value
                // is not stored.
                HttpContext.Current.Session[key] = value;
            }
        }

        /// <summary>
        /// <para type="description">根据指定控件获取Web窗体名称（不包含扩展名）</para>
        /// <para type="description">如果指定控件为null返回null</para>
        /// </summary>
        /// <param name="control">
        /// <para type="argument">WebControl</para>
        /// <para type="description">控件所在的容器</para>
        /// </param>
        /// <returns>string</returns>
        public static string GetWebFormFileNameWithExt(WebControl control)
        {
            if (control == null)
            {
                return null;
            }

            // FilePath is the virtual path of the current request, for example
            // "/app/maps/View.aspx".
            string relativePath = control.Page.Request.FilePath;
            if (relativePath == null)
            {
                return null;
            }

            // Taking the text after the last slash turns "/app/maps/View.aspx" into "View.aspx".
            string pagePathName = relativePath.Substring(relativePath.LastIndexOf('/') + 1);
            if (pagePathName == null)
            {
                return null;
            }

            // Cutting at the last dot turns "View.aspx" into "View", and "a.b.aspx" into "a.b".
            return pagePathName.Substring(0, pagePathName.LastIndexOf('.'));
        }

        /// <summary>
        /// 根据指定名称和控件，查找相应的MapControl控件
        /// </summary>
        /// <param name="mapControlID">MapControl控件的名称</param>
        /// <param name="control">控件实例</param>
        /// <returns>返回相应的MapControl控件</returns>
        public static MapControl FindMapControl(string mapControlID, Control control)
        {
            if (mapControlID == null || mapControlID.Length == 0 || control == null)
            {
                return null;
            }
            // The search widens one level at a time, because FindControl only searches within a
            // naming container. A tool inside a user control can therefore still reach a map
            // placed directly on the page.
            for (Control parent = control; parent != null; parent = parent.Parent)
            {
                Control findControl = parent.FindControl(mapControlID);
                if (findControl != null)
                {
                    // The first control with this ID ends the search even if it is not a
                    // MapControl, and in that case the result is null.
                    return findControl as MapControl;
                }
            }
            return null;
        }

        /// <summary>
        /// 找到Page中的默认的MapControl
        /// </summary>
        /// <param name="control">任何一个控件</param>
        /// <returns>返回找到的MapControl，未找到时返回null</returns>
        public static MapControl FindDefaultMapControl(Control control)
        {
            if (control == null)
            {
                return null;
            }
            Control rootControl = control;
            // Climbing to the topmost ancestor lets the search cover the whole page, whichever
            // control was passed in.
            while (rootControl.Parent != null)
            {
                rootControl = rootControl.Parent;
            }
            return FindDefaultMapControlResc(rootControl.Controls);
        }

        /// <summary>
        /// 递归查找MapControl
        /// </summary>
        private static MapControl FindDefaultMapControlResc(ControlCollection controls)
        {
            // Each control is tested before its children are searched, so the first MapControl in
            // tree order wins, and maps nested inside another MapControl are never reached.
            foreach (Control c in controls)
            {
                if(c is MapControl)
                {
                    return (MapControl)c;
                }
                else
                {
                    if (c.Controls != null)
                    {
                        MapControl mp = FindDefaultMapControlResc(c.Controls);
                        if (mp != null)
                        {
                            return mp;
                        }
                    }
                }
            }
            return null;
        }

		/// <summary>
		/// 将字符串中的单引号和双引号转义，以便用于JavaScript文本。
		/// </summary>
		/// <param name="str">待处理的字符串</param>
		/// <returns>处理后的字符串。</returns>
		public static string EncodeJavascriptText(string str)
		{
			// Backslashes are escaped first so the backslashes added for quotes are not doubled;
			// for example a'b\c becomes a\'b\\c.
			str = str.Replace("\\", "\\\\");
			str = str.Replace("\"", "\\\"");
			str = str.Replace("'", "\\'");
			return str;
		}

        internal static bool IsHighlight(Highlight highlight)
        {
            // A null highlight counts as highlighted, as does either flag being true; the result
            // is false only when both flags are false.
            if (highlight == null ||
                highlight.HighlightQueryArea == true ||
                highlight.HighlightResult == true)
            {
                return true;
            }
            return false;

        }

        #endregion
    }
}
