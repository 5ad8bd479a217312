/*
 * Renders a clickable image that calls the client script function SMISPrintMap, which prints a
 * target map. It passes the map's client ID, the page's base type name, the print page URL, the
 * map URL and the image handler's enabled flag. The target map comes from the control's own
 * MapControlID, or from the parent toolbar's MapControlID when the parent is a ToolbarControl.
 * OnLoad finds the map control and checks PrintToPage. RenderBeginTag reads that map control, so
 * outside design mode OnLoad must run first.
 */
using System;
using SuperMap.IS.WebControls.Utility;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Drawing;
using SuperMap.IS.Utility;

namespace SuperMap.IS.WebControls {
	[DefaultProperty("MapControlID"),
	Designer("SuperMap.IS.WebControls.Design.PrintToolControlDesigner"),
	ToolboxBitmap(typeof(PrintToolControl), "ToolboxBitmap.PrintToolControl.bmp"),
	ToolboxData("<{0}:PrintToolControl runat=\"server\" Width=\"24px\" Height=\"22px\" MapControlID=\"\"></{0}:PrintToolControl>")]
	public class PrintToolControl : System.Web.UI.WebControls.Image, IBaseControl
	{
		private string _mapControlID;
		private MapControl _mapControl;
		private bool _isWithinToolbarControl;//标识该按钮是否位于工具条内
		private ToolbarControl _toolbarControl;
		private string _toolbarControlID;

		public PrintToolControl()
		{
			this.ToolTip = "Print Map";
			this.ImageUrl = "images/btn_Print.gif";
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(MapControlTypeConverter)),
		LocalizedDescription("PrintToolControl_Des_MapControlID")]
		public string MapControlID {
			get {
				// Reading IsWithinToolbarControl also caches _toolbarControl, which the next line
				// uses, so the check must come before the toolbar is read.
				if (this.IsWithinToolbarControl)
				{//如果本控件位于工具条当中
					return this._toolbarControl.MapControlID;//则将工具条的MapControlID作为当前控件所作用的MapControlID
				}
				else//否则
				{//那么返回本控件的MapControlID属性值
					return this._mapControlID;//返回保存MapControlID的变量
				}
			}
			set {
				// Inside a toolbar the toolbar owns the ID, so assigning it here throws
				// InvalidOperationException instead of being silently ignored.
				if (!IsWithinToolbarControl) //如果该控件不是PiloteControls工具条子控件
				{ 
					this._mapControlID = value;//那么将该属性值保存到相应变量
				}
				else//否则
				{//表明该状态下，该属性无法进行设置
					throw new InvalidOperationException(WebControlUtility.TextResources.GetString("PrintToolControl_Des_setMapCtrlID"));
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public MapControl MapControl {
			get {
				return this._mapControl;
			}
		}

		/// <summary>
		/// 打印的页面
		/// </summary>
		[DefaultValue("Print.aspx"),
			LocalizedDescription("PrintToolControl_Des_PrintToPage")]
		public string PrintToPage {
			get {
				// The ViewState entry is null until a value is set, so the getter falls back to
				// "Print.aspx". An empty string that is set explicitly is returned as is, and
				// OnLoad rejects it.
				string page = (string)this.ViewState["PrintToPage"];
				if (page != null)
				{
					return page;
				}
				return "Print.aspx";
			}
			set {
				this.ViewState["PrintToPage"] = value;
			}
		}

		[DefaultValue("images/btn_Print.gif")]
		public override string ImageUrl {
			get {
				return base.ImageUrl;
			}
			set {
				base.ImageUrl = value;
			}
		}

		/// <summary>
		/// 获取一个布尔值，该布尔值标识当前控件是否位于PilotControls工具条内
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public bool IsWithinToolbarControl {
			get {
				// The parent is checked on every read, so a control moved into or out of a toolbar
				// is seen at once. The cached toolbar fields are reset when it is outside one.
				if (this.Parent is ToolbarControl)
				{//如果父级对象是「PilotControls工具条」
					this._isWithinToolbarControl = true;//则表明本控件位于「PilotControls工具条」中
					this._toolbarControl = this.Parent as ToolbarControl;//则将保存上述「工具条」的变量设置为对应的「工具条」控件
					this._toolbarControlID = this.Parent.ID;//则将保存上述「工具条」的ID的变量设置为对应的「工具条」控件的ID
				}
				else
				{//否则
					this._isWithinToolbarControl = false;//表明本控件不在「PilotControls工具条」的范围之内
					this._toolbarControl = null;
					this._toolbarControlID = string.Empty;
				}
				return this._isWithinToolbarControl;//返回相应的布尔值
			}
		}

		/// <summary>
		/// 加载控件
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			// The map is looked up by ID first and then, if that fails, as the page's default map
			// control. If both fail, an ArgumentException names MapControlID.
			if (this.MapControlID != null)//进行获取控件对象有效性验证，以避免在查找过程中出错
				this._mapControl = WebControlUtility.FindMapControl(this.MapControlID, this);
			if (this._mapControl == null) {
				this._mapControl = WebControlUtility.FindDefaultMapControl(this);//那么根据更大范围查找MapControl默认控件的对象
			}
			//如果仍然没有找到对应的控件，则抛出异常，进行提示
			if (this._mapControl == null)
			{
				throw new System.ArgumentException(string.Format(this.ID + WebControlUtility.TextResources.GetString("PrintToolControl_Des_invalidMapCtrlID"),this.MapControlID == null ? "null" : this.MapControlID), "MapControlID");
			}
			// The getter never returns null, so in practice only an explicitly set empty string
			// fails this check.
			if (this.PrintToPage == null ||(this.PrintToPage.Length == 0))
			{
				throw new System.ArgumentException(string.Format(this.ID + WebControlUtility.TextResources.GetString("PrintToolControl_Des_invalidPrintToPage"), this.PrintToPage == null ? "null" : this.PrintToPage), "PrintToPage");
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// 渲染控件标签的开始部分
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderBeginTag(HtmlTextWriter writer) {
			if (!this.DesignMode) {
				// The name of the page class's base type is sent to the script as its second
				// argument.
				string inherit=this.Page.GetType().BaseType.ToString();
				// Each value is placed inside single quotes. For example, the last argument
				// becomes 'True' or 'False', from the bool's ToString.
				string onClick = string.Format("SMISPrintMap('{0}', '{1}', '{2}', '{3}', '{4}')",
					this._mapControl.ClientID,
					inherit,
					this.PrintToPage,
					this._mapControl.MapUrl,
					this._mapControl.ImageHandler.Enabled);
				writer.AddAttribute(HtmlTextWriterAttribute.Onclick, onClick);
				writer.AddStyleAttribute("cursor", "hand");
			}
			// The base class writes the img tag with any attributes added above. In design mode it
			// renders a plain image with no click handler.
			base.RenderBeginTag(writer);
		}
	}
}
