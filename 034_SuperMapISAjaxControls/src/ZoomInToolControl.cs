using System.Web.UI;
namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// <para type="description">ZoomInToolControl 控件，放大按钮控件。</para>
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(AjaxControls.ZoomInToolControl), "ToolboxBitmap.ZoomInToolControl.bmp")]
    public class ZoomInToolControl : BaseMultiClicksToolControl
    {
        public ZoomInToolControl()
            : base()
        {
            this.ToolTip = "Zoom In";
            this.CursorUrl = "images/cur_ZoomIn.cur";
            this.ActionName = "SuperMap.IS.ZoomInAction";
        }
    }
}
