/*
 * Sets up a toolbar tool by giving three inherited properties fixed starting values; everything
 * else it does comes from BaseMultiClicksToolControl.
 */
using System.Web.UI;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.IS.Utility;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.Web.UI.HtmlControls;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    ///  使用该控件，可以进行移动地图。
    /// </summary>
    [ToolboxBitmap(typeof(PanToolControl), "ToolboxBitmap.PanToolControl.bmp")]
    public class PanToolControl : BaseMultiClicksToolControl
    {
        /// <summary>
        /// 构造PanToolControl类的一个实例。
        /// </summary>
        public PanToolControl()
        {
            // These are only defaults: ASP.NET applies markup attributes after the constructor
            // runs, so a page can still replace them.
            this.ToolTip = "Pan";
            this.CursorUrl = "images/cur_Pan.cur";
            this.ActionName = "SuperMap.IS.PanAction";
        }
    }
}
