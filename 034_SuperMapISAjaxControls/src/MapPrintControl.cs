/*
 * Renders a printable map page. OnLoad reads the map image URL, map name, scale and source page
 * from the request and derives the layout sizes. Rendering then writes either a bare img element
 * or a bordered table holding the title, subtitle, map image, scale text and intro. Rendering also
 * registers a window-resize script, two empty hidden fields and a startup call to SMISGetMapParam.
 * On a later postback, PrintMapParam reads the posted hidden-field values and combines them with
 * the scale and name captured in OnLoad, so it is meaningful only after OnLoad on such a postback.
 */
using System.Web.UI;using System.Globalization;using SuperMap.IS.Utility;using SuperMap.IS.Web;
using System;using System.Web.UI.WebControls;using System.Drawing;using System.Drawing.Imaging;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using SuperMap.IS.AjaxControls.Utility;

namespace SuperMap.IS.AjaxControls
{
    [ToolboxData("<{0}:MapPrintControl runat=\"server\" Height=\"410px\" Width=\"590px\"></{0}:MapPrintControl>"),
        Designer("SuperMap.IS.AjaxControls.Design.MapPrintControlDesigner"),
        ToolboxBitmap(typeof(MapPrintControl), "ToolboxBitmap.MapPrintControl.bmp")]
    public class MapPrintControl : WebControl
    {
        /// <summary>
        /// 服务器地图控件所在的页面
        /// </summary>
        private string mapControlPage = String.Empty;
        /// <summary>
        /// Pixel margins taken off the control size to get the map size in the framed layout: left
        /// plus right is 40 and top plus bottom is 100.
        /// </summary>
        private System.Web.UI.WebControls.Unit marginLeft = new System.Web.UI.WebControls.Unit(20);
        private System.Web.UI.WebControls.Unit marginRight = new System.Web.UI.WebControls.Unit(20);
        private System.Web.UI.WebControls.Unit marginTop = new System.Web.UI.WebControls.Unit(60);
        private System.Web.UI.WebControls.Unit marginBottom = new System.Web.UI.WebControls.Unit(40);
        //
        //图片
        //
        private const string imgID = "imgMap";

        /// <summary>
        /// 控件显示的地图图象的产生方式，通过TcpMap Server/通过其他http资源
        /// </summary>
        private bool imageHandlerEnabled;

        private SuperMap.IS.Utility.MapImage mapImage;

        /// <summary>
        /// 用户要显示的地图
        /// </summary>
        private SuperMap.IS.Web.TcpMap tcpMap;

        /// <summary>
        /// Div容器的尺寸
        /// </summary>
        private System.Web.UI.WebControls.Unit divWidth, divHeight;

        /// <summary>
        /// 地图图象的尺寸
        /// </summary>
        private System.Web.UI.WebControls.Unit mapWidth, mapHeight;


        //
        // Fields
        //
        /// <summary>
        /// 地图图象的URL地址，相对路径
        /// </summary>
        private string mapUrl;

        private double mapScale;
        private string mapName;
        private MapControl _mapControl;
        //
        // Properties
        //

        /// <summary>
        /// 获取用于访问指定 <see cref="T:System.Web.UI.WebControls.WebControl"/>
        /// 控件的 <see cref="T:System.Web.UI.HtmlTextWriterTag"/>值。 
        /// </summary>
        /// <value></value>
        /// <returns>
        /// <see cref="P:System.Web.UI.WebControls.WebControl.TagKey"/> 属性。
        /// </returns>
		protected override HtmlTextWriterTag TagKey
        {
            get
            {
                // In image-only mode the control itself becomes the img element and
                // AddAttributesToRender gives it its src. Otherwise the WebControl default wrapper
                // tag holds the framed markup.
                if (IsShowImageOnly)
                {
                    //图片输出模式下，父类的基本内容将不在显示
                    return HtmlTextWriterTag.Img;
                }

                return base.TagKey;
            }
        }

        #region 公共属性

        /// <summary>
        /// 获取或设置支持客户端地图打印的服务器地图控件的页面。
        /// </summary>
        /// <value>
        /// 默认情况下的值是空字符串。
        /// </value>
        [
        Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
        LocalizedDescription("MapPrintControl_Des_MapControlPage")
        ]
        public string MapControlPage
        {
            get
            {
                return mapControlPage;
            }
        }

        /// <summary>
        /// 控件显示的地图图象的产生方式，通过TcpMap Server/通过其他http资源
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool ImageHandlerEnabled
        {
            get
            {
                return imageHandlerEnabled;
            }
        }

        /// <summary>
        /// 输出地图的URL
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string PrintMapUrl
        {
            get
            {
                // Empty when the request carried no Url. With the image handler enabled, the
                // relative URL is prefixed, so Url=x.png yields
                // WebControlUtility.ImageHandlerPrefix followed by x.png.
                if (mapUrl != null && mapUrl.Length > 0)
                {
                    if (ImageHandlerEnabled)
                    {
                        return WebControlUtility.ImageHandlerPrefix + mapUrl;
                    }

                    return mapUrl;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// 打印产生的地图
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public SuperMap.IS.Utility.MapParam PrintMapParam
        {
            get
            {
                //初始化地图参数
                string serializeString = this.Context.Request.Form["hiddenLayersInfo"];
                // The layer list arrives as a serialized JavaScript array in the hidden field
                // registered during rendering. Each entry is converted to the server Layer type,
                // keeping its position.
                JavaScript.Layer[] objLayers =
                    Internal.AjaxPro.JavaScriptDeserializer.Deserialize(
                    serializeString, typeof(JavaScript.Layer[])) as JavaScript.Layer[];
                SuperMap.IS.Utility.Layer[] layers = new SuperMap.IS.Utility.Layer[objLayers.Length];
                for (int i = 0; i < objLayers.Length; i++)
                {
                    layers[i] = JavaScript.Layer.ConvertTo(objLayers[i]);
                }

                SuperMap.IS.Utility.MapParam mapPara = new SuperMap.IS.Utility.MapParam();
                mapPara.Layers = layers;
                // Scale and name are the request values captured in OnLoad, not posted form data.
                mapPara.MapScale = mapScale;
                mapPara.MapName = mapName;
                //初始化地图参数
                string serializeParamString = this.Context.Request.Form["hiddenMapParamInfo"];
                JavaScript.MapParam jsMapParam =
                    Internal.AjaxPro.JavaScriptDeserializer.Deserialize(
                    serializeParamString, typeof(JavaScript.MapParam)) as JavaScript.MapParam;
                #region 初始化地图属性
                //初始化地图属性
                mapPara.Center = JavaScript.MapCoord.ConvertTo(jsMapParam.center);
                // Center, viewer rectangle and view bounds come from the second hidden field. Both
                // hidden fields must carry posted data for this request, because their
                // deserialized objects are used directly.
                mapPara.Viewer = JavaScript.PixelRect.ConvertTo(jsMapParam.viewer);
                mapPara.ViewBounds = JavaScript.MapRect.ConvertTo(jsMapParam.viewBounds);
                return mapPara;
                #endregion
            }
        }

        /// <summary>
        /// 控件是否以图片方式显示，如果设为真，控件将不会包含报表样式及其他说明文字
        /// </summary>
        [DefaultValue(false), LocalizedDescription("MapPrintControl_Des_IsShowImageOnly")]
        public bool IsShowImageOnly
        {
            get
            {
                object o = ViewState["IsShowImageOnly"];

                // No ViewState entry means the property was never set, so the framed layout is the
                // default.
                return o != null ? (bool)o : false;
            }
            set
            {
                ViewState["IsShowImageOnly"] = value;
            }
        }
        
        /// <summary>
        /// 打印的标题----或者是控件是否是图片输出模式控件的标题。
        /// </summary>
        [LocalizedDescription("MapPrintControl_Des_Title")]
        public string Title
        {
            get
            {
                string strTitle = (string)ViewState["Title"];

                // Text properties read as an empty string when unset, never null. Subtitle and
                // Intro follow the same rule.
                return strTitle != null ? strTitle : String.Empty;
            }
            set
            {
                ViewState["Title"] = value;
            }
        }

        /// <summary>
        /// 控件是否是图片输出模式控件的子标题
        /// </summary>
        [LocalizedDescription("MapPrintControl_Des_Subtitle")]
        public string Subtitle
        {
            get
            {
                string strSubtitle = (string)ViewState["Subtitle"];

                return strSubtitle != null ? strSubtitle : String.Empty;
            }
            set
            {
                ViewState["Subtitle"] = value;
            }
        }

        /// <summary>
        /// 控件是否是图片输出模式控件的介绍
        /// </summary>
        [LocalizedDescription("MapPrintControl_Des_Intro")]
        public string Intro
        {
            get
            {
                string strIntro = (string)ViewState["Intro"];

                return strIntro != null ? strIntro : String.Empty;
            }
            set
            {
                ViewState["Intro"] = value;
            }
        }
        #endregion

        //
        // Event handlers
        //
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SMISGetMapParam builds MapRect and MapCoord of SuperMap.IS.Type.js, which registers its namespace through AtlasCompat.
            foreach (string strScriptPath in new string[] { "AtlasCompat_0.08.js", "SuperMap.IS.Type.js" }) { Page.ClientScript.RegisterClientScriptInclude(strScriptPath, "scripts/" + strScriptPath); }
            string strAJAXUtilityPath = "SuperMap.IS.Utility.js";
            string strAJAXUtilityUrl = String.Format(CultureInfo.InvariantCulture, "scripts/{0}", strAJAXUtilityPath);
            if (!Page.ClientScript.IsClientScriptBlockRegistered(strAJAXUtilityPath)){Page.ClientScript.RegisterClientScriptInclude(strAJAXUtilityPath, strAJAXUtilityUrl);}

            //Url为请求的reauest uRl
            mapUrl = Page.Request.QueryString["Url"]; //加载时的URL（地图）
            // The Request indexer searches the query string, form, cookies and server variables in
            // turn. MapName and MapScale can therefore come from a posted form, while Url and
            // MapControlPage are read from the query string only.
            mapName = Page.Request["MapName"];
            // MapScale must be present and parse as an invariant-culture number such as 0.0005.
            // Otherwise double.Parse throws and the load fails.
            mapScale = double.Parse(Page.Request["MapScale"], NumberFormatInfo.InvariantInfo);
            mapControlPage = Page.Request.QueryString["MapControlPage"];

            string resultString = Page.Request.QueryString["ImageHandlerEnabled"];

            // A missing or unparsable value leaves the flag false. bool.Parse accepts true or
            // false in any letter case.
            if (resultString != null && resultString.Length > 0)
            {
                try
                {
                    this.imageHandlerEnabled = bool.Parse(resultString);
                }
                catch
                {
                }
            }

            // The source page is required, and without it loading stops with
            // ArgumentNullException.
            if (MapControlPage == null || MapControlPage.Length == 0)
            {
                throw new ArgumentNullException("MapControlPage", Resources.MapPrintControl_Des_MapCtrlPage);
            }

            // Sizes are raised to at least 50 before the layout is derived. For example, a Width
            // of 30 becomes 50, which makes the framed div 45 wide and the map 10 wide.
            if (this.Width.Value < 50)
            {
                this.Width = 50;
            }

            if (this.Height.Value < 50)
            {
                this.Height = 50;
            }

            // Worked example with the toolbox size 590x410: the div is 585x405 and the map is
            // 550x310. The new Units are pixels whatever unit the control uses.
            if (!IsShowImageOnly)
            {
                //div的大小要小于控件自身的大小，使div可以在父容器里显示
                //父容器显示滚动条时，div不会随着挤在一边
                this.divWidth = new Unit(this.Width.Value - 5);
                this.divHeight = new Unit(Height.Value - 5);

                //地图的显示大小等于控件自身的值，还要去掉四个边距
                this.mapWidth = new Unit(this.Width.Value - (this.marginLeft.Value + this.marginRight.Value));
                this.mapHeight = new Unit(this.Height.Value - (this.marginTop.Value + this.marginBottom.Value));
            }
            else
            {
                // Image-only mode uses the control size unchanged for both the div and the map.
                this.divWidth = this.mapWidth = this.Width;
                this.divHeight = this.mapHeight = this.Height;
            }
        }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
            // The ID is replaced before attributes are written, so the rendered id is built from
            // imgMap whatever ID the page gave.
            this.ID = MapPrintControl.imgID;
            base.AddAttributesToRender(writer);
            if (IsShowImageOnly)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, this.PrintMapUrl);
            }
		}

        protected override void RenderContents(HtmlTextWriter writer)
        {
            try
            {
                if (!IsShowImageOnly)
                {
                    //用此控件的输出
                    #region 显示的输出样式

                    writer.WriteLine("\t<object id=\"WebBrowser1\" height=\"0px\" width=\"0px\" classid=\"CLSID:8856F961-340A-11D0-A96B-00C04FD705A2\" ></object> ");
                    // Invariant formatting keeps the style as 585px regardless of the server
                    // culture.
                    writer.WriteLine("\t<div style=\"border: black thin solid; width: " +
                        this.divWidth.ToString(NumberFormatInfo.InvariantInfo) + "; height: " +
                        this.divHeight.ToString(NumberFormatInfo.InvariantInfo) + "\">");
                    writer.WriteLine("\t\t<table border=0 width=\"96%\" cellspacing=0 cellpadding=0 align=center>");
                    writer.WriteLine("\t\t\t<tr><td height=10></td></tr>");

                    // With no title set, the HTML-encoded map name is assigned to Title and shown
                    // instead.
                    if (Title == null || Title.Length == 0)
                    {
                        Title = System.Web.HttpUtility.HtmlEncode(mapName);
                    }

                    writer.WriteLine("\t\t\t<tr><td align=\"center\" valign=\"middle\">");
                    //主题
                    writer.WriteLine("\t\t\t\t<span id=\"lblMapName\" class=\"title\" style=\"font-weight:bold; text-align:center;\">" + Title + "</span> ");
                    writer.WriteLine("\t\t\t</td></tr>");

                    // The subtitle row is written only for non-empty text.
                    if (Subtitle != null && Subtitle.Length > 0)
                    {
                        writer.WriteLine("\t\t\t<tr><td>");

                        writer.WriteLine("\t\t\t\t<span style=\"border-width:thin; display:block; z-index:109; top:48px; height:20px; width:100%; text-align:right\">" + Subtitle + "</span> ");
                        writer.WriteLine("\t\t\t</td></tr>");
                    }

                    writer.WriteLine("\t\t\t<tr><td align=\"center\">");

                    //地图的加载是从图像处理程序中获取的，URL每次都不一样
                    writer.WriteLine("\t\t\t\t<img id=\"imgMap\" src=\"" + System.Web.HttpUtility.HtmlAttributeEncode(this.PrintMapUrl) + "\" border=\"0\" style=\"\" />");
                    writer.WriteLine("\t\t\t</td></tr>");

                    writer.WriteLine("\t\t\t<tr><td height=10></td></tr>");

                    //地图的比例尺
                    writer.WriteLine("\t\t\t<tr><td>");
                    // The field holds the scale as a fraction, and its reciprocal is truncated to
                    // an int denominator. A reciprocal of 2500.9 prints 1:2500. This local hides
                    // the field of the same name.
                    int mapScale = (int)(1 / this.mapScale);
                    string strmapScale = mapScale.ToString(NumberFormatInfo.CurrentInfo);

                    writer.WriteLine("\t\t\t\t<span id=\"lblMapScale\" style=\"height:24px;width:30%;\">" + SR.GetString("MapPrintControl_Text_Scale") + " 1:" + strmapScale + "</span>");

                    writer.WriteLine("\t\t\t\t<span id=\"lblDescription\" style=\"height:24px;width:60%; left:40px; \">" + Intro + "</span><br> ");

                    writer.WriteLine("\t\t\t</td></tr>");
                    writer.WriteLine("\t\t</table>");

                    writer.WriteLine("\t</div>");
                    #endregion
                }

                //调整窗口的大小
                Page.ClientScript.RegisterClientScriptBlock(typeof(MapPrintControl), "resizeWindowScripts",
                    "window.resizeTo(" + (int)(this.Width.Value + 50) + "," + (int)(this.Height.Value + 150) + ");", false);
                //初始化地图参数
                this.Page.ClientScript.RegisterHiddenField("hiddenLayersInfo", String.Empty);//初始化hidden
                this.Page.ClientScript.RegisterHiddenField("hiddenMapParamInfo", String.Empty);//初始化hidden，地图属性

                // The last argument true makes ASP.NET wrap the call in script tags.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "GetLayers", "SMISGetMapParam();", true);
            }
            catch (Exception e)
            {
                // Any exception raised while rendering is written into the page as its message
                // instead of propagating.
                string err = e.Message;
                writer.WriteLine(err);
            }
        }
    }
}
