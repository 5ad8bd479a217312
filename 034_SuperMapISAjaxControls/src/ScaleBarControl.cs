/*
 * Holds scale bar settings such as images, sizes, orientation and bar mode in ViewState, each with
 * a built-in default. On load, settings posted back by the client in the hidden field named
 * ClientID_hiddenProperty overwrite the stored values, and the map control is cached. Pre-render
 * builds a script that constructs the client-side SuperMap.IS.ScaleBarControl from these settings.
 * That script is appended to the map control's startup script slot for scale bars. Rendering
 * re-registers the hidden field empty, so the client can post the current settings on the next
 * round trip.
 */
#region Using directives
using System.ComponentModel;
using System;
using System.Web.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using SuperMap.IS.JavaScript;
using System.Globalization;
#endregion

namespace SuperMap.IS.AjaxControls
{
	
    /// <summary>
    /// <para>ScaleBarControl is a bar with two slider which indicate current map scale level on server side and can be dragged to change map scale 
    /// on client side.ScaleBarControl support for two zoombar mode. When property UseIntersectedZoomBar set to true, there is only one scale bar can 
    /// be drag and down. By dragging the slider up and down map scale will be changed.When UseIntersectedZoomBar property set to false, two bars will be
    /// showed you can change the zoom level by dragging the two part of the slider on the bar.So to use it you must specify two image for this control:
    /// one for the bar,the other for the slider.Besides ,you can also change the size,position,orientation of the control to meet your needs.
    /// </para>
    /// <para>
    /// ScaleBarControl 是一个比例尺控件,允许调整地图当前的比例尺级别,并且支持框架显示模式下地图和比例尺滚动条的关联.ScaleBarControl控件支持两种
    /// 比例尺模式:当useIntersectedZoomBar为true时，此时可以使用的图片只有Zoom Bar图片和Slider图片，需要另外说明的是Slider图片不可过大,
    /// 同时应该指定Slider图片和滚动条图片的相对位置,这样才可以从图片的样式上让查询结果明朗易于浏览.如果要使用useIntersectedZoomBar为false的
    /// 滚动条,必须同时指定Zoom Bar image,Slider image,Zoom In Bar image,Zoom Out Bar image.
    ///  </para>
    /// </summary>
    [DefaultProperty("MapControlID"),
    ToolboxData("<{0}:ScaleBarControl runat=\"server\"" +
        " Width=\"20px\" Height=\"150px\" MapControlID=\"\"></{0}:ScaleBarControl>")]
    [Designer("SuperMap.IS.AjaxControls.Design.ScaleBarControlDesigner")]
    [ToolboxBitmap(typeof(ScaleBarControl), "ToolboxBitmap.ScaleBarControl.bmp")]
    public class ScaleBarControl : BaseControl
    {
        /// <summary>
        /// ZoomBar 图片相关
        /// </summary>
        private const string DEFAULT_zoomBarImageUrl = "images/zoom-bg-intersected.gif";
        /// <summary>
        /// ZoomIn image
        /// </summary>
        private const string DEFAULT_zoomInImageUrl = "images/ZoomIn.gif";
        /// <summary>
        /// ZoomOut image
        /// </summary>
        private const string DEFAULT_zoomOutImageUrl = "images/ZoomOut.gif";
        /// <summary>
        /// Slider图片
        /// </summary>
        private const string DEFAULT_sliderImageUrl = "images/slider.gif";

        /// <summary>
        /// Set in OnLoad from the base MapControl property and used by RenderContents, so rendering
        /// relies on OnLoad having run.
        /// </summary>
        private MapControl _mapControl;

        #region 公共属性

        /// <summary>
        /// 获取或设置ScaleBar的ZoomBar图片
        /// </summary>
        /// <value>The zoom bar image URL.</value>
        [Localizable(true),
        Category("Appearance"),
        DefaultValue(DEFAULT_zoomBarImageUrl)]
        public string ZoomBarImageUrl
        {
            get
            {
                object o = ViewState["zoomBarImageUrl"];

                // Null or empty falls back to the default, so setting an empty string restores
                // images/zoom-bg-intersected.gif. The other image URLs behave the same way.
                if ((o != null) && o.ToString() != string.Empty)
                {
                    return (string)(o);
                }
                else
                {
                    return DEFAULT_zoomBarImageUrl;
                }
            }
            set
            {
                ViewState["zoomBarImageUrl"] = value;
            }
        }

        /// <summary>
        /// 获取或设置ScaleBar的ZoomIn图片
        /// </summary>
        [Localizable(true),
        Category("Appearance"),
        DefaultValue(DEFAULT_zoomInImageUrl)]
        public string ZoomInImageUrl
        {
            get
            {
                object o = ViewState["zoomInImageUrl"];

                if ((o != null) && o.ToString() != string.Empty)
                {
                    return (string)(o);
                }
                else
                {
                    return DEFAULT_zoomInImageUrl;
                }
            }
            set
            {
                ViewState["zoomInImageUrl"] = value;
            }
        }

        /// <summary>
        /// 获取或设置ScaleBar的ZoomOut图片
        /// </summary>
        /// <value>The zoom out image URL.</value>
        [Localizable(true),
        Category("Appearance"),
        DefaultValue(DEFAULT_zoomOutImageUrl)]
        public string ZoomOutImageUrl
        {
            get
            {
                object o = ViewState["zoomOutImageUrl"];

                if ((o != null) && o.ToString() != string.Empty)
                {
                    return (string)(o);
                }
                else
                {
                    return DEFAULT_zoomOutImageUrl;
                }
            }
            set
            {
                ViewState["zoomOutImageUrl"] = value;
            }
        }

	    /// <summary>
        /// 获取或设置ScaleBar的滑块(Slider)图片
		/// </summary>
        [Localizable(true),
        Category("Appearance"),
        DefaultValue (DEFAULT_sliderImageUrl)]
        public string SliderImageUrl
        {
            get
            {
                object o = ViewState["sliderImageUrl"];

                if ((o != null) && o.ToString() != string.Empty)
                {
                    return (string)o;
                }
                else
                {
                    return DEFAULT_sliderImageUrl;
                }
            }
            set
            {
                ViewState["sliderImageUrl"] = value;
            }
        }

	    /// <summary>
	    /// zoombar 图片的长度 
	    /// </summary>
	    private Unit _zoomBarImageLength = new System.Web.UI.WebControls.Unit(15);
        /// <summary>
        /// 获取或设置ScaleBar中ZoomBar图片的长度
        /// </summary>
        [Category("Appearance"),
        DefaultValue("")]
        public Unit ZoomBarImageLength
        {
            get
            {
                object o = ViewState["zoomBarImageLength"];
                // Unset reads as the 15 px field default; ZoomBarStartAt likewise defaults to 5
                // px.
                if (o != null)
                {
                    return (Unit)o;
                }
                else
                {
                    return _zoomBarImageLength;
                }
            }
            set
            {
                ViewState["zoomBarImageLength"] = value;
            }
        }

	    /// <summary>
	    /// zoombar开始的位置
	    /// </summary>
        private Unit _zoomBarStartAt = new Unit(5);
        /// <summary>
        /// 获取或设置ScaleBar控件中ZoomBar图片开始的位置
        /// </summary>
        [Category("Appearance"),
        DefaultValue("")]
        public Unit ZoomBarStartAt
        {
            get
            {
                object o = ViewState["zoomBarStartAt"];
                if (o != null)
                {
                    return (Unit)o;
                }
                else
                {
                    return _zoomBarStartAt;
                }
            }
            set
            {
                ViewState["zoomBarStartAt"] = value;
            }
        }

        /// <summary>
        /// 获取或设置ScaleBar控件是否显示详细的数字比例尺
        /// </summary>
        [Category("Appearance"),
        DefaultValue(true)]
        public bool Ordinal
        {
            get
            {
                object o = ViewState["ordinal"];
                // Unset means true. UseIntersectedZoomBar uses the same rule.
                return o == null || (bool)o;
            }
            set
            {
                ViewState["ordinal"] = value;
            }
        }
        /// <summary>
        /// 获取或设置ScaleBar控件放置的位置
        /// </summary>
        [Category("Appearance"),
        DefaultValue("")]
        public ZoomPosition Position
        {
            get
            {
                // Unset means Vertical, which is value 0 in the script.
                object o = ViewState["position"];
                if (o != null)
                {
                    return (ZoomPosition)o;
                }
                else
                {
                    return ZoomPosition.Vertical;
                }
            }
            set
            {
                ViewState["position"] = value;
            }
        }
        /// <summary>
        /// 获取或设置ScaleBar控件中的ZoomBar的组合方式
        /// </summary>
        [Category("Appearance"),
        DefaultValue(true)]
        public bool UseIntersectedZoomBar
        {
            get
            {
                object o = ViewState["useIntersectedZoomBar"];
                return o == null || (bool)o;
            }
            set
            {
                ViewState["useIntersectedZoomBar"] = value;
            }
        }
        #endregion

        /// <summary>
        /// 获取或设置要渲染的HTML标记
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        #region 从Hidden Field获取属性
        /// <summary>
        /// 从hidden域中获取当前控件的所有属性
        /// </summary>
        private void GetPropertyFromHidden()
        {
            // The field name is tied to ClientID, so it matches the field RenderContents registers
            // for this instance.
            string propertyValue = this.Context.Request.Form[this.ClientID + "_hiddenProperty"];
            // A missing or empty post, such as on the first request, keeps the ViewState values.
            if (string.IsNullOrEmpty(propertyValue))
            {
                return;
            }
            // Every property is overwritten from the posted object. Empty image URLs then read
            // back as defaults through the getters.
            ScaleBarControlProperty property = (ScaleBarControlProperty)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(propertyValue, typeof(ScaleBarControlProperty));
            this.Ordinal = property.ordinal;
            this.Position = (ZoomPosition)property.position;
            this.SliderImageUrl = property.sliderImageUrl;
            this.UseIntersectedZoomBar = property.useIntersectedZoomBar;
            // Numeric lengths become pixel Units, so a posted 15 gives 15px.
            this.ZoomBarImageLength = new Unit(property.zoomBarImageLength);
            this.ZoomBarImageUrl = property.zoomBarImageUrl;
            this.ZoomBarStartAt = new Unit(property.zoomBarStartAt);
            this.ZoomOutImageUrl = property.zoomOutImageUrl;
            this.ZoomInImageUrl = property.zoomInImageUrl;
        }
        
        #endregion
        #region 重写事件
        /// <summary>
        /// 在load事件中填充scalebar控件的属性
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnLoad(EventArgs e)
        {
            // Posted client settings are applied before base.OnLoad runs. The map control
            // reference is cached only after it.
            GetPropertyFromHidden();
            base.OnLoad(e);
            this._mapControl = this.MapControl;
        }

        /// <summary>
        /// OnPreRender事件中，在页面内添加客户端脚本
        /// </summary>
        /// <param name="e">OnPreRender事件</param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Without a scale list no script is produced, so the element renders but no client
            // scale bar is created.
            if (this.MapControl.AllMapScales == null)
            {
                return;
            }
            string createScripts = string.Empty;
            // For ClientID ScaleBar1 at 20x150 the script begins var ScaleBar1; function
            // CreateScaleBar1(){ var param=new Object();param.width=20;param.height=150;. It then
            // calls CreateScaleBar1 immediately. The global variable lets other scripts reach the
            // instance. The "R" format writes invariant, round-trip numbers.
            createScripts =
                "var " + this.ClientID + "; function Create" + this.ClientID + "(){ " +
                "var param=new Object();" +
                "param.width=" + Width.Value.ToString("R", NumberFormatInfo.InvariantInfo) + ";" +
                "param.height=" + Height.Value.ToString("R", NumberFormatInfo.InvariantInfo) + ";" +
                "param.zoomBarImageLength=" + ZoomBarImageLength.Value.ToString("R", NumberFormatInfo.InvariantInfo) + ";" +
                "param.zoomBarStartAt=" + ZoomBarStartAt.Value + ";" +
                "param.sliderImageUrl='" + EscapeJsString(SliderImageUrl) + "';" +
                "param.useIntersectedZoomBar=" + UseIntersectedZoomBar.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                "param.zoomBarImageUrl='" + EscapeJsString(ZoomBarImageUrl) + "';" +
                "param.zoomOutImageUrl='" + EscapeJsString(ZoomOutImageUrl) + "';" +
                "param.zoomInImageUrl='" + EscapeJsString(ZoomInImageUrl) + "';" +
                "param.ordinal=" + Ordinal.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                "param.position='" + (int)Position + "';" +
                "var container = document.getElementById('" + this.ClientID + "');" +
                this.ClientID + " = new SuperMap.IS.ScaleBarControl(container," + this.MapControl.ClientID + ",param);};Create" + this.ClientID + "();";
           // Appending with += into the slot set by StartupScriptsSequence lets several scale bars
           // share it. The slot index fixes when they run relative to other startup scripts.
           this.MapControl._startScripts[(int)StartupScriptsSequence.CreateScaleBarControl] += createScripts;
        }

        /// <summary>
        /// 向缓冲写入 HTML 标记
        /// </summary>
        /// <param name="writer"> 缓冲</param>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The hidden field is registered empty through the map control's script operator,
            // giving the client a place to post settings back to GetPropertyFromHidden.
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenProperty", string.Empty);
            base.RenderContents(writer);
        }

        /// <summary>
        /// 向缓冲写入 HTML 标记
        /// </summary>
        /// <param name="writer"> 缓冲</param>
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }
        #endregion

        /// <summary>
        /// 将字符串转换为可安全放入JavaScript单引号字符串中的形式
        /// </summary>
        private static string EscapeJsString(string value)
        {
            // Null becomes an empty string, so the generated literal is ''.
            if (value == null)
            {
                return string.Empty;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Only ASCII letters and digits and the characters / . _ - : pass through
                // unchanged.
                if ((c < 128 && char.IsLetterOrDigit(c)) || c == '/' || c == '.' || c == '_' || c == '-' || c == ':')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 初始化一个ScaleBarControl类的实例
        /// </summary>
        public ScaleBarControl()
        { }
    }
}
