/*
 * Shows a legend image for a linked map control and keeps it current when the map switches or
 * layer visibility changes. On load it takes the map control and its map, then subscribes to
 * MapSwitched and LayerVisibleChanged. Each handler requests a legend for a map name and layer
 * list and stores the returned URL in view state. A copy of the layer list is kept in session
 * state for each control. The URL is rendered as an img and written to a hidden field, which
 * LoadPostData reads back on postback so the URL survives round trips.
 */
namespace SuperMap.IS.WebControls
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.WebControls;
    using SuperMap.IS.Utility;
    using SuperMap.IS.Web;
    using SuperMap.IS.WebControls.Design;
    using SuperMap.IS.WebControls.EventArguments;
    using SuperMap.IS.WebControls.Utility;

    /// <summary>
    /// LegendControl = 图例显示控件.
    /// </summary>
    [ToolboxData("<{0}:LegendControl runat=\"server\" " +
        "Width=\"220px\" Height=\"260px\" MapControlID=\"\"></{0}:LegendControl>")]
    [DefaultProperty("MapControlID")]
    [Designer(typeof(LegendControlDesigner))]
    [ToolboxBitmap(typeof(LegendControl), "ToolboxBitmap.LegendControl.bmp")]
    public class LegendControl : BaseControl, IPostBackDataHandler
    {
        /// <summary>
        /// The map that legends are requested from; it is reset from the map control on load and on
        /// each map switch, and RefreshLegend does nothing while it is null.
        /// </summary>
        private IMap _tcpMap;
        private MapControl _mapControl;
        /// <summary>
        /// Set after a map switch has refreshed the legend, so the next layer-visibility event
        /// skips its own refresh and clears the flag.
        /// </summary>
        private bool _mapSwitched;

        [LocalizedDescription("LegendControl_Des_ImageHandlerEnabled")]
        [DefaultValue(false)]
        public bool ImageHandlerEnabled {
            get {
                object imageHandlerEnabled = this.ViewState["ImageHandlerEnabled"];

                // A value missing from view state reads as false.
                return imageHandlerEnabled != null && (bool) imageHandlerEnabled;
            }

            set { this.ViewState["ImageHandlerEnabled"] = value; }
        }

        [LocalizedDescription("LegendControl_Des_IsNeedTitle")]
        [DefaultValue(false)]
        public bool IsNeedTitle {
            get {
                object isNeedTitle = this.ViewState["IsNeedTitle"];

                if (isNeedTitle == null) {
                    return false;
                }

                return (bool) isNeedTitle;
            }

            set { this.ViewState["IsNeedTitle"] = value; }
        }

        [DefaultValue(true)]
        [LocalizedDescription("LegendControl_Des_IsShowInCurrentPage")]
        public bool IsShowInCurrentPage {
            get {
                object isShowInCurrentPage = this.ViewState["IsShowInCurrentPage"];

                if (isShowInCurrentPage == null) {
                    // Defaults to true when never set; when false, RenderContents writes only the
                    // hidden field and no image.
                    return true;
                }

                return (bool) isShowInCurrentPage;
            }

            set { this.ViewState["IsShowInCurrentPage"] = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Layer[] Layers {
            get { return _layers; }
            set { _layers = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LegendUrl {
            get {
                // In design mode the stored URL is returned unchanged; at run time the image
                // handler prefix is prepended when ImageHandlerEnabled is set, and a missing value
                // reads as an empty string.
                string legendUrl = (string) this.ViewState["LegendUrl"];
                if (legendUrl != null) {
                    if (base.Site != null && Site.DesignMode) // 设计模式
                    {
                        return legendUrl;
                    }
                    if (this.ImageHandlerEnabled) {
                        return WebControlUtility.ImageHandlerPrefix + legendUrl;
                    }
                    return legendUrl;
                }
                return string.Empty;
            }

            set {
                if (base.Site != null && Site.DesignMode) // 设计模式
                {
                    this.ViewState["LegendUrl"] = value;

                    return;
                }
                // Outside design mode, null or empty assignments are ignored, so a postback
                // without the hidden field keeps the previous URL.
                if (value == null || value.Length == 0) {
                    return;
                }
                if (this.ImageHandlerEnabled) {
                    // The prefix is stripped before storing, so view state holds the bare URL and
                    // the getter adds the prefix back: with prefix P, setting P + "a.png" stores
                    // "a.png" and reading returns P + "a.png".
                    this.ViewState["LegendUrl"] = value.Replace(WebControlUtility.ImageHandlerPrefix, "");
                }
                else {
                    this.ViewState["LegendUrl"] = value;
                }
            }
        }

        internal int LegendWidth {
            // The legend image is 20 pixels narrower than the control: a Width of 220px gives 200,
            // and setting 200 makes Width 220px again.
            get { return (int) base.Width.Value - 20; }

            set { base.Width = Unit.Pixel(value + 20); }
        }

        /// <summary>
        /// Backed by Session under ClientID + "_Layers", so the list persists across requests. On a
        /// miss the getter builds new Layer objects from the map control's layers and caches them,
        /// or caches null when there are none. The setter also stores new Layer objects built from
        /// each element, not the caller's array.
        /// </summary>
        private Layer[] _layers {
            get {
                object layersObj = Page.Session[ClientID + "_Layers"];
                Layer[] layers = layersObj as Layer[];
                if (layers == null) {
                    if ((_mapControl != null) && (_mapControl.Layers != null)) {
                        int layerCount = _mapControl.Layers.Length;
                        Layer[] mapLayers = _mapControl.Layers;
                        layers = new Layer[layerCount];
                        for (int i = 0; i < layerCount; i++) {
                            layers[i] = new Layer(mapLayers[i]);
                        }
                    }

                    Page.Session[ClientID + "_Layers"] = layers;
                }

                return layers;
            }

            set {
                if (value != null) {
                    int layerCount = value.Length;
                    Layer[] layers = new Layer[layerCount];
                    for (int i = 0; i < layerCount; i++) {
                        layers[i] = new Layer(value[i]);
                    }

                    Page.Session[ClientID + "_Layers"] = layers;
                }
                else {
                    Page.Session[ClientID + "_Layers"] = null;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Needs a resolved MapControl: its Map is read and its events are subscribed at once.
            _mapControl = MapControl;
            _tcpMap = _mapControl.Map;
            _mapControl.MapSwitched += MapControlMapSwitched;
            _mapControl.LayerVisibleChanged += MapControlLayerVisibleChanged;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Registering makes the page call LoadPostData on postback, which restores LegendUrl
            // from the hidden field.
            Page.RegisterRequiresPostBack(this);
            base.OnPreRender(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            Unit height = Height;
            // Scrolling is styled only when a height or width is set; with both empty, the control
            // keeps its default overflow.
            if ((height.IsEmpty) && (Width.IsEmpty)) {
                return;
            }

            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
            writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowX, "auto");
            writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowY, "auto");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (IsShowInCurrentPage) {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, LegendUrl);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
            // The hidden field is registered even when the image is not shown, so the URL still
            // round-trips.
            Page.RegisterHiddenField(ClientID + "_LegendUrl", LegendUrl);
        }

        /// <summary>
        /// When the page is posted back if changes were read, raises events.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }

        /// <summary>
        /// Requests any post back data used to generate events.
        /// </summary>
        /// <param name="postDataKey">输入框</param>
        /// <param name="postCollection">提交的值</param>
        /// <returns>是否触发事件</returns>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // A missing field yields null, which the LegendUrl setter ignores. Returning false
            // means the page does not queue RaisePostDataChangedEvent for this control.
            LegendUrl = postCollection[ClientID + "_LegendUrl"];
            return false;
        }

        /// <summary>
        /// 手动刷新图例.
        /// </summary>
        /// <returns>刷新图例操作结果</returns>
        public bool Update()
        {
            // Returns false until OnLoad has bound a map control. Otherwise it refreshes with the
            // session layer list and returns true, even when no legend URL is produced.
            if (_mapControl == null) {
                return false;
            }

            RefreshLegend(_mapControl.MapName, Layers, LegendWidth);

            return true;
        }

        private void MapControlLayerVisibleChanged(object sender, LayerChangedEventArgs e)
        {
            // While _mapSwitched is set, the layer event neither caches nor refreshes and only
            // clears the flag; otherwise the new layers are cached in session and the legend is
            // redrawn.
            if (!_mapSwitched && (e.LayersAfter != null)) {
                _layers = e.LayersAfter;
                RefreshLegend(_mapControl.MapName, e.LayersAfter, LegendWidth);
            }

            if (_mapSwitched) {
                _mapSwitched = false;
            }
        }

        private void MapControlMapSwitched(object sender, MapSwitchedEventArgs e)
        {
            // A null or empty target name is ignored; otherwise the map and the layer cache are
            // reset from the map control before the legend is redrawn and the flag is set.
            if ((e.MapNameAfter != null) && (e.MapNameAfter.Length > 0)) {
                _tcpMap = _mapControl.Map;
                _layers = _mapControl.Layers;
                RefreshLegend(e.MapNameAfter, _mapControl.Layers, LegendWidth);
                _mapSwitched = true;
            }
        }

        private void RefreshLegend(string mapName, Layer[] layers, int imageWidth)
        {
            MapParam mapParam = new MapParam();
            mapParam.MapName = mapName;
            mapParam.Layers = layers;
            if (_tcpMap != null) {
                // BackColor and ForeColor are converted to integer colors for the legend request,
                // and imageWidth is in pixels, as from LegendWidth.
                int bgColor = Convertor.SystemColorToIntegerColor(BackColor);
                int fontColor = Convertor.SystemColorToIntegerColor(ForeColor);
                // If the map returns null or empty, the setter keeps the previous URL outside
                // design mode.
                LegendUrl = _tcpMap.GetLegend(mapParam, IsNeedTitle, bgColor, fontColor, imageWidth);
            }
        }
    }
}
