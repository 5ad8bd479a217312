/*
 * One-click zoom-in button that calls Zoom on the map control with ZoomRatio. ZoomRatio defaults
 * to 2 and accepts only values above 1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls
{
    [ToolboxBitmap(typeof(QuickZoomInToolControl), "ToolboxBitmap.QuickZoomInToolControl.bmp")]
    [DefaultProperty("MapControlID")]
    [ToolboxData("<{0}:QuickZoomInToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:QuickZoomInToolControl>")]
    public class QuickZoomInToolControl : BaseOneClickToolControl
    {
        public QuickZoomInToolControl()
        {
            this.ToolTip = "Quick Zoom In";
            this.ImageUrl = "images/btn_QuickZoomIn.gif";
        }

        [DefaultValue(2f)]
        public double ZoomRatio
        {
            get
            {
                object zr = ViewState["ZoomRatio"];
                if (zr != null)
                {
                    // A stored ratio is returned as is; with nothing in ViewState, the default of
                    // 2 applies.
                    return (double)zr;
                }
                return 2;
            }
            set
            {
                // Values of 1 or less are ignored without error, so the previous ratio, or 2,
                // stays in effect. For example, setting 0.5 leaves 2.
                if (value <= 1)
                {//放大系数必须比1大
                    return;
                }
                ViewState["ZoomRatio"] = value;
            }
        }

        protected override void Execute()
        {
            mapControl.Zoom(ZoomRatio);
        }
    }
}
