/*
 * One-click button that moves its map forward to the next view when it is clicked on the server.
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
    /// 其功能是视图前进到后一视图。
    /// </summary>
    [ToolboxData("<{0}:ViewNextToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:ViewNextToolControl>")]
    [ToolboxBitmap(typeof(ViewNextToolControl), "ToolboxBitmap.ViewNextToolControl.bmp")]
    [DefaultProperty("MapControlID")]
    public class ViewNextToolControl : BaseOneClickToolControl
    {
        public ViewNextToolControl()
            : base()
        {
            this.ToolTip = "View Next Map";
            this.ImageUrl = "images/btn_ViewNext.gif";
        }

        protected override void Execute()
        {
            // Relies on the base OnLoad having resolved mapControl, because that step throws
            // earlier when no map exists.
            this.mapControl.ViewNext();
        }
    }
}
