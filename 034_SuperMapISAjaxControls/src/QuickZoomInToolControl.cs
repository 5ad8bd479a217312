using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 快速放大工具控件。
    /// </summary>
    [ToolboxBitmap(typeof(QuickZoomInToolControl), "ToolboxBitmap.QuickZoomInToolControl.bmp")]
    [ToolboxData("<{0}:QuickZoomInToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:QuickZoomInToolControl>"),
    DefaultProperty("MapControlID")]
    public class QuickZoomInToolControl : BaseOneClickToolControl
    {
        public QuickZoomInToolControl()
        {
            this.ToolTip = "Quick Zoom In";
            InactiveImageUrl = "images/btn_QuickZoomIn.gif";
            OperationName = "ZoomIn";
        }
    }
}
