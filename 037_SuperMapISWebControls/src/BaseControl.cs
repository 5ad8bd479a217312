/*
 * Provides web controls that attach to a MapControl and show a small overview map with a box
 * marking the main map's current view. BaseControl resolves the MapControl during Load, first by
 * its stored ID and then by a default lookup, and throws if neither finds one. OverviewControl
 * relies on that to subscribe to the map's ViewBoundsChanged and MapSwitched events. It fetches
 * the overview image through the map object's GetOverview and keeps the map name, image URL and
 * bounds in ViewState. On render it converts the index bounds to pixels and writes them, together
 * with the map frame, into hidden fields. On postback it reads the dragged pixel offset back,
 * converts it to map units and pans the MapControl.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.WebControls.EventArguments;
using SmIS = SuperMap.IS;
namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// BaseControl是各种控件的基类。
    /// </summary>
    public abstract class BaseControl : WebControl, IBaseControl
    {
        /// <summary>
        /// BaseControl是所有控件的基类。
        /// </summary>
        protected BaseControl()
        {
        }

        /// <summary>
        /// Null until OnLoad resolves it. Derived controls read it through the MapControl property
        /// after base.OnLoad has run.
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// 与产品MapControl相关联的ID。
        /// </summary>
        [LocalizedDescription("BaseControl_Des_MapControlID")]
        [TypeConverter(typeof(MapControlTypeConverter))]
        public string MapControlID
        {
            // Returns an empty string, never null, when no ID has been stored.
            get
            {
                object obj = this.ViewState["MapControlID"];
                if (obj != null)
                    return (string)obj;
                else
                    return string.Empty;
            }
            set
            {
                this.ViewState["MapControlID"] = value;
            }
        }

        /// <summary>
        /// 与产品MapControl关联的的MapControl对象。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapControl MapControl
        {
            get
            {
                return this.m_mapControl;
            }
            protected set
            {
                this.m_mapControl = value;
            }
        }

        /// <summary>
        /// Resolution order is the explicit ID first and then a default control on the page. When
        /// the default is used, its ClientID is written back into MapControlID. base.OnLoad runs
        /// only after a map was found, so Load handlers never see a control without one.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.MapControlID != null)
            {
                this.m_mapControl = WebControlUtility.FindMapControl(this.MapControlID, this);
            }
            if (this.m_mapControl == null)
            {
                this.m_mapControl = WebControlUtility.FindDefaultMapControl(this);
                if (this.m_mapControl != null)
                    this.MapControlID = m_mapControl.ClientID;
            }
            if (this.m_mapControl == null)
            {
                // {0} receives this control's ID and {1} the MapControlID, around a localized
                // message.
                string exceptionInfo = "{0}" + WebControlUtility.TextResources.GetString("BaseControl_Des_MapIDError") + "{1}";
                // An ArgumentException thrown here stops the page's Load phase.
                throw new ArgumentException(string.Format(exceptionInfo, this.ID, this.MapControlID == null ? "null" : this.MapControlID), "MapControlID");
            }
            base.OnLoad(e);
        }
       
    }

    /// <summary>
    /// 鹰眼控件。
    /// </summary>
    [Designer("SuperMap.IS.WebControls.Design.OverviewControlDesigner"),
    ToolboxData("<{0}:OverviewControl runat=\"server\" Width=\"202px\" Height=\"170px\" BorderStyle=\"Solid\" BorderWidth=\"2px\" BorderColor=\"Gray\" MapControlID=\"\"></{0}:OverviewControl>"),
    DefaultProperty("MapControlID"), ToolboxBitmap(typeof(OverviewControl), "ToolboxBitmap.OverviewControl.bmp")]
    public class OverviewControl : BaseControl, IPostBackDataHandler, IPostBackEventHandler
    {
        #region Property/Fields

        /// <summary>
        /// Pixel position and size of the index box inside the overview, computed in RenderContents
        /// and sent to the client in hidden fields.
        /// </summary>
        private int _indexLeft = 0;
        private int _indexTop = 0;
        private int _indexWidth = 0;
        private int _indexHeight = 0;
        /// <summary>
        /// Pixel drag offsets and the action name posted back by the client, set in LoadPostData
        /// and used in RaisePostBackEvent.
        /// </summary>
        private double _overviewOffsetX = 0.0;
        private double _overviewOffsetY = 0.0;
        private string _overviewAction;
        /// <summary>
        /// Copied from BaseControl.MapControl in OnLoad. _tcpMap is re-read from the control when
        /// the map is switched.
        /// </summary>
        private MapControl _mapControl = null;
        private SmIS.Web.IMap _tcpMap = null;
        /// <summary>
        /// Created lazily through the overview property, so read that property rather than this
        /// field.
        /// </summary>
        private SmIS.Utility.Overview _overview = null;
        /// <summary>
        /// Tolerance used for zero-size index bounds and for centres treated as equal.
        /// </summary>
        private static double _verySmallNum = 1e-10;
        /// <summary>
        /// Per-request flag and never reset. It is set during render when the main view misses the
        /// map bounds, and it makes a localized notice appear after the layer.
        /// </summary>
        private bool _outOfMapBounds=false;
        /// <summary>
        /// Set only by the MapName setter. Once set, new overview objects and map switches no
        /// longer take the MapControl's map name.
        /// </summary>
        private bool _mapNameSettedByUser = false;

        /// <summary>
        /// 要显示元素的地图名。
        /// </summary>
        [LocalizedDescription("OverviewControl_Des_MapName")]
        public string MapName
        {
	        get
            { 
              // Precedence is the ViewState value, then the overview object's name, then the
              // MapControl's name, then empty. Reading overview here may create that object.
              string mapName=(string)((ViewState["MapName"] != null) ? ViewState["MapName"] : String.Empty); 
              if(mapName != null && mapName.Length > 0)
                  return mapName;
              mapName=overview.MapName;
              if(mapName != null && mapName.Length > 0)
                  return mapName;
              else if(_mapControl != null)
                  return _mapControl.MapName;
              else
                  return String.Empty;
            }
	        set 
            {
                _mapNameSettedByUser = true;
                ViewState["MapName"] = value; 
                // The name is stored in both ViewState and the live overview object so that the
                // next GetOverview request uses it.
                overview.MapName = value;
            }
        }

        /// <summary>
        /// 用于鹰眼上显示元素的图片Url。
        /// </summary>
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
        PersistenceMode(PersistenceMode.Attribute)]
        public string OverviewUrl
        {
	        get
            { 
              // ViewState holds the URL without the image-handler prefix. The prefix is added on
              // read only when the handler is enabled and the control is not in design mode.
              string overviewUrl=(string)ViewState["OverviewUrl"];
              if (overviewUrl != null)
              {
                  if (this.Site != null && this.Site.DesignMode)
                      return overviewUrl;
                  if (this.ImageHandlerEnabled == true)
                      return WebControls.Utility.WebControlUtility.ImageHandlerPrefix + overviewUrl;
                  else    
                      return overviewUrl;
              }
              return String.Empty;
            }
	        set 
            { 
                // In design mode the value is stored as given, even when it is empty.
                if (this.Site != null && this.Site.DesignMode)
                {
                    ViewState["OverviewUrl"] = value;
                    return;
                }
                // An empty or null post value is ignored, so the previously stored URL survives.
                if (value == null || value.Length == 0)
                    return;
                // Strips the prefix so that it is not doubled on read. With prefix P, the value
                // "Pabc" is stored as "abc" and read back as "Pabc".
                if (this.ImageHandlerEnabled == true)
                    ViewState["OverviewUrl"] = value.Replace(WebControlUtility.ImageHandlerPrefix, String.Empty);
                else
                    ViewState["OverviewUrl"] = value; 
            }
        }
        
        /// <summary>
        /// 鹰眼聚焦框的边框颜色。
        /// </summary>
        [DefaultValue(typeof(Color), "Red")]
        [LocalizedDescription("OverviewControl_Des_IndexBoxBorderColor")]
        [Editor(typeof(System.Drawing.Design.ColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color IndexBoxBorderColor
        {
            get
            {
                object color = this.ViewState["IndexBoxBorderColor"];
                if (color == null)
                    return Color.Red;
                else
                    return (Color)color;
            }
            set
            {
                this.ViewState["IndexBoxBorderColor"] = value;
            }
        }

        /// <summary>
        /// 鹰眼聚焦框的边框宽度。
        /// </summary>
        [DefaultValue(typeof(Unit),"2px")]
        [LocalizedDescription("OverviewControl_Des_IndexBoxBorderWidth")]
        public Unit IndexBoxBorderWidth
        {
            get
            {
                object obj = this.ViewState["IndexBoxBorderWidth"];
                if (obj != null)
                    return (Unit)obj;
                else
                    return Unit.Pixel(2);
            }
            set
            {
                // Only the number is checked, whatever the unit, so any value above 10 throws.
                if (value.Value > 10)
                {
                    throw new ArgumentException(WebControlUtility.TextResources.GetString("OverviewControl_Des_error"), "IndexBoxBorderWidth");
                }
                this.ViewState["IndexBoxBorderWidth"] = value;
            }
        }

        /// <summary>
        /// 鹰眼聚焦框的边框风格。
        /// </summary>
        [DefaultValue(typeof(BorderStyle), "Solid")]
        [LocalizedDescription("OverviewControl_Des_IndexBoxBorderStyle")]
        public BorderStyle IndexBoxBorderStyle
        {
            get
            {
                object obj = this.ViewState["IndexBoxBorderStyle"];
                if (obj != null)
                    return (BorderStyle)obj;
                else
                    return BorderStyle.Solid;
            }
            set
            {
                this.ViewState["IndexBoxBorderStyle"] = value;
            }
        }

        /// <summary>
        /// 是否激活ImageHandler机制。激活后，OverviewUrl返回ImageHandler前缀加上overviewUrl。
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("OverviewControl_Des_ImageHandlerEnable")]
        public bool ImageHandlerEnabled
        {
            get
            {
                object isEnable = this.ViewState["ImageHandlerEnabled"];

                if (isEnable == null)
                    return false;
                else
                    return (bool)isEnable;
            }

            set
            {
                this.ViewState["ImageHandlerEnabled"] = value;
            }
        }

        /// <summary>
        /// 初始化显示的地图范围（地理大小）
        /// </summary>
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SmIS.Utility.MapRect ViewBounds
        {
            get
            {
                // Null until set. RenderContents writes nothing while it is null.
                return this.ViewState["ViewBounds"] as SmIS.Utility.MapRect;
            }
            set
            {
                // Setting the property writes ViewState before touching overview. If overview is
                // created here, it therefore already picks up the new value.
                this.ViewState["ViewBounds"] = value;
                overview.ViewBounds = value;
            }
        }
        
        /// <summary>
        /// 鹰眼框的地理范围。
        /// </summary>
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SmIS.Utility.MapRect IndexBounds
        {
            get
            {
                return _indexBounds;
            }
        }

        private SmIS.Utility.Overview overview
        {
            get
            {
                // The first use seeds the new object with the MapControl's map name (unless the
                // user set one), the stored ViewBounds and a viewer sized to the control in
                // pixels.
                if (_overview == null)
                {
                    _overview = new SmIS.Utility.Overview();
                    if (_mapControl != null && !_mapNameSettedByUser)
                        _overview.MapName = _mapControl.MapName;
                    _overview.ViewBounds = ViewBounds;
                    _overview.Viewer = new SmIS.Utility.PixelRect();
                    _overview.Viewer.RightBottom = new SmIS.Utility.PixelCoord((int)OverviewWidth.Value, (int)OverviewHeight.Value);
                }
                return _overview;
            }
            set
            {
                _overview = value;
            }
        }

        /// <summary>
        /// While a MapControl is attached, its current ViewBounds wins whenever it is set. The stored
        /// ViewState value is used otherwise, and ViewBounds is the last fallback.
        /// </summary>
        private SmIS.Utility.MapRect _indexBounds
        {
            get
            {
                // Because the attached map's ViewBounds takes precedence, the stored ViewState
                // value matters only when the map has none.
                if (_mapControl != null && _mapControl.ViewBounds != null)
                    return _mapControl.ViewBounds;
                object obj = this.ViewState["IndexBounds"];
                if (obj != null)
                    return obj as SmIS.Utility.MapRect;
                else
                    return ViewBounds;
            }
            set
            {
                this.ViewState["IndexBounds"] = value;
            }
        }

        /// <summary>
        /// IDs of rendered elements are built from ClientID plus a suffix. The emitted script finds
        /// the layer by LayerID.
        /// </summary>
        private string ImageID
        {
            get
            {
                return this.ClientID + "_Image";
            }
        }

        private string LayerID
        {
            get
            {
                return this.ClientID + "_Layer";
            }
        }

        private string IndexBoxID
        {
            get
            {
                return this.ClientID + "_IndexBox";
            }
        }

        private string TableID
        {
            get
            {
                return this.ClientID + "_Table";
            }
        }

        internal Unit OverviewWidth
        {
            get
            {
                // Width and Height are used as pixel counts: only Unit.Value is read, and the unit
                // type is not converted.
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

        /// <summary>
        /// 鹰眼显示范围改变时触发。
        /// </summary>
        [LocalizedDescription("OverviewControl_Des_IndexChanged"),
        LocalizedCategory("Action")]
        public event IndexChangedEventHandler IndexChanged
        {
            add
            {
                // Handlers are kept in the control's Events list under the static key below rather
                // than in a delegate field.
                this.Events.AddHandler(_indexChangedEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(_indexChangedEvent, value);
            }
        }

        private static readonly object _indexChangedEvent = new object();

        /// <summary>
        /// “indexChanged”事件的委托。
        /// </summary>
        public delegate void IndexChangedEventHandler(object sender, IndexBoundsChangedEventArgs e);

        /// <summary>
        /// 激发“indexChanged”事件的方法。
        /// </summary>
        /// <param name="e">包含触发事件的数据的EventArgs。</param>
        protected virtual void OnIndexChanged(IndexBoundsChangedEventArgs e)
        {
            // Looks the delegate up by key and invokes it only when at least one handler is
            // attached.
            IndexChangedEventHandler handler = (IndexChangedEventHandler)this.Events[_indexChangedEvent];
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region overrided method


        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Must run first: it resolves MapControl or throws, so _mapControl is non-null below.
            base.OnLoad(e);
            _mapControl = this.MapControl;
            _tcpMap = _mapControl.Map;
            // Controls are rebuilt on each request, so these subscriptions are made anew on every
            // Load.
            this._mapControl.ViewBoundsChanged += MapControlViewBoundsChanged;
            this._mapControl.MapSwitched += MapControlMapSwitched;
            string jsFileName = "SMISOverviewControl.js";
            string scriptPath = string.Format("scripts/{0}", jsFileName);
            // Keyed by file name, so the script include is added once per page however many
            // overview controls exist.
            if (!Page.IsClientScriptBlockRegistered(jsFileName))
                Page.RegisterClientScriptBlock(jsFileName, string.Format("<script type=\"text/javascript\" src=\"{0}\"></script>", scriptPath));
            
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Ensures LoadPostData is called on postback even though no form field is named after
            // this control's UniqueID.
            this.Page.RegisterRequiresPostBack(this);
            // The script text itself is the registration key, so each ClientID gets one startup
            // call that starts client tracking in PAN mode.
            string script = string.Format("<script type=\"text/javascript\">SMISOverviewTrackStart('{0}','{1}');</script>", this.ClientID, "PAN");
			if(!this.Page.IsStartupScriptRegistered(script))
				this.Page.RegisterStartupScript(script,script);
            base.OnPreRender(e);
        }

        #endregion

        #region Overwrite methods

        /// <summary>
        /// Maps index bounds to pixels. Example: ViewBounds X 0..1000 and Y 0..500 in a 200x100
        /// control give both ratios 0.2. Index X 100..300 and Y 200..400 then give left
        /// (100-0)*0.2=20, top (500-400)*0.2=20, width ceil(200*0.2)=40 and height 40. Top is
        /// measured from the upper Y edge because pixel rows grow downward.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Without ViewBounds nothing is written: no image, no script and no hidden fields.
            if (this.ViewBounds == null)
                return;
            else if (IndexBounds==null)
                _indexBounds = new SmIS.Utility.MapRect(0.0, 0.0, 1.0, 1.0);

            // IntersectViewBounds treats a single null argument as intersecting, so the notice
            // needs both bounds present.
            if (!IntersectViewBounds(_mapControl.ViewBounds, _mapControl.MapBounds))
                _outOfMapBounds = true;

            double screenWidth = ViewBounds.Width;//地图宽度
            double screenHeight = ViewBounds.Height;//地图高度
            double deltaX = ViewBounds.LeftBottom.X;//图像坐标系左下点X值
            double deltaY = ViewBounds.RightTop.Y;//图像坐标系右上点Y值
            double screenViewRatio_XBase2Width, screenViewRatio_YBase2Height;
            screenViewRatio_XBase2Width = OverviewWidth.Value / screenWidth;
            screenViewRatio_YBase2Height = OverviewHeight.Value / screenHeight;

            _indexLeft = (int)((IndexBounds.LeftBottom.X - deltaX) * screenViewRatio_XBase2Width);
            _indexTop = (int)((deltaY - IndexBounds.RightTop.Y) * screenViewRatio_YBase2Height);
            _indexWidth = (int)Math.Ceiling(IndexBounds.Width * screenViewRatio_XBase2Width);
            _indexHeight = (int)Math.Ceiling(IndexBounds.Height * screenViewRatio_YBase2Height);

            int zidx = 1;
            // When the style has no parsable Z-INDEX, TryParse sets zidx to 0, and the box gets
            // z-index 100.
            int.TryParse(this.Style["Z-INDEX"], System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo, out zidx);

            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this.OverviewWidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this.OverviewHeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.LayerID);
            // The outer layer div holds the image and the absolutely positioned index box, both
            // sized to the control.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this.OverviewWidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this.OverviewHeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ImageID);
            writer.AddAttribute(HtmlTextWriterAttribute.Src, this.OverviewUrl);
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();

            // The border is the smaller of the configured width and half the box's shorter side.
            // Example: a 40x10 box with a configured 2 gives min 10, half 5, border 2.
            int borderWidth=(this._indexWidth>this._indexHeight)?this._indexHeight:this._indexWidth;
            borderWidth = (int)this.IndexBoxBorderWidth.Value < borderWidth / 2 ? (int)this.IndexBoxBorderWidth.Value : borderWidth / 2;
            if (borderWidth < 1)
                borderWidth = 1;
            // Boxes of 5 px or less on either side are drawn at 5 px with a 1 px border.
            if (this._indexWidth <= 5)
            {
                borderWidth = 1;
                this._indexWidth = 5;
            }
            if (this._indexHeight <= 5)
            {
                borderWidth = 1;
                this._indexHeight = 5;
            }
            // The clamped value is stored back through the property, so it replaces the configured
            // width in ViewState for later requests.
            this.IndexBoxBorderWidth = Unit.Pixel(borderWidth);
            
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this._indexWidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this._indexHeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, System.Drawing.ColorTranslator.ToHtml(this.IndexBoxBorderColor));
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, this.IndexBoxBorderWidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, this.IndexBoxBorderStyle.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");
            writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "1px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Left, this._indexLeft.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Top, this._indexTop.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, (zidx + 100).ToString(System.Globalization.NumberFormatInfo.InvariantInfo));

            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.IndexBoxID);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            
            // Closes the layer div opened above.
            writer.RenderEndTag();

            if (this._outOfMapBounds)
            {
                writer.WriteLine(WebControlUtility.TextResources.GetString("OverviewControl_Des_OutBounds"));
            }

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
            writer.RenderBeginTag(HtmlTextWriterTag.Script);
            // Emits a <ClientID>_DoPostBack function that calls showBusyFlag with the map's
            // ClientID, then posts back to this control, and attaches it to the layer element as
            // DoPostBack.
            string doPostBack = string.Format("{0}_DoPostBack", this.ClientID);
            writer.WriteLine(string.Format("var overview = document.getElementById('{0}');", this.LayerID));
            writer.WriteLine(string.Format("function {0}(){{ showBusyFlag('{1}'); {2}; }}", doPostBack, this._mapControl.ClientID, this.Page.GetPostBackEventReference(this)));
            writer.WriteLine(string.Format("overview.DoPostBack={0};", doPostBack));
            writer.RenderEndTag();

            // OffsetX, OffsetY and Action start empty for the client to fill. LoadPostData reads
            // them, and the URL, back. The Map fields give the client the geographic frame of the
            // image.
            this.Page.RegisterHiddenField(this.ClientID + "_OffsetX", string.Empty);
            this.Page.RegisterHiddenField(this.ClientID + "_OffsetY", string.Empty);
            this.Page.RegisterHiddenField(this.ClientID + "_Action", string.Empty);
            this.Page.RegisterHiddenField(this.ClientID + "_OverviewUrl", this.OverviewUrl);
            this.Page.RegisterHiddenField(this.ClientID + "_IndexLeft", this._indexLeft.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_IndexTop", this._indexTop.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_IndexWidth", this._indexWidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_IndexHeight", this._indexHeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_MapLeft", deltaX.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_MapTop", deltaY.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_MapWidth", screenWidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            this.Page.RegisterHiddenField(this.ClientID + "_MapHeight", screenHeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            // Writes only the closing tag of TagName.
            writer.WriteEndTag(this.TagName);
        }

        #endregion


        #region IPostBackDataHandler 成员


        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // Passes through the OverviewUrl setter, so an empty field leaves the stored URL
            // unchanged.
            this.OverviewUrl = postCollection[this.ClientID + "_OverviewUrl"];

            _overviewAction = postCollection[this.ClientID + "_Action"];
            // Offsets are parsed in invariant culture. Text that is not a number throws
            // FormatException, and an empty field leaves the offset at 0.
            if (postCollection[this.ClientID + "_OffsetX"] != null && postCollection[this.ClientID + "_OffsetX"].Length > 0)
                _overviewOffsetX = double.Parse(postCollection[this.ClientID + "_OffsetX"], System.Globalization.NumberFormatInfo.InvariantInfo);
            if (postCollection[this.ClientID + "_OffsetY"] != null && postCollection[this.ClientID + "_OffsetY"].Length > 0)
                _overviewOffsetY = double.Parse(postCollection[this.ClientID + "_OffsetY"], System.Globalization.NumberFormatInfo.InvariantInfo);
            
            // Returning false means RaisePostDataChangedEvent is never requested.
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
            return;
        }


        #endregion

        #region IPostBackEventHandler 成员

        public void RaisePostBackEvent(string eventArgument)
        {
            if (_overviewAction != null && _overviewAction.Length > 0)
            {
                // No movement means no pan and no IndexChanged event.
                if (_overviewOffsetX == 0 && _overviewOffsetY == 0)
                    return;

                double screenWidth = ViewBounds.Width;//地图宽度
                double screenHeight = ViewBounds.Height;//地图高度
                // Converts pixels to map units, negating X. Example: a 200x100 control over a
                // 1000x500 map with OffsetX 20 and OffsetY 10 gives offsetX -20*1000/200=-100 and
                // offsetY 10*500/100=50.
                double offsetX = -_overviewOffsetX * screenWidth / OverviewWidth.Value;
                double offsetY = _overviewOffsetY * screenHeight / OverviewHeight.Value;

                // 当发生改变时通知地图控件
                IndexBoundsChangedEventArgs e = new IndexBoundsChangedEventArgs(offsetX, offsetY);
                // The map is panned before handlers run, so IndexChanged handlers see the panned
                // map.
                _mapControl.Pan(e.OffsetX, e.OffsetY);
                this.OnIndexChanged(e);
            }
        }
        #endregion

        #region methods

        public bool Update()
        {
            // RefreshIndex() returns true, so Update's result equals RefreshOverview's.
            if (RefreshOverview() && RefreshIndex() == true)
                return true;
            else
                return false;
        }

        private bool RefreshOverview(string mapName)
        {
            // Passes null bounds, which clears ViewBounds before the new image is requested.
            return RefreshOverview(mapName, null);
        }

        private bool RefreshOverview(string mapName, SmIS.Utility.MapRect viewBounds)
        {
            this.overview.MapName = mapName;
            this.ViewBounds = viewBounds;
            this.overview.ViewBounds = viewBounds;
            return RefreshOverview();
        }

        private bool RefreshOverview()
        {
            if (_tcpMap == null)
                return false;

            // The viewer is reset to the control's current pixel size before each request.
            this.overview.Viewer = new SmIS.Utility.PixelRect();
            this.overview.Viewer.RightBottom = new SmIS.Utility.PixelCoord((int)OverviewWidth.Value, (int)OverviewHeight.Value);
            // Assigns through the property. The following check on the field is therefore a test
            // of whether GetOverview returned an object.
            overview = _tcpMap.GetOverview(overview);
            if (_overview != null)
            {
                // Stores the returned URL and bounds so that render and later postbacks use the
                // new image.
                OverviewUrl = overview.Url;
                ViewBounds = overview.ViewBounds;
                return true;
            }
            else
                return false;
        }

        private bool RefreshIndex()
        {
            return true;
        }

        /// <summary>
        /// Keeps the index inside the overview. A degenerate stored index reloads the overview by
        /// name. An index that misses the overview recentres the overview on the index and
        /// refreshes it. An overview that misses the map bounds, while the main view meets them, is
        /// reset to the full map bounds. Only then are the new index bounds stored.
        /// </summary>
        private void RefreshIndex(SmIS.Utility.MapRect indexMapBounds)
        {
            if (_indexBounds != null && (_indexBounds.Width < _verySmallNum || _indexBounds.Height < _verySmallNum))
                RefreshOverview(this.MapName);
            
            if (!this.IntersectViewBounds(this.overview.ViewBounds, indexMapBounds))
            {
                double x = indexMapBounds.Center.X - overview.ViewBounds.Center.X;
                double y = indexMapBounds.Center.Y - overview.ViewBounds.Center.Y;
                // Moves the overview by the difference between the two centres, so both centres
                // coincide before the refresh.
                this.overview.ViewBounds.Offset(x, y);
                RefreshOverview();
            }
            if (!this.IntersectViewBounds(this.overview.ViewBounds, this._mapControl.MapBounds)
                && this.IntersectViewBounds(_mapControl.ViewBounds, _mapControl.MapBounds))
            {
                this.overview.ViewBounds = _mapControl.MapBounds;
                RefreshOverview();
            }

            _indexBounds = indexMapBounds;

            RefreshIndex();
        }

        /// <summary>
        /// If both arguments are null the result is false; if only one is null it is true.
        /// Otherwise rectangles overlap when the centre distance on each axis is under half the
        /// summed sizes. Example: widths 10 and 6 give a limit of 8, and centres 8 apart on X count
        /// as not intersecting.
        /// </summary>
        private bool IntersectViewBounds(SuperMap.IS.Utility.MapRect first, SuperMap.IS.Utility.MapRect second)
        {
            if (first == null && second == null)
                return false;
            else if (first == null || second == null)
                return true;

            double x = Math.Abs(first.Center.X - second.Center.X);
            double y = Math.Abs(first.Center.Y - second.Center.Y);
            
            // Centers aligned on both axes count as overlapping.
            if (x <= _verySmallNum && y <= _verySmallNum)
                return true;
            if (x >= (first.Width + second.Width) * 0.5 || y >= (first.Height + second.Height) * 0.5)
                return false;

            return true;
        }
        #endregion

        #region event handlers
        void MapControlViewBoundsChanged(object sender, ViewBoundsChangedEventArgs e)
        {
            // A change that has no resulting bounds is ignored.
            if (e.ViewBoundsAfter == null)
                return;

            // The image is fetched here only when none exists yet. Otherwise RefreshIndex decides
            // whether a new image is needed.
            if (this.OverviewUrl == null || this.OverviewUrl.Length == 0)
                this.RefreshOverview();
            this.RefreshIndex(e.ViewBoundsAfter);
        }

        void MapControlMapSwitched(object sender, MapSwitchedEventArgs e)
        {
            // A MapName set by the user pins the overview to that map, so map switches are
            // ignored.
            if (!_mapNameSettedByUser)
            {
                // Re-reads the map object from the control before reloading the overview with the
                // new map name and null bounds.
                this._tcpMap = this._mapControl.Map;
                RefreshOverview(e.MapNameAfter);
            }
        }
        #endregion

    }
}
