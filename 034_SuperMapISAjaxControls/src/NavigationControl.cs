/*
 * Two controls live here. One is a navigation panel rendered as a div, which adds client script to
 * create a SuperMap.IS.NavigationControl bound to the page's map. The other is a one-click quick
 * zoom-out tool. The panel keeps its background image, step size and step interval in ViewState,
 * falling back to constants. On each load, values posted in a hidden field overwrite those
 * settings. Before rendering, the creation script is appended to one of the map control's
 * start-script slots. The hidden field itself is registered during RenderContents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperMap.IS.AjaxControls.Design;
using SuperMap.IS.JavaScript;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 导航控件。
    /// </summary>
    [
    ToolboxBitmap(typeof(NavigationControl), "ToolboxBitmap.NavigationControl.bmp"),
    ToolboxData("<{0}:NavigationControl " +
        "runat=\"server\" " +
        "Width=\"154px\" " +
        "Height=\"112px\" " +
        "BorderStyle=\"Solid\" " +
        "BorderWidth=\"2px\" " +
        "BorderColor=\"Gray\" " +
        "MapControlID=\"\"" +
        "></{0}:NavigationControl>"),
    Designer("SuperMap.IS.AjaxControls.Design.NavigationControlDesigner")
    ]
    public class NavigationControl : BaseControl
    {
        /// <summary>
        /// 背景图的缺省值。
        /// </summary>
        private const string DEFAULT_backgroundImageUrl = "images/navigation.gif";

        /// <summary>
        /// 每次漫游时图像移动的像素数的缺省值。
        /// </summary>
        private const int DEFAULT_navigationRate = 5;

        /// <summary>
        /// 每次漫游的间隔时间（毫秒）的缺省值。
        /// </summary>
        private const int DEFAULT_navigationInterval = 10;

        /// <summary>
        /// This reference is cached in OnLoad and used by RenderContents, so rendering relies on
        /// OnLoad having run first.
        /// </summary>
        private MapControl _mapControl;


        /// <summary>
        /// 导航控件的背景图。
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(DEFAULT_backgroundImageUrl),
        Localizable(true)
        ]
        public string BackgroundImageUrl
        {
            get
            {
                // Both null and an empty string fall back to the default, so assigning "" restores
                // the default image.
                object backgroundImageUrl = this.ViewState["backgroundImageUrl"];
                if (backgroundImageUrl != null && backgroundImageUrl.ToString() != string.Empty)
                {
                    return backgroundImageUrl.ToString();
                }
                return DEFAULT_backgroundImageUrl;
            }
            set
            {
                this.ViewState["backgroundImageUrl"] = value;
            }
        }

        /// <summary>
        /// 每次漫游时图像移动的像素数。
        /// </summary>
        [
        Category("Behavior"),
        DefaultValue(DEFAULT_navigationRate),
        Localizable(true)
        ]
        public int NavigationRate
        {
            get
            {
                object navigationRate = this.ViewState["navigationRate"];
                // The cast relies on the setter having stored an int.
                if (navigationRate != null) return (int)navigationRate;
                return DEFAULT_navigationRate;
            }
            set
            {
                this.ViewState["navigationRate"] = value;
            }
        }

        /// <summary>
        /// 每次漫游的间隔时间（毫秒）。
        /// </summary>
        [
        Category("Behavior"),
        DefaultValue(DEFAULT_navigationInterval),
        Localizable(true)
        ]
        public int NavigationInterval
        {
            get
            {
                object navigationInterval = this.ViewState["navigationInterval"];
                if (navigationInterval != null)
                {
                    return (int)navigationInterval;
                }
                return DEFAULT_navigationInterval;
            }
            set
            {
                this.ViewState["navigationInterval"] = value;
            }
        }

        protected override System.Web.UI.HtmlTextWriterTag TagKey
        {
            get
            {
                return System.Web.UI.HtmlTextWriterTag.Div;
            }
        }

        private void GetPropertyFromHidden()
        {
            // The field is named from the ClientID, for example "Nav1_hiddenProperty". On the
            // first request, or whenever nothing was posted, the ViewState values stay as they
            // are.
            string property = Context.Request.Form[this.ClientID + "_hiddenProperty"];
            if (string.IsNullOrEmpty(property))
            {
                return;
            }
            // All three properties are overwritten together. A posted empty background URL
            // therefore reads back as the default image.
            NavigationControlProperty control = (NavigationControlProperty)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(property, typeof(NavigationControlProperty));
            BackgroundImageUrl = control.backgroundImageUrl;
            NavigationInterval = control.navigationInterval;
            NavigationRate = control.navigationRate;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Posted values are applied before base.OnLoad runs, and then the map control
            // reference is cached.
            GetPropertyFromHidden();
            base.OnLoad(e);
            _mapControl = MapControl;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string script = string.Empty;
            // The script declares a global variable named after ClientID and a creation function
            // that is called at once. MapControl.ClientID is written in directly as a script
            // identifier. Numbers use the invariant culture so the decimal separator is always
            // '.', and "R" keeps the exact double, so a 154px width becomes 154. The URL is
            // escaped for the single-quoted literal.
            script = "var " + ClientID + "; function Create" + ClientID + "(){ var param=new Object();param.navigationRate=" + NavigationRate.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";param.navigationInterval=" + NavigationInterval.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";param.backgroundUrl='" + EncodeScriptString(BackgroundImageUrl) + "';param.width=" + Width.Value.ToString("R", CultureInfo.InvariantCulture.NumberFormat) + ";param.height=" + Height.Value.ToString("R", CultureInfo.InvariantCulture.NumberFormat) + ";var container = document.getElementById('" + ClientID + "');" + ClientID + " = new SuperMap.IS.NavigationControl(container," + MapControl.ClientID + ",param); };Create" + ClientID + "();";
            string[] startScripts = MapControl._startScripts;
            // Slot 5 of the map's start-script array accumulates text, so several navigation
            // controls append their scripts in turn. C# concatenation treats a null slot as empty.
            startScripts[5] += script;
        }

        private static string EncodeScriptString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 0x20 || c == '\'' || c == '"' || c == '\\' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                {
                    builder.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                }
                else
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            // The field is registered with an empty value on each render. Its value posted back on
            // the next request is what GetPropertyFromHidden reads.
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenProperty", string.Empty);
            base.RenderContents(writer);
        }

        protected override void Render(System.Web.UI.HtmlTextWriter output)
        {
            base.Render(output);
        }
    }

    /// <summary>
    /// 快速缩小工具控件。
    /// </summary>
    [ToolboxBitmap(typeof(QuickZoomOutToolControl), "ToolboxBitmap.QuickZoomOutToolControl.bmp")]
    [
    ToolboxData("<{0}:QuickZoomOutToolControl " +
        "runat=\"server\" " +
        "Width=\"24px\" " +
        "Height=\"22px\" " +
        "MapControlID=\"\"" +
        "></{0}:QuickZoomOutToolControl>"),
    DefaultProperty("MapControlID")]
    public class QuickZoomOutToolControl : BaseOneClickToolControl
    {
        /// <summary>
        /// Each instance starts with a tooltip, a button image and the "ZoomOut" operation name,
        /// all of which markup can override.
        /// </summary>
        public QuickZoomOutToolControl()
        {
            this.ToolTip = "Quick Zoom Out";
            InactiveImageUrl = "images/btn_QuickZoomOut.gif";
            OperationName = "ZoomOut";
        }

        /// <summary>
        /// 地图视图缩放操作的缩放比例。
        /// 该属性必须是大于 0 且小于 1 的浮点型数据。
        /// </summary>
        [DefaultValue(0.5f)]
        public double ZoomRatio
        {
            get
            {
                object ratio = this.ViewState["ZoomRatio"];
                if (ratio != null)
                {
                    return (double)ratio;
                }
                return 0.5;
            }
            set
            {
                // Values outside the open range (0, 1) are silently ignored, so setting 0 or 1.0
                // leaves the earlier ratio in place.
                if (value <= 0 || value >= 1)
                {
                    return;
                }
                this.ViewState["ZoomRatio"] = value;
            }
        }

        protected override void GetArguments()
        {
            // The ratio is formatted in the invariant culture, so 0.5 becomes "0.5". It is set
            // before base.GetArguments runs.
            Arguments = ZoomRatio.ToString(CultureInfo.InvariantCulture.NumberFormat);
            base.GetArguments();
        }
    }
}
