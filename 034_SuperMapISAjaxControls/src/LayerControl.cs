/*
 * Server side of an ASP.NET layer-list control tied to a MapControl. It keeps a per-session list
 * of layer items (caption plus visible and queryable flags) and hands it to a client-side
 * SuperMap.IS.LayerControl script object through hidden fields and a startup script. On each
 * request OnLoad reads the client's hidden fields back and subscribes to the map's layer and
 * map-switch events, which rebuild the list from the map's layers. OnPreRender emits the script
 * that creates the client object, and RenderContents writes the postback and callback wrappers,
 * the serialized item list and the layer filter result. A LayerItemsChanged postback copies the
 * item flags onto the map layers, while a callback applies posted layers and map parameters and
 * returns a comma-separated true/false filter string.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Collections;
using System.Security.Permissions;
using SuperMap.IS.JavaScript;
using System.Web.UI.WebControls;
using SuperMap.IS.Utility;
using SuperMap.IS.AjaxControls.Utility;
using System.Web.UI.Design;
using Internal.AjaxPro;
using System.Globalization;
using System.Web.Caching;
using Font = System.Drawing.Font;
using Layer = SuperMap.IS.Utility.Layer;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// Renders as a div and relies on MapControl being set, since OnLoad dereferences its Layers
    /// and events without a check. It handles full postbacks through RaisePostBackEvent and script
    /// callbacks through the RaiseCallbackEvent/GetCallbackResult pair.
    /// </summary>
    [ToolboxData("<{0}:LayerControl runat=\"server\" Width=\"220px\" Height=\"260px\" BorderStyle=\"Solid\" " +
        "BorderWidth=\"2px\" BorderColor=\"Gray\" MapControlID=\"\"></{0}:LayerControl>"),
   ToolboxBitmap(typeof(LayerControl), "ToolboxBitmap.LayerControl.bmp"),
   Designer("SuperMap.IS.AjaxControls.Design.LayerControlDesigner")]
    public class LayerControl : BaseControl, IPostBackEventHandler, ICallbackEventHandler
    {
        #region 默认属性常量
        private const string DEFAULT_queryableText = "Queryable";
        private const string DEFAULT_layerNameText = "LayerName";
        private const string DEFAULT_visibleText = "Visible";
        private const string DEFAULT_submitButtonText = "Refresh";
        private const string DEFAULT_resetButtonText = "Reset";
        private const bool DEFAULT_quickSubmitEnabled = false;
        private const string DEFAULT_headerBackColor = "White";
        private const string DEFAULT_headerForeColor = "Black";
        private const string DEFAULT_itemBackColor = "White";
        private const string DEFAULT_itemForeColor = "Black";
        /// <summary>
        /// Default for Separator, used only when ViewState holds no value; an empty string set
        /// explicitly is kept rather than replaced by this.
        /// </summary>
        private const string DEFAULT_split = "@";
        /// <summary>
        /// Also the fallback for VisibleEnabled and QueryableEnabled, so both read true when unset.
        /// </summary>
        private const bool DEFAULT_overFlowEnabled = true;
        #endregion

        /// <summary>
        /// Taken from the MapControl property in OnLoad; before that it is null, and Update and
        /// UpdateMap return early in that case.
        /// </summary>
        private MapControl _mapControl;
        /// <summary>
        /// Backing field for LayerItems, filled lazily from session state; the same object is
        /// stored in the session, so changes made to it during a request are what the session
        /// holds.
        /// </summary>
        private Utility.LayerItemCollection m_LayerItems;
        /// <summary>
        /// Sort key sent to the client only when SortLayerItem ran during this request; Caption
        /// until then.
        /// </summary>
        private LayerItemCompareModel _sortType = LayerItemCompareModel.Caption;
        ArrayList _isLayerItemsRendered;
        /// <summary>
        /// Map layers captured in OnLoad and replaced after a switch to a named map.
        /// </summary>
        Layer[] _layers;

        /// <summary>
        /// Set by the first RefreshLayerItems in a request, so later unforced refreshes from the
        /// map's change events in the same request are skipped; each request gets a new control
        /// instance, so it starts false.
        /// </summary>
        bool m_HasRefreshed = false;
        /// <summary>
        /// Cached copy of DisplayFilter; null until read from the cache or assigned.
        /// </summary>
        LayerFilter _layerFilter;
        /// <summary>
        /// Filter name posted in the client property field and echoed into param.layerFilter.
        /// </summary>
        string _layerFilterName;
        /// <summary>
        /// Raw client event string read from the form and written back unchanged into the same
        /// hidden field on render.
        /// </summary>
        string _clientEvents;

        //是否需要重新排序呈现的结果
        bool _sorted = false;
        /// <summary>
        /// Descending flag paired with _sortType; sent to the client as param.isDescendServer.
        /// </summary>
        bool _descend = false;
        /// <summary>
        /// Comma-separated true/false list, one entry per map layer, built by
        /// GetResultFromLayerFilter. It starts null and each call appends to it; it is rendered
        /// into a hidden field and returned from callbacks.
        /// </summary>
        string _returnFilter;
        /// <summary>
        /// Context-menu value read from its hidden field and written back unchanged on render.
        /// </summary>
        string _clientLayerContextMenu;
        /// <summary>
        /// Script built by SetLayerContextMenu and added to the map's start scripts in OnPreRender;
        /// null when no menu was set.
        /// </summary>
        string _setLayerContextMenuscript;

        /// <summary>
        /// Fallback sizes for ResourceWidth and ResourceHeight when ViewState holds no positive
        /// value.
        /// </summary>
        int Default_resourceWidth = 16;
        int Default_resourceHeight = 16;

        #region 自定义事件

        /// <summary>
        /// Keys into the control's Events list; static so all instances share the same key objects,
        /// as EventHandlerList matches handlers by key reference.
        /// </summary>
        private static readonly object _layerItemsChangedEvent = new object();
        private static readonly object _themeSwichedEvent = new object();

        #endregion

        /// <summary>
        /// The session key is ClientID plus "_LayerItems", so two pages whose controls share a
        /// ClientID read and write the same list within one session. Without a Page or session, a
        /// fresh list is used that is not saved anywhere.
        /// </summary>
        private Utility.LayerItemCollection LayerItems
        {
            get
            {
                if (m_LayerItems == null)
                {
                    if (this.Page != null && this.Page.Session != null)
                    {
                        m_LayerItems = this.Page.Session[this.ClientID + "_LayerItems"] as SuperMap.IS.AjaxControls.Utility.LayerItemCollection;
                    }
                    if (m_LayerItems == null)
                    {
                        m_LayerItems = new SuperMap.IS.AjaxControls.Utility.LayerItemCollection();
                        if (this.Page != null && this.Page.Session != null)
                        {
                            this.Page.Session[this.ClientID + "_LayerItems"] = m_LayerItems;
                        }
                    }
                }
                return m_LayerItems;
            }
        }

        /// <summary>
        /// Same lazy session lookup as LayerItems, but the key also contains the full request URL,
        /// so the same control on different addresses, query strings included, keeps separate
        /// lists.
        /// </summary>
        private ArrayList IsLayerItemsRendered
        {
            get
            {
                if (_isLayerItemsRendered == null)
                {
                    if (this.Page != null && this.Page.Session != null)
                    {
                        _isLayerItemsRendered = this.Page.Session[this.ClientID + "_IsLayerItemsRendered" + this.Page.Request.Url.ToString()] as ArrayList;
                    }
                    if (_isLayerItemsRendered == null)
                    {
                        _isLayerItemsRendered = new ArrayList();
                        if (this.Page != null && this.Page.Session != null)
                        {
                            this.Page.Session[this.ClientID + "_IsLayerItemsRendered" + this.Page.Request.Url.ToString()] =
                               _isLayerItemsRendered;
                        }
                    }
                }
                return _isLayerItemsRendered;
            }
        }

        #region 呈现属性以及方法
        /// <summary>
        /// 呈现标签
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            // Base rendering writes this div as the outer element and calls RenderContents inside
            // it.
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// 获取设置资源文件宽度
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ResourceWidth")]
        public int ResourceWidth
        {
            get
            {
                // The stored value is read back through ToString and TryParse, so anything that
                // prints as a positive integer is accepted; missing, unparsable, zero or negative
                // values give Default_resourceWidth, which is 16.
                int width = 0;
                object widthString = this.ViewState["ResourceWidth"];
                if (widthString != null
                    && Int32.TryParse(widthString.ToString(),
                    NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out width) && width > 0)
                {
                    return width;
                }
                return Default_resourceWidth;
            }
            set
            {
                // Non-positive values are ignored rather than stored, so setting 0 after 24 leaves
                // 24 in place.
                if (value > 0)
                {
                    this.ViewState["ResourceWidth"] = value;
                }
            }
        }

        /// <summary>
        /// 获取设置资源文件高度
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ResourceHeight")]
        public int ResourceHeight
        {
            get
            {
                // Same parse-and-fallback rule as ResourceWidth, defaulting to
                // Default_resourceHeight.
                int height = 0;
                object heightString = this.ViewState["ResourceHeight"];
                if (heightString != null
                    && Int32.TryParse(heightString.ToString(),
                    NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out height) && height > 0)
                {
                    return height;
                }
                return Default_resourceHeight;
            }
            set
            {
                // Non-positive heights are dropped without error, keeping the previous value.
                if (value > 0)
                {
                    this.ViewState["ResourceHeight"] = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置“可见性”列标题文本
        /// </summary>
        [DefaultValue(DEFAULT_visibleText), LocalizedDescription("LayerControl_Des_VisibleText")]
        public string VisibleText
        {
            get
            {
                // A stored empty string is returned as is; only a missing entry falls back to the
                // default text.
                string visibleText = (string)ViewState["VisibleText"];
                if (visibleText != null)
                    return visibleText;
                else
                    return DEFAULT_visibleText;
            }
            set
            {
                ViewState["VisibleText"] = value;
            }
        }

        /// <summary>
        /// 获取或设置“可查询性”列标题文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_QueryableText"), DefaultValue(DEFAULT_queryableText)]
        public string QueryableText
        {
            get
            {
                // Same null-only fallback as the other caption texts; OnPreRender script-encodes
                // the result into param.queryableText.
                string queryableText = (string)ViewState["QueryableText"];
                if (queryableText != null)
                    return queryableText;
                else
                    return DEFAULT_queryableText;
            }
            set
            {
                ViewState["QueryableText"] = value;
            }
        }

        /// <summary>
        /// 获取或设置“层名”列标题文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_LayerNameText"), DefaultValue(DEFAULT_layerNameText)]
        public string LayerNameText
        {
            get
            {
                string layerNameText = (string)ViewState["LayerNameText"];
                if (layerNameText != null)
                    return layerNameText;
                else
                    return DEFAULT_layerNameText;
            }
            set
            {
                ViewState["LayerNameText"] = value;
            }
        }

        /// <summary>
        /// 获取或设置“刷新”按钮的显示文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_SubmitButtonText"), DefaultValue(DEFAULT_submitButtonText)]
        public string SubmitButtonText
        {
            get
            {
                // The text reaches the client as param.submitButtonText after passing through
                // EncodeScriptString.
                string submitButtonText = (string)ViewState["SubmitButtonText"];
                if (submitButtonText != null)
                    return submitButtonText;
                else
                    return DEFAULT_submitButtonText;
            }
            set
            {
                ViewState["SubmitButtonText"] = value;
            }
        }

        /// <summary>
        /// 获取或设置“重置”按钮的显示文本
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ResetButtonText"), DefaultValue(DEFAULT_resetButtonText)]
        public string ResetButtonText
        {
            get
            {
                string resetButtonText = (string)ViewState["ResetButtonText"];
                if (resetButtonText != null)
                    return resetButtonText;
                else
                    return DEFAULT_resetButtonText;
            }
            set
            {
                ViewState["ResetButtonText"] = value;
            }
        }

        /// <summary>
        /// 根据操作自动刷新地图
        /// </summary>
        [DefaultValue(DEFAULT_quickSubmitEnabled), LocalizedDescription("LayerControl_Des_QuickSubmitEnabled")]
        public bool QuickSubmitEnabled
        {
            get
            {
                object quickSubmitEnabled = ViewState["QuickSubmitEnabled"];
                // An unset entry reads false; a stored value is unboxed directly, so only a bool
                // may be written under this key.
                return quickSubmitEnabled == null ? DEFAULT_quickSubmitEnabled : (bool)quickSubmitEnabled;
            }
            set
            {
                ViewState["QuickSubmitEnabled"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表标题背景色
        /// </summary>
        [DefaultValue(typeof(Color), DEFAULT_headerBackColor), LocalizedDescription("LayerControl_Des_HeaderBackColor")]
        public Color HeaderBackColor
        {
            get
            {
                object headerBackColor = ViewState["HeaderBackColor"];
                // With nothing stored, Color.FromName("White") gives the named known color;
                // ColorTranslator.ToHtml later turns it into the string sent to the client.
                return (headerBackColor != null ? (Color)headerBackColor : Color.FromName(DEFAULT_headerBackColor));
            }
            set
            {
                ViewState["HeaderBackColor"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表项背景色
        /// </summary>
        [DefaultValue(typeof(Color), DEFAULT_itemBackColor), LocalizedDescription("LayerControl_Des_ItemBackColor")]
        public Color ItemBackColor
        {
            get
            {
                object itemBackColor = ViewState["ItemBackColor"];
                return (itemBackColor != null ? (Color)itemBackColor : Color.FromName(DEFAULT_itemBackColor));
            }
            set
            {
                ViewState["ItemBackColor"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表标题前景色
        /// </summary>
        [DefaultValue(typeof(Color), DEFAULT_headerForeColor), LocalizedDescription("LayerControl_Des_HeaderForeColor")]
        public Color HeaderForeColor
        {
            get
            {
                object headerForeColor = ViewState["HeaderForeColor"];
                return (headerForeColor != null ? (Color)headerForeColor : Color.FromName(DEFAULT_headerForeColor));
            }
            set
            {
                ViewState["HeaderForeColor"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表项前景色
        /// </summary>
        [DefaultValue(typeof(Color), DEFAULT_itemForeColor), LocalizedDescription("LayerControl_Des_ItemForeColor")]
        public Color ItemForeColor
        {
            get
            {
                object itemForeColor = ViewState["ItemForeColor"];
                return (itemForeColor != null ? (Color)itemForeColor : Color.FromName(DEFAULT_itemForeColor));
            }
            set
            {
                ViewState["ItemForeColor"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表标题字体
        /// </summary>
        [LocalizedDescription("LayerControl_Des_HeaderFont")]
        public Font HeaderFont
        {
            get
            {
                object headerFont = ViewState["HeaderFont"];
                // With nothing stored, a new 10-point generic sans-serif font is built on every
                // read and not saved, so ViewState stays empty until a font is assigned.
                if (headerFont == null)
                    headerFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 10);
                return (Font)headerFont;
            }
            set
            {
                ViewState["HeaderFont"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表项字体
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ItemFont")]
        public Font ItemFont
        {
            get
            {
                object itemFont = ViewState["ItemFont"];
                if (itemFont == null)
                    itemFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 10);
                return (Font)itemFont;
            }
            set
            {
                ViewState["ItemFont"] = value;
            }
        }

        /// <summary>
        /// 获取或设置刷新和重置按钮的样式名称
        /// </summary>
        [LocalizedDescription("LayerControl_Des_ButtonCssClass")]
        public string ButtonCssClass
        {
            get
            {
                // Null becomes an empty string, so callers always get a non-null class name.
                string buttonCssClass = (string)ViewState["ButtonCssClass"];
                if (buttonCssClass == null)
                    return string.Empty;
                return buttonCssClass;
            }
            set
            {
                ViewState["ButtonCssClass"] = value;
            }
        }

        /// <summary>
        /// 获取或设置图层列表中三个CheckBox控件的样式名称
        /// </summary>
        [LocalizedDescription("LayerControl_Des_CheckBoxCssClass")]
        public string CheckBoxCssClass
        {
            get
            {
                string checkBoxCssClass = (string)ViewState["CheckBoxCssClass"];
                if (checkBoxCssClass == null)
                    return string.Empty;
                return checkBoxCssClass;
            }
            set
            {
                ViewState["CheckBoxCssClass"] = value;
            }
        }

        /// <summary>
        /// 获取或设置当图层列表太长的时候，是否显示滚动条
        /// </summary>
        [DefaultValue(DEFAULT_overFlowEnabled), LocalizedDescription("LayerControl_Des_OverFlowEnabled")]
        public bool OverFlowEnabled
        {
            get
            {
                object overFlowEnabled = ViewState["OverFlowEnabled"];
                return (overFlowEnabled == null) ? DEFAULT_overFlowEnabled : (bool)overFlowEnabled;
            }
            set
            {
                ViewState["OverFlowEnabled"] = value;
            }
        }

        /// <summary>
        /// 获取或设置分隔符，用于分割返回的图层可见/可查询状态字符串
        /// </summary>
        [DefaultValue(DEFAULT_split), LocalizedDescription("LayerControl_Des_Separator")]
        public string Separator
        {
            get
            {
                string split = (string)ViewState["Separator"];
                if (split != null)
                    return split;
                else
                    return DEFAULT_split;
            }
            set
            {
                ViewState["Separator"] = value;
            }
        }

        /// <summary>
        /// 是否允许用户操作“可见性”复选框
        /// </summary>
        [DefaultValue(true), LocalizedDescription("LayerControl_Des_VisibleEnabled")]
        public bool VisibleEnabled
        {
            get
            {
                object visibleEnabled = ViewState["VisibleEnabled"];
                // Unset falls back to DEFAULT_overFlowEnabled, whose value is true, matching the
                // declared DefaultValue(true).
                return (visibleEnabled == null) ? DEFAULT_overFlowEnabled : (bool)visibleEnabled;
            }
            set
            {
                ViewState["VisibleEnabled"] = value;
            }
        }

        /// <summary>
        /// 是否允许用户操作“可查询性”复选框
        /// </summary>
        [DefaultValue(true), LocalizedDescription("LayerControl_Des_QueryableEnabled")]
        public bool QueryableEnabled
        {
            get
            {
                object queryableEnabled = ViewState["QueryableEnabled"];
                // Same fallback as VisibleEnabled: true when no value has been stored.
                return (queryableEnabled == null) ? DEFAULT_overFlowEnabled : (bool)queryableEnabled;
            }
            set
            {
                ViewState["QueryableEnabled"] = value;
            }
        }

        /// <summary>
        /// 图层控件显示
        /// </summary>
        [DefaultValue(false)]
        public bool Expand
        {
            get
            {
                object expand = ViewState["expand"];
                // The ViewState key is lowercase "expand"; unset reads false, and the value goes
                // to the client as param.expand.
                return (expand == null) ? false : (bool)expand;
            }
            set
            {
                ViewState["expand"] = value;
            }
        }
        
        /// <summary>
        /// 图层显示过滤器
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
         Browsable(false)]
        public LayerFilter DisplayFilter
        {
            get
            {
                // The cache key joins session ID, control ID and full request URL, so each session
                // and page address has its own filter; Context.Session must exist whenever Context
                // does. The cached filter's LayerControl is pointed at this instance, because the
                // cached object outlives the control of the request that stored it.
                if (_layerFilter == null && Context != null)
                {
                    object layerFilter =
                      Context.Cache[this.Context.Session.SessionID + "_DisplayFilter_" + this.ID + this.Context.Request.Url.ToString()];
                    if (layerFilter != null)
                    {
                        LayerFilter tempLayerFilter = (LayerFilter)layerFilter;
                        tempLayerFilter.LayerControl = this;
                        _layerFilter = tempLayerFilter;
                    }
                }
                return _layerFilter;
            }
            set
            {
                // The filter is cached with a 30-minute absolute expiry and no sliding expiry;
                // after that DisplayFilter returns null, and GetResultFromLayerFilter then marks
                // every layer true.
                _layerFilter = value;
                _layerFilter.LayerControl = this;
                if (Context != null)
                {
                    Context.Cache.Insert(this.Context.Session.SessionID + "_DisplayFilter_" + this.ID + this.Context.Request.Url.ToString(),
                           value, null, System.DateTime.Now.AddMinutes(30), System.TimeSpan.Zero, CacheItemPriority.High, null);
                }
            }
        }

        #endregion

        #region 构造函数

        public LayerControl()
        {
        }

        #endregion

        #region 事件

        /// <summary>
        /// 图层控件列表项发生变化后执行的事件
        /// </summary>
        public event EventHandler LayerItemsChanged
        {
            add
            {
                Events.AddHandler(_layerItemsChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(_layerItemsChangedEvent, value);
            }
        }

        /// <summary>
        /// 当图层列表项发生变化后执行的函数
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnLayerItemsChanged(EventArgs e)
        {
            // Handlers are looked up by key; nothing happens when none are attached.
            EventHandler eh =
                (EventHandler)Events[_layerItemsChangedEvent];
            if (eh != null)
            {
                eh(this, e);
            }
        }

        /// <summary>
        /// 当切换地图可浏览范围后执行的事件
        /// </summary>
        public event EventHandler ThemeSwitched
        {
            add
            {
                Events.AddHandler(_themeSwichedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(_themeSwichedEvent, value);
            }
        }

        /// <summary>
        /// 当切换可浏览范围后后执行的函数
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnThemeSwiched(EventArgs e)
        {
            EventHandler eh =
                (EventHandler)Events[_themeSwichedEvent];
            if (eh != null)
            {
                eh(this, e);
            }
        }

        #endregion

        #region 控件事件

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //初始化客户端脚本事件
            GetClientEventsFromHidden();
            // Posted property values overwrite the ViewState-backed properties before anything
            // reads them for this request, and the posted layer items then replace the session
            // list.
            GetPropertyFromHidden();
            //初始化图层列表
            GetLayerItemsFromHidden();
            GetClientLayerContextMenuFromHidden();
            // Map layers are captured and its change events hooked only after the client state is
            // loaded, so later layer or map changes in this request rebuild the list from the map.
            _mapControl = this.MapControl;
            _layers = _mapControl.Layers;
            // Visible and queryable changes use an unforced refresh, so only the first one per
            // request rebuilds the items.
            _mapControl.LayerVisibleChanged += new MapControl.LayerVisibleChangedEventHandler(MapControlLayerVisibleChanged);
            _mapControl.LayerQueryableChanged += new MapControl.LayerQueryableChangedEventHandler(MapControlLayerQueryableChanged);
            // A switch to a named map always rebuilds the items, regardless of m_HasRefreshed.
            _mapControl.MapSwitched += new MapControl.MapSwitchedEventHandler(MapControlMapSwitched);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            //生成脚本
            JavaScript.Font headerFont = JavaScript.Font.ConvertFrom(HeaderFont);
            JavaScript.Font itemFont = JavaScript.Font.ConvertFrom(ItemFont);
            // Builds a function named Create plus ClientID that fills a param object, constructs
            // the client SuperMap.IS.LayerControl on the container div and the map's client
            // object, and stores it in a global named after ClientID. Texts pass through
            // EncodeScriptString because they sit in single-quoted literals, booleans are
            // lowercased into script literals, and numbers use invariant formatting. Width and
            // Height give only their numeric part, so 220px becomes 220.
            string script = "var " + ClientID + ";"
                + "function Create" + ClientID + "(){" +
                "var param=new Object();" +
                "param.layerNameText='" + EncodeScriptString(LayerNameText) + "';" +
                "param.queryableText='" + EncodeScriptString(QueryableText) + "';" +
                "param.visibleText='" + EncodeScriptString(VisibleText) + "';" +
                "param.submitButtonText='" + EncodeScriptString(SubmitButtonText) + "';" +
                "param.resetButtonText='" + EncodeScriptString(ResetButtonText) + "';" +
                "param.buttonCssClass='" + EncodeScriptString(ButtonCssClass) + "';" +
                "param.checkBoxCssClass='" + EncodeScriptString(CheckBoxCssClass) + "';" +
                "param.headerBackColor='" + System.Drawing.ColorTranslator.ToHtml(HeaderBackColor) + "';" +
                "param.headerFont='" + Internal.AjaxPro.JavaScriptSerializer.Serialize(headerFont) + "';" +
                "param.headerForeColor='" + System.Drawing.ColorTranslator.ToHtml(HeaderForeColor) + "';" +
                "param.itemBackColor='" + System.Drawing.ColorTranslator.ToHtml(ItemBackColor) + "';" +
                "param.itemFont='" + Internal.AjaxPro.JavaScriptSerializer.Serialize(itemFont) + "';" +
                "param.itemForeColor='" + System.Drawing.ColorTranslator.ToHtml(ItemForeColor) + "';" +
                "param.separator='" + EncodeScriptString(Separator) + "';" +
                "param.overFlowEnabled=" + OverFlowEnabled.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                "param.quickSubmitEnabled=" + QuickSubmitEnabled.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                "param.visibleEnabled=" + VisibleEnabled.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                "param.queryableEnabled=" + QueryableEnabled.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                "param.width=" + this.Width.Value.ToString("R", CultureInfo.InvariantCulture.NumberFormat) + ";" +
                "param.height=" + this.Height.Value.ToString("R", CultureInfo.InvariantCulture.NumberFormat) + ";" +
                "param.expand=" + Expand.ToString().ToLower() + ";" +
                "param.layerFilter='" + EncodeScriptString(_layerFilterName) + "';" +
                "param.resourceWidth=" + ResourceWidth.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";" +
                "param.resourceHeight=" + ResourceHeight.ToString(CultureInfo.InvariantCulture.NumberFormat) + ";";

            // Sort settings go out only after SortLayerItem in this request, because _sorted
            // starts false on every new instance.
            if (_sorted)
            {
                script +=
                    "param.isDescendServer=" + _descend.ToString().ToLower(CultureInfo.InvariantCulture) + ";" +
                    "param.sortType=" + ((int)_sortType).ToString(CultureInfo.InvariantCulture.NumberFormat) + ";";
            }

            // The script ends by calling its own Create function, so the client object is built as
            // soon as the map control runs its start scripts.
            script +=
                "var container=document.getElementById('" + ClientID + "');" +
            ClientID + "=new SuperMap.IS.LayerControl(" +
                "container," + MapControl.ClientID + ",param);}" +
                      "Create" + ClientID + "();";

            //注册代码
            MapControl._startScripts[1] += script;
            // The context-menu script goes into a separate slot of the same array, and only when
            // SetLayerContextMenu was called with a name before prerender.
            if (!String.IsNullOrEmpty(_setLayerContextMenuscript))
            {
                MapControl._startScripts[9] += _setLayerContextMenuscript;
            }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 更新图层列表项，清除客户端所有操作
        /// </summary>
        public void Update()
        {
            // Forced refresh: rebuilds the items from the map's current layers even if an event
            // already refreshed them this request, replacing the flags and order posted by the
            // client.
            if (_mapControl != null && _mapControl.Layers != null)
            {
                RefreshLayerItems(_mapControl.Layers);
            }
        }

        public SuperMap.IS.AjaxControl.Utility.LayerItem GetLayerItemByValue(int value)
        {
            // Looks up by the item's value, which ResetLayerItems sets to the layer index, not by
            // position in a possibly sorted list.
            return LayerItems.GetItemOfValue(value);
        }

        public SuperMap.IS.AjaxControl.Utility.LayerItem GetLayerItemByIndex(int index)
        {
            // Looks up by position in the current list order, which changes after SortLayerItem.
            return LayerItems[index];
        }

        public void SortLayerItem(LayerItemCompareModel sortType, bool isDescend)
        {
            // Sorts the session list in place and records the settings so OnPreRender tells the
            // client how it was sorted.
            LayerItems.Sort(sortType, isDescend);
            _sorted = true;
            _sortType = sortType;
            _descend = isDescend;
        }

        public void SetLayerContextMenu(string contextMenuName)
        {
            // A null or empty name leaves any previously built script unchanged.
            if (string.IsNullOrEmpty(contextMenuName))
            {
                return;
            }
            // The name is written into the script unchanged as a constructor, so it must name a
            // script type the page can reach.
            _setLayerContextMenuscript = "var contextMenu=new " + contextMenuName + "();";
            _setLayerContextMenuscript +=
                ClientID + ".SetLayerContextMenu(contextMenu);";
        }

        #endregion

        #region 更新客户端列表

        /// <summary>
        /// 刷新图层列表项
        /// </summary>
        /// <param name="layers">图层数组</param>
        internal void RefreshLayerItems(Layer[] layers)
        {
            // Always refreshes, regardless of m_HasRefreshed.
            RefreshLayerItems(layers, true);
        }

        internal void RefreshLayerItems(Layer[] layers, bool isForced)
        {
            // Null layers leave both the list and m_HasRefreshed untouched.
            if (layers == null)
            {
                return;
            }
            // Unforced calls after the first refresh in this request stop here.
            if (m_HasRefreshed && !isForced)
            {
                return;
            }
            m_HasRefreshed = true;
            ResetLayerItems(layers);
        }

        internal void ResetLayerItems(Layer[] layers)
        {
            if (layers == null)
            {
                return;
            }
            // The list is rebuilt from scratch: item i gets value i and order i, with caption and
            // flags from layers[i]. With three layers the items carry values 0, 1 and 2 in map
            // order, which UpdateMap relies on to match items back to layers.
            LayerItems.Clear();
            for (int i = 0; i < layers.Length; i++)
            {
                AjaxControl.Utility.LayerItem item = new SuperMap.IS.AjaxControl.Utility.LayerItem(i);
                item.Caption = layers[i].Caption;
                item.Order = i;
                item.VisibleChecked = layers[i].Visible;
                item.QueryableChecked = layers[i].Queryable;
                LayerItems.Add(item);
            }
        }

        void MapControlLayerVisibleChanged(object sender, SuperMap.IS.AjaxControl.Utility.LayerChangedEventArgs e)
        {
            // e.LayersAfter holds the layers after the change; the refresh is unforced, so it runs
            // only once per request.
            RefreshLayerItems(e.LayersAfter, false);
        }

        void MapControlLayerQueryableChanged(object sender, SuperMap.IS.AjaxControl.Utility.LayerChangedEventArgs e)
        {
            RefreshLayerItems(e.LayersAfter, false);
        }

        void MapControlMapSwitched(object sender, SuperMap.IS.AjaxControl.Utility.MapSwitchedEventArgs e)
        {
            // Only a switch to a named map rebuilds the items; a null or empty MapNameAfter leaves
            // both the list and _layers as they were.
            if (e.MapNameAfter != null && e.MapNameAfter.Length > 0)
            {
                ResetLayerItems(_mapControl.Layers);
                _layers = _mapControl.Layers;
            }
        }

        #endregion

        #region 更新Map

        /// <summary>
        /// 更新地图图层可见性，可查询性
        /// </summary>
        private void UpdateMap()
        {
            if (_mapControl == null)
            {
                return;
            }

            Layer[] layers = _mapControl.Layers;

            if (layers == null)
            {
                return;
            }

            // Nothing is applied when the item count differs from the layer count.
            if (layers.Length != LayerItems.Count)
            {
                return;
            }

            //得到图层数组
            AjaxControl.Utility.LayerItem item;
            // Layer i takes the flags of the item whose value is i, so list order does not matter:
            // after a descending sort of three items the first entry may have value 2, yet it
            // still sets layers[2].
            for (int i = 0; i < layers.Length; i++)
            {
                item = LayerItems.GetItemOfValue(i);
                layers[i].Visible = item.VisibleChecked;
                layers[i].Queryable = item.QueryableChecked;
            }
            // The map control takes the layers' new states and draws them.
            _mapControl.Layers = layers;
        }

        #endregion

        #region 获取客户端信息

        /// <summary>
        /// 从隐藏域获取客户端事件
        /// </summary>
        private void GetClientEventsFromHidden()
        {
            // Kept raw; the string is not parsed here, only echoed back in RenderContents.
            _clientEvents = this.Context.Request.Form[this.ClientID + "_hiddenClientEvents"];
        }

        /// <summary>
        /// 从隐藏域得到控件属性
        /// </summary>
        private void GetPropertyFromHidden()
        {
            string propertyString = Context.Request.Form[ClientID + "_hiddenProperty"];
            // RenderContents registers this field empty, so a non-empty value was written in the
            // browser; when empty, the ViewState properties stay as they were.
            if (string.IsNullOrEmpty(propertyString))
            {
                return;
            }
            // Fields overwrite the properties one for one, and a null string reads back as that
            // property's default text. Colors, fonts, Expand and resource sizes are not in this
            // object and keep their ViewState values.
            LayerControlProperty objProperty = (LayerControlProperty)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(propertyString,
                typeof(LayerControlProperty));
            LayerNameText = objProperty.layerNameText;
            VisibleText = objProperty.visibleText;
            QueryableText = objProperty.queryableText;
            SubmitButtonText = objProperty.submitButtonText;
            ResetButtonText = objProperty.resetButtonText;
            ButtonCssClass = objProperty.buttonCssClass;
            CheckBoxCssClass = objProperty.checkboxCssClass;
            Separator = objProperty.separator;
            OverFlowEnabled = objProperty.overFlowEnabled;
            QuickSubmitEnabled = objProperty.quickSubmitEnabled;
            VisibleEnabled = objProperty.visibleEnabled;
            QueryableEnabled = objProperty.queryableEnabled;
            _layerFilterName = objProperty.layerFilter;
        }

        /// <summary>
        /// 从隐藏域得到图层列表项
        /// </summary>
        private void GetLayerItemsFromHidden()
        {
            string layerItemsString = Context.Request.Form[ClientID + "_hiddenLayerItems"];
            // An empty field leaves the session list untouched.
            if (string.IsNullOrEmpty(layerItemsString))
            {
                return;
            }
            //反序列化
            SuperMap.IS.JavaScript.LayerItem[] jsLayerItems =
                (SuperMap.IS.JavaScript.LayerItem[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(layerItemsString,
                typeof(SuperMap.IS.JavaScript.LayerItem[]));
            // The session list is cleared and refilled in posted order, so the client's order and
            // flags become the server's list for this request.
            LayerItems.Clear();
            //初始化客户端图层项
            for (int i = 0; i < jsLayerItems.Length; i++)
            {
                SuperMap.IS.AjaxControl.Utility.LayerItem lyr = JavaScript.LayerItem.ConvertTo(jsLayerItems[i]);
                LayerItems.Add(lyr);
            }
        }

        private void GetClientLayerContextMenuFromHidden()
        {
            // Read as-is and written back unchanged into the same hidden field on render.
            _clientLayerContextMenu =
                Context.Request.Form[ClientID + "_hiddenLayerContextMenu"];
        }

        /// <summary>
        /// 从图层显示过滤器中得到过滤结果
        /// </summary>
        private void GetResultFromLayerFilter()
        {
            // Appends one entry per map layer in layer order: with no filter every entry is true,
            // otherwise the filter decides each layer. For three layers where the filter rejects
            // the second, it appends true,false,true to whatever _returnFilter already holds.
            LayerFilter layerFilter = DisplayFilter;
            for (int i = 0; i < _mapControl.Layers.Length; i++)
            {
                if (layerFilter == null)
                {
                    _returnFilter += "true";
                }
                else if (layerFilter.Filter(_mapControl.Layers[i]))
                {
                    _returnFilter += "true";
                }
                else
                {
                    _returnFilter += "false";
                }

                // Commas go between entries only, with none after the last.
                if (i != (_mapControl.Layers.Length - 1))
                {
                    _returnFilter += ",";
                }
            }
        }

        /// <summary>
        /// 从JSON字符串获取Layers
        /// </summary>
        /// <param name="layersJSON">图层数组的JSON字符串</param>
        private void GetLayersFromJSON(string layersJSON)
        {
            string layers = layersJSON;
            // Empty JSON leaves the map's layers unchanged.
            if (string.IsNullOrEmpty(layers))
            {
                return;
            }

            // The current map layers are converted to script form and passed to the deserializer
            // together with the posted JSON; the result, converted back, replaces the map's whole
            // layer array.
            Layer[] layerArray = _mapControl.Layers;
            SuperMap.IS.JavaScript.Layer[] layerSource = new SuperMap.IS.JavaScript.Layer[layerArray.Length];
            for (int index = 0; index < layerArray.Length; index++)
            {
                layerSource[index] = JavaScript.Layer.ConvertFrom(layerArray[index]);
            }
            SuperMap.IS.JavaScript.Layer[] jsLayers =
                (SuperMap.IS.JavaScript.Layer[])JavaScriptDeserializer.Deserialize(layers, typeof(SuperMap.IS.JavaScript.Layer[]), layerSource);
            Layer[] objLayers = new Layer[jsLayers.Length];
            for (int index = 0; index < jsLayers.Length; index++)
            {
                objLayers[index] = JavaScript.Layer.ConvertTo(jsLayers[index]);
            }
            _mapControl.Layers = objLayers;
        }

        /// <summary>
        /// 读取客户端的地图信息
        /// </summary>
        /// <param name="mapParamInfo">地图参数的JSON字符串</param>
        private void GetMapParamFromJSON(string mapParamInfo)
        {
            // An empty string skips all updates; otherwise center, scale and map name are set in
            // that order from the posted parameters.
            if (!String.IsNullOrEmpty(mapParamInfo))
            {
                JavaScript.MapParam param =
                  (JavaScript.MapParam)JavaScriptDeserializer.Deserialize(mapParamInfo, typeof(JavaScript.MapParam));
                this.MapControl.CenterPoint = JavaScript.MapCoord.ConvertTo(param.center);
                this.MapControl.ViewScale = param.mapScale;
                //设置MapControl的MapName属性
                this.MapControl.MapName = param.mapName;
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// 将文本编码为可放入脚本字符串字面量的形式
        /// </summary>
        private static string EncodeScriptString(string value)
        {
            // Null and empty both give an empty string, so a null property becomes an empty script
            // literal.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 0x20 || c == '\'' || c == '"' || c == '\\' || c == '<' || c == '>' || c == '&'
                    || c == '\u2028' || c == '\u2029')
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, "\\u{0:x4}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将图层列表转换为图层列表项数组
        /// </summary>
        /// <param name="layerItems">图层列表</param>
        /// <returns>图层列表转换成的图层列表项数组</returns>
        private AjaxControl.Utility.LayerItem[] ConvertLayerItemsToLayerItemArray(SuperMap.IS.AjaxControls.Utility.LayerItemCollection layerItems)
        {
            // Null gives null; otherwise the items are copied by reference into an array in list
            // order.
            if (layerItems == null)
            {
                return null;
            }
            AjaxControl.Utility.LayerItem[] jsLayerItems =
                new SuperMap.IS.AjaxControl.Utility.LayerItem[layerItems.Count];
            for (int i = 0; i < layerItems.Count; i++)
            {
                jsLayerItems[i] = layerItems[i];
            }
            return jsLayerItems;
        }

        #endregion

        #region 呈现图层控件

        /// <summary>
        /// 呈现客户端HTML
        /// </summary>
        /// <param name="output">呈现的句柄</param>
        protected override void Render(System.Web.UI.HtmlTextWriter output)
        {
            // Base rendering writes the outer div and calls RenderContents.
            base.Render(output);
        }

        /// <summary>
        /// 呈现控件内容，通过ScriptOperator注册客户端脚本和隐藏域
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            //生成回送脚本
            string doPostBack = this.Page.ClientScript.GetPostBackEventReference(this, String.Empty);
            // GetPostBackEventReference returns a call such as __doPostBack('id',''); cutting at
            // the first parenthesis leaves only the function name, which the generated
            // ClientID_doPostBack wrapper calls with its own target and argument.
            doPostBack = doPostBack.Substring(0, doPostBack.IndexOf('('));
            string doPost = "function " + ClientID + "_doPostBack(target,arg) {" + doPostBack + "(target,arg);}";

            //生成回调脚本
            string doCallback = this.Page.ClientScript.GetCallbackEventReference(this, "argument", "clientCallback", "context", false);
            // argument, clientCallback and context are passed as script expressions, so the
            // wrapper's parameters of the same names flow into the callback call; the final false
            // makes the callback synchronous.
            string doCall = "function " + ClientID + "_CallBack(argument,clientCallback,context) {" + doCallback + ";}";

            //得到图层过滤结果
            GetResultFromLayerFilter();

            //序列化客户端图层列表
            SuperMap.IS.AjaxControl.Utility.LayerItem[] layerItemsFromServer = ConvertLayerItemsToLayerItemArray(LayerItems);
            // The session list is converted item by item to the script type and serialized to JSON
            // for the _hiddenLayerItems field, which GetLayerItemsFromHidden reads on the next
            // postback.
            SuperMap.IS.JavaScript.LayerItem[] clientLayerItems =
                new SuperMap.IS.JavaScript.LayerItem[layerItemsFromServer.Length];
            for (int i = 0; i < layerItemsFromServer.Length; i++)
            {
                clientLayerItems[i] = JavaScript.LayerItem.ConvertFrom(layerItemsFromServer[i]);
            }
            string jsLayerItems = Internal.AjaxPro.JavaScriptSerializer.Serialize(clientLayerItems);

            //注册脚本
            _mapControl.ScriptOperator.RegisterStartupScript(this, GetType(), this.ClientID + "doCallback", doCall, true);
            // Both wrappers are registered through the map control's ScriptOperator under keys
            // built from ClientID, so each control instance registers its own pair.
            _mapControl.ScriptOperator.RegisterStartupScript(this, GetType(), this.ClientID + "dopostback", doPost, true);

            #region 注册地图相关脚本
            // These fields carry state to the next request: client events and context menu are
            // echoed back, the property field starts empty, the filter field holds the list just
            // computed, and the layer items field holds the JSON above.
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenClientEvents", _clientEvents);
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenProperty", string.Empty);
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenFilter", _returnFilter);
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenLayerItems", jsLayerItems);
            _mapControl.ScriptOperator.RegisterHiddenField(this, ClientID + "_hiddenLayerContextMenu", _clientLayerContextMenu);
            #endregion

            base.RenderContents(writer);
        }

        #endregion

        #region 客户端回送数据

        public void RaisePostBackEvent(string eventArgument)
        {
            // LayerItemsChanged pushes the posted flags onto the map layers before handlers run,
            // so they see the updated map; any argument other than the two names does nothing.
            if (eventArgument == "LayerItemsChanged")
            {
                UpdateMap();
                EventArgs e = new EventArgs();
                OnLayerItemsChanged(e);
            }

            if (eventArgument == "ThemeSwitched")
            {
                EventArgs e = new EventArgs();
                OnThemeSwiched(e);
            }

        }

        #endregion

        #region RDO事件

        public string GetCallbackResult()
        {
            // ASP.NET calls RaiseCallbackEvent before this, so this returns the filter list built
            // during the same callback.
            return _returnFilter;
        }

        public void RaiseCallbackEvent(string eventArgument)
        {
            // The argument is the map parameter JSON, a vertical bar, then the layer JSON, split
            // at the first bar; an empty argument leaves _returnFilter unchanged.
            if (string.IsNullOrEmpty(eventArgument))
            {
                return;
            }
            int indexOfSplitter = eventArgument.IndexOf('|');
            string mapParamString = eventArgument.Substring(0, indexOfSplitter);
            string layersJSON = eventArgument.Substring(indexOfSplitter + 1);
            // Layers are applied before the map parameters, and the filter list is computed last
            // so it reflects the map's layers after both updates.
            GetLayersFromJSON(layersJSON);
            GetMapParamFromJSON(mapParamString);
            GetResultFromLayerFilter();
        }

        #endregion
    }
}
