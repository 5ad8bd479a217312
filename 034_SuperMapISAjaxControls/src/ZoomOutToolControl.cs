/*
 * Zoom-out button for the map: sets its tooltip, cursor and the client action name that the base
 * class renders into its click script.
 */
using System.Web.UI;
namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// <para type="description">ZoomOutToolControl 控件，缩小按钮控件。</para>
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(AjaxControls.ZoomOutToolControl),"ToolboxBitmap.ZoomOutToolControl.bmp")]
    public class ZoomOutToolControl : BaseMultiClicksToolControl
    {
        public ZoomOutToolControl()
            : base()
        {
            this.ToolTip = "Zoom Out";
            this.CursorUrl = "images/cur_ZoomOut.cur";
            this.ActionName = "SuperMap.IS.ZoomOutAction";
        }
    }
}
