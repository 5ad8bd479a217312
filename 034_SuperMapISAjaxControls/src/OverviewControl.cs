/*
 * Server side of an overview (thumbnail) map tied to a MapControl and rendered as a div. OnLoad
 * takes the map control and its map service, subscribes to view-change and map-switch events, and
 * reads posted hidden fields that may override the stored index and view bounds. When the main
 * view changes, RefreshIndex re-centres or resets the overview extent, and RefreshOverview asks
 * the map service for a new image; its URL and bounds are kept in ViewState. OnPreRender appends a
 * client creation script to the map control's startup scripts. RenderContents registers a postback
 * wrapper and hidden fields. Postbacks carrying an x,y argument raise IndexChanged.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using SuperMap.IS.Web;
using System.Drawing;
using System.Globalization;
using System.Drawing.Design;
using System.Web.UI.WebControls;

using SuperMap.IS.AjaxControls.Utility;
using SuperMap.IS.Utility;
using SuperMap.IS.AjaxControl.Utility;
using SuperMap.IS.AjaxControls.Design;


namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// The default toolbox markup sizes the control 200px square, and that size becomes the
    /// requested overview image size.
    /// </summary>
    [Designer("SuperMap.IS.AjaxControls.Design.OverviewControlDesigner")]
    [System.Drawing.ToolboxBitmap(typeof(OverviewControl), "ToolboxBitmap.OverviewControl.bmp")]
    [DefaultProperty("MapControlID"), ToolboxData("<{0}:OverviewControl runat=server BorderStyle=\"Solid\" BorderWidth=\"2px\" BorderColor=\"Gray\" Width=\"200px\" Height=\"200px\"></{0}:OverviewControl>")]

    // 缩略图控件。
    public class OverviewControl : BaseControl, IPostBackEventHandler, IPostBackDataHandler
    {
        #region 声明私有变量

        #region 私有变量 -- IndexChangedEventArgs 参数

        /// <summary>
        /// Filled by LoadPostData from the posted _OffsetX, _OffsetY and _Action fields; an absent
        /// or empty offset field keeps the previous value.
        /// </summary>
        private double _overviewOffsetX, _overviewOffsetY;
        private string _overviewAction;

        #endregion

        /// <summary>
        /// Assigned in OnLoad, so anything that dereferences it (RenderContents, RefreshIndex)
        /// relies on OnLoad having run first.
        /// </summary>
        private MapControl _mapControl;
        /// <summary>
        /// The map service that produces overview images; RefreshOverview returns false while it is
        /// null, and a map switch replaces it unless MapName was set by the user.
        /// </summary>
        private IMap _tcpMap;
        /// <summary>
        /// Built lazily by the overview property and replaced by the object returned from each
        /// GetOverview call.
        /// </summary>
        private Overview _overview;
        /// <summary>
        /// Once true, neither lazy creation of the overview request nor a map switch copies the map
        /// control's map name.
        /// </summary>
        private bool _mapNameSettedByUser = false;
        /// <summary>
        /// Read from the posted hidden client-events field on load and written back into the same
        /// field on render, so the value round-trips every postback.
        /// </summary>
        private string _clientEvents;

        #endregion

        #region 公共属性

        /// <summary>
        /// Lookup order: ViewState, then the overview request's MapName, then the map control's
        /// MapName, else empty. Reading it can create the overview request as a side effect.
        /// </summary>
        [LocalizedDescription("OverviewControl_Des_MapName")]
        public string MapName
        {
            get
            {
                string mapName = (string)ViewState["MapName"];
                if (mapName != null && mapName.Length > 0)
                {
                    return mapName;
                }

                mapName = overview.MapName;
                if (mapName != null && mapName.Length > 0)
                {
                    return mapName;
                }

                // 如果"MapName"未设置, 就由MapControl的MapName赋值.
                if (_mapControl != null)
                {
                    return _mapControl.MapName;
                }

                return string.Empty;
            }
            set
            {
                // Setting the flag stops later map switches from overriding the chosen map.
                _mapNameSettedByUser = true;
                ViewState["MapName"] = value;

                // overview的MapName属性是为了WebService调用而设计, 用户设置MapName后覆盖Overview.MapName
                overview.MapName = value;
            }
        }

        /// <summary>
        /// ViewState holds the URL without the image-handler prefix. The getter adds
        /// WebControlUtility.ImageHandlerPrefix when ImageHandlerEnabled is true; design mode
        /// bypasses both the prefix and the empty-value check.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        public string OverviewUrl
        {
            get
            {
                string value = (string)ViewState["OverviewUrl"];
                if (value == null)
                {
                    return string.Empty;
                }

                if (this.Site != null && Site.DesignMode)
                {
                    return value;
                }
                if (ImageHandlerEnabled)
                {
                    return WebControlUtility.ImageHandlerPrefix + value;

                }
                else
                {
                    return value;
                }

            }
            set
            {
                if (this.Site != null && Site.DesignMode)
                {
                    ViewState["OverviewUrl"] = value;
                    return;
                }

                // Null or empty assignments are ignored outside design mode, so a postback without
                // an _OverviewUrl field keeps the last stored URL.
                if (value == null || value.Length == 0)
                {
                    return;
                }
                if (ImageHandlerEnabled)
                {
                    // Stripping the prefix keeps the stored value prefix-free, so the getter never
                    // adds it twice.
                    ViewState["OverviewUrl"] = value.Replace(WebControlUtility.ImageHandlerPrefix, string.Empty);
                }
                else
                {
                    ViewState["OverviewUrl"] = value;
                }
            }
        }

        [DefaultValue(typeof(Color), "Red")]
        [LocalizedDescription("OverviewControl_Des_IndexBoxBorderColor")]
        [Editor(typeof(System.Drawing.Design.ColorEditor), typeof(UITypeEditor))]
        public Color IndexBoxBorderColor
        {
            get
            {
                object value = this.ViewState["IndexBoxBorderColor"];
                if (value == null)
                {
                    return System.Drawing.Color.Red;
                }
                return (Color)value;
            }
            set
            {
                ViewState["IndexBoxBorderColor"] = value;
            }
        }

        [DefaultValue(typeof(Unit), "2px")]
        [LocalizedDescription("OverviewControl_Des_IndexBoxBorderWidth")]
        public Unit IndexBoxBorderWidth
        {
            get
            {
                object value = this.ViewState["IndexBoxBorderWidth"];
                if (value == null)
                {
                    return Unit.Pixel(2);
                }
                return (Unit)value;
            }
            set
            {
                // Only the numeric Value is checked, whatever the unit: 12px throws, 10px is
                // accepted.
                if (value.Value > 10)
                {
                    throw (new ArgumentException(Resources.OverviewControl_Des_error, "IndexBoxBorderWidth"));
                }
                ViewState["IndexBoxBorderWidth"] = value;
            }
        }

        [LocalizedDescription("OverviewControl_Des_IndexBoxBorderStyle")]
        [DefaultValue(typeof(BorderStyle), "Solid")]
        public BorderStyle IndexBoxBorderStyle
        {
            get
            {
                object value = ViewState["IndexBoxBorderStyle"];
                if (value == null)
                {
                    return BorderStyle.Solid;
                }

                else
                {
                    return (BorderStyle)value;
                }
            }
            set
            {
                ViewState["IndexBoxBorderStyle"] = value;
            }
        }

        [LocalizedDescription("OverviewControl_Des_ImageHandlerEnable")]
        [DefaultValue(false)]
        public bool ImageHandlerEnabled
        {
            get
            {
                object value = ViewState["ImageHandlerEnabled"];
                // A missing entry means the image handler is off.
                return value != null && (bool)value;
            }
            set
            {
                ViewState["ImageHandlerEnabled"] = value;
            }
        }

        /// <summary>
        /// The setter also copies the bounds into the overview request, so the next GetOverview
        /// call uses them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapRect ViewBounds
        {
            get
            {
                //如未指定地图视图范围：返回 null；
                return ViewState["ViewBounds"] as MapRect;
            }
            set
            {
                ViewState["ViewBounds"] = value;
                overview.ViewBounds = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MapRect IndexBounds
        {
            get
            {
                return _indexBounds;
            }
        }

        /// <summary>
        /// When no index bounds are stored, this falls back to ViewBounds, so before the first
        /// index update the index box covers the whole overview extent.
        /// </summary>
        private MapRect _indexBounds
        {
            get
            {
                object getObject = ViewState["IndexBounds"];
                if (getObject != null)
                {
                    return getObject as MapRect;
                }
                else
                {
                    return ViewBounds;
                }
            }
            set
            {
                ViewState["IndexBounds"] = value;
            }
        }

        #endregion

        #region 属性声明 -- overview

        /// <summary>
        /// On first access it builds a request with the map control's map name (unless the user
        /// chose one), the current ViewBounds, and a viewer sized from Width and Height; for
        /// example, a 200px by 150px control gives a right-bottom pixel of (200,150).
        /// </summary>
        private Overview overview
        {
            get
            {
                if (_overview == null)
                {
                    _overview = new Overview();
                    if (_mapControl != null && !_mapNameSettedByUser)
                    {
                        _overview.MapName = _mapControl.MapName;
                    }
                    _overview.ViewBounds = ViewBounds;
                    _overview.Viewer = new PixelRect();
                    _overview.Viewer.RightBottom = new PixelCoord((int)OverviewWidth.Value, (int)OverviewHeight.Value);
                }
                return _overview;
            }
            set
            {
                _overview = value;
            }
        }

        #endregion

        #region 属性声明 -- OverviewWidth & OverviewHeight

        /// <summary>
        /// Both sizes truncate Value to int whatever the unit, so a percentage width is used as if
        /// it were pixels.
        /// </summary>
        internal Unit OverviewWidth
        {
            get
            {
                return this.Width;
            }
        }

        internal Unit OverviewHeight
        {
            get
            {
                return this.Height;
            }
        }

        #endregion

        /// <summary>
        /// The div's id is the ClientID that the client script passes to document.getElementById.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        #region 定义字符串 -- ImageID & LayerID & IndexBoxID & TableID

        /// <summary>
        /// Client element IDs are formed from ClientID plus a fixed suffix.
        /// </summary>
        private string ImageID
        {
            get
            {
                return ClientID + "_Image";
            }
        }

        private string LayerID
        {
            get
            {
                return ClientID + "_Layer";
            }
        }

        private string IndexBoxID
        {
            get
            {
                return ClientID + "_IndexBox";
            }
        }

        private string TableID
        {
            get
            {
                return ClientID + "_Table";
            }
        }

        #endregion

        #region 定义小值 -- verySmallNum


        /// <summary>
        /// 由于 ASP.NET 在保存这个值时使用顺序化存储, 精度将丢失, 因此范围检查加松. 
        /// </summary>
        private static double _verySmallNum = 1E-10;

        #endregion

        #region Event IndexChanged

        /// <summary>
        /// The static key is shared by all instances to look up IndexChanged handlers in the Events
        /// list.
        /// </summary>
        private static readonly object _indexChangedEvent = new object();

        [LocalizedDescription("OverviewControl_Des_IndexChanged")]
        [LocalizedCategory("Action")]
        public event IndexChangedEventHandler IndexChanged
        {
            add
            {
                Events.AddHandler(_indexChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(_indexChangedEvent, value);
            }
        }

        public delegate void IndexChangedEventHandler(object sender, IndexBoundsChangedEventArgs e);

        /// <summary>
        /// Called from RaisePostBackEvent with the posted coordinates; does nothing when no handler
        /// is attached.
        /// </summary>
        protected virtual void OnIndexChanged(IndexBoundsChangedEventArgs e)
        {
            IndexChangedEventHandler handler = Events[_indexChangedEvent] as IndexChangedEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region 方法重载

        /// <summary>
        /// MapControl must resolve to a non-null control here, because its Map is read straight
        /// away.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _mapControl = this.MapControl;
            _tcpMap = _mapControl.Map;

            //使缩略图控件随着地图控件视图范围的变化而变化
            _mapControl.ViewBoundsChanged += new MapControl.ViewBoundsChangedEventHandler(MapControlViewBoundsChanged);
            // Handlers are attached on every load because delegates do not survive between
            // requests.
            _mapControl.MapSwitched += new MapControl.MapSwitchedEventHandler(MapControlMapSwitched);

            // Hidden fields are read after the subscriptions; posted bounds override what
            // ViewState held.
            GetClientEventsFromHidden();
            GetPropertyFromHidden();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The script declares a global named after ClientID and a Create function that fills a
            // param object, builds SuperMap.IS.OverviewControl, and is called immediately.
            string script = "var " + ClientID + ";" + "function Create" + ClientID + "(){ var param = new Object();";
            // viewBounds is emitted only when set; invariant culture keeps the decimal separator a
            // dot for JavaScript.
            if (ViewBounds != null)
            {
                script += "param.viewBounds= new SuperMap.IS.MapRect();" +
                          "param.viewBounds.leftBottom = new SuperMap.IS.MapCoord();" +
                          "param.viewBounds.rightTop = new SuperMap.IS.MapCoord();" +
                          "param.viewBounds.leftBottom.x = " + ViewBounds.LeftBottom.X.ToString(CultureInfo.InvariantCulture) + ";" +
                          "param.viewBounds.leftBottom.y = " + ViewBounds.LeftBottom.Y.ToString(CultureInfo.InvariantCulture) + ";" +
                          "param.viewBounds.rightTop.x = " + ViewBounds.RightTop.X.ToString(CultureInfo.InvariantCulture) + ";" +
                          "param.viewBounds.rightTop.y = " + ViewBounds.RightTop.Y.ToString(CultureInfo.InvariantCulture) + ";";

            }

            // ColorTranslator gives an HTML colour such as 'Red'; the style is lowercased to a CSS
            // keyword such as 'solid'; the width emits only Value plus 'px', so 2pt would be sent
            // as '2px'. Text values are JavaScript-encoded.
            script += "param.indexBoxBorderColor='" + System.Drawing.ColorTranslator.ToHtml(IndexBoxBorderColor) + "';" +
                "param.indexBoxBorderStyle='" + IndexBoxBorderStyle.ToString(NumberFormatInfo.InvariantInfo).ToLower(CultureInfo.InvariantCulture) + "';" +
                "param.indexBoxBorderWidth='" + (IndexBoxBorderWidth.Value).ToString() + "px';" +
                "param.mapName ='" + WebControlUtility.EncodeJavascriptText(MapName) + "';" +
                "param.overviewUrl = '" + WebControlUtility.EncodeJavascriptText(this.OverviewUrl) + "';" +
                this.ClientID + " = new SuperMap.IS.OverviewControl(document.getElementById('" + this.ClientID + "')," + this.MapControl.ClientID + ",param);}" +
                 "Create" + ClientID + "();";

            // The script is appended to slot 3 of the map control's start scripts rather than
            // registered directly, so the map control emits it.
            this.MapControl._startScripts[3] += script;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string tagetScript = Page.ClientScript.GetPostBackEventReference(
                            this, "");
            // GetPostBackEventReference returns a call like __doPostBack('id',''); cutting at the
            // first '(' keeps only the function name. The generated ClientID_doPostBack wrapper
            // forwards target and argument to it.
            tagetScript = tagetScript.Substring(0, tagetScript.IndexOf('('));
            string dopostbackscript = "function "
                                + this.ClientID
                                + "_doPostBack(target,arg) {"
                                + tagetScript
                                + "(target,arg);"
                                + "}";

            this._mapControl.ScriptOperator.RegisterStartupScript(
                this,
                this.GetType(),
                this.ClientID + "dopostback",
                dopostbackscript,
                true);

            //此处为注册存放事件的Input
            this._mapControl.ScriptOperator.RegisterHiddenField(
                this,
                ClientID + "_hiddenClientEvents",
                _clientEvents);
            // An empty property field is emitted on each render; whatever is posted back in it is
            // read by GetPropertyFromHidden on the next load.
            this._mapControl.ScriptOperator.RegisterHiddenField(
                this,
                ClientID + "_hiddenProperty",
                string.Empty);

            base.RenderContents(writer);
        }

        protected override void Render(HtmlTextWriter output)
        {
            base.Render(output);
        }


        #region 接口实现 -- IPostBackDataHandler

        /// <summary>
        /// Returns false, so the page never calls RaisePostDataChangedEvent for this control.
        /// </summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // A missing field yields null, which the OverviewUrl setter ignores.
            OverviewUrl = postCollection[this.ClientID + "_OverviewUrl"];
            _overviewAction = postCollection[this.ClientID + "_Action"];
            if (postCollection[this.ClientID + "_OffsetX"] != null && postCollection[this.ClientID + "_OffsetX"].Length > 0)
            {
                // Parsing uses invariant culture and throws FormatException on malformed non-empty
                // input.
                _overviewOffsetX = double.Parse(
                    postCollection[this.ClientID + "_OffsetX"],
                    System.Globalization.NumberFormatInfo.InvariantInfo);
            }

            if (postCollection[this.ClientID + "_OffsetY"] != null && postCollection[this.ClientID + "_OffsetY"].Length > 0)
            {
                _overviewOffsetY = double.Parse(
                    postCollection[this.ClientID + "_OffsetY"],
                    System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }

        #endregion

        #region 接口实现 -- IPostBackEventHandler

        /// <summary>
        /// The expected argument is prefix|x,y and the prefix is ignored; for example,
        /// 'click|120.5,-30' raises IndexChanged with x=120.5 and y=-30. An empty argument, a '|'
        /// that is missing or first, a ',' that is missing or first, or an unparsable number
        /// returns without raising.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (string.IsNullOrEmpty(eventArgument))
            {
                return;
            }
            int sepIndex = eventArgument.IndexOf('|');
            if (sepIndex <= 0)
            {
                return;
            }
            string indexCoordStr = eventArgument.Substring(sepIndex + 1);

            int posIndex = indexCoordStr.IndexOf(',');
            if (posIndex <= 0)
            {
                return;
            }

            double x;
            if (!double.TryParse(indexCoordStr.Substring(0, posIndex), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out x))
            {
                return;
            }

            double y;
            if (!double.TryParse(indexCoordStr.Substring(posIndex + 1), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out y))
            {
                return;
            }

            IndexBoundsChangedEventArgs args = new IndexBoundsChangedEventArgs(x, y);
            OnIndexChanged(args);
        }

        #endregion

        #endregion

        #region Public Method -- Update()

        /// <summary>
        /// 更新缩略图.
        /// </summary>
        /// <returns>若成功则返回true；否则返回false；</returns>
        public bool Update()
        {
            // The result depends only on the overview refresh, because the parameterless
            // RefreshIndex always returns true.
            if (RefreshOverview()
                && RefreshIndex())
            {
                return true;
            }
            return false;
        }

        #region Private Method

        /// <summary>
        /// 更新缩略图.
        /// </summary>
        /// <param name="mapName">地图名.</param>
        /// <returns>成功则返回true；否则返回false；</returns>
        private bool RefreshOverview(string mapName)
        {
            return RefreshOverview(mapName, null);
        }

        private bool RefreshOverview(string mapName, MapRect viewBounds)
        {
            // With null bounds, the stored ViewBounds is cleared and the request carries no
            // extent.
            overview.MapName = mapName;
            ViewBounds = viewBounds;
            overview.ViewBounds = viewBounds;
            return RefreshOverview();
        }

        private bool RefreshOverview()
        {
            if (_tcpMap == null)
            {
                return false;
            }

            //创建视图
            overview.Viewer = new PixelRect();
            // The viewer is rebuilt on each call, so a change to Width or Height affects the next
            // image size.
            overview.Viewer.RightBottom = new PixelCoord((int)OverviewWidth.Value, (int)OverviewHeight.Value);

            // The returned object replaces the request. A null result leaves _overview null, so
            // the next access to overview builds a fresh request.
            this.overview = _tcpMap.GetOverview(overview);
            if (_overview != null)
            {
                // Saving to ViewState lets later postbacks and OnPreRender see the new image and
                // extent; the ViewBounds setter also writes the bounds back into the overview.
                this.OverviewUrl = overview.Url;
                this.ViewBounds = overview.ViewBounds;
                return true;
            }

            return false;
        }

        private bool RefreshIndex()
        {
            return true;
        }

        private void RefreshIndex(MapRect indexMapBounds)
        {
            // A degenerate index (width or height below 1E-10) triggers a reload of the overview
            // for MapName with its bounds cleared.
            if (_indexBounds != null)
            {
                if (_indexBounds.Width < _verySmallNum || _indexBounds.Height < _verySmallNum)
                {
                    RefreshOverview(this.MapName);
                }
            }

            // If the overview extent no longer overlaps the new view, the overview is shifted so
            // its centre matches the view's; for example, an overview centred at (0,0) and a view
            // centred at (500,200) offset it by (500,200). A null overview extent counts as
            // overlapping, so no shift happens.
            if (!IntersectViewBounds(overview.ViewBounds, indexMapBounds))
            {
                double xoffset = indexMapBounds.Center.X - overview.ViewBounds.Center.X;
                double yoffset = indexMapBounds.Center.Y - overview.ViewBounds.Center.Y;
                overview.ViewBounds.Offset(xoffset, yoffset);
                RefreshOverview();
            }


            // The extent resets to the full map bounds only when the overview has drifted off the
            // map while the main view is still on it.
            if (!IntersectViewBounds(overview.ViewBounds, _mapControl.MapBounds)
                && IntersectViewBounds(_mapControl.ViewBounds, _mapControl.MapBounds))
            {
                overview.ViewBounds = _mapControl.MapBounds;
                RefreshOverview();
            }

            // Storing the bounds in ViewState is what makes IndexBounds report the latest main
            // view.
            _indexBounds = indexMapBounds;
            RefreshIndex();
        }

        /// <summary>
        /// Uses a centre-distance test. Two rects overlap when their centres are closer than half
        /// the summed width and half the summed height. When both are null the result is false.
        /// When only one is null the result is true. A centre offset within 1E-10 on both axes
        /// also returns true.
        /// </summary>
        private bool IntersectViewBounds(MapRect first, MapRect second)
        {
            if (first == null && second == null)
            {
                return false;
            }

            if (first == null || second == null)
            {
                return true;
            }

            double offsetX = Math.Abs(first.Center.X - second.Center.X);
            double offsetY = Math.Abs(first.Center.Y - second.Center.Y);
            if (offsetX <= _verySmallNum &&
                offsetY <= _verySmallNum)
            {
                return true;
            }

            // For example, widths 10 and 6 give a limit of 8. Centres exactly 8 apart count as not
            // overlapping because the test uses >=, so rectangles that only touch do not
            // intersect.
            if (offsetX >= ((first.Width + second.Width) / 2) ||
                offsetY >= ((first.Height + second.Height) / 2))
            {
                return false;
            }
            return true;
        }

        private void GetClientEventsFromHidden()
        {
            // Null when the field was not posted, such as on a first request.
            _clientEvents = Context.Request.Form[this.ClientID + "_hiddenClientEvents"];
        }

        /// <summary>
        /// Deserializes the posted property object and overwrites both the index bounds and
        /// ViewBounds; the ViewBounds setter also updates the overview request.
        /// </summary>
        private void GetPropertyFromHidden()
        {
            string propertyStr = this.Context.Request.Form[this.ClientID + "_hiddenProperty"];
            if (string.IsNullOrEmpty(propertyStr))
            {
                return;
            }

            SuperMap.IS.JavaScript.OverviewControlProperty overviewControlProperty =
                (SuperMap.IS.JavaScript.OverviewControlProperty)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(
                propertyStr,
                typeof(SuperMap.IS.JavaScript.OverviewControlProperty));
            _indexBounds = SuperMap.IS.JavaScript.MapRect.ConvertTo(overviewControlProperty.indexBounds);
            ViewBounds = SuperMap.IS.JavaScript.MapRect.ConvertTo(overviewControlProperty.viewBounds);
        }

        #endregion

        private void MapControlViewBoundsChanged(object sender, ViewBoundsChangedEventArgs e)
        {
            //当地图控件的视图范围改变时，缩略图也重新加载一幅地图（只是视图范围不同罢了）
            if (e.ViewBoundsAfter != null)
            {
                // A new image is fetched only while no OverviewUrl is stored. After that, view
                // changes go straight to RefreshIndex, which refreshes only when the view leaves
                // the overview or the map.
                if (OverviewUrl == null || OverviewUrl.Length == 0)
                {
                    RefreshOverview();
                }
                RefreshIndex(e.ViewBoundsAfter);
            }

        }

        private void MapControlMapSwitched(object sender, MapSwitchedEventArgs e)
        {
            // A user-chosen MapName pins the overview, so switches are ignored. Otherwise the new
            // map service is taken and the overview reloads for the new map name with its bounds
            // cleared.
            if (!_mapNameSettedByUser)
            {
                _tcpMap = _mapControl.Map;
                RefreshOverview(e.MapNameAfter);
            }
        }

        #region 构造函数

        public OverviewControl()
        {
        }

        #endregion

        #endregion
    }
}
