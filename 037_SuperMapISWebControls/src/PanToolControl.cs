/*
 * Pan tool button: the constructor sets the tooltip, the cursor file and the action name "PAN",
 * which the base class renders into its client click script.
 */
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls
{
    [ToolboxBitmap(typeof(PanToolControl), "ToolboxBitmap.PanToolControl.bmp")]
    public class PanToolControl : BaseMultiClicksToolControl
    {
        public PanToolControl()
        {
            this.ToolTip = "Pan";
            this.CursorUrl = "images/cur_Pan.cur";
            this.inheritActionName = "PAN";

        }
    }
}
