using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace SuperMap.IS.AjaxControls
{
	/// <summary>
	/// ViewEntire 工具按钮控件，用于在客户端生成缩放到地图全幅的按钮。
	/// </summary>
	/// <summary lang="en">
	/// View Entire ToolButton Control,used to generate a ToolButton which is used to scale map to whole map area in client
	/// </summary>
	[DefaultProperty("MapControlID"),
	ToolboxData("<{0}:ViewEntireToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:ViewEntireToolControl>"),
	ToolboxBitmap(typeof(ViewEntireToolControl), "ToolboxBitmap.ViewEntireToolControl.bmp")]
	
	public class ViewEntireToolControl : SuperMap.IS.AjaxControls.BaseOneClickToolControl
	{
		/// <summary>
		/// SuperMap.IS.AjaxControls.ViewEntireToolControl 类的构造函数。
		/// </summary>
		/// <summary lang="en">
		/// Initializes a new instance of the SuperMap.IS.AjaxControls.ViewEntireToolControl class.
		/// </summary>
		public ViewEntireToolControl() : base()
		{
			// These defaults are set in the constructor, so a page that sets ToolTip or
			// InactiveImageUrl in markup overrides them.
			this.ToolTip = "View Entire";	
			
			// The path is relative, so the image must exist under the page's own images folder.
			this.InactiveImageUrl = "images/btn_ViewEntire.gif";

			// The client script picks the action to run by this operation name; changing it breaks
			// the button.
			this.OperationName = "ViewEntire";
		}

	}

}
