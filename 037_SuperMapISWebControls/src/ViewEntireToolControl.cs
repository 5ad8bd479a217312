/*
 * One-click button whose Execute calls ViewEntire on the map control held by the one-click base
 * class; the constructor only sets its tooltip and image URL.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls
{
    [ToolboxData("<{0}:ViewEntireToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:ViewEntireToolControl>")]
    [ToolboxBitmap(typeof(ViewEntireToolControl), "ToolboxBitmap.ViewEntireToolControl.bmp")]
    [DefaultProperty("MapControlID")]
    public class ViewEntireToolControl : BaseOneClickToolControl
    {
        public ViewEntireToolControl()
        {
            this.ToolTip = "View Entire";
            this.ImageUrl = "images/btn_ViewEntire.gif";
        }

        protected override void Execute()
        {
            mapControl.ViewEntire();
        }
    }
}
