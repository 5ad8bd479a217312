/*
 * Area-measuring tool button: the constructor sets the tooltip, the cursor file and the action
 * name "MEASUREAREA", which the base class writes into its client click script.
 */
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls
{
    [ToolboxBitmap(typeof(AreaToolControl), "ToolboxBitmap.AreaToolControl.bmp")]
    public class AreaToolControl : BaseMultiClicksToolControl
    {
        public AreaToolControl()
        {
            this.ToolTip = "Measure Area";
            this.CursorUrl = "images/cur_MEASUREAREA.cur";
            this.inheritActionName = "MEASUREAREA";
        }
    }
}
