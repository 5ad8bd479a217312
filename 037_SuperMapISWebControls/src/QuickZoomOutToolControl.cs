/*
 * One-click button that zooms its map by a configurable ratio on each server click.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperMap.IS.WebControls.Design;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 其功能是进行快速缩小查询。
    /// </summary>
    [ToolboxData("<{0}:QuickZoomOutToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:QuickZoomOutToolControl>")]
    [ToolboxBitmap(typeof(QuickZoomOutToolControl), "ToolboxBitmap.QuickZoomOutToolControl.bmp")]
    [DefaultProperty("MapControlID")]
    public class QuickZoomOutToolControl : BaseOneClickToolControl
    {
        #region 自定义属性

        [DefaultValue(0.5f)]
        public double ZoomRatio
        {
            get
            {
                object o = this.ViewState["ZoomRatio"];
                if (o != null) return (double)o;
                return 0.5;
            }
            set
            {
                // Values outside the open range from 0 to 1 are ignored without error, so setting
                // 0, 1 or 1.5 leaves the earlier value or the default 0.5 in place.
                if (value <= 0 || value >= 1) return;
                this.ViewState["ZoomRatio"] = value;
            }
        }

        #endregion

        public QuickZoomOutToolControl()
            : base()
        {
            this.ToolTip = "Quick Zoom Out";
            this.ImageUrl="images/btn_QuickZoomOut.gif";
        }

        protected override void Execute()
        {
            // The base OnLoad has already resolved mapControl or thrown, so the map is set when
            // the click runs.
            this.mapControl.Zoom(this.ZoomRatio);
        }

    }
}
