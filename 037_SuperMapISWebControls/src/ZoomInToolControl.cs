/*
 * Zoom-in tool that sets the tooltip, the cursor image and the action name "ZOOMIN" on its
 * multi-click tool base class, which does the rest.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls {
	[ToolboxBitmap(typeof(ZoomInToolControl), "ToolboxBitmap.ZoomInToolControl.bmp")]
	public class ZoomInToolControl : BaseMultiClicksToolControl {
		/// <summary>
		/// 构造函数
		/// </summary>
		public ZoomInToolControl() {
			this.ToolTip = "Zoom In";
			this.CursorUrl = "images/cur_ZoomIn.cur";
			this.inheritActionName = "ZOOMIN";
		}
	}
}
