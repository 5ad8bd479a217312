/*
 * Distance-measuring tool button: the constructor sets the tooltip, the cursor file and the action
 * name "MEASUREDIS", which the base class writes into its client click script.
 */
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.IS.WebControls
{
    [ToolboxBitmap(typeof(DistanceToolControl), "ToolboxBitmap.DistanceToolControl.bmp")]
    public class DistanceToolControl : BaseMultiClicksToolControl
    {
        public DistanceToolControl()
        {
            this.ToolTip = "Measure Distance";
            this.CursorUrl = "images/cur_MEASUREDIS.cur";
            this.inheritActionName = "MEASUREDIS";
        }
    }
}
