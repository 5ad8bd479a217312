/*
 * One-click button that moves its map back to the previous view when it is clicked on the server.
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
    /// 其功能是视图返回到前一视图。
    /// </summary>
    [ToolboxData("<{0}:ViewPreviousToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:ViewPreviousToolControl>")]
    [ToolboxBitmap(typeof(ViewPreviousToolControl), "ToolboxBitmap.ViewPreviousToolControl.bmp")]
    [DefaultProperty("MapControlID")]
    public class ViewPreviousToolControl : BaseOneClickToolControl
    {
        public ViewPreviousToolControl()
            : base()
        {
            this.ToolTip = "View Previous Map";
            this.ImageUrl = "images/btn_ViewPrevious.gif";
        }

        protected override void Execute()
        {
            // Relies on the base OnLoad having resolved mapControl, because that step throws
            // earlier when no map exists.
            this.mapControl.ViewPrevious();
        }
    }
}
