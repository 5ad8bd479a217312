/*
 * Defines a map tool for zooming out that builds on BaseMultiClicksToolControl and sets only its
 * tooltip, its cursor image and the inherited action name ZOOMOUT.
 */
using System.Drawing.Design;
using System.Web.UI;
using System.Drawing;
using System.Xml.Serialization;
using System.Security.Principal;
using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.WebControls.Design;
using SuperMap.IS.Utility;
using System.Web;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 缩小地图的地图操作功能控件。
    /// </summary>
    [ToolboxBitmap(typeof(ZoomOutToolControl), "ToolboxBitmap.ZoomOutToolControl.bmp")]
    public class ZoomOutToolControl :BaseMultiClicksToolControl
    {
        /// <summary>
        /// ZoomOutToolControl的构造函数。
        /// </summary>
        public ZoomOutToolControl()
        {
            this.ToolTip = "Zoom Out";
            // The cursor path is relative, like the busy image path, and is resolved against the
            // page that hosts the control.
            this.CursorUrl = "images/cur_ZoomOut.cur";
            // The action name is written to an inherited field rather than a property; the base
            // class decides how it is used.
            this.inheritActionName = "ZOOMOUT";
        }
    }
}
