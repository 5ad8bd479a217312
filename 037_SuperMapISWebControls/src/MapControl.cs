/*
 * Hosts an interactive map as an ASP.NET server control: it renders a placeholder image, hidden
 * fields and client scripts, then turns each postback or callback from the browser into a map
 * operation against an IMap object whose state lives in session. On every request OnInit creates
 * or reattaches the map and snapshots the map name, view bounds and layers. LoadPostData then
 * reads the posted action and points, RaisePostBackEvent runs the matching handler, and
 * OnPreRender compares the snapshot with the final state to raise change events. RenderContents
 * emits markup and scripts, and SaveControlState writes the map status to history once the
 * request's work is done. Most public methods forward to IMap, replace MapUrl with the URL of the
 * returned image, and turn exceptions into a null or false result.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Security.Permissions;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;

using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using SuperMap.IS.WebControls.Utility;

[assembly: System.Security.AllowPartiallyTrustedCallers]
namespace SuperMap.IS.WebControls
{
	/// <summary>
	/// SuperMap.IS.WebControls.MapControl控件（MapControl）
	/// </summary>
	[ToolboxData("<{0}:MapControl runat=\"server\" "
		+ "BorderStyle=\"Solid\" BorderWidth=\"3px\" BorderColor=\"Gray\" "
		+ "Height=\"400px\" Width=\"600px\"></{0}:MapControl>")]
	[ToolboxBitmap(typeof(MapControl), "ToolboxBitmap.MapControl.bmp")]
	[Editor("SuperMap.IS.WebControls.Design.MapControlEditor", "ComponentEditor")]
	[Designer("SuperMap.IS.WebControls.Design.MapControlDesigner")]
	[DefaultProperty("MapServer")]
	public class MapControl : WebControl,IPostBackDataHandler, IPostBackEventHandler,ICallbackEventHandler
	{
		#region 静态变量
		/// <summary>
		/// 缺省的能够缓存的最大历史大小，取值为 7
		/// </summary>
		private const int DEFAULT_HISTORY_LENGTH = 7;
		/// <summary>
		/// 缺省的点的容限，取值为 10
		/// </summary>
		private const int DEFAULT_POINT_TOLERANCE = 10;
		/// <summary>
		/// 一个小的double值
		/// </summary>
		private const double MINI_DOUBLE = 0.00001;
		/// <summary>
		/// 缺省的鹰眼图片路径格式
		/// </summary>
		private const string DEFAULT_QUICKPAN_PREFIX = "images/QuickPan_{0}.gif";
		/// <summary>
		/// 缺省的鹰眼图片宽度
		/// </summary>
		private const int DEFAULT_QUICKPAN_WIDTH = 12;
		/// <summary>
		/// 缺省的鹰眼图片高度
		/// </summary>
		private const int DEFAULT_QUICKPAN_HEIGHT = 12;
		/// <summary>
		/// 全幅显示的地图参数缓存
		/// </summary>
		private static Hashtable ViewEntireParam = new Hashtable();
		/// <summary>
		/// 默认地图图片缓存
		/// </summary>
		private static Hashtable GetDefaultParam = new Hashtable();
		#endregion
		#region 静态变量(事件)
		/// <summary>
		/// Each object is a private key into the control's Events list. An event's add and remove
		/// accessors and its On... raiser must all use the same key, or handlers are stored under
		/// one key and looked up under another.
		/// </summary>
		private static readonly object _layerVisibleChangedEvent = new object();
		private static readonly object _layerQueryableChangedEvent = new object();
		private static readonly object _cachedMapSwitchedEvent = new object();
		private static readonly object _distanceMeasuringEvent = new object();
		private static readonly object _areaMeasuringEvent = new object();
		private static readonly object _distanceMeasuredEvent = new object();
		private static readonly object _areaMeasuredEvent = new object();
		private static readonly object _queryingEvent = new object();
		private static readonly object _queryCompletedEvent = new object();
		private static readonly object _pathFindingEvent = new object();
		private static readonly object _pathFoundEvent = new object();
		private static readonly object _closestFacilityFindingEvent = new object();
		private static readonly object _closestFacilityFoundEvent = new object();
		private static readonly object _viewBoundsChangedEvent = new object();
		private static readonly object _mapFirstLoadingEvent = new object();
		private static readonly object _cachedMapSettingMapParamEvent = new object();
		#endregion

		#region 事件委托
		/// <summary>
		/// Handler signatures for the public events below. The distance and area pairs share the
		/// Measuring and Measured argument types, so one handler method can serve both kinds of
		/// measurement.
		/// </summary>
		public delegate void AreaMeasuredEventHandler(object sender, EventArguments.MeasuredEventArgs e);
		public delegate void AreaMeasuringEventHandler(object sender, EventArguments.MeasuringEventArgs e);
		public delegate void ClosestFacilityFindingEventHandler(object sender, EventArguments.ClosestFacilityFindingEventArgs e);
		public delegate void ClosestFacilityFoundEventHandler(object sender, EventArguments.ClosestFacilityFoundEventArgs e);
		public delegate void DistanceMeasuredEventHandler(object sender, EventArguments.MeasuredEventArgs e);
		public delegate void DistanceMeasuringEventHandler(object sender, EventArguments.MeasuringEventArgs e);
		public delegate void LayerQueryableChangedEventHandler(object sender, EventArguments.LayerChangedEventArgs e);
		public delegate void LayerVisibleChangedEventHandler(object sender, EventArguments.LayerChangedEventArgs e);
		public delegate void MapSwitchedEventHandler(object sender, EventArguments.MapSwitchedEventArgs e);
		public delegate void PathFindingEventHandler(object sender, EventArguments.PathFindingEventArgs e);
		public delegate void PathFoundEventHandler(object sender, EventArguments.PathFoundEventArgs e);
		public delegate void QueryCompletedEventHandler(object sender, EventArguments.QueryCompletedEventArgs e);
		public delegate void QueryingEventHandler(object sender, EventArguments.QueryingEventArgs e);
		public delegate void ViewBoundsChangedEventHandler(object sender, EventArguments.ViewBoundsChangedEventArgs e);
		#endregion

		/// <summary>
		/// 地图名称私有字段
		/// </summary>
		private string _cachedMapName = string.Empty;
        /// <summary>
        /// When false, map parameters are marked so the server does not return a new image.
        /// KeepCurrentImage and RefreshCurrentImage set it, and the MapName setter and the
        /// default-image request copy it into the parameters they build.
        /// </summary>
        private bool _returnImage = true;
        /// <summary>
        /// Path format, width and height for the quick-pan arrow images. RenderQuickPan writes them
        /// verbatim into the client script call, so a width of 12 pixels appears as the Unit's text
        /// form "12px".
        /// </summary>
        private string _quickPanPrefix = DEFAULT_QUICKPAN_PREFIX;
        private Unit _quickPanWidth = Unit.Pixel(DEFAULT_QUICKPAN_WIDTH);
        private Unit _quickPanHeight = Unit.Pixel(DEFAULT_QUICKPAN_HEIGHT);

		/// <summary>
		/// 在OnLoad事件之前记录的地图名,用于OnPreRender触发地图切换事件
		/// </summary>
		private string _cachedMapNameBefore = string.Empty;
		/// <summary>
		/// 在OnLoad事件之前记录的视野范围,用于OnPreRender事件触发地图视野改变事件
		/// </summary>
		private MapRect _viewBoundsBefore;
		/// <summary>
		/// 在OnLoad事件之前记录的图层,用于OnPreRender事件触发图层状态改变事件
		/// </summary>
		private Layer[] _layersBefore;

		/// <summary>
		/// 用来存放脚本的数组
		/// </summary>
		private string[] _startUpScripts = new string[20];
		/// <summary>
		/// 缓存的客户端脚本键值
		/// </summary>
		private string _cachedSessionKey = string.Empty;

		/// <summary>
		/// Built on first read of MapServer from appSettings, then reused for the rest of the
		/// request unless the config forces a reload.
		/// </summary>
		private MapServer _cachedMapServer;
		/// <summary>
		/// Map names listed by the server. They are fetched once per control instance, so each
		/// request asks again but repeated reads within a request do not.
		/// </summary>
		private string[] _cachedMapNames;
		/// <summary>
		/// Set in OnInit right after the map object exists, whether or not a map parameter could be
		/// created.
		/// </summary>
		private bool _hasInited;
		/// <summary>
		/// When true, view and zoom methods only edit the current map parameters locally and ask
		/// the server for no image, default and full-extent requests use static caches, and
		/// OnPreRender raises no change events on postback.
		/// </summary>
		private bool _locked;
		/// <summary>
		/// Hold the scale limits while no map parameter exists, for example when markup sets them
		/// before OnInit. OnInit and EnsureMapParam later copy them into the parameters, and only
		/// positive values are applied there.
		/// </summary>
		private double _maxScale;
		private double _minScale;
		/// <summary>
		/// The three analyst helpers are created lazily from this control on first use and then
		/// reused for the request.
		/// </summary>
		private SpatialAnalyst _spatialAnalyst;
		private Analyst3D _3DAnalyst;
		private GridAnalyst _gridAnalyst;
		/// <summary>
		/// Both wrappers are created lazily over the control's ViewState, so values set on them
		/// persist across postbacks together with the other view state.
		/// </summary>
		private BusyFlag _busyFlag;
		private QuickPan _quickPan;
		/// <summary>
		/// Cached reference to the session-held custom layer, filled on first read of CustomLayer.
		/// </summary>
		private WebControls.Utility.CustomLayer _userCustomLayer;
		/// <summary>
		/// The map object that holds the current map parameters and history. It stays null until
		/// CreateMap runs, and CurrentMapParam returns null until then.
		/// </summary>
		private IMap _map;
		/// <summary>
		/// Built-in actions registered by InitActions, keyed by name. LoadPostData looks up the
		/// posted action name here.
		/// </summary>
		private ActionCollection _actions;
		/// <summary>
		/// The action chosen by the current postback. RaisePostBackEvent invokes it only when it
		/// has a name and a parameter string.
		/// </summary>
		private WebControls.Utility.Action _action;
		/// <summary>
		/// Becomes true once ClientAction is assigned. After that, OnPreRender no longer replaces
		/// ClientAction with the name of the posted action.
		/// </summary>
		private bool _clientActionSetted;
		private string _clientAction = string.Empty;
		private string _customParams = string.Empty;
		/// <summary>
		/// Mirrors ImageReturnType while no map parameter exists. EnsureMapParam always writes it
		/// into the current parameters.
		/// </summary>
		private ImageReturnType _imageReturnType;
		private ImageHandlerOption _imageHandler;
		/// <summary>
		/// Image fetched for MapBinaryData, or the one returned by Zoom(double). Later reads of the
		/// binary data use this cached image instead of asking the map again.
		/// </summary>
		private MapImage _mapImage;

		#region 构造函数与初始化
		/// <summary>
		/// 构造函数
		/// </summary>
		public MapControl()
		{
		}
        #endregion

		#region 控件生命周期
		/// <summary>
		/// 初始化控件，创建地图对象并记录初始状态
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			// Registering for control state guarantees that SaveControlState runs on every
			// request, and that is where the map history is written.
			Page.RegisterRequiresControlState(this);
			// The map must exist before anything below reads CurrentMapParam, which returns null
			// while the map is missing.
			CreateMap();
			_hasInited = true;
			// In the designer only the map object is needed, so no parameters, actions or
			// snapshots are built.
			if (this.Site != null && this.Site.DesignMode)
			{
				base.OnInit(e);
				return;
			}
			// Runs on the first request of a session for this control, or when the stored
			// parameters lack a map name. A default parameter set is then built from the control's
			// size and scale settings.
			if (CurrentMapParam == null || string.IsNullOrEmpty(CurrentMapParam.MapName))
			{
				MapParam defaultParam = CreateDefaultMapParam(true);
				CurrentMapParam = defaultParam;
				if (CurrentMapParam != null)
				{
					// Values assigned from markup before OnInit reached only the backing fields,
					// because no map parameter existed then. They are copied into the new
					// parameters here.
					CurrentMapParam.MapName = _cachedMapName;
					CurrentMapParam.MaxScale = _maxScale;
					CurrentMapParam.MinScale = _minScale;
				}
			}
			// Without an HttpContext the parameters stay null, and the control initializes without
			// actions or snapshots.
			if (CurrentMapParam == null)
			{
				base.OnInit(e);
				return;
			}
			EnsureMapParam();
			// Each request starts out asking for an image; KeepCurrentImage can turn this off
			// later in the request.
			CurrentMapParam.ReturnImage = true;
			// Actions must exist before LoadPostData runs, because that method resolves the posted
			// action name against this collection.
			InitActions();
			if (CurrentMapParam != null)
				_cachedMapNameBefore = CurrentMapParam.MapName;
			if (ViewBounds != null)
				_viewBoundsBefore = new MapRect(ViewBounds);
			if (Layers != null)
			{
				// Each layer is copied so later changes to visibility or queryability do not alter
				// the snapshot. Null entries stay null in the copy.
				int count = Layers.Length;
				Layer[] layers = Layers;
				_layersBefore = new Layer[count];
				for (int i = 0; i < count; i++)
				{
					if (layers[i] != null)
						_layersBefore[i] = new Layer(layers[i]);
				}
			}
			base.OnInit(e);
		}
		/// <summary>
		/// 加载控件，首次加载时获取默认地图并注册客户端脚本
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// The first GET, or any request without map parameters, raises the cancelable
			// MapFirstInit event. If no handler cancels it, the default map image is fetched and
			// its URL becomes MapUrl.
			if (!Page.IsPostBack || CurrentMapParam == null)
			{
				System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
				OnMapFirstInit(args);
				if (!args.Cancel)
				{
					GetDefaultMapImageInternal();
					// If a handler or earlier code chose to keep the current image, the freshly
					// set parameters are marked so the next request returns no image.
					if (!_returnImage)
						KeepCurrentImage();
				}
			}
			// The shared event script is registered once per page, even when the page holds
			// several map controls.
			string scriptName = "SMISCustomEvents.js";
			string scriptUrl = string.Format("scripts/{0}", scriptName);
			if (!Page.IsClientScriptBlockRegistered(scriptName))
				Page.RegisterClientScriptBlock(scriptName, string.Format("<script type=\"text/javascript\" src=\"{0}\"></script>", scriptUrl));
			// A browser type containing "IE" gets the IE script. Every other browser gets the NS
			// script plus the wz_jsgraphics include, registered once per page.
			if (Page.Request.Browser.Type.IndexOf("IE") >= 0)
			{
				scriptName = "SMISMapControlIE.js";
			}
			else
			{
				scriptName = "SMISMapControlNS.js";
				if (!Page.ClientScript.IsClientScriptIncludeRegistered("wz_jsgraphics"))
					Page.ClientScript.RegisterClientScriptInclude("wz_jsgraphics", "scripts/wz_jsgraphics.js");
			}
			scriptUrl = string.Format("scripts/{0}", scriptName);
			if (!Page.IsClientScriptBlockRegistered(scriptName))
				Page.RegisterClientScriptBlock(scriptName, string.Format("<script type=\"text/javascript\" src=\"{0}\"></script>", scriptUrl));
			// Each control gets its own hidden tool-controls field, named after its ClientID,
			// created on the client by SMISCreateHiddenField with an empty value.
			string toolControlsID = ClientID + "_ToolControls";
			Page.RegisterClientScriptBlock(toolControlsID, string.Format("<script type=\"text/javascript\">SMISCreateHiddenField(document.forms[0],'{0}','{0}','{1}');</script>", toolControlsID, string.Empty));
			base.OnLoad(e);
		}
		/// <summary>
		/// 呈现前触发地图切换、视野改变及图层状态改变事件
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			// Requiring postback makes ASP.NET call LoadPostData on the next postback even when no
			// form field matches this control's UniqueID, so posted actions and quick-pan input
			// are always read.
			Page.RegisterRequiresPostBack(this);
			// The returned script string is discarded. The call is made only so that the page
			// includes the client callback support used by the ICallbackEventHandler members.
			Page.ClientScript.GetCallbackEventReference(this, "test", "test", "test");
			// Unless code set ClientAction explicitly, the action that was just posted is
			// restarted on the client after the page reloads.
			if (!_clientActionSetted && Action != null && Action.Name != null && Action.Name.Length > 0)
				ClientAction = Action.Name;
			// On the first request every change event fires with a null "before" value and copies
			// of the current state, so handlers can initialize from the starting map.
			if (!Page.IsPostBack)
			{
				OnMapSwitched(new EventArguments.MapSwitchedEventArgs(string.Empty, MapName));
				if (ViewBounds != null)
				{
					MapRect newBounds = new MapRect(ViewBounds);
					OnViewBoundsChanged(new EventArguments.ViewBoundsChangedEventArgs(null, newBounds));
				}
				if (Layers != null)
				{
					Layer[] layers = Layers;
					int count = layers.Length;
					Layer[] newLayers = new Layer[count];
					for (int i = 0; i < count; i++)
						newLayers[i] = new Layer(layers[i]);
					EventArguments.LayerChangedEventArgs layerArgs = new EventArguments.LayerChangedEventArgs(null, newLayers);
					OnLayerVisibleChanged(layerArgs);
					OnLayerQueryableChanged(layerArgs);
				}
			}
			else
			{
				// A locked control has not changed the server-side image, so no change events are
				// raised on postback.
				if (_locked)
					return;
				// Map switching is detected by comparing the name recorded in OnInit with the
				// current name.
				if (_cachedMapNameBefore != MapName)
					OnMapSwitched(new EventArguments.MapSwitchedEventArgs(_cachedMapNameBefore, MapName));
				if (ViewBounds != null)
				{
					// Bounds count as changed when there was no snapshot or when any corner
					// coordinate moved by more than MINI_DOUBLE. For example, a left X that moved
					// from 100.0 to 100.000004 raises nothing, but 100.00002 raises
					// ViewBoundsChanged.
					bool changed = false;
					if (_viewBoundsBefore == null)
					{
						changed = true;
					}
					else if (Math.Abs(ViewBounds.LeftBottom.X - _viewBoundsBefore.LeftBottom.X) > MINI_DOUBLE
						|| Math.Abs(ViewBounds.LeftBottom.Y - _viewBoundsBefore.LeftBottom.Y) > MINI_DOUBLE
						|| Math.Abs(ViewBounds.RightTop.X - _viewBoundsBefore.RightTop.X) > MINI_DOUBLE
						|| Math.Abs(ViewBounds.RightTop.Y - _viewBoundsBefore.RightTop.Y) > MINI_DOUBLE)
					{
						changed = true;
					}
					if (changed)
					{
						MapRect newBounds = new MapRect(ViewBounds);
						OnViewBoundsChanged(new EventArguments.ViewBoundsChangedEventArgs(_viewBoundsBefore, newBounds));
					}
				}
				if (Layers != null)
				{
					// Visibility and queryability are compared separately with the OnInit
					// snapshot. One shared args object carries copies of the old and new layers to
					// whichever of the two events fires.
					bool visibleSame = CurrentMapParam.CompareLayerVisible(_layersBefore);
					bool queryableSame = CurrentMapParam.CompareLayerQueryable(_layersBefore);
					if (!visibleSame || !queryableSame)
					{
						Layer[] layers = Layers;
						int count = layers.Length;
						Layer[] newLayers = new Layer[count];
						for (int i = 0; i < count; i++)
							newLayers[i] = new Layer(layers[i]);
						EventArguments.LayerChangedEventArgs layerArgs = new EventArguments.LayerChangedEventArgs(_layersBefore, newLayers);
						if (!visibleSame)
							OnLayerVisibleChanged(layerArgs);
						if (!queryableSame)
							OnLayerQueryableChanged(layerArgs);
					}
				}
			}
			base.OnPreRender(e);
		}
		/// <summary>
		/// 呈现控件内容
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// This must run first: when binary image data exists, MapUrl is switched to the image
			// handler URL before the hidden MapUrl field is registered below.
			SetImageUrlByBinaryDataOrMapUrl();
			// Output order is the spacer image that the client script fills with the map, the
			// quick-pan startup entry, then the hidden busy indicator, followed by the
			// custom-layer div that scripts position over the image.
			RenderSpacerImage(writer);
			RenderQuickPan(writer);
			RenderLoading(writer);
			string customLayerID = ClientID + "_divCustomLayer";
			writer.WriteLine();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, customLayerID);
			writer.AddStyleAttribute("position", "absolute");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
			writer.RenderBeginTag(HtmlTextWriterTag.Script);
			// Defines a per-control function that shows the busy flag and then posts back to this
			// control with an empty argument, and attaches it to the image element as DoPostBack.
			// For ClientID "Map1" the function is Map1_DoPostBack and the variable is
			// _Map1_MVIMAGE.
			string doPostBackName = string.Format("{0}_DoPostBack", ClientID);
			writer.WriteLine(string.Format("var _{0} = document.getElementById('{0}');", MapImageID));
			writer.WriteLine(string.Format("function {0}()", doPostBackName));
			writer.WriteLine("{");
			writer.WriteLine(" \t\tshowBusyFlag('" + ClientID + "');");
			writer.WriteLine("\t\t" + Page.ClientScript.GetPostBackEventReference(this, string.Empty));
			writer.WriteLine("}");
			writer.WriteLine(string.Format("_{0}.DoPostBack={1};", MapImageID, doPostBackName));
			// Startup scripts sit in fixed slots of _startUpScripts, and RegisterStartUpScripts
			// joins them in slot order. The slot index therefore decides which client call runs
			// first: slot 6 holds quick pan, 8 and 9 position the map and show the busy flag, 10
			// starts the action, 12 adds image cells and 15 adds mouse-wheel handling.
			_startUpScripts[8] = "SMISMapSetPosition('" + ClientID + "');";
			_startUpScripts[9] = "showBusyFlag('" + ClientID + "');";
			// The custom-layer functions are written inside the script element opened above,
			// before it is closed.
			RenderCustomLayer(writer);
			writer.RenderEndTag();
			// Slot 10 is filled only when an action name is known. Otherwise it keeps whatever an
			// earlier render left there, or null.
			if (ClientAction.Length > 0)
				_startUpScripts[10] = string.Format("SMISActionStart('{0}','{1}');", ClientID, ClientAction);
			_startUpScripts[12] = string.Format("AddImageCellsToWorkLayer('{0}');", ClientID);
			_startUpScripts[15] = string.Format("AddOnMouseWheelFunction('{0}');", ClientID);
			// These hidden fields carry the current image URL and the server address and port to
			// the client. LoadPostData reads the MapUrl field back on the next postback.
			Page.ClientScript.RegisterHiddenField(ClientID + "_MapUrl", MapUrl);
			Page.ClientScript.RegisterHiddenField(ClientID + "_MapServer_Address", MapServer.Address);
			Page.ClientScript.RegisterHiddenField(ClientID + "_MapServer_Port", MapServer.Port.ToString(NumberFormatInfo.InvariantInfo));
			// All filled slots become one startup script registered under the ClientID. Null slots
			// add nothing to the joined string.
			RegisterStartUpScripts(ClientID, _startUpScripts);
			// The action-start function is written as its own script element after the one closed
			// above.
			RenderActionScript(writer);
		}
		protected override void LoadControlState(object savedState)
		{
			// The control keeps no control state of its own, so loading only defers to the base
			// class.
			base.LoadControlState(savedState);
		}
		/// <summary>
		/// 保存控件状态时将地图状态存入历史
		/// </summary>
		/// <returns></returns>
		protected override object SaveControlState()
		{
			// History is saved here once per request because CreateMap turns off automatic history
			// saving. Running at save time means the entry records the state after all postback
			// handlers have run.
			Map.SaveStatusToHistory();
			return base.SaveControlState();
		}
		public override void RenderEndTag(HtmlTextWriter writer)
		{
			// Writes the closing tag directly instead of going through the base end-tag rendering.
			writer.WriteEndTag(TagName);
		}
		#endregion

		#region 控件属性(控件为服务器端属性)
		/// <summary>
		/// 地图访问路径
		/// </summary>
		public string MapUrl
		{
			get
			{
				// The URL lives in ViewState and also round-trips through the hidden field.
				// LoadPostData overwrites it with the posted value, which is null when the field
				// is missing, and the getter turns null into an empty string.
				object mapUrl = ViewState["MapUrl"];
				if (mapUrl==null)
					return string.Empty;
				return (string)mapUrl;
			}
			set
			{
				ViewState["MapUrl"] = value;
			}
		}
		/// <summary>
		/// 《高级》获取或设置地图打开的参数
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string CustomParams
		{
			get
			{
				// While map parameters exist, their value wins and refreshes the field. Otherwise
				// the last value assigned through the setter is returned.
				if (CurrentMapParam!=null)
					_customParams=CurrentMapParam.CustomParams;
				return _customParams;
			}
			set
			{
				if (CurrentMapParam!=null)
					CurrentMapParam.CustomParams=value;
				_customParams=value;
			}
		}
		/// <summary>
		/// 获取或设置控件的宽度
		/// </summary>
		public override Unit Width 
		{
			get
			{
				return base.Width;
			}
			set
			{
				// The viewer's right edge follows the new width. The Unit's number is cast to int,
				// so "600px" gives 600 and a percentage such as 50% would give 50.
				base.Width = value;
				int viewWidth = (int)value.Value;
				if (CurrentMapParam != null)
				{
					CurrentMapParam.Viewer.RightBottom.X = viewWidth;
				}
			}
		}
		/// <summary>
		/// 获取或设置控件的高度
		/// </summary>
		public override Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				// Same as Width: the viewer's bottom edge takes the truncated numeric value of the
				// new height.
				base.Height = value;
				int viewHeight = (int)value.Value;
				if (CurrentMapParam != null)
				{
					CurrentMapParam.Viewer.RightBottom.Y = viewHeight;
				}
			}
		}
		/// <summary>
		/// 获取或设置地图名称
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("MapControl_Des_MapName")]
		public string MapName
		{
			get
			{
				// A non-empty name in the current parameters wins and refreshes the cached name.
				// Otherwise the name set earlier, possibly from markup, is returned.
				if (CurrentMapParam!=null&&!string.IsNullOrEmpty(CurrentMapParam.MapName))
					_cachedMapName = CurrentMapParam.MapName;
				return _cachedMapName;
			}
			set
			{
				// The name is validated only when the map object exists and the control is not in
				// design mode. An empty server map list accepts any name, and a name missing from
				// a non-empty list throws ArgumentOutOfRangeException.
				bool mapNameValid = false;
                if (_map != null)
                {
                    if (this.Site == null || this.Site.DesignMode == false)
					{
						string[] mapnames = this.MapNames;
						int length = mapnames.Length;
						if (length == 0)
						{
							mapNameValid = true;
						}
						else
						{
							for (int i = 0; i < length; i++)
							{
								if (value == mapnames[i])
								{
									mapNameValid = true;
									break;
								}
							}
						}
						if (!mapNameValid)
						{
							throw new ArgumentOutOfRangeException("MapName", value, WebControlUtility.TextResources.GetString("MapControl_Des_MapNameError"));
						}
					}
				}
				// A switch needs a validated name that differs from the current one. A name set
				// before the map exists, as from markup before OnInit, is stored only in the field
				// and applied later by OnInit.
				if (CurrentMapParam != null)
				{
					if (mapNameValid == true && CurrentMapParam.MapName != value)
					{
						// Reuses the last parameters used for that map when there are any.
						// Otherwise it falls back to the parameters of the default image requested
						// with -1 sizes, or to a bare parameter set holding only the name, and
						// resizes the viewer to this control's image size.
						MapParam mapParam = _map.GetLastMapParam(value);
						if (mapParam == null)
						{
							// 获取所有图层默认可视
							MapImage defaultMapImage=_map.GetDefaultMapImage(value,-1,-1);
							if (defaultMapImage != null)
								mapParam = defaultMapImage.ReturnMapParam;
							else
							{
								mapParam = new MapParam();
								mapParam.Option=null;
								mapParam.MapName=value;
							}
							mapParam.Viewer = new PixelRect();
							mapParam.Viewer.LeftTop.X = 0;
							mapParam.Viewer.LeftTop.Y = 0;
							mapParam.Viewer.RightBottom.X = Convert.ToInt32(ImageWidth.Value);
							mapParam.Viewer.RightBottom.Y = Convert.ToInt32(ImageHeight.Value);
						}
						// The new parameters inherit the keep-image choice before they become
						// current.
						mapParam.ReturnImage = _returnImage;
						_map.SetCurrentMapParam(mapParam);
					} 
				}
				_cachedMapName = value;
			}
		}
		/// <summary>
		/// 获取或设置 Action 期间产生的点之间的容限，单位为像素
		/// </summary>
		[DefaultValue(DEFAULT_POINT_TOLERANCE)]
		[LocalizedDescription("MapControl_Des_PointTolerance")]
		public int PointTolerance
		{
			get
			{
				object pointTolerance = ViewState["PointTolerance"];
				// Tolerance in pixels, defaulting to 10. Queries and route parameters convert it
				// to a map distance at the current scale.
				return (pointTolerance != null) ? ((int)pointTolerance) : DEFAULT_POINT_TOLERANCE;
			}
			set
			{
				// Negative values are ignored without an error, so the previous value or the
				// default stays in effect.
				if (value >= 0)
				{
					ViewState["PointTolerance"] = value;
				}
			}
		}
		/// <summary>
		/// 获取一个值，该值指示控件是否加载了数据并成功初始化。
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasInited
		{
			get
			{
				// True after OnInit has created the map object, even if no map parameters could be
				// built.
				return _hasInited;
			}
		}
		/// <summary>
		/// 提示图片属性
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("MapControl_Des_BusyFlag")]
		public BusyFlag BusyFlag
		{
			get
			{
				// Shares the control's ViewState and receives the control itself, so busy-flag
				// settings persist across postbacks.
				if (_busyFlag == null)
					_busyFlag = new BusyFlag(ViewState, this);
				return _busyFlag;
			}
		}
		/// <summary>
		/// 鹰眼属性
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("MapControl_Des_QuickPan")]
		[DefaultValue(typeof(QuickPan),"False,3")]
		[NotifyParentProperty(true)]
		public QuickPan QuickPan
		{
			get
			{
				// Backed by ViewState like BusyFlag. RenderQuickPan and the quick-pan postback
				// read its Enabled, Description and Range.
				if (_quickPan==null)
					_quickPan=new QuickPan(ViewState);
				return _quickPan;
			}
		}
		/// <summary>
		/// ImageHandler属性
		/// </summary>
		[DefaultValue(typeof(ImageHandlerOption),"")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("MapControl_Des_ImageHandler")]
		[NotifyParentProperty(true)]
		public ImageHandlerOption ImageHandler
		{
			get
			{
				// Backed by ViewState. GetBinaryDataUrl sets its ImageKey and asks it for the
				// handler URL.
				if (this._imageHandler == null)
				{
					this._imageHandler = new ImageHandlerOption(this.ViewState);
				}
				return this._imageHandler;
			}
		}
		#endregion

		#region 地图属性
		/// <summary>
		/// 获取或设置地图图层信息
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Layer[] Layers
		{
			get
			{
				// Returns the layers of the current parameters directly, or null when there are
				// none. Setting is ignored while no parameters exist.
				if (CurrentMapParam!=null)
					return CurrentMapParam.Layers;
				return null;
			}
			set
			{
				if (CurrentMapParam!=null)
					CurrentMapParam.Layers=value;
			}
		}

		/// <summary>
		/// 空间分析相关操作
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpatialAnalyst SpatialAnalystOperator
		{
			get
			{
				// Created lazily with a reference to this control and kept for the rest of the
				// request.
				if (_spatialAnalyst == null)
					_spatialAnalyst = new SpatialAnalyst(this);
				return _spatialAnalyst;
			}
		}
		/// <summary>
		/// 3D专题方法
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Analyst3D Analyst3DOperator
		{
			get
			{
				// Created lazily with a reference to this control, like the spatial analyst.
				if (_3DAnalyst == null)
					_3DAnalyst = new Analyst3D(this);
				return _3DAnalyst;
			}
		}
		/// <summary>
		/// 栅格分析相关操作
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridAnalyst GridAnalystOperator
		{
			get
			{
				// Created lazily with a reference to this control, like the other analyst helpers.
				if (_gridAnalyst == null)
					_gridAnalyst = new GridAnalyst(this);
				return _gridAnalyst;
			}
		}
		/// <summary>
		/// 获取地图图层发布服务指定的所有的地图名称
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string[] MapNames
		{
			get
			{
				if (_cachedMapNames == null)
				{
					// Address may list several servers separated by commas. Every entry after the
					// first is trimmed, but the first is left as is, so "a, b" yields "a" and "b"
					// while " a,b" keeps the leading space.
					string mapServerNames = this.MapServer.Address;
					int port = this.MapServer.Port;
					if (mapServerNames.Contains(","))
					{
						char sepa = ',';
						string[] mapSerName = mapServerNames.Split(new char[] { sepa });
						for (int t = 0; t < mapSerName.Length; t++)
						{
							if (t != 0)
								mapSerName[t] = mapSerName[t].Trim();
						}
						// Ports of 10000 and above fetch the list over TCP through
						// ClientAppBalancer. Lower ports ask the map object directly.
						if (port >= 10000)
							_cachedMapNames = ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, mapSerName, port);
						else
							_cachedMapNames = Map.GetMapNames();
					}
					else
					{
						if (port >= 10000)
							_cachedMapNames = ClientAppBalancer.Instance.GetRemoteMapList(RemotingProtocol.Tcp, mapServerNames, port);
						else
							_cachedMapNames = Map.GetMapNames();
					}
				}
				// The list stays cached for this control instance, so later reads in the same
				// request make no further server calls.
				return _cachedMapNames;
			}
		}
		/// <summary>
		/// 获取或设置用户自定义图层
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebControls.Utility.CustomLayer CustomLayer
		{
			get
			{
				if (_userCustomLayer == null)
				{
					// The custom layer is stored in session under a key built from the ClientID
					// and the page class. It is created and saved on first access, so marks and
					// shapes persist across requests for this control.
					string key = UserCustormLayerSessionKey;
					_userCustomLayer = (WebControls.Utility.CustomLayer)WebControlUtility.GetSessionFromSessionKey(key);
					if (_userCustomLayer == null)
					{
						_userCustomLayer = new WebControls.Utility.CustomLayer();
						WebControlUtility.SaveSessionBySessionKey(key, _userCustomLayer);
					}
				}
				return _userCustomLayer;
			}
		}
		/// <summary>
		/// 获取当前图像的坐标系统单位
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Units CoordUnits
		{
			get
			{
				// Falls back to meters when there are no parameters or no projected coordinate
				// system.
				if (CurrentMapParam!=null&&CurrentMapParam.PJCoordSys!=null)
					return CurrentMapParam.PJCoordSys.CoordUnits;
				return Units.Meter;
			}
		}
		/// <summary>
		/// 获取当前可视域的地理范围。
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MapRect ViewBounds
		{
			get
			{
				// A new MapRect is returned each time, so changing it does not move the map.
				// OnInit and OnPreRender rely on this when they keep copies.
				if (CurrentMapParam!=null)
					return new MapRect(CurrentMapParam.ViewBounds);
				return null;
			}
		}
		/// <summary>
		/// 获取地图的最大地理范围
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MapRect MapBounds
		{
			get
			{
				// Returns a copy like ViewBounds, or null when no parameters exist.
				if (CurrentMapParam!=null)
					return new MapRect(CurrentMapParam.MapBounds);
				return null;
			}
		}
		/// <summary>
		/// 获取当前的客户端操作
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebControls.Utility.Action Action
		{
			get
			{
				// Null until LoadPostData resolves a posted action name.
				return _action;
			}
		}
		/// <summary>
		/// 获取所有客户端操作的集合
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ActionCollection Actions
		{
			get
			{
				return _actions;
			}
		}
		/// <summary>
		/// 获取当前地图的选项
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MapOption MapOption
		{
			get
			{
				// Requires current map parameters; there is no null fallback.
				return CurrentMapParam.Option;
			}
		}
		/// <summary>
		/// 获取或设置当前地图图片的二进制数据
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] MapBinaryData
		{
			get
			{
				// The first read fetches the current map image and caches it. A null image makes
				// both the getter and the setter do nothing useful: the getter returns null and
				// the setter drops the value.
				if (_mapImage == null)
					_mapImage = Map.GetCurrentMapImage();
				if (_mapImage != null)
					return _mapImage.MapBinaryData;
				return null;
			}
			set
			{
				if (_mapImage == null)
					_mapImage = Map.GetCurrentMapImage();
				if (_mapImage != null)
					_mapImage.MapBinaryData = value;
			}
		}
		/// <summary>
		/// 获取或设置地图显示的最大比例尺，取值不能比在 Server Manager 中设置的最大比例尺值大
		/// </summary>
		[DefaultValue(0f)]
		[LocalizedDescription("MapControl_Des_MaxScale")]
		public double MaxScale
		{
			get
			{
				// Reads refresh the field from the parameters when they exist, so the field and
				// the parameters stay in step.
				if (CurrentMapParam!=null)
					_maxScale = CurrentMapParam.MaxScale;
				return _maxScale;
			}
			set
			{
				if (CurrentMapParam!=null)
					CurrentMapParam.MaxScale=value;
				_maxScale = value;
			}
		}
		/// <summary>
		/// 获取或设置地图显示中心，他的X坐标取值应在地图坐标系统允许最大地理坐标范围内
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MapCoord CenterPoint
		{
			get
			{
				// Returns the center held by the current parameters, or null when there are none.
				if (CurrentMapParam!=null)
					return CurrentMapParam.Center;
				return null;
			}
			set
			{
				if (CurrentMapParam!=null)
					CurrentMapParam.Center=value;
			}
		}
		/// <summary>
		/// 获取或设置地图显示的最小比例尺，取值不能比在 Server Manager 中设置的最小比例尺值小
		/// </summary>
		[DefaultValue(0f)]
		[LocalizedDescription("MapControl_Des_MinScale")]
		public double MinScale
		{
			get
			{
				// Same pattern as MaxScale: the parameters win on read, and writes go to both
				// places.
				if (CurrentMapParam!=null)
					_minScale = CurrentMapParam.MinScale;
				return _minScale;
			}
			set
			{
				if (CurrentMapParam!=null)
					CurrentMapParam.MinScale=value;
				_minScale = value;
			}
		}
		/// <summary>
		/// 获取或设置地图显示的比例尺。
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double ViewScale
		{
			get
			{
				// Returns 0 while no parameters exist.
				if (CurrentMapParam!=null)
					return CurrentMapParam.MapScale;
				return 0;
			}
			set
			{
				// Zero or negative scales are ignored, so a computed scale that collapses to 0
				// leaves the view unchanged.
				if (CurrentMapParam!=null&&value>0)
					CurrentMapParam.MapScale=value;
			}
		}
		/// <summary>
		/// 地图的下次刷新是否保留上次刷新所做的查询产生的高亮显示。
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool KeepHighlight
		{
			get
			{
				// Needs both parameters and a tracking layer. Otherwise reads give false and
				// writes are ignored.
				if (CurrentMapParam!=null&&CurrentMapParam.TrackingLayer!=null)
					return CurrentMapParam.TrackingLayer.KeepHighlight;
				return false;
			}
			set
			{
				if (CurrentMapParam!=null&&CurrentMapParam.TrackingLayer!=null)
					CurrentMapParam.TrackingLayer.KeepHighlight=value;
			}
		}
		/// <summary>
		/// 返回地图图片的类型。
		/// </summary>
		[DefaultValue(ImageReturnType.ReturnUrl)]
		[LocalizedDescription("MapControl_Des_ImageReturnType")]
		public ImageReturnType ImageReturnType
		{
			get
			{
				// With UseCachedMap on, every read first forces ReturnUrl through the setter, so
				// the cached-map mode always returns URLs.
				if (this.UseCachedMap)
					this.ImageReturnType = ImageReturnType.ReturnUrl;
				if (CurrentMapParam!=null)
					_imageReturnType=CurrentMapParam.ImageReturnType;
				return _imageReturnType;
			}
			set
			{
				// Writes go to the current parameters when present, and the field keeps the value
				// for EnsureMapParam.
				if (CurrentMapParam != null)
				{
					CurrentMapParam.ImageReturnType = value;
				}
				_imageReturnType = value;
			}
		}
		/// <summary>
		/// 用户自定义地图投影坐标系
		/// </summary>
		public PJCoordSys PJCoordSys
		{
			get
			{
				// Passes straight through to the current parameters, returning null or ignoring
				// writes when none exist.
				if (CurrentMapParam!=null)
					return CurrentMapParam.PJCoordSys;
				return null;
			}
			set
			{
				if (CurrentMapParam!=null)
					CurrentMapParam.PJCoordSys=value;
			}
		}
		/// <summary>
		/// 获取或设置 MapServer 属性，反应当前需要链接的地图服务名称及端口号
		/// </summary>
		[DefaultValue(typeof(MapServer),"localhost,8800")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("MapControl_Des_MapServer")]
		[NotifyParentProperty(true)]
		public MapServer MapServer
		{
			get
			{
				// The first read builds the server from appSettings MapServer_Address and
				// MapServer_Port.
				if (this._cachedMapServer == null)
				{
					this._cachedMapServer = new MapServer();
					//获取ConfigurationSetting中的配置项
					this.SetMapServerFromConfig(this._cachedMapServer);
				}
				else
				{
					// Later reads reapply the config only when MapServer_Enforced parses as true.
					// A value that does not parse counts as false. With enforcement on, an address
					// or port assigned in code is overwritten again on each read.
					bool enforced = false;
					string enforcedPara = ConfigurationSettings.AppSettings["MapServer_Enforced"];
					if (enforcedPara != null && enforcedPara.Length > 0)
					{
						try
						{
							enforced = bool.Parse(enforcedPara);
						}
						catch { }
					}
					if (enforced == true)
					{
						this.SetMapServerFromConfig(this._cachedMapServer);//获取ConfigurationSetting中的配置项
					}
				}
				return this._cachedMapServer;
			}
			set
			{
				// The assigned object is stored as given. Only the getter's enforced branch
				// changes it afterwards.
				this._cachedMapServer = value;
			}
		}
		/// <summary>
		/// 能够缓存的最大历史大小
		/// </summary>
		[DefaultValue(DEFAULT_HISTORY_LENGTH)]
		[LocalizedDescription("MapControl_Des_HistoryLength")]
		public int HistoryLength
		{
			get
			{
				// Defaults to 7 entries. CreateMap copies the value into the map only when it
				// builds a new map object.
				object historyLength = ViewState["HistoryLength"];
				return (historyLength != null) ? ((int)historyLength) : DEFAULT_HISTORY_LENGTH;
			}
			set
			{
				// Negative lengths are ignored without an error.
				if (value >= 0)
				{
					ViewState["HistoryLength"] = value;
				}
			}
		}
		/// <summary>
		/// 是否采用缓存的地图
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("MapControl_Des_UseCachedMap")]
		public bool UseCachedMap
		{
			get
			{
				// Read by CreateMap together with CachedMap.Option.Enabled to decide which kind of
				// map object to build.
				object useCachedMap = this.ViewState["UseCachedMap"];
				return useCachedMap == null ? false : (bool)useCachedMap;
			}
			set
			{
				this.ViewState["UseCachedMap"] = value;
			}
		}
		/// <summary>
		/// 获取或设置 ClientAction 属性的值
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ClientAction
		{
			get
			{
				// Never returns null: a null assignment reads back as an empty string.
				return _clientAction!=null?_clientAction:string.Empty;
			}
			set
			{
				// Marks the value as explicit so OnPreRender will not replace it.
				_clientActionSetted = true;
				_clientAction = value;
			}
		}
		#endregion

		#region 自定义属性(按照自定义顺序排列)
		/// <summary>
		/// 控件呈现的标签
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				// The control renders as a div that wraps the image, the overlay divs and the
				// scripts.
				return HtmlTextWriterTag.Div;
			}
		}
		/// <summary>
		/// 地图图片宽度
		/// </summary>
		internal Unit ImageWidth
		{
			get
			{
				// Image sizes are the control's own width and height; they feed viewer sizes and
				// pixel-ratio math.
				return Width;
			}
		}
		/// <summary>
		/// 地图图片高度
		/// </summary>
		internal Unit ImageHeight
		{
			get
			{
				return Height;
			}
		}
		/// <summary>
		/// 地图对象，不存在时创建
		/// </summary>
		internal IMap Map
		{
			get
			{
				// Creates the map on demand for code that runs before OnInit or outside the page
				// lifecycle.
				if (_map == null)
					CreateMap();
				return _map;
			}
		}
		/// <summary>
		/// 当前地图参数
		/// </summary>
		private MapParam CurrentMapParam
		{
			get
			{
				// Returns null outside an HTTP request, as in the designer, or before the map
				// exists. The setter is likewise a no-op in those cases.
				if (this.Context == null || _map == null)
				{
					return null;
				}
				return _map.GetCurrentMapParam();
			}
			set
			{
				if (Context != null && _map != null)
				{
					_map.SetCurrentMapParam(value);
				}
			}
		}
		/// <summary>
		/// 当前地图图片
		/// </summary>
		private MapImage CurrentMapImage
		{
			get
			{
				if (Context == null || _map == null)
				{
					return null;
				}
				return _map.GetCurrentMapImage();
			}
		}
		/// <summary>
		/// 获取地图图片标识,用于自定义图层定位地图
		/// </summary>
		private string MapImageID
		{
			get
			{
				return string.Format("{0}_MVIMAGE", ClientID);
			}
		}
		private string SessionKey
		{
			get
			{
				if (_cachedSessionKey.Length == 0)
				{
					_cachedSessionKey = this.ClientID + "@" + Page.GetType().BaseType.ToString();
				}
				return _cachedSessionKey;
			}
		}
		private string MapSessionKey 
		{
			get
			{
				// Same scheme as SessionKey with a "Map_" prefix, rebuilt on every read.
				return "Map_" + this.ClientID + "@" + Page.GetType().BaseType.ToString();
			}
		}
		private string UserCustormLayerSessionKey
		{
			get
			{
				return "UserCustomLayer_" + this.ClientID + "@" + Page.GetType().BaseType.ToString();
			}
		}
		#endregion

		#region 自定义事件
		/// <summary>
		/// 	当图层的可视属性改变时触发该事件。
		/// </summary>
		[LocalizedCategory("Action")]
		[LocalizedDescription("MapControl_Des_LayerVisibleChanged")]
		public event LayerVisibleChangedEventHandler LayerVisibleChanged
		{
			add
			{
				// Handlers are kept in the shared Events list under the static key instead of in a
				// field.
				Events.AddHandler(_layerVisibleChangedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_layerVisibleChangedEvent, value);
			}
		}
		/// <summary>
		/// 触发图层可视属性改变事件
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnLayerVisibleChanged(EventArguments.LayerChangedEventArgs e)
		{
			// A null delegate means nobody subscribed, and the event is skipped.
			LayerVisibleChangedEventHandler handler = (LayerVisibleChangedEventHandler)this.Events[_layerVisibleChangedEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 	当图层的可查询属性改变时触发该事件。
		/// </summary>
		[LocalizedCategory("Action")]
		[LocalizedDescription("MapControl_Des_LayerQueryableChanged")]
		public event LayerQueryableChangedEventHandler LayerQueryableChanged
		{
			add
			{
				Events.AddHandler(_layerQueryableChangedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_layerQueryableChangedEvent, value);
			}
		}
		/// <summary>
		/// 触发图层可查询属性改变事件
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnLayerQueryableChanged(EventArguments.LayerChangedEventArgs e)
		{
			// Raised with the same args object as LayerVisibleChanged when both changed in one
			// request.
			LayerQueryableChangedEventHandler handler = (LayerQueryableChangedEventHandler)this.Events[_layerQueryableChangedEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 地图切换事件
		/// </summary>
		[LocalizedDescription("MapControl_Des_MapSwitched")]
		[LocalizedCategory("Action")]
		public event MapSwitchedEventHandler MapSwitched
		{
			add
			{
				Events.AddHandler(_cachedMapSwitchedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_cachedMapSwitchedEvent, value);
			}
		}
		/// <summary>
		/// 触发地图切换事件
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMapSwitched(EventArguments.MapSwitchedEventArgs e)
		{
			// The args carry the old and new map names, with an empty old name on the first
			// request.
			MapSwitchedEventHandler handler = (MapSwitchedEventHandler)this.Events[_cachedMapSwitchedEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 当距离测量客户端操作触发时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_DistanceMeasuring")]
		[LocalizedCategory("Action")]
		public event DistanceMeasuringEventHandler DistanceMeasuring
		{
			add
			{
				Events.AddHandler(_distanceMeasuringEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_distanceMeasuringEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 DistanceMeasuring 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.MeasuringEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnDistanceMeasuring(EventArguments.MeasuringEventArgs e)
		{
			// Handlers may set Cancel to stop the measurement, or change the highlight style and
			// flag read back by HandleClientMeasureDistance.
			DistanceMeasuringEventHandler handler = (DistanceMeasuringEventHandler)this.Events[_distanceMeasuringEvent];
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// 当面积测量客户端操作触发时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_AreaMeasuring")]
		[LocalizedCategory("Action")]
		public event AreaMeasuringEventHandler AreaMeasuring
		{
			add
			{
				Events.AddHandler(_areaMeasuringEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_areaMeasuringEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 AreaMeasuring 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.MeasuringEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnAreaMeasuring(EventArguments.MeasuringEventArgs e)
		{
			// Handlers may cancel the area measurement or change its region highlight style before
			// the server call.
			AreaMeasuringEventHandler handler = (AreaMeasuringEventHandler)this.Events[_areaMeasuringEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 当距离测量完成后触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_DistanceMeasured")]
		[LocalizedCategory("Action")]
		public event DistanceMeasuredEventHandler DistanceMeasured
		{
			add
			{
				Events.AddHandler(_distanceMeasuredEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_distanceMeasuredEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 DistanceMeasured 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.MeasuredEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnDistanceMeasured(EventArguments.MeasuredEventArgs e)
		{
			// Raised only when the server returned a result; the image URL has already been
			// updated by then.
			DistanceMeasuredEventHandler handler = (DistanceMeasuredEventHandler)this.Events[_distanceMeasuredEvent];
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// 当面积测量完成后触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_AreaMeasured")]
		[LocalizedCategory("Action")]
		public event AreaMeasuredEventHandler AreaMeasured
		{
			add
			{
				Events.AddHandler(_areaMeasuredEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_areaMeasuredEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 AreaMeasured 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.MeasuredEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnAreaMeasured(EventArguments.MeasuredEventArgs e)
		{
			// Raised after a successful area measurement, with MapUrl already switched to the
			// result image.
			AreaMeasuredEventHandler handler = (AreaMeasuredEventHandler)this.Events[_areaMeasuredEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 查询操作完成时触发
		/// </summary>
		[LocalizedCategory("Action")]
		[LocalizedDescription("MapControl_Des_QueryCompleted")]
		public event QueryCompletedEventHandler QueryCompleted
		{
			add
			{
				Events.AddHandler(_queryCompletedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_queryCompletedEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 QueryCompleted 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.QueryCompletedEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnQueryCompleted(EventArguments.QueryCompletedEventArgs e)
		{
			// Raised after every uncancelled query with the result set, which may be null.
			QueryCompletedEventHandler handler = (QueryCompletedEventHandler)this.Events[_queryCompletedEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 路径分析完成时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_PathFound")]
		[LocalizedCategory("Action")]
		public event PathFoundEventHandler PathFound
		{
			add
			{
				Events.AddHandler(_pathFoundEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_pathFoundEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 PathFound 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.PathFoundEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnPathFound(EventArguments.PathFoundEventArgs e)
		{
			// Raised after every uncancelled path search, even when the result is null.
			PathFoundEventHandler handler = (PathFoundEventHandler)this.Events[_pathFoundEvent];
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// 路径分析发起时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_PathFinding")]
		[LocalizedCategory("Action")]
		public event PathFindingEventHandler PathFinding
		{
			add
			{
				Events.AddHandler(_pathFindingEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_pathFindingEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 PathFinding 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.PathFindingEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnPathFinding(EventArguments.PathFindingEventArgs e)
		{
			// Handlers receive the default route parameters and may replace them or cancel before
			// Map.FindPath runs.
			PathFindingEventHandler handler = (PathFindingEventHandler)this.Events[_pathFindingEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 最近设施查询完成时触发
		/// </summary>
		[LocalizedCategory("Action")]
		[LocalizedDescription("MapControl_Des_ClosestFacilityFound")]
		public event ClosestFacilityFoundEventHandler ClosestFacilityFound
		{
			add
			{
				Events.AddHandler(_closestFacilityFoundEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_closestFacilityFoundEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 ClosestFacilityFound 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.ClosestFacilityFoundEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnClosestFacilityFound(EventArguments.ClosestFacilityFoundEventArgs e)
		{
			// Carries the returned record set, or null when the server returned no result.
			ClosestFacilityFoundEventHandler handler = (ClosestFacilityFoundEventHandler)this.Events[_closestFacilityFoundEvent];
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// 最近设施查询发起时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_ClosestFacilityFinding")]
		[LocalizedCategory("Action")]
		public event ClosestFacilityFindingEventHandler ClosestFacilityFinding
		{
			add
			{
				Events.AddHandler(_closestFacilityFindingEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_closestFacilityFindingEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 ClosestFacilityFinding 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.ClosestFacilityFindingEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnClosestFacilityFinding(EventArguments.ClosestFacilityFindingEventArgs e)
		{
			// Handlers may swap the ProximityParam or cancel before the server call.
			ClosestFacilityFindingEventHandler handler = (ClosestFacilityFindingEventHandler)this.Events[_closestFacilityFindingEvent];
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// 查询发起时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_Querying")]
		[LocalizedCategory("Action")]
		public event QueryingEventHandler Querying
		{
			add
			{
				Events.AddHandler(_queryingEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_queryingEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 Querying 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.QueryingEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnQuerying(EventArguments.QueryingEventArgs e)
		{
			// The query handlers raise this after building the geometry and default parameters, so
			// handlers may replace Params or cancel.
			QueryingEventHandler handler = (QueryingEventHandler)this.Events[_queryingEvent];
			if (handler != null)
				handler(this, e);
		}
		
		/// <summary>
		/// 当可视域发生变化时触发
		/// </summary>
		[LocalizedCategory("Action")]
		[LocalizedDescription("MapControl_Des_ViewBoundsChanged")]
		public event ViewBoundsChangedEventHandler ViewBoundsChanged
		{
			add
			{
				Events.AddHandler(_viewBoundsChangedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_viewBoundsChangedEvent, value);
			}
		}
		/// <summary>
		/// 由控件触发的 ViewBoundsChanged 事件
		/// </summary>
		/// <param name="e">
		/// 一个 SuperMap.IS.WebControls.EventArguments.ViewBoundsChangedEventArgs，
		/// 它包含该事件的数据。
		/// </param>
		protected virtual void OnViewBoundsChanged(EventArguments.ViewBoundsChangedEventArgs e)
		{
			// Old bounds are null on the first request and on postbacks where OnInit had none.
			ViewBoundsChangedEventHandler handler = (ViewBoundsChangedEventHandler)this.Events[_viewBoundsChangedEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 	当第一次加载地图时触发
		/// </summary>
		[LocalizedCategory("Action")]
		[LocalizedDescription("MapControl_Des_MapFirstInit")]
		public event System.ComponentModel.CancelEventHandler MapFirstInit
		{
			add
			{
				Events.AddHandler(_mapFirstLoadingEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_mapFirstLoadingEvent, value);
			}
		}
		/// <summary>
		/// 触发MapFirstInit事件.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMapFirstInit(System.ComponentModel.CancelEventArgs e)
		{
			// Setting Cancel in a handler skips the default image request in OnLoad.
			System.ComponentModel.CancelEventHandler handler = (System.ComponentModel.CancelEventHandler)this.Events[_mapFirstLoadingEvent];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// 缓存地图设置地图参数时触发
		/// </summary>
		[LocalizedDescription("MapControl_Des_CachedMapSetting")]
		[LocalizedCategory("Action")]
		public event EventHandler<SettingMapParamEventArgs> CachedMapSettingMapParam
		{
			add
			{
				Events.AddHandler(_cachedMapSettingMapParamEvent, value);
			}
			remove
			{
				Events.RemoveHandler(_cachedMapSettingMapParamEvent, value);
			}
		}
		/// <summary>
		/// 转发缓存地图的设置地图参数事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cachedMap_OnSettingMapParam(object sender, SettingMapParamEventArgs e)
		{
			// Forwards the cached map's own sender, not this control, to subscribers.
			EventHandler<SettingMapParamEventArgs> handler = (EventHandler<SettingMapParamEventArgs>)this.Events[_cachedMapSettingMapParamEvent];
			if (handler != null)
				handler(sender, e);
		}
		#endregion

		#region 回发处理
		/// <summary>
		/// 读取回发数据，确定当前操作并处理鹰眼平移
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// Field names come from the image ID and ClientID. For ClientID "Map1" they are
			// "Map1_MVIMAGE_PointsParam", "Map1_MVIMAGE_Action" and "Map1_MapUrl".
			string pointsParamKey = MapImageID + "_PointsParam";
			string actionKey = MapImageID + "_Action";
			string mapUrlKey = ClientID + "_MapUrl";
			MapUrl = postCollection[mapUrlKey];
			string actionName = postCollection[actionKey];
			string pointsParam = postCollection[pointsParamKey];
			// A posted action name selects the action for RaisePostBackEvent. When that action
			// exists and points were posted, it keeps the raw point string as its Param.
			if (actionName != null && actionName.Length > 0)
			{
				_action = _actions[actionName];
				if (pointsParam != null && _action != null)
					_action.Param = pointsParam;
			}
			string quickPanKey = ClientID + "_QuickPanInput";
			string quickPanValue = postCollection[quickPanKey];
			if (quickPanValue != null && quickPanValue.Length > 0)
			{
				int offsetX = 0;
				int offsetY = 0;
				// Quick-pan arrows move the view by 1/Range of the image size. With a 600x400
				// image and Range 3, "L" gives +200 in X, "R" gives -200, and "U" and "D" give
				// +133 or -133 in Y after the int cast truncates.
				int range = QuickPan.Range;
				switch (quickPanValue)
				{
					case "L":
						offsetX = (int)(ImageWidth.Value / range);
						break;
					case "R":
						offsetX = (int)(0d - ImageWidth.Value / range);
						break;
					case "U":
						offsetY = (int)(ImageHeight.Value / range);
						break;
					case "D":
						offsetY = (int)(0d - ImageHeight.Value / range);
						break;
				}
				// Any other non-empty value leaves both offsets at 0, but PanByPixel is still
				// called.
				PanByPixel(offsetX, offsetY);
			}
			// Returning false means RaisePostDataChangedEvent is never called. Posted actions run
			// through RaisePostBackEvent instead, which ASP.NET calls only when this control is
			// the postback target.
			return false;
		}
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
		/// <summary>
		/// 执行当前客户端操作
		/// </summary>
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			// Runs only when LoadPostData selected an action with both a name and a point string.
			// The pixel points are converted with the current parameters so the handler gets both
			// the raw string and the map coordinates.
			if (_action != null && _action.Name != null && _action.Name.Length > 0 && _action.Param != null)
			{
				string actionParams = _action.Param;
				MapCoord[] mapCoords = Convertor.PixelCoordToMapCoord(GetPointsFromParam(_action.Param), CurrentMapParam);
				EventArguments.ActionEventArgs args = new EventArguments.ActionEventArgs(actionParams, mapCoords);
				_action.Invoke(this, args);
			}
		}
		#endregion

		#region 客户端操作处理
		private void HandleClientZoomIn(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			// The point count comes from the coordinates already converted in RaisePostBackEvent.
			int count = e.MapCoords.Length;
			if (count > 1)
			{
				PixelRect rect = GetRectFromParam(e.ActionParams);
				// A drag more than two pixels wide or high zooms to that rectangle. Smaller drags
				// count as clicks and double ViewScale around the rectangle's center, so a drag
				// from (10,20) to (12,21) takes the click path.
				if (rect.Width > 2 || rect.Height > 2)
				{
					ZoomIn(rect);
					return;
				}
				MapCoord center = Convertor.PixelCoordToMapCoord(rect.Center, CurrentMapParam);
				ViewByScale(center, ViewScale * 2d);
				return;
			}
			// A single click doubles the scale value around the clicked point.
			if (count == 1)
			{
				PixelCoord[] points = GetPointsFromParam(e.ActionParams);
				if (points == null || points.Length < 1)
					return;
				MapCoord center = Convertor.PixelCoordToMapCoord(points[0], CurrentMapParam);
				ViewByScale(center, ViewScale * 2d);
			}
		}
		private void HandleClientZoomOut(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			// Unlike zoom in, the count is read from the first field of the point string itself.
			int count = GetPointsCountFromParam(e.ActionParams);
			if (count > 1)
			{
				PixelRect rect = GetRectFromParam(e.ActionParams);
				// A large enough rectangle zooms out through ZoomOut. A near-click halves
				// ViewScale around the rectangle's center.
				if (rect.Width > 2 || rect.Height > 2)
				{
					ZoomOut(rect);
					return;
				}
				MapCoord center = Convertor.PixelCoordToMapCoord(rect.Center, CurrentMapParam);
				ViewByScale(center, ViewScale / 2d);
				return;
			}
			if (count == 1)
			{
				PixelCoord[] points = GetPointsFromParam(e.ActionParams);
				if (points == null || points.Length < 1)
					return;
				MapCoord center = Convertor.PixelCoordToMapCoord(points[0], CurrentMapParam);
				// A single click halves the scale value around the clicked point.
				ViewByScale(center, ViewScale / 2d);
			}
		}
		private void HandleClientPan(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			// Only a drag with at least two points pans. A lone click does nothing.
			int count = GetPointsCountFromParam(e.ActionParams);
			if (count > 1)
			{
				PixelCoord[] points = GetPointsFromParam(e.ActionParams);
				if (points == null || points.Length < 2)
					return;
				// The offset is the second point minus the first, so a drag from (100,100) to
				// (130,90) calls PanByPixel(30,-10).
				int offsetX = points[1].X - points[0].X;
				int offsetY = points[1].Y - points[0].Y;
				PanByPixel(offsetX, offsetY);
			}
		}
		private void HandleClientMeasureDistance(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			int count = GetPointsCountFromParam(e.ActionParams);
			// A distance needs at least two points; fewer return without raising any event.
			if (count < 2)
				return;
			PixelCoord[] points = GetPointsFromParam(e.ActionParams);
			EventArguments.MeasuringEventArgs measuringArgs = new EventArguments.MeasuringEventArgs(e);
			OnDistanceMeasuring(measuringArgs);
			if (!measuringArgs.Cancel)
			{
				// The highlight style and whether to highlight come from the measuring args, so a
				// handler can change them before the server call.
				Highlight highlight = new Highlight();
				highlight.LineStyle = measuringArgs.HighlightStyle;
				highlight.HighlightResult = measuringArgs.IsHighlight;
				MeasureResult result = Map.MeasureDistance(points, highlight);
				if (result != null)
				{
					// A result without an image URL leaves the current MapUrl in place.
					UpdateValidMapUrl(result);
					OnDistanceMeasured(new EventArguments.MeasuredEventArgs(result));
				}
			}
		}
		private void HandleClientMeasureArea(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			int count = GetPointsCountFromParam(e.ActionParams);
			// An area needs at least three points; fewer return without raising any event.
			if (count < 3)
				return;
			PixelCoord[] points = GetPointsFromParam(e.ActionParams);
			EventArguments.MeasuringEventArgs measuringArgs = new EventArguments.MeasuringEventArgs(e);
			OnAreaMeasuring(measuringArgs);
			if (!measuringArgs.Cancel)
			{
				Highlight highlight = new Highlight();
				// Areas use RegionStyle where distances use LineStyle, both taken from the same
				// HighlightStyle value.
				highlight.RegionStyle = measuringArgs.HighlightStyle;
				highlight.HighlightResult = measuringArgs.IsHighlight;
				MeasureResult result = Map.MeasureArea(points, highlight);
				if (result != null)
				{
					UpdateValidMapUrl(result);
					OnAreaMeasured(new EventArguments.MeasuredEventArgs(result));
				}
			}
		}
		private void HandleClientRectQuery(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			// Every query starts from the list of all queryable layers, and handlers may replace
			// it.
			QueryParam queryParam = GetDefaultQueryParam();
			EventArguments.QueryingEventArgs queryingArgs = new EventArguments.QueryingEventArgs(e);
			queryingArgs.Params = queryParam;
			int count = GetPointsCountFromParam(e.ActionParams);
			if (count > 1)
			{
				PixelRect rect = GetRectFromParam(e.ActionParams);
				// A rectangle with any width or height runs a rectangle query. A zero-size one
				// becomes a point query at its center.
				if (rect.Width > 0 || rect.Height > 0)
				{
					// Pixel Y grows downward and map Y upward. The map rectangle therefore takes
					// its bottom Y from the pixel bottom-right corner and its top Y from the pixel
					// top-left corner.
					MapCoord leftTop = Convertor.PixelCoordToMapCoord(rect.LeftTop, CurrentMapParam);
					MapCoord rightBottom = Convertor.PixelCoordToMapCoord(rect.RightBottom, CurrentMapParam);
					MapRect mapRect = new MapRect();
					mapRect.LeftBottom.X = leftTop.X;
					mapRect.LeftBottom.Y = rightBottom.Y;
					mapRect.RightTop.X = rightBottom.X;
					mapRect.RightTop.Y = leftTop.Y;
					OnQuerying(queryingArgs);
					if (!queryingArgs.Cancel)
					{
						ResultSet resultSet = Map.QueryByRect(mapRect, queryingArgs.Params);
						UpdateValidMapUrl(resultSet);
						OnQueryCompleted(new EventArguments.QueryCompletedEventArgs(resultSet));
					}
				}
				else
				{
					MapCoord center = Convertor.PixelCoordToMapCoord(rect.Center, CurrentMapParam);
					OnQuerying(queryingArgs);
					if (!queryingArgs.Cancel)
					{
						// The pixel tolerance becomes a map distance at the current scale, so a
						// 10-pixel tolerance covers more ground when zoomed out.
						double tolerance = Convertor.PixelDistanceToMapDistance(PointTolerance, CurrentMapParam);
						ResultSet resultSet = Map.QueryByPoint(center, tolerance, queryingArgs.Params);
						UpdateValidMapUrl(resultSet);
						OnQueryCompleted(new EventArguments.QueryCompletedEventArgs(resultSet));
					}
				}
			}
			else if (count == 1)
			{
				// A single click runs a point query with the same tolerance conversion.
				PixelCoord[] points = GetPointsFromParam(e.ActionParams);
				MapCoord point = Convertor.PixelCoordToMapCoord(points[0], CurrentMapParam);
				OnQuerying(queryingArgs);
				if (!queryingArgs.Cancel)
				{
					double tolerance = Convertor.PixelDistanceToMapDistance(PointTolerance, CurrentMapParam);
					ResultSet resultSet = Map.QueryByPoint(point, tolerance, queryingArgs.Params);
					UpdateValidMapUrl(resultSet);
					OnQueryCompleted(new EventArguments.QueryCompletedEventArgs(resultSet));
				}
			}
		}
		private void HandleClientClosestFacility(object sender, EventArguments.ActionEventArgs e)
		{
			if (e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			PixelCoord[] points = GetPointsFromParam(e.ActionParams);
			// Throws ArgumentException when the string yields no points; the exception is not
			// caught here or in RaisePostBackEvent.
			CheckActionCoords(points);
			MapCoord point = Convertor.PixelCoordToMapCoord(points[0], CurrentMapParam);
			ProximityParam proximityParam = new ProximityParam();
			EventArguments.ClosestFacilityFindingEventArgs findingArgs = new EventArguments.ClosestFacilityFindingEventArgs(e);
			findingArgs.Params = proximityParam;
			OnClosestFacilityFinding(findingArgs);
			if (!findingArgs.Cancel)
			{
				ProximityResult result = Map.ClosestFacility(point, findingArgs.Params);
				UpdateValidMapUrl(result);
				EventArguments.ClosestFacilityFoundEventArgs foundArgs;
				// The found event fires even without a result, with a null record set.
				if (result != null)
					foundArgs = new EventArguments.ClosestFacilityFoundEventArgs(result.ReturnRecordset);
				else
					foundArgs = new EventArguments.ClosestFacilityFoundEventArgs(null);
				OnClosestFacilityFound(foundArgs);
			}
		}
		private void HandleClientPointQuery(object sender, EventArguments.ActionEventArgs e)
		{
			if (e == null || e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			PixelCoord[] points = GetPointsFromParam(e.ActionParams);
			// Uses only the first posted point.
			MapCoord point = Convertor.PixelCoordToMapCoord(points[0], CurrentMapParam);
			QueryParam queryParam = GetDefaultQueryParam();
			EventArguments.QueryingEventArgs queryingArgs = new EventArguments.QueryingEventArgs(e);
			queryingArgs.Params = queryParam;
			OnQuerying(queryingArgs);
			if (!queryingArgs.Cancel)
			{
				double tolerance = Convertor.PixelDistanceToMapDistance(PointTolerance, CurrentMapParam);
				ResultSet resultSet = Map.QueryByPoint(point, tolerance, queryingArgs.Params);
				UpdateValidMapUrl(resultSet);
				OnQueryCompleted(new EventArguments.QueryCompletedEventArgs(resultSet));
			}
		}
		private void HandleClientCircleQuery(object sender, EventArguments.ActionEventArgs e)
		{
			if (e == null || e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			// Needs the converted center and an edge point. The radius is their straight-line
			// distance in map units: center (0,0) and edge (3,4) give 5.
			if (e.MapCoords == null || e.MapCoords.Length < 2)
				return;
			MapCoord center = e.MapCoords[0];
			MapCoord edge = e.MapCoords[1];
			double distance = Math.Sqrt((edge.X - center.X) * (edge.X - center.X) + (edge.Y - center.Y) * (edge.Y - center.Y));
			QueryParam queryParam = GetDefaultQueryParam();
			EventArguments.QueryingEventArgs queryingArgs = new EventArguments.QueryingEventArgs(e);
			queryingArgs.Params = queryParam;
			OnQuerying(queryingArgs);
			if (!queryingArgs.Cancel)
			{
				ResultSet resultSet = Map.QueryByDistance(center, distance, queryingArgs.Params);
				UpdateValidMapUrl(resultSet);
				OnQueryCompleted(new EventArguments.QueryCompletedEventArgs(resultSet));
			}
		}
		private void HandleClientPolygonQuery(object sender, EventArguments.ActionEventArgs e)
		{
			if (e == null || e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			PixelCoord[] points = GetPointsFromParam(e.ActionParams);
			// All posted points form the polygon. Features intersecting its area are returned.
			MapCoord[] mapCoords = Convertor.PixelCoordToMapCoord(points, CurrentMapParam);
			QueryParam queryParam = GetDefaultQueryParam();
			EventArguments.QueryingEventArgs queryingArgs = new EventArguments.QueryingEventArgs(e);
			queryingArgs.Params = queryParam;
			OnQuerying(queryingArgs);
			if (!queryingArgs.Cancel)
			{
				ResultSet resultSet = Map.QueryByPolygon(mapCoords, queryingArgs.Params, SpatialQueryMode.AreaIntersect);
				UpdateValidMapUrl(resultSet);
				OnQueryCompleted(new EventArguments.QueryCompletedEventArgs(resultSet));
			}
		}
		private void HandleClientFindPath(object sender, EventArguments.ActionEventArgs e)
		{
			if (e == null || e.ActionParams == null || e.ActionParams.Length == 0)
				return;
			PixelCoord[] points = GetPointsFromParam(e.ActionParams);
			// Posted points are the route stops in click order, converted to map coordinates.
			MapCoord[] mapCoords = Convertor.PixelCoordToMapCoord(points, CurrentMapParam);
			RouteParam routeParam = GetDefaultRouteParam();
			EventArguments.PathFindingEventArgs findingArgs = new EventArguments.PathFindingEventArgs(e);
			findingArgs.Params = routeParam;
			OnPathFinding(findingArgs);
			if (!findingArgs.Cancel)
			{
				RouteResult result = Map.FindPath(mapCoords, findingArgs.Params);
				UpdateValidMapUrl(result);
				OnPathFound(new EventArguments.PathFoundEventArgs(result));
			}
		}
		/// <summary>
		/// 获取默认的路径分析参数，使用第一个网络图层
		/// </summary>
		/// <returns></returns>
		private RouteParam GetDefaultRouteParam()
		{
			RouteParam routeParam = new RouteParam();
			routeParam.Highlight.HighlightResult = true;
			string networkLayerName = string.Empty;
			// Uses the first network layer in layer order. Without one the network layer name is
			// left at its default.
			if (Layers != null && Layers.Length > 0)
			{
				Layer[] layers = Layers;
				for (int i = 0; i < layers.Length; i++)
				{
					if (layers[i].Type == LayerType.Network)
					{
						networkLayerName = layers[i].Name;
						break;
					}
				}
			}
			if (networkLayerName.Length > 0)
				routeParam.NetworkParams.NetworkSetting.NetworkLayerName = networkLayerName;
			// The snapping tolerance is the pixel PointTolerance converted to map units at the
			// current scale.
			routeParam.NetworkParams.Tolerance = Convertor.PixelDistanceToMapDistance(PointTolerance, CurrentMapParam);
			return routeParam;
		}
		/// <summary>
		/// 获取默认的查询参数，包含所有可查询图层
		/// </summary>
		/// <returns></returns>
		private QueryParam GetDefaultQueryParam()
		{
			QueryParam queryParam = new QueryParam();
			// With no layers, or no queryable layer, the parameters come back without a Layers
			// array.
			if (Layers == null)
				return queryParam;
			Layer[] layers = Layers;
			ArrayList layerNames = new ArrayList();
			// Queryable layer names are kept in map order, each wrapped in a QueryLayer.
			for (int i = 0; i < layers.Length; i++)
			{
				if (layers[i].Queryable)
					layerNames.Add(layers[i].Name);
			}
			int count = layerNames.Count;
			if (count == 0)
				return queryParam;
			queryParam.Layers = new QueryLayer[count];
			for (int i = 0; i < count; i++)
			{
				queryParam.Layers[i] = new QueryLayer();
				queryParam.Layers[i].Name = (string)layerNames[i];
			}
			return queryParam;
		}
		/// <summary>
		/// 从操作参数中获取点的个数
		/// </summary>
		private int GetPointsCountFromParam(string pointsParam)
		{
			if (pointsParam == null || pointsParam.Length == 0)
				return 0;
			// The point string is "count,x y,x y,…", so "2,10 20,110 80" has count 2. A
			// non-numeric first field makes Convert.ToInt32 throw FormatException.
			string[] items = pointsParam.Split(new char[] { ',' });
			if (items != null && items.Length > 0)
				return Convert.ToInt32(items[0]);
			return 0;
		}
		/// <summary>
		/// 从操作参数中获取点坐标
		/// </summary>
		private PixelCoord[] GetPointsFromParam(string pointsParam)
		{
			if (pointsParam == null || pointsParam.Length == 0)
				return null;
			int count = GetPointsCountFromParam(pointsParam);
			if (count <= 0)
				return null;
			string[] items = pointsParam.Split(new char[] { ',' });
			// The declared count is clamped to the items actually present: "3,1 2,3 4" holds only
			// two pairs and yields two points.
			if (count > items.Length - 1)
				count = items.Length - 1;
			if (count <= 0)
				return null;
			PixelCoord[] points = new PixelCoord[count];
			for (int i = 0; i < count; i++)
			{
				// Each pair splits on its first space. An item without a space leaves a null slot
				// in the returned array.
				string[] xy = items[i + 1].Split(new char[] { ' ' }, 2);
				if (xy != null && xy.Length >= 2)
				{
					PixelCoord point = new PixelCoord();
					point.X = Convert.ToInt32(xy[0]);
					point.Y = Convert.ToInt32(xy[1]);
					points[i] = point;
				}
			}
			return points;
		}
		/// <summary>
		/// 从操作参数中获取矩形范围
		/// </summary>
		private PixelRect GetRectFromParam(string pointsParam)
		{
			if (pointsParam == null || pointsParam.Length == 0)
				return null;
			// Needs a declared count of at least two and two point items. Otherwise it returns
			// null.
			int count = GetPointsCountFromParam(pointsParam);
			if (count < 2)
				return null;
			string[] items = pointsParam.Split(new char[] { ',' });
			if (items.Length < 3)
				return null;
			string first = items[1];
			string second = items[2];
			if (first == null || second == null)
				return null;
			char[] separator = new char[] { ' ' };
			string[] firstXY = first.Split(separator, 2);
			string[] secondXY = second.Split(separator, 2);
			if (firstXY == null || secondXY == null || firstXY.Length < 2 || secondXY.Length < 2)
				return null;
			int x1 = Convert.ToInt32(firstXY[0]);
			int y1 = Convert.ToInt32(firstXY[1]);
			int x2 = Convert.ToInt32(secondXY[0]);
			int y2 = Convert.ToInt32(secondXY[1]);
			PixelRect rect = new PixelRect();
			// Corners are sorted so LeftTop is always the minimum: points (50,80) and (10,20) give
			// LeftTop (10,20) and RightBottom (50,80), whatever the drag direction.
			if (x1 < x2)
			{
				rect.LeftTop.X = x1;
				rect.RightBottom.X = x2;
			}
			else
			{
				rect.LeftTop.X = x2;
				rect.RightBottom.X = x1;
			}
			if (y1 < y2)
			{
				rect.LeftTop.Y = y1;
				rect.RightBottom.Y = y2;
			}
			else
			{
				rect.LeftTop.Y = y2;
				rect.RightBottom.Y = y1;
			}
			return rect;
		}
		private void CheckActionCoords(PixelCoord[] coords)
		{
			// Rejects a null or empty point list with a localized ArgumentException named
			// ActionParams.
			if (coords == null || coords.Length == 0)
				throw new ArgumentException(WebControlUtility.TextResources.GetString("MapControl_Des_ActionParams"), "ActionParams");
		}
		/// <summary>
		/// 初始化内置的客户端操作
		/// </summary>
		private void InitActions()
		{
			// Built once per control instance. OnInit calls it on every request because a new
			// control instance is created each time.
			if (_actions != null)
				return;
			_actions = new ActionCollection();
			// Each action pairs a name with the client drawing model that collects its points and
			// with the handler run on postback. The names must match the built-in cases in
			// RenderActionScript.
			WebControls.Utility.Action zoomIn = new WebControls.Utility.Action("ZOOMIN", WebControls.Utility.Action.DefinedModel.DrawRect);
			zoomIn.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientZoomIn);
			_actions.Add(zoomIn);
			WebControls.Utility.Action zoomOut = new WebControls.Utility.Action("ZOOMOUT", WebControls.Utility.Action.DefinedModel.DrawRect);
			zoomOut.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientZoomOut);
			_actions.Add(zoomOut);
			WebControls.Utility.Action pan = new WebControls.Utility.Action("PAN", WebControls.Utility.Action.DefinedModel.Pan);
			pan.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientPan);
			_actions.Add(pan);
			WebControls.Utility.Action measureDistance = new WebControls.Utility.Action("MEASUREDIS", WebControls.Utility.Action.DefinedModel.DrawLines);
			measureDistance.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientMeasureDistance);
			_actions.Add(measureDistance);
			WebControls.Utility.Action measureArea = new WebControls.Utility.Action("MEASUREAREA", WebControls.Utility.Action.DefinedModel.DrawPolygon);
			// Area measurement asks the client to close the drawn polygon when the action starts.
			measureArea.OnActionStart = "map.PolygonClosed = true;";
			measureArea.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientMeasureArea);
			_actions.Add(measureArea);
			WebControls.Utility.Action rectQuery = new WebControls.Utility.Action("RECTQUERY", WebControls.Utility.Action.DefinedModel.DrawRect);
			rectQuery.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientRectQuery);
			_actions.Add(rectQuery);
			WebControls.Utility.Action pointQuery = new WebControls.Utility.Action("POINTQUERY", WebControls.Utility.Action.DefinedModel.Click);
			pointQuery.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientPointQuery);
			_actions.Add(pointQuery);
			WebControls.Utility.Action closestFacility = new WebControls.Utility.Action("CLOSESTFACILITY", WebControls.Utility.Action.DefinedModel.Click);
			closestFacility.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientClosestFacility);
			_actions.Add(closestFacility);
			WebControls.Utility.Action circleQuery = new WebControls.Utility.Action("CIRCLEQUERY", WebControls.Utility.Action.DefinedModel.DrawCircle);
			circleQuery.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientCircleQuery);
			_actions.Add(circleQuery);
			WebControls.Utility.Action polygonQuery = new WebControls.Utility.Action("POLYGONQUERY", WebControls.Utility.Action.DefinedModel.DrawPolygon);
			polygonQuery.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientPolygonQuery);
			_actions.Add(polygonQuery);
			WebControls.Utility.Action findPath = new WebControls.Utility.Action("FINDPATH", WebControls.Utility.Action.DefinedModel.DrawLines);
			findPath.ActionEvent += new WebControls.Utility.Action.ActionEventHandler(HandleClientFindPath);
			_actions.Add(findPath);
		}
		#endregion

		#region 地图对象与呈现
		/// <summary>
		/// 创建地图对象，根据设置选择缓存地图或TCP地图
		/// </summary>
		private void CreateMap()
		{
			// A cached map is used only when the property, the global CachedMap option and runtime
			// mode all allow it.
			bool useCachedMap = UseCachedMap && CachedMap.Option.Enabled && !DesignMode;
			// The map is rebuilt when missing or when its kind no longer matches the setting, so
			// changing UseCachedMap and calling CreateMap again swaps the map type.
			if (_map == null || useCachedMap != (_map is CachedMap))
			{
				if (useCachedMap)
					CreateCachedMap(MapServer.Address, MapServer.Port, MapName);
				else
					CreateTcpMap(MapServer.Address, MapServer.Port, MapName);
				if (!DesignMode)
				{
					// A Hashtable in session under SessionKey is the map's storage, so parameters
					// and history survive between requests of the same user.
					IDictionary sessionContainer = Page.Session[SessionKey] as IDictionary;
					if (sessionContainer == null)
					{
						sessionContainer = new Hashtable();
						Page.Session[SessionKey] = sessionContainer;
					}
					_map.SessionContainer = sessionContainer;
					_map.SessionKey = SessionKey;
					_map.HistoryLength = HistoryLength;
					// Automatic saving is off. History is written explicitly in SaveControlState
					// and after callbacks, once per request.
					_map.AutoSaveHistory = false;
				}
			}
		}
		private void CreateTcpMap(string mapServer, int port, string mapName)
		{
			// Replaces any previous map object; the session container is attached afterwards by
			// CreateMap.
			_map = TcpMap.Create(mapServer, port);
		}
		private void CreateCachedMap(string mapServer, int port, string mapName)
		{
			_map = CachedMap.Create(mapServer, port);
			if (!DesignMode)
			{
				CachedMap cachedMap = _map as CachedMap;
				// Outside design mode the cached map's parameter-setting event is forwarded to
				// CachedMapSettingMapParam subscribers.
				cachedMap.OnSettingMapParam += new EventHandler<SettingMapParamEventArgs>(cachedMap_OnSettingMapParam);
			}
		}
		/// <summary>
		/// 呈现鹰眼
		/// </summary>
		/// <param name="writer"></param>
		private void RenderQuickPan(HtmlTextWriter writer)
		{
			// With quick pan disabled, slot 6 keeps its previous content, normally null.
			if (!QuickPan.Enabled)
				return;
			// Double quotes are escaped because the description is placed inside a double-quoted
			// argument of the client call.
			string description = QuickPan.Description.Replace("\"", "\\\"");
			_startUpScripts[6] = string.Format("RenderQuickPan(\"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\");",
				ClientID, description, _quickPanWidth, _quickPanHeight, _quickPanPrefix);
		}
		/// <summary>
		/// 呈现忙碌提示图片
		/// </summary>
		/// <param name="writer"></param>
		private void RenderLoading(HtmlTextWriter writer)
		{
			// A hidden, absolutely positioned div at z-index 1999 holds the busy image. Client
			// script such as showBusyFlag makes it visible.
			string loadingID = ClientID + "_divLoading";
			writer.AddAttribute(HtmlTextWriterAttribute.Id, loadingID);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
			writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "1999");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute(HtmlTextWriterAttribute.Src, BusyFlag.ImageUrl);
			// Sizes are written with invariant culture so decimal separators do not depend on the
			// server's locale.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, BusyFlag.ImageWidth.ToString(NumberFormatInfo.InvariantInfo));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, BusyFlag.ImageHeight.ToString(NumberFormatInfo.InvariantInfo));
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
		/// <summary>
		/// 呈现占位的地图图片
		/// </summary>
		/// <param name="writer"></param>
		private void RenderSpacerImage(HtmlTextWriter writer)
		{
			// Both CSS and HTML size attributes are set on the placeholder image, which carries
			// MapImageID so client scripts and the custom layer can find the map.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, ImageWidth.ToString(NumberFormatInfo.InvariantInfo));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, ImageHeight.ToString(NumberFormatInfo.InvariantInfo));
			writer.AddAttribute(HtmlTextWriterAttribute.Width, ImageWidth.Value.ToString(NumberFormatInfo.InvariantInfo));
			writer.AddAttribute(HtmlTextWriterAttribute.Height, ImageHeight.Value.ToString(NumberFormatInfo.InvariantInfo));
			writer.AddAttribute(HtmlTextWriterAttribute.Id, MapImageID);
			writer.AddAttribute(HtmlTextWriterAttribute.Src, "images/spacer.gif");
			writer.AddAttribute("GALLERYIMG", "no");
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
		/// <summary>
		/// 呈现用户自定义图层的脚本
		/// </summary>
		/// <param name="writer"></param>
		/// <returns>是否呈现了自定义图层内容</returns>
		private bool RenderCustomLayer(HtmlTextWriter writer)
		{
			// The layer counts as empty when it is missing, hidden, has no current parameters, or
			// holds no marks, lines or polygons. An empty layer still gets functions that only
			// clear the overlay div.
			bool isEmpty = false;
			if (CustomLayer == null || !CustomLayer.Visible || CurrentMapParam == null
				|| (CustomLayer.Marks == null && CustomLayer.Lines == null && CustomLayer.Polygons == null))
			{
				isEmpty = true;
			}
			// These functions run on window load, position the overlay div at the map's offset and
			// rebuild its content on the client.
			writer.WriteLine("function " + ClientID + "_attachOnload(){");
			writer.WriteLine("SMISAddFuncToWindowEvent( '" + ClientID + "_onLoad','onload');");
			writer.WriteLine("}");
			writer.WriteLine("function " + ClientID + "_onLoad(){");
			writer.WriteLine("SMISOnCustomLayerLoad('" + ClientID + "');");
			writer.WriteLine("}");
			writer.WriteLine("function " + ClientID + "_SetDivCustomLayer(){");
			writer.WriteLine("\t\tvar smisDivCustomLayer = document.getElementById('" + ClientID + "_divCustomLayer');");
			writer.WriteLine(" \t\tvar map = document.getElementById('" + MapImageID + "');");
			writer.WriteLine("\t\tsmisDivCustomLayer.style.left = map.offset.x+'px';");
			writer.WriteLine("\t\tsmisDivCustomLayer.style.top  = map.offset.y+'px';");
			writer.WriteLine("\t\tsmisDivCustomLayer.innerHTML = \"\";");
			// Taken once so every shape is converted with the same parameters.
			MapParam mapParam = CurrentMapParam;
			if (!isEmpty)
			{
				string pointsValue = string.Empty;
				string firstPoint = string.Empty;
				string stylesValue = string.Empty;
				string idValue = string.Empty;
				string polygonType = string.Empty;
				if (CustomLayer.Lines != null)
				{
					// The collections use a cursor. Every path through the loop, including the
					// skip path, must call MoveNext, or the same item would be read again.
					CustomLayer.Lines.MoveFirst();
					for (int i = 0; i < CustomLayer.Lines.Count; i++)
					{
						CustomLine line = CustomLayer.Lines.Current;
						// Computes each line's bounding box from its points, starting from the
						// first point.
						MapCoord maxCoord = new MapCoord(line.Points[0].X, line.Points[0].Y);
						MapCoord minCoord = new MapCoord(line.Points[0].X, line.Points[0].Y);
						for (int j = 0; j < line.Points.Length; j++)
						{
							if (line.Points[j].X > maxCoord.X)
								maxCoord.X = line.Points[j].X;
							if (line.Points[j].Y > maxCoord.Y)
								maxCoord.Y = line.Points[j].Y;
							if (line.Points[j].X < minCoord.X)
								minCoord.X = line.Points[j].X;
							if (line.Points[j].Y < minCoord.Y)
								minCoord.Y = line.Points[j].Y;
						}
						// Lines whose box lies fully outside the view are skipped. With a view X
						// range of 0 to 100, a line spanning X 120 to 150 has a minimum X above
						// 100 and is dropped.
						if (minCoord.X > mapParam.ViewBounds.RightTop.X || minCoord.Y > mapParam.ViewBounds.RightTop.Y
							|| maxCoord.X < mapParam.ViewBounds.LeftBottom.X || maxCoord.Y < mapParam.ViewBounds.LeftBottom.Y)
						{
							CustomLayer.Lines.MoveNext();
							continue;
						}
						// The line style is "weight@color@@opacity", with an empty fill slot.
						// Entries for successive shapes are joined with "&", and polygonType
						// records "False" for each line, so the three lists stay aligned by
						// position.
						string style = string.Concat(line.StrokeWeight, "@", line.StrokeColor, "@@", line.Opacity);
						if (stylesValue == string.Empty || idValue == string.Empty || polygonType == string.Empty)
						{
							stylesValue = style;
							idValue = line.ID;
							polygonType = "False";
						}
						else
						{
							stylesValue = stylesValue + "&" + style;
							idValue = idValue + "&" + line.ID;
							polygonType += "&False";
						}
						// Points become pixels for the current view. Within a shape they are
						// joined with ",", and each shape ends with "&", so two lines give
						// "p1,p2&p3,p4&".
						PixelCoord[] pixelCoords = Convertor.MapCoordToPixelCoord(line.Points, mapParam);
						for (int k = 0; k < pixelCoords.Length; k++)
						{
							// The first point of each shape is remembered so polygons can close
							// their ring.
							if (pointsValue == string.Empty || pointsValue.EndsWith("&"))
							{
								firstPoint = pixelCoords[k].ToString();
								pointsValue += pixelCoords[k].ToString();
							}
							else
							{
								pointsValue = pointsValue + "," + pixelCoords[k].ToString();
							}
						}
						pointsValue += "&";
						CustomLayer.Lines.MoveNext();
					}
				}
				if (CustomLayer.Polygons != null)
				{
					CustomLayer.Polygons.MoveFirst();
					for (int i = 0; i < CustomLayer.Polygons.Count; i++)
					{
						CustomPolygon polygon = CustomLayer.Polygons.Current;
						// Polygons use the same bounding-box test as lines.
						MapCoord maxCoord = new MapCoord(polygon.Points[0].X, polygon.Points[0].Y);
						MapCoord minCoord = new MapCoord(polygon.Points[0].X, polygon.Points[0].Y);
						for (int j = 0; j < polygon.Points.Length; j++)
						{
							if (polygon.Points[j].X > maxCoord.X)
								maxCoord.X = polygon.Points[j].X;
							if (polygon.Points[j].Y > maxCoord.Y)
								maxCoord.Y = polygon.Points[j].Y;
							if (polygon.Points[j].X < minCoord.X)
								minCoord.X = polygon.Points[j].X;
							if (polygon.Points[j].Y < minCoord.Y)
								minCoord.Y = polygon.Points[j].Y;
						}
						if (minCoord.X > mapParam.ViewBounds.RightTop.X || minCoord.Y > mapParam.ViewBounds.RightTop.Y
							|| maxCoord.X < mapParam.ViewBounds.LeftBottom.X || maxCoord.Y < mapParam.ViewBounds.LeftBottom.Y)
						{
							CustomLayer.Polygons.MoveNext();
							continue;
						}
						// The polygon style is "weight@stroke@fill@fillOpacity", and polygonType
						// records "True" for each polygon.
						string style = string.Concat(polygon.StrokeWeight, "@", polygon.StrokeColor, "@", polygon.FillColor, "@", polygon.FillOpacity);
						if (style == string.Empty || idValue == string.Empty || polygonType == string.Empty)
						{
							stylesValue = style;
							idValue = polygon.ID;
							polygonType = "True";
						}
						else
						{
							stylesValue = stylesValue + "&" + style;
							idValue = idValue + "&" + polygon.ID;
							polygonType += "&True";
						}
						PixelCoord[] pixelCoords = Convertor.MapCoordToPixelCoord(polygon.Points, mapParam);
						for (int k = 0; k < pixelCoords.Length; k++)
						{
							if (pointsValue == string.Empty || pointsValue.EndsWith("&"))
							{
								firstPoint = pixelCoords[k].ToString();
								pointsValue += pixelCoords[k].ToString();
							}
							else
							{
								pointsValue = pointsValue + "," + pixelCoords[k].ToString();
							}
						}
						// The first point is appended again, so a triangle a,b,c is sent as
						// "a,b,c,a&".
						pointsValue = pointsValue + "," + firstPoint;
						pointsValue += "&";
						CustomLayer.Polygons.MoveNext();
					}
				}
				// The encoded shapes reach the client as four hidden fields named after the
				// ClientID.
				Page.RegisterHiddenField(ClientID + "_stylesValue", stylesValue);
				Page.RegisterHiddenField(ClientID + "_pointsValue", pointsValue);
				Page.RegisterHiddenField(ClientID + "_idValue", idValue);
				Page.RegisterHiddenField(ClientID + "_polygonType", polygonType);
				if (CustomLayer.Marks != null)
				{
					int markCount = CustomLayer.Marks.Count;
					// The client variable receives the total number of marks, including those
					// skipped below as outside the view.
					writer.WriteLine("\t\tvar smisDivCount = " + markCount + ";");
					MapRect viewBounds = mapParam.ViewBounds;
					MapCoord markCoord = new MapCoord();
					CustomLayer.Marks.MoveFirst();
					for (int i = 0; i < markCount; i++)
					{
						CustomMark mark = CustomLayer.Marks.Current;
						// Only marks inside the view bounds, edges included, are written.
						if (mark.X < viewBounds.LeftBottom.X || mark.X > viewBounds.RightTop.X
							|| mark.Y < viewBounds.LeftBottom.Y || mark.Y > viewBounds.RightTop.Y)
						{
							CustomLayer.Marks.MoveNext();
							continue;
						}
						markCoord.X = mark.X;
						markCoord.Y = mark.Y;
						// The shared MapCoord is reused for each mark's conversion to pixels.
						PixelCoord pixelCoord = Convertor.MapCoordToPixelCoord(markCoord, mapParam);
						writer.WriteLine("\t\tvar curHtml = \"\";");
						writer.WriteLine("\t\tvar smisCustomLayerLeft = '" + pixelCoord.X + "px';");
						writer.WriteLine("\t\tvar smisCustomLayerTop = '" + pixelCoord.Y + "px';");
						// Each mark becomes an absolutely positioned div at its pixel position,
						// with its ID and CSS class, plus width and height only when they are
						// positive.
						writer.Write("\t\tcurHtml +=\"<div id='" + mark.ID + "' class = '" + mark.CSSID
							+ "' style='position:absolute;left:\"+smisCustomLayerLeft+\";top:\"+smisCustomLayerTop+\";");
						if (mark.Width > 0)
							writer.Write("width:" + mark.Width.ToString(NumberFormatInfo.InvariantInfo) + "px;");
						if (mark.Height > 0)
							writer.Write("height:" + mark.Height.ToString(NumberFormatInfo.InvariantInfo) + "px;");
						writer.WriteLine("'>\";");
						writer.WriteLine("\t\tcurHtml +=\"" + mark.InnerHtml + "\";");
						writer.WriteLine("\t\tcurHtml +=\"</div>\";");
						writer.WriteLine("\t\tsmisDivCustomLayer.innerHTML += curHtml;");
						// The client then aligns the mark's div according to its AlignStyle.
						writer.WriteLine("\t\tSMISAdjustCustomDivPosition('{0}','{1}');", mark.ID, mark.AlignStyle);
						CustomLayer.Marks.MoveNext();
					}
				}
			}
			writer.WriteLine("}");
			// True when shape and mark content was written; callers in RenderContents ignore the
			// value.
			return !isEmpty;
		}
		/// <summary>
		/// 呈现客户端操作的启动脚本
		/// </summary>
		/// <param name="writer"></param>
		private void RenderActionScript(HtmlTextWriter writer)
		{
			// Writes a per-control function that stops the current action, resets the collected
			// points, activates the matching tool and then starts the requested action.
			writer.WriteLine("<script type=\"text/javascript\">");
			writer.WriteLine("\t\tfunction " + ClientID + "_SMISMapActionStart(map,action)");
			writer.WriteLine("\t\t{");
			writer.WriteLine("\t\t\tSMISMapActionStop(map);");
			writer.WriteLine("\t\t\tmap.CurrentAction = action;");
			writer.WriteLine("\t\t\tmap.PointsParam = new SMISPointsParam();");
			writer.WriteLine("\t\t\t// Activate Current ToolControl");
			writer.WriteLine("\t\t\tSMISSwitchCurrentTool(map,action);");
			writer.WriteLine("\t\t\tswitch(action)");
			writer.WriteLine("\t\t\t{");
			// Built-in action names all go to StartDefaultAction on the client.
			writer.WriteLine("\t\t\t\tcase 'ZOOMIN':");
			writer.WriteLine("\t\t\t\tcase 'ZOOMOUT':");
			writer.WriteLine("\t\t\t\tcase 'PAN':");
			writer.WriteLine("\t\t\t\tcase 'MEASUREDIS':");
			writer.WriteLine("\t\t\t\tcase 'MEASUREAREA':");
			writer.WriteLine("\t\t\t\tcase 'RECTQUERY':");
			writer.WriteLine("\t\t\t\tcase 'POINTQUERY':");
			writer.WriteLine("\t\t\t\tcase 'CLOSESTFACILITY':");
			writer.WriteLine("\t\t\t\tcase 'CIRCLEQUERY':");
			writer.WriteLine("\t\t\t\tcase 'POLYGONQUERY':");
			writer.WriteLine("\t\t\t\tcase 'FINDPATH':");
			writer.WriteLine("\t\t\t\t\tStartDefaultAction(map, action);");
			writer.WriteLine("\t\t\t\t\tbreak;");
			if (_actions != null)
			{
				// Entries of the action collection are dictionary entries. Only actions whose
				// names are not built in get their own client case.
				foreach (DictionaryEntry entry in _actions)
				{
					WebControls.Utility.Action action = entry.Value as WebControls.Utility.Action;
					switch (action.Name)
					{
						case "ZOOMIN":
						case "ZOOMOUT":
						case "PAN":
						case "MEASUREDIS":
						case "MEASUREAREA":
						case "RECTQUERY":
						case "POINTQUERY":
						case "CLOSESTFACILITY":
						case "CIRCLEQUERY":
						case "POLYGONQUERY":
						case "FINDPATH":
							break;
						default:
							writer.WriteLine("\t\t\t\tcase '" + action.Name + "':");
							// A custom action runs its start script, then tries its own cursor,
							// falling back to a crosshair if the browser rejects the URL, and
							// wires its mouse handlers.
							writer.WriteLine("\t\t\t\t\t" + action.OnActionStart + ";");
							writer.WriteLine("\t\t\t\t\ttry{ map.style.cursor = \"url(" + action.MapCursorUrl + "), auto\";}catch(e){map.style.cursor = \"crosshair\";}");
							writer.WriteLine("\t\t\t\t\tmap.onmousedown = " + action.OnMouseDown + ";");
							writer.WriteLine("\t\t\t\t\tmap.onmousemove = " + action.OnMouseMove + ";");
							writer.WriteLine("\t\t\t\t\tmap.onmouseup = " + action.OnMouseUp + ";");
							writer.WriteLine("\t\t\t\t\tmap.onclick = " + action.OnClick + ";");
							writer.WriteLine("\t\t\t\t\tmap.ondblclick = " + action.OnDblClick + ";");
							writer.WriteLine("\t\t\t\t\tbreak;");
							break;
					}
				}
			}
			writer.WriteLine("\t\t\t}");
			writer.WriteLine("\t\t}");
			writer.WriteLine("</script>");
		}
		/// <summary>
		/// 注册启动脚本
		/// </summary>
		private void RegisterStartUpScripts(string key, string[] scripts)
		{
			string script = string.Empty;
			// Slots are joined in index order with no separator. Null slots add nothing because
			// string concatenation treats null as empty.
			foreach (string item in scripts)
				script += item;
			// Nothing is registered when the key or the joined script is empty.
			if (key.Length > 0 && script.Length > 0)
				Page.RegisterStartupScript(key, "<script type=\"text/javascript\">" + script + "</script>");
		}
		/// <summary>
		/// 创建默认地图参数
		/// </summary>
		private MapParam CreateDefaultMapParam(bool returnImage)
		{
			MapParam mapParam = new MapParam();
			mapParam.MapName = MapName;
			// The viewer spans from the origin to the control's size in pixels, for example (0,0)
			// to (600,400).
			mapParam.Viewer = new PixelRect();
			mapParam.Viewer.RightBottom = new PixelCoord(Convert.ToInt32(ImageWidth.Value), Convert.ToInt32(ImageHeight.Value));
			mapParam.MaxScale = MaxScale;
			mapParam.MinScale = MinScale;
			mapParam.ReturnImage = returnImage;
			// Goes through the ImageReturnType property, so cached-map mode forces ReturnUrl here
			// as well.
			mapParam.ImageReturnType = ImageReturnType;
			return mapParam;
		}
		/// <summary>
		/// 从配置文件读取地图服务地址和端口
		/// </summary>
		private void SetMapServerFromConfig(MapServer mapServer)
		{
			string address = ConfigurationSettings.AppSettings["MapServer_Address"];
			string portValue = ConfigurationSettings.AppSettings["MapServer_Port"];
			// An empty address keeps the current one, and a port that does not parse as an
			// invariant integer keeps the current port.
			if (address != null && address.Length > 0)
				mapServer.Address = address;
			int port;
			if (int.TryParse(portValue, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out port))
				mapServer.Port = port;
		}
		/// <summary>
		/// 将控件上设置的比例尺和图片类型应用到当前地图参数
		/// </summary>
		private void EnsureMapParam()
		{
			if (CurrentMapParam != null)
			{
				// Only positive scale limits replace the server's values, so 0 means no override.
				if (_minScale > 0d)
					CurrentMapParam.MinScale = _minScale;
				if (_maxScale > 0d)
					CurrentMapParam.MaxScale = _maxScale;
				// The return type is always pushed, even when it is the default.
				CurrentMapParam.ImageReturnType = _imageReturnType;
			}
		}
		/// <summary>
		/// 存在二进制图片数据时以图片处理程序的地址作为地图访问路径
		/// </summary>
		private void SetImageUrlByBinaryDataOrMapUrl()
		{
			// Called before rendering and after callbacks. When the map returned image bytes
			// instead of a URL, the handler URL that serves them becomes MapUrl.
			if (MapBinaryData != null)
				MapUrl = GetBinaryDataUrl();
		}
		private string GetBinaryDataUrl()
		{
			byte[] data = MapBinaryData;
			if (data != null)
			{
				// The key defaults to a new GUID. When parameters exist it becomes their hash
				// code, so the same parameter object maps to the same key.
				string imageKey = Guid.NewGuid().ToString("D", NumberFormatInfo.InvariantInfo);
				if (CurrentMapParam != null)
					imageKey = CurrentMapParam.GetHashCode().ToString(NumberFormatInfo.InvariantInfo);
				IDictionary binaryDatas = Web.ImageHandler.MapImageBinaryDatas;
				// The binary-data dictionary is shared through ImageHandler, so access is
				// serialized on its SyncRoot. Any old entry under the key is replaced by the new
				// bytes.
				lock (binaryDatas.SyncRoot)
				{
					if (binaryDatas.Contains(imageKey))
						binaryDatas.Remove(imageKey);
					binaryDatas[imageKey] = data;
				}
				// The handler option carries the key, and the returned URL asks the image handler
				// for that entry.
				ImageHandler.ImageKey = imageKey;
				return ImageHandler.GetImageHandlerUrl();
			}
			return string.Empty;
		}
		#endregion

		/// <summary>
		/// 获取一张默认整幅地图
		/// </summary>
		/// <returns></returns>
		public SuperMap.IS.Utility.MapImage GetDefaultMapImage()
		{
			try
			{
				// Exceptions from the default-image request are swallowed and reported as null.
				return GetDefaultMapImageInternal();
			}
			catch (Exception)
			{
			}
			return null;
		}
		/// <summary>
		/// 按传入的 MapParam 参数获取地图图片
		/// </summary>
		/// <param name="mapParam">地图参数 SuperMap.IS.Utility.MapParam</param>
		/// <returns>SuperMap.IS.Utility.MapImage 对象</returns>
		public MapImage GetMapImage(MapParam mapParam,int imageDpi)
		{
			try
			{
				// Any failure, including a server error, comes back as null.
				return Map.GetMapImage(mapParam, imageDpi);
			}
			catch (Exception)
			{
			}
			return null;
		}
		/// <summary>
		/// 前视
		/// </summary>
		/// <returns></returns>
		public bool ViewPrevious()
		{
			try
			{
				// When locked, history is stepped back to read the earlier parameters, stepped
				// forward again to keep the history position, and the earlier parameters are then
				// applied locally without fetching an image.
				if (_locked)
				{
					Map.ViewPrevious();
					MapParam backParam=CurrentMapParam;
					Map.ViewNext();
					CurrentMapParam = backParam;
				}
				else
				{
					MapImage image = Map.ViewPrevious();
					// Unlocked, the server produces the previous view and its image URL becomes
					// MapUrl.
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 后视
		/// </summary>
		/// <returns></returns>
		public bool ViewNext()
		{
			try
			{
				// Mirror of ViewPrevious: step forward, read the parameters, step back, then apply
				// them locally.
				if (_locked)
				{
					Map.ViewNext();
					MapParam backParam = CurrentMapParam;
					Map.ViewPrevious();
					CurrentMapParam = backParam; 
				}
				else
				{
					MapImage image = Map.ViewNext();
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 按指定的图层和尺寸查看地图全图。
		/// </summary>
		/// <param name="activeLayer"></param>
		/// <returns></returns>
		public bool ViewEntire(string activeLayer)
		{
			// Uses the current map and the control's pixel size.
			return ViewEntire(MapName, activeLayer, Convert.ToInt32(ImageWidth.Value), Convert.ToInt32(ImageHeight.Value));
		}
		/// <summary>
		/// 查看地图全图
		/// </summary>
		/// <returns></returns>
		public bool ViewEntire()
		{
			// An empty layer name means the default full extent.
			return ViewEntire(MapName, string.Empty, Convert.ToInt32(ImageWidth.Value), Convert.ToInt32(ImageHeight.Value));
		}
		/// <summary>
		/// 查看指定范围的地图，当前地图窗口中可查看到的地理范围为 参数 mapRect
		/// </summary>
		/// <param name="windowRect"></param>
		/// <returns></returns>
		public bool ViewByBounds(MapRect windowRect)
		{
			try
			{
				// When locked the view is recentered on the rectangle and the scale is divided by
				// the width ratio. A 1000-unit view narrowed to 250 units gives a ratio of 0.25,
				// so the scale becomes four times larger.
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					if (ViewBounds != null)
					{
						CenterPoint = windowRect.Center;
						double zoomRatio = (double)windowRect.Width / ViewBounds.Width;
						ViewScale = ViewScale / zoomRatio;
					}
				}
				else
				{
					// Unlocked, the server computes the new view and returns its image.
					MapImage image = Map.ViewByBounds(windowRect);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 查看指定范围的地图以 Pixel 方式设置的窗口进行查看，当前地图窗口中可查看到的地理范围为 mapRect
		/// </summary>
		/// <param name="windowPixelRect"></param>
		/// <returns></returns>
		public bool ViewByBounds(PixelRect windowPixelRect)
		{
			try
			{
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					// When locked the pixel center becomes the new map center, and the scale is
					// divided by the pixel width over the image width. A 150-pixel box on a
					// 600-pixel image gives 0.25, so the scale grows fourfold.
					PixelCoord pixelCCoord = windowPixelRect.Center;
					MapCoord mapCCoord = Convertor.PixelCoordToMapCoord(pixelCCoord, CurrentMapParam);
					CenterPoint = mapCCoord;
					double zoomRatio = windowPixelRect.Width / ImageWidth.Value;
					ViewScale = ViewScale / zoomRatio;
				}
				else
				{
					MapImage image = Map.ViewByBounds(windowPixelRect);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 放大当前地图到窗口区域
		/// </summary>
		/// <param name="windowPixelRect">窗口区域范围,像素单位</param>
		/// <returns></returns>
		public bool ZoomIn(PixelRect windowPixelRect)
		{
			try
			{
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					// Zooming in uses the same math as ViewByBounds(PixelRect) when locked:
					// recenter on the box, then divide the scale by its width ratio.
					PixelCoord pixelCCoord = windowPixelRect.Center;
					MapCoord mapCCoord = Convertor.PixelCoordToMapCoord(pixelCCoord, CurrentMapParam);
					CenterPoint = mapCCoord;
					double zoomRatio = windowPixelRect.Width / ImageWidth.Value;
					ViewScale = ViewScale / zoomRatio;
				}
				else
				{
					MapImage image = Map.ZoomIn(windowPixelRect);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 缩小当前地图到窗口区域
		/// </summary>
		/// <param name="windowPixelRect">窗口区域范围,像素单位</param>
		/// <returns></returns>
		public bool ZoomOut(PixelRect windowPixelRect)
		{
			try
			{
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					// Zooming out multiplies instead: a 150-pixel box on a 600-pixel image scales
					// the scale by 0.25, widening the view.
					PixelCoord pixelCCoord = windowPixelRect.Center;
					MapCoord mapCCoord = Convertor.PixelCoordToMapCoord(pixelCCoord, CurrentMapParam);
					CenterPoint = mapCCoord;
					double zoomRatio = windowPixelRect.Width / ImageWidth.Value;
					ViewScale = ViewScale * zoomRatio;
				}
				else
				{
					MapImage image = Map.ZoomOut(windowPixelRect);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 查看指定中心点和指定比例尺的地图
		/// </summary>
		/// <param name="center">中心点坐标</param>
		/// <param name="scale">比例尺</param>
		/// <returns></returns>
		public bool ViewByScale(MapCoord center, double scale)
		{
			try
			{
				// When locked only the center and scale change locally. A non-positive scale is
				// ignored by the ViewScale setter.
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					CenterPoint = center;
					ViewScale = scale;
				}
				else
				{
					MapImage image = Map.ViewByScale(center, scale);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 按指定的缩放比例缩放当前地图以中心点center为依据
		/// </summary>
		/// <param name="center">中心点坐标</param>
		/// <param name="ratio">缩放比例</param>
		/// <returns></returns>
		public bool Zoom(MapCoord center, double ratio)
		{
			try
			{
				if (_locked)
				{
					// When locked the scale is multiplied by the ratio around the given center:
					// ratio 2 doubles it.
					if (CurrentMapParam == null)
						return false;
					CenterPoint = center;
					ViewScale = ViewScale * ratio;
				}
				else
				{
					MapImage image = Map.Zoom(center, ratio);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 直接缩放 
		/// </summary>
		/// <param name="ratio"></param>
		/// <returns></returns>
		public bool Zoom(double ratio)
		{
			try
			{
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					ViewScale = ViewScale * ratio;
				}
				else
				{
					// The image is kept in _mapImage, so MapBinaryData reads this result instead
					// of fetching again.
					_mapImage = Map.Zoom(ratio);
					MapUrl = _mapImage.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 按指定的缩放比例缩放当前地图以屏幕位置为依据
		/// </summary>
		/// <param name="center">中心点坐标</param>
		/// <param name="ratio">缩放比例</param>
		/// <returns></returns>
		public bool ZoomByPixel(PixelCoord center, double ratio)
		{
			try
			{
				// When locked the scale changes first, so the pixel center is converted to map
				// coordinates with the updated scale.
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					ViewScale = ViewScale * ratio;
					MapCoord mapCoord = Convertor.PixelCoordToMapCoord(center, CurrentMapParam);
					CenterPoint = mapCoord;
				}
				else
				{
					// Unlocked, the pixel center and ratio go straight to the server.
					MapImage image = Map.Zoom(center, ratio);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 按如下 + xMove 和 +yMove 移动当前地图, 根据地理坐标移动
		/// </summary>
		/// <param name="offsetX">在 x 方向上移动的量</param>
		/// <param name="offsetY">在 Y 方向上移动的量</param>
		/// <returns></returns>
		public bool Pan(double offsetX, double offsetY)
		{
			try
			{
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					// When locked the offsets are in map units and are added to the current
					// center's coordinates.
					CenterPoint.X = CenterPoint.X + offsetX;
					CenterPoint.Y = CenterPoint.Y + offsetY;
				}
				else
				{
					MapImage image = Map.Pan(offsetX, offsetY);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 按如下 + xMove 和 +yMove 移动当前地图, 根据像素坐标移动
		/// </summary>
		/// <param name="offsetX">在 x 方向上移动的量</param>
		/// <param name="offsetY">在 Y 方向上移动的量</param>
		/// <returns></returns>
		public bool PanByPixel(int offsetX, int offsetY)
		{
			try
			{
				if (_locked)
				{
					if (CurrentMapParam == null)
						return false;
					// Pixel offsets become map distances. X is added, while Y is subtracted
					// through the conversion's extra flag, because pixel Y grows downward and map
					// Y grows upward.
					CenterPoint.X += Convertor.PixelDistanceToMapDistance(offsetX, CurrentMapParam);
					CenterPoint.Y -= Convertor.PixelDistanceToMapDistance(offsetY, CurrentMapParam, true);
				}
				else
				{
					MapImage image = Map.PanByPixel(offsetX, offsetY);
					MapUrl = image.MapUrl;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 把指定的地理坐标转换为经纬度坐标的数组
		/// </summary>
		/// <param name="mapCoords"></param>
		/// <returns></returns>
		public LatLong[] MapCoordToLatLongCoord(MapCoord[] mapCoords,PJCoordSysType pjCoordSysType)
		{
			try
			{
				// Any failure comes back as null.
				return Map.MapCoordToLatLongCoord(mapCoords,pjCoordSysType);
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// 把指定的经纬度坐标数组转换为地理坐标 
		/// </summary>
		/// <param name="latLongs"></param>
		/// <param name="pjCoordSysType"></param>
		/// <returns></returns>
		public MapCoord[] LatLongCoordToMapCoord(LatLong[] latLongs, PJCoordSysType pjCoordSysType)
		{
			try
			{
				// Any failure comes back as null.
				return Map.LatLongCoordToMapCoord(latLongs, pjCoordSysType);
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// 按比例尺查看图片资源
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="resourceParam"></param>
		/// <returns></returns>
		public string GetResource(string mapName,ResourceParam resourceParam)
		{
			try
			{
				// Any failure comes back as an empty string.
				return Map.GetResource(mapName, resourceParam);
			}
			catch
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// 获取地物图片及其位置覆盖区域信息。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="geometryParam"></param>
		/// <returns></returns>
		public GeometryImage GetGeometryImage(string mapName,GeometryParam geometryParam)
		{
			try
			{
				// Any failure comes back as null.
				return Map.GetGeometryImage(mapName, geometryParam);
			}
			catch
			{
			}
			return null;
		}
		
		/// <summary>
		/// 根据缺省的图层绘制地图，如果缺省图层为空则绘制整图。
		/// </summary>
		/// <returns></returns>
		public bool Update()
		{
			try
			{
				// A locked control never redraws and reports false.
				if (_locked)
					return false;
				MapImage image;
				// Without current parameters the map is asked with null and chooses its own
				// defaults.
				if (CurrentMapParam == null)
				{
					image = Map.GetMapImage(null);
				}
				else
				{
					image = Map.GetMapImage(CurrentMapParam);
				}
				// The returned parameters become current, so later calls continue from the
				// server's answer.
				if (image != null)
				{
					MapUrl = image.MapUrl;
					CurrentMapParam = image.ReturnMapParam;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 保留当前图像，重新查询时不更新地图
		/// </summary>
		/// <returns></returns>
		public bool KeepCurrentImage()
		{
			// Both the field and the current parameters switch off image return, so later
			// operations update parameters without fetching new images.
			_returnImage = false;
			if (CurrentMapParam!=null)
				CurrentMapParam.ReturnImage=false;
			return true;
		}
		/// <summary>
		/// 强制更新地图
		/// </summary>
		/// <returns></returns>
		public bool RefreshCurrentImage()
		{
			// Turns image return back on and redraws. It reports true even when Update fails.
			_returnImage = true;
			if (CurrentMapParam!=null)
				CurrentMapParam.ReturnImage=true;
			Update();
			return true;
		}
		/// <summary>
		/// 清除地图服务的全部缓存
		/// </summary>
		/// <returns></returns>
		public bool ClearCache()
		{
			try
			{
				// Only this overload turns failures into false. The per-map overloads let
				// exceptions through.
				return Map.ClearCache();
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 清除指定地图的缓存
		/// </summary>
		/// <param name="mapName"></param>
		/// <returns></returns>
		public bool ClearCache(string mapName)
		{
			return Map.ClearCache(mapName);
		}
		/// <summary>
		/// 清除指定地图在指定范围内的缓存
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="clearBounds"></param>
		/// <returns></returns>
		public bool ClearCache(string mapName, MapRect clearBounds)
		{
			return Map.ClearCache(mapName, clearBounds);
		}
		/// <summary>
		/// 获取当前地图参数的副本
		/// </summary>
		/// <returns></returns>
		public MapParam GetCurrentMapParam()
		{
			// Returns a copy, so changing it does not affect the control's current parameters.
			return new MapParam(CurrentMapParam);
		}
		/// <summary>
		/// 按地图参数进行自定义调用
		/// </summary>
		public MapImage CustomInvoke(MapParam mapParam)
		{
			// Defaults to neither adding to history nor saving the map status.
			return CustomInvoke(mapParam, false, false);
		}
		/// <summary>
		/// 按地图参数进行自定义调用
		/// </summary>
		public MapImage CustomInvoke(MapParam mapParam, bool addToHistory, bool saveMapStatus)
		{
			// Passes the flags through to the map, which decides how to record the call.
			return Map.CustomInvoke(mapParam, addToHistory, saveMapStatus);
		}
		/// <summary>
		/// 按自定义参数进行自定义调用
		/// </summary>
		public CustomResult CustomInvoke(CustomParam customParam)
		{
			// Defaults to no history entry and no status save.
			return CustomInvoke(customParam, false, false);
		}
		/// <summary>
		/// 按自定义参数进行自定义调用
		/// </summary>
		public CustomResult CustomInvoke(CustomParam customParam, bool addToHistory, bool saveMapStatus)
		{
			// Forwards to the map with the caller's flags.
			return Map.CustomInvoke(customParam, addToHistory, saveMapStatus);
		}

		/// <summary>
		/// 获取可缓存地图的图片对象
		/// </summary>
		/// <param name="mapParam">地图参数 SuperMap.IS.Utility.MapParam</param>
		/// <returns>SuperMap.IS.Utility.MapImage 对象</returns>
		internal MapImage GetMapImage(MapParam mapParam)
		{
			// The URL is adopted only when the returned parameters asked for an image, so a
			// request made with ReturnImage false keeps the current URL.
			MapImage image = Map.GetMapImage(mapParam);
			if (image != null && image.ReturnMapParam != null && image.ReturnMapParam.ReturnImage == true)
			{
				MapUrl = image.MapUrl;
			}
			return image;
		}

		/// <summary>
		/// 获取默认地图图片对象
		/// </summary>
		/// <returns>SuperMap.IS.Utility.MapImage 对象</returns>
		internal SuperMap.IS.Utility.MapImage GetDefaultMapImageInternal()
		{
			// When locked, default images are cached in a static table shared across requests,
			// keyed first by server text plus map name and then by "width_height", such as
			// "600_400".
			if (_locked)
			{
				string key = this.MapServer.ToString() + "_" + MapName;
				string dkey = ImageWidth.Value + "_" + ImageHeight.Value;
				if (GetDefaultParam[key] == null)
					GetDefaultParam[key] = new Hashtable();
				// The server is asked only once per server, map and size combination for the life
				// of the process.
				if (((Hashtable)GetDefaultParam[key])[dkey] == null)
				{
					((Hashtable)GetDefaultParam[key])[dkey] =
						Map.GetDefaultMapImage(MapName, Convert.ToInt32(ImageWidth.Value), Convert.ToInt32(ImageHeight.Value));
				}
				return (SuperMap.IS.Utility.MapImage)((Hashtable)GetDefaultParam[key])[dkey];
			}
			else
			{
				// Unlocked, a fresh default parameter set is built with the keep-image choice,
				// scale limits are pushed into the current parameters, and the image URL becomes
				// MapUrl.
				MapParam param = CreateDefaultMapParam(_returnImage);
				EnsureMapParam();
				MapImage image = GetMapImage(param);
				// 地图访问路径
				MapUrl = image.MapUrl;
				return image;
			}
		}

        /// <summary>
        /// Measurement results carry an image in MapResult, which is passed to the image overload.
        /// </summary>
        private void UpdateValidMapUrl(MeasureResult result)
        {
            if (result != null)
            {
                UpdateValidMapUrl(result.MapResult);
            }
        }

        internal void UpdateValidMapUrl(MapImage image)
        {
            // Only a non-empty URL replaces MapUrl, so a result without an image keeps the
            // previous view.
            if (image != null && !string.IsNullOrEmpty(image.MapUrl))
            {
                MapUrl = image.MapUrl;
            }
        }

        internal void UpdateValidMapUrl(ResultSet result)
        {
            // Query results update the view only through their MapResult image.
            if (result != null)
            {
                UpdateValidMapUrl(result.MapResult);
            }
        }

        internal void UpdateValidMapUrl(RouteResult result)
        {
            // Route results update the view only through their MapResult image.
            if (result != null)
            {
                UpdateValidMapUrl(result.MapResult);
            }
        }

        internal void UpdateValidMapUrl(ProximityResult result)
        {
            // Proximity results update the view only through their MapResult image.
            if (result != null)
            {
                UpdateValidMapUrl(result.MapResult);
            }
        }

		/// <summary>
		/// 按指定的比例尺查看全部指定地图，地图中心点为当前地图的中心点,地图视图尺寸为当前视图的尺寸。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="activeLayer"></param>
		/// <param name="mapWidth"></param>
		/// <param name="mapHeight"></param>
		/// <returns></returns>
		private bool ViewEntire(string mapName, string activeLayer, int mapWidth, int mapHeight)
		{
			try
			{
				// When locked, full-extent parameters are cached statically per server and map,
				// then per layer name, with "____DefaultMapLayer" standing for an empty layer
				// name. The view takes the cached bounds' center and scale.
				if (_locked)
				{
					string key = MapServer.ToString() + "_" + mapName;
					string k = activeLayer;
					if (activeLayer.Length==0)
						k = "____DefaultMapLayer";
					if (ViewEntireParam[key] == null)
						ViewEntireParam[key] = new Hashtable();
					if (((Hashtable)ViewEntireParam[key])[k] == null)
					{
						// A copy of the returned parameters is cached, so later changes to the
						// live parameters do not alter the cache.
						MapImage image = Map.ViewEntire(mapName, activeLayer, mapWidth,mapHeight);
						((Hashtable)ViewEntireParam[key])[k] = new MapParam(image.ReturnMapParam);
					}
					CenterPoint = ((MapParam)((Hashtable)ViewEntireParam[key])[k]).MapBounds.Center;
					ViewScale = ((MapParam)((Hashtable)ViewEntireParam[key])[k]).MapScale;
				}
                else if (CurrentMapParam != null && CurrentMapParam.MapName.Equals(mapName))
                {
                    // For the current map the viewer is resized first, when the sizes are
                    // positive, so the full extent fits the requested size.
                    if (CurrentMapParam.Viewer != null && mapWidth > 0 && mapHeight > 0)
                    {
                        CurrentMapParam.Viewer.RightBottom.X = mapWidth;
                        CurrentMapParam.Viewer.RightBottom.Y = mapHeight;
                    }
                    MapImage image = Map.ViewEntire(activeLayer);
                    MapUrl = image.MapUrl;
                }
				else
				{
					// For another map the server switches maps. When images are being kept,
					// history is stepped back and the current parameters are marked not to return
					// an image.
					MapImage image = Map.ViewEntire(mapName, activeLayer, mapWidth, mapHeight);
					MapUrl = image.MapUrl;
					if (!_returnImage)
					{
						Map.ViewPrevious();
						CurrentMapParam.ReturnImage=false;
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		#region 地图量算(分析)外置接口
		/// <summary>
		/// 根据 point 的地理坐标进行距离量算，并返回量算结果。
		/// </summary>
		/// <param name="points"></param>
		/// <param name="isHighlight"></param>
		/// <returns></returns>
		public MeasureResult MeasureDistance(MapCoord[] points, bool isHighlight)
		{
			try
			{
				// When locked, highlighting is turned off because no new image is fetched to show
				// it.
				if (_locked)
					isHighlight = false;
				// The returned image, when present, becomes MapUrl before the result is handed
				// back.
				MeasureResult result = Map.MeasureDistance(points, isHighlight);
                UpdateValidMapUrl(result);
                return result;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 根据 point 的坐标进行距离量算，并返回量算结果。
		/// </summary>
		/// <param name="points"></param>
		/// <param name="isHighlight"></param>
		/// <returns></returns>
		public MeasureResult MeasureDistance(PixelCoord[] points, bool isHighlight)
		{
			try
			{
				// Same as the map-coordinate overload, with points in pixels of the current image.
				if (_locked)
					isHighlight = false;
				MeasureResult result = Map.MeasureDistance(points, isHighlight);
                UpdateValidMapUrl(result);
                return result;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 根据 point 的地理坐标进行面积量算，并返回量算结果。
		/// </summary>
		/// <param name="points"></param>
		/// <param name="isHighlight"></param>
		/// <returns></returns>
		public MeasureResult MeasureArea(MapCoord[] points, bool isHighlight)
		{
			try
			{
				// Area measurement follows the same locked rule and image update as distance.
				if (_locked)
					isHighlight = false;
				MeasureResult result = Map.MeasureArea(points, isHighlight);
                UpdateValidMapUrl(result);
                return result;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 根据 point 的坐标进行面积量算，并返回量算结果。
		/// </summary>
		/// <param name="points"></param>
		/// <param name="isHighlight"></param>
		/// <returns></returns>
		public MeasureResult MeasureArea(PixelCoord[] points, bool isHighlight)
		{
			try
			{
				// Pixel version of MeasureArea. A failure returns null.
				if (_locked)
					isHighlight = false;
				MeasureResult result = Map.MeasureArea(points, isHighlight);
                UpdateValidMapUrl(result);
                return result;
			}
			catch
			{ }
			return null;
		}
		#endregion

		#region 地图查询(专题分析)外置接口
		/// <summary>
		/// 按点对象查询
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public ResultSet QueryByPoint(MapCoord point, QueryParam queryParam)
		{
			try
			{
				// A null QueryParam returns null without contacting the server.
				if (queryParam == null)
					return null;
				// The control's pixel tolerance is converted to map units at the current scale for
				// the point search.
				double tolerance = Convertor.PixelDistanceToMapDistance(PointTolerance, CurrentMapParam);
				ResultSet resultSet = Map.QueryByPoint(point, tolerance, queryParam);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 按矩形对象查询
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public ResultSet QueryByRect(MapRect rect, QueryParam queryParam)
		{
			try
			{
				// A null QueryParam returns null. Otherwise the result's image, if any, becomes
				// MapUrl.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.QueryByRect(rect, queryParam);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 按划定地理坐标的缓冲区查询
		/// </summary>
		/// <param name="queryPoint"></param>
		/// <param name="distance"></param>
		/// <returns></returns>
		public ResultSet QueryByDistance(MapCoord queryPoint, double distance, QueryParam queryParam)
		{
			try
			{
				// The distance is in map units around the query point.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.QueryByDistance(queryPoint, distance, queryParam);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 从当前图层中查找距指定点最近的对象。
		/// </summary>
		/// <param name="point"></param>
		/// <param name="maxDistance"></param>
		/// <returns></returns>
		public ResultSet FindNearest(MapCoord point, double maxDistance, QueryParam queryParam)
		{
			try
			{
				// Returns the nearest object within maxDistance map units, or null on a missing
				// QueryParam or failure.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.FindNearest(point, maxDistance, queryParam);
                UpdateValidMapUrl (resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 从当前图层中查找距指定点最近的对象。
		/// </summary>
		/// <param name="point"></param>
		/// <param name="maxDistance"></param>
		/// <returns></returns>
		private ResultSet FindNearest(PixelCoord pixelCoord, int pixelTolerance, QueryParam queryParam)
		{
			try
			{
				// Pixel version of FindNearest, with the tolerance given in pixels.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.FindNearest(pixelCoord, pixelTolerance, queryParam);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 按对象线对象查询
		/// </summary>
		/// <param name="points"></param>
		/// <returns></returns>
		public ResultSet QueryByLine(MapCoord[] points, QueryParam queryParam, SpatialQueryMode mode)
		{
			try
			{
				// The spatial mode decides how features must relate to the line to be returned.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.QueryByLine(points, queryParam, mode);
                UpdateValidMapUrl (resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 按面区域查询
		/// </summary>
		/// <param name="points"></param>
		/// <returns></returns>
		public ResultSet QueryByPolygon(MapCoord[] points, QueryParam queryParam, SpatialQueryMode mode)
		{
			try
			{
				// Public polygon query with a caller-chosen mode; the built-in polygon action uses
				// AreaIntersect.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.QueryByPolygon(points, queryParam, mode);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 按SQL查询
		/// </summary>
		/// <param name="queryParam"></param>
		/// <returns></returns>
		public ResultSet QueryBySQL(QueryParam queryParam)
		{
			try
			{
				// The filter travels inside the QueryParam, so a null one returns null.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.QueryBySql(queryParam);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}

		/// <summary>
		/// 按指定条件查询
		/// </summary>
		/// <param name="queryParam"></param>
		/// <returns></returns>
		public ResultSet Find(QueryParam queryParam)
		{
			try
			{
				// Same contract as the other queries: null input or a failure returns null.
				if (queryParam == null)
					return null;
				ResultSet resultSet = Map.Find(queryParam);
                UpdateValidMapUrl(resultSet);
				return resultSet;
			}
			catch
			{ }
			return null;
		}
		#endregion

		#region 高亮设置
		/// <summary>
		/// 清除地图的所有高亮显示。
		/// </summary>
		public void ClearHighlight()
		{
			try
			{
				// When locked only the keep-highlight flag is cleared. Unlocked, the server clears
				// highlights and returns a new image, and any failure is ignored.
				if (_locked)
				{
					CurrentMapParam.TrackingLayer.KeepHighlight=false;
				}
				else
				{
					MapImage image = Map.ClearHighlight();
					MapUrl = image.MapUrl;
				}
			}
			catch
			{ }
		}
		#endregion

		#region 地图数据编辑(编辑接口)
		/// <summary>
		/// 获取指定图层指定编号的对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public Entity GetEntity(string mapName, string layerName, int id)
		{
			try
			{
				// Returns null on failure.
				return Map.GetEntity(mapName, layerName, id);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 获取指定图层的一个对象集。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="ids"></param>
		/// <returns></returns>
		public Entity[] GetEntities(string mapName, string layerName, int[] ids)
		{
			try
			{
				// Returns null on failure.
				return Map.GetEntities(mapName, layerName, ids);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 获取指定图层指定编号的对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public Entity[] GetEntities(string mapName, string layerName, string condition)
		{
			try
			{
				// The condition selects the entities. Failures return null.
				return Map.GetEntities(mapName, layerName, condition);
			}
			catch
			{ }
			return null;
		}
		#endregion


		#region 数据源、数据集(编辑器接口)
		/// <summary>
		/// 获得当前工作空间信息。
		/// </summary>
		/// <returns></returns>
		public Workspace GetWorkspaceInfo()
		{
			try
			{
				// Returns null on failure.
				return Map.GetWorkspaceInfo();
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 获得指定数据集信息。
		/// </summary>
		/// <param name="datasource"></param>
		/// <param name="dataset"></param>
		/// <returns></returns>
		public Dataset GetDatasetInfo(Datasource datasource, Dataset dataset)
		{
			try
			{
				// Returns null on failure.
				return Map.GetDatasetInfo(datasource, dataset);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 打开工作空间中的数据源。
		/// </summary>
		/// <param name="datasourceParam"></param>
		/// <returns></returns>
		public bool OpenDatasource(DatasourceParam datasourceParam)
		{
			try
			{
				// Returns false on failure.
				return Map.OpenDatasource(datasourceParam);
			}
			catch
			{ }
			return false;
		}
		/// <summary>
		/// 关闭并释放工作空间中打开的指定数据源
		/// </summary>
		/// <param name="alias"></param>
		/// <returns></returns>
		public bool CloseDatasource(string alias)
		{
			try
			{
				// Returns false on failure.
				return Map.CloseDatasource(alias);
			}
			catch { }
			return false;
		}
		/// <summary>
		/// 刷新地图中的数据源
		/// </summary>
		/// <returns></returns>
		public bool RefreshDatasource()
		{
			try
			{
				// Returns false on failure.
				return Map.RefreshDatasource();
			}
			catch { }
			return false;
		}
		#endregion

		#region 数据编辑
		/// <summary>
		/// 锁定指定图层
		/// </summary>
		/// <param name="mapName">地图名称。</param>
		/// <param name="layerName">图层名。</param>
		/// <returns>锁定结果。</returns>
		public string LockLayer(string mapName, string layerName)
		{
			// The lock is taken in the name of the current session ID, so the unlock has to come
			// from the same session. Exceptions are not caught.
			return Map.LockLayer(mapName, layerName, Page.Session.SessionID);
		}
		/// <summary>
		/// 解锁指定图层。
		/// </summary>
		/// <param name="mapName">地图名称。</param>
		/// <param name="layerName">图层名。</param>
		/// <returns>解锁结果。</returns>
		public bool UnlockLayer(string mapName, string layerName)
		{
			// Uses the same session ID as LockLayer. Exceptions are not caught.
			return Map.UnlockLayer(mapName, layerName, Page.Session.SessionID);
		}
		/// <summary>
		/// 向指定图层添加对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="targetEntities"></param>
		/// <returns></returns>
		public EditResult AddEntity(string mapName, string layerName, Entity[] targetEntities)
		{
			// An empty user ID is passed when none is given.
			return AddEntity(mapName, layerName, targetEntities, string.Empty);
		}
		/// <summary>
		/// 向指定图层添加对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="targetEntities"></param>
		/// <param name="userID"></param>
		/// <returns></returns>
		public EditResult AddEntity(string mapName, string layerName, Entity[] targetEntities, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.AddEntity(mapName, layerName, targetEntities, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 向指定图层添加一个点。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		public EditResult AddPoint(string mapName, string layerName, MapCoord point)
		{
			// Chains down to the full overload with no field data and an empty user ID.
			return AddPoint(mapName, layerName, point, null, null);
		}
		/// <summary>
		/// 向指定图层添加一个点。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		public EditResult AddPoint(string mapName, string layerName, MapCoord point, string userID)
		{
			// Chains down with no field names or values.
			return AddPoint(mapName, layerName, point, null, null, userID);
		}
		/// <summary>
		/// 向指定图层添加一个点。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="point"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult AddPoint(string mapName, string layerName, MapCoord point, string[] fieldNames, string[] fieldValues)
		{
			// Chains down with an empty user ID.
			return AddPoint(mapName, layerName, point, fieldNames, fieldValues, string.Empty);
		}
		/// <summary>
		/// 向指定图层添加一个点。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="point"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult AddPoint(string mapName, string layerName, MapCoord point, string[] fieldNames, string[] fieldValues, string userID)
		{
			try
			{
				// Wraps the point in one new entity with the given field names and values.
				// Mismatched name and value arrays are passed on unchanged.
				Entity[] targetEntities = new Entity[1];
				targetEntities[0] = new Entity();
				Geometry geo = Geometry.FromMapCoord(point);
				targetEntities[0].Shape = geo;
				targetEntities[0].FieldNames = fieldNames;
				targetEntities[0].FieldValues = fieldValues;
				return Map.AddEntity(mapName, layerName, targetEntities, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 更新指定图层的指定编号的点对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult UpdatePoint(string mapName, string layerName, int id, MapCoord point)
		{
			// Chains down with no field data.
			return UpdatePoint(mapName, layerName, id, point, null, null);
		}
		/// <summary>
		/// 更新指定图层的指定编号的点对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult UpdatePoint(string mapName, string layerName, int id, MapCoord point, string userID)
		{
			// Chains down with no field data but the given user ID.
			return UpdatePoint(mapName, layerName, id, point, null, null, userID);
		}
		/// <summary>
		/// 更新指定图层的指定编号的点对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdatePoint(string mapName, string layerName, int id, string[] fieldNames,string[] fieldValues)
		{
			// A null point means only the attributes are sent.
			return UpdatePoint(mapName, layerName, id, null, fieldNames, fieldValues);
		}
		/// <summary>
		/// 更新指定图层的指定编号的点对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdatePoint(string mapName, string layerName, int id, string[] fieldNames, string[] fieldValues, string userID)
		{
			// A null point with a user ID: an attribute-only update.
			return UpdatePoint(mapName, layerName, id, null, fieldNames, fieldValues, userID);
		}
		/// <summary>
		/// 更新指定图层的指定编号的点对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdatePoint(string mapName, string layerName, int id, MapCoord point, string[] fieldNames, string[] fieldValues)
		{
			try
			{
				// The wrapped overload already turns failures into null; this one adds a second
				// guard.
				return UpdatePoint(mapName, layerName, id, point, fieldNames, fieldValues, string.Empty);
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// 更新指定图层的指定编号的点对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdatePoint(string mapName, string layerName, int id, MapCoord point, string[] fieldNames, string[] fieldValues,string userID)
		{
			try
			{
				Entity[] targetEntities = new Entity[1];
				targetEntities[0] = new Entity();
				// The ID is set on both the geometry and the entity. When the point is null the
				// geometry keeps no points, so only attributes change.
				Geometry geo = new Geometry();

				geo.ID = id;
				geo.Feature = FeatureType.Point;
				if (point != null)
				{
					geo.Points = new MapCoord[1];
					geo.Points[0] = point;
				}

				targetEntities[0].Shape = geo;
				targetEntities[0].FieldNames = fieldNames;
				targetEntities[0].FieldValues = fieldValues;
				targetEntities[0].ID = id;
				return Map.UpdateEntity(mapName, layerName, targetEntities, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 向指定图层添加一个线对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult AddLine(string mapName, string layerName, MapCoord[] points)
		{
			// Chains down with no field data.
			return AddLine(mapName, layerName, points, null, null);
		}
		/// <summary>
		/// 向指定图层添加一个线对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult AddLine(string mapName, string layerName, MapCoord[] points, string userID)
		{
			// Chains down with no field data but the given user ID.
			return AddLine(mapName, layerName, points, null, null, userID);
		}
		/// <summary>
		/// 向指定图层添加一个线对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult AddLine(string mapName, string layerName, MapCoord[] points, string[] fieldNames, string[] fieldValues)
		{
			// Chains down with an empty user ID.
			return AddLine(mapName, layerName, points, fieldNames, fieldValues, string.Empty);
		}
		/// <summary>
		/// 向指定图层添加一个线对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult AddLine(string mapName, string layerName, MapCoord[] points, string[] fieldNames, string[] fieldValues,string userID)
		{
			try
			{
				Entity[] targetEntities = new Entity[1];
				targetEntities[0] = new Entity();
				// The points are stored as given in a new line geometry on one entity.
				Geometry geo = new Geometry();
				geo.Feature = FeatureType.Line;
				geo.Points = points;
				targetEntities[0].Shape = geo;
				targetEntities[0].FieldNames = fieldNames;
				targetEntities[0].FieldValues = fieldValues;
				return Map.AddEntity(mapName, layerName, targetEntities,userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 更新指定图层的指定的线对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateLine(string mapName, string layerName, int id, MapCoord[] points, string[] fieldNames, string[] fieldValues)
		{
			// Chains down with an empty user ID.
			return UpdateLine(mapName, layerName, id, points, fieldNames, fieldValues,string.Empty);
		}
		/// <summary>
		/// 更新指定图层的指定的线对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateLine(string mapName, string layerName, int id, MapCoord[] points, string[] fieldNames, string[] fieldValues, string userID)
		{
			try
			{
				Entity[] targetEntities = new Entity[1];
				targetEntities[0] = new Entity();
				// Like UpdatePoint, the ID goes on both geometry and entity. Null points leave the
				// geometry without points.
				Geometry geo = new Geometry();

				geo.ID = id;
				geo.Feature = FeatureType.Line;
				geo.Points = points;

				targetEntities[0].Shape = geo;
				targetEntities[0].FieldNames = fieldNames;
				targetEntities[0].FieldValues = fieldValues;
				targetEntities[0].ID = id;
				return Map.UpdateEntity(mapName, layerName, targetEntities,userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 更新指定图层的指定的线对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult UpdateLine(string mapName, string layerName, int id, MapCoord[] points)
		{
			// Geometry-only update with no field data.
			return UpdateLine(mapName, layerName, id, points, null, null);
		}
		/// <summary>
		/// 更新指定图层的指定的线对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult UpdateLine(string mapName, string layerName, int id, MapCoord[] points, string userID)
		{
			// Geometry-only update for the given user ID.
			return UpdateLine(mapName, layerName, id, points, null, null, userID);
		}
		/// <summary>
		/// 更新指定图层的指定编号的线对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateLine(string mapName, string layerName, int id, string[] fieldNames, string[] fieldValues)
		{
			// Attribute-only update with null points.
			return UpdateLine(mapName, layerName, id, null, fieldNames, fieldValues);
		}
		/// <summary>
		/// 更新指定图层的指定编号的线对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateLine(string mapName, string layerName, int id, string[] fieldNames, string[] fieldValues, string userID)
		{
			// Attribute-only update with null points for the given user ID.
			return UpdateLine(mapName, layerName, id, null, fieldNames, fieldValues, userID);
		}
		/// <summary>
		/// 向指定图层添加一个区域对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult AddRegion(string mapName, string layerName, MapCoord[] points)
		{
			// Chains down with no field data.
			return AddRegion(mapName, layerName, points, null, null);
		}
		/// <summary>
		/// 向指定图层添加一个区域对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult AddRegion(string mapName, string layerName, MapCoord[] points, string userID)
		{
			// Chains down with no field data but the given user ID.
			return AddRegion(mapName, layerName, points, null, null, userID);
		}
		/// <summary>
		/// 向指定图层添加一个区域对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult AddRegion(string mapName, string layerName, MapCoord[] points, string[] fieldNames, string[] fieldValues)
		{
			// Chains down with an empty user ID.
			return AddRegion(mapName, layerName, points, fieldNames,fieldValues,string.Empty);
		}
		/// <summary>
		/// 向指定图层添加一个区域对象。
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult AddRegion(string mapName, string layerName, MapCoord[] points, string[] fieldNames, string[] fieldValues, string userID)
		{
			try
			{
				Entity[] targetEntities = new Entity[1];
				targetEntities[0] = new Entity();
				// The points are stored as given in a new region geometry on one entity.
				Geometry geo = new Geometry();

				geo.Feature = FeatureType.Region;
				geo.Points = points;

				targetEntities[0].Shape = geo;
				targetEntities[0].FieldNames = fieldNames;
				targetEntities[0].FieldValues = fieldValues;
				return Map.AddEntity(mapName, layerName, targetEntities, userID);
			}
			catch
			{ }
			return null;
		}

		/// <summary>
		/// 更新图层内的指定区域对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateRegion(string mapName, string layerName, int id, MapCoord[] points, string[] fieldNames, string[] fieldValues)
		{
			// Chains down with an empty user ID.
			return UpdateRegion(mapName, layerName, id,points,fieldNames, fieldValues, string.Empty);
		}
		/// <summary>
		/// 更新图层内的指定区域对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateRegion(string mapName, string layerName, int id, MapCoord[] points, string[] fieldNames, string[] fieldValues, string userID)
		{
			try
			{
				Entity[] targetEntities = new Entity[1];
				targetEntities[0] = new Entity();
				// The ID goes on both geometry and entity, as for lines and points.
				Geometry geo = new Geometry();

				geo.ID = id;
				geo.Feature = FeatureType.Region;
				geo.Points = points;

				targetEntities[0].Shape = geo;
				targetEntities[0].FieldNames = fieldNames;
				targetEntities[0].FieldValues = fieldValues;
				targetEntities[0].ID = id;
				return Map.UpdateEntity(mapName, layerName, targetEntities, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 更新图层内的指定区域对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult UpdateRegion(string mapName, string layerName, int id, MapCoord[] points)
		{
			// Geometry-only update with no field data.
			return UpdateRegion(mapName, layerName, id,points, null, null);
		}
		/// <summary>
		/// 更新图层内的指定区域对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="points"></param>
		/// <returns></returns>
		public EditResult UpdateRegion(string mapName, string layerName, int id, MapCoord[] points, string userID)
		{
			// Geometry-only update for the given user ID.
			return UpdateRegion(mapName, layerName, id, points, null, null, userID);
		}
		/// <summary>
		/// 更新图层内的指定区域对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateRegion(string mapName, string layerName, int id, string[] fieldNames, string[] fieldValues)
		{
			// Attribute-only update with null points.
			return UpdateRegion(mapName, layerName, id, null, fieldNames, fieldValues);
		}
		/// <summary>
		/// 更新图层内的指定区域对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="id"></param>
		/// <param name="fieldNames"></param>
		/// <param name="fieldValues"></param>
		/// <returns></returns>
		public EditResult UpdateRegion(string mapName, string layerName, int id, string[] fieldNames, string[] fieldValues, string userID)
		{
			// Attribute-only update with null points for the given user ID.
			return UpdateRegion(mapName, layerName, id, null, fieldNames, fieldValues, userID);
		}
		/// <summary>
		/// 更新图层内的指定对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="targetEntities"></param>
		/// <returns></returns>
		public EditResult UpdateEntity(string mapName, string layerName, Entity[] targetEntities)
		{
			// Chains down with an empty user ID.
			return UpdateEntity(mapName, layerName, targetEntities, string.Empty);
		}
		/// <summary>
		/// 更新图层内的指定对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="targetEntities"></param>
		/// <returns></returns>
		public EditResult UpdateEntity(string mapName, string layerName, Entity[] targetEntities, string userID)
		{
			try
			{
				// Entities are passed unchanged. Failures return null.
				return Map.UpdateEntity(mapName, layerName, targetEntities, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 删除图层内的指定对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="IDs"></param>
		/// <returns></returns>
		public EditResult DeleteEntity(string mapName, string layerName, int[] IDs)
		{
			// Chains down with an empty user ID.
			return DeleteEntity(mapName, layerName, IDs, string.Empty);
		}
		/// <summary>
		/// 删除图层内的指定对象
		/// </summary>
		/// <param name="mapName"></param>
		/// <param name="layerName"></param>
		/// <param name="IDs"></param>
		/// <returns></returns>
		public EditResult DeleteEntity(string mapName, string layerName, int[] IDs, string userID)
		{
			try
			{
				// Deletes the given IDs. Failures return null.
				return Map.DeleteEntity(mapName, layerName, IDs, userID);
			}
			catch
			{ }
			return null;
		}
		#endregion

		#region 数据集编辑
		/// <summary>
		/// 复制数据集。
		/// </summary>
		/// <param name="copyDatasetParam"></param>
		/// <returns></returns>
		public DatasetOperateResult CopyDataset(CopyDatasetParam copyDatasetParam)
		{
			// Chains down with an empty user ID.
			return CopyDataset(copyDatasetParam, string.Empty);
		}
		/// <summary>
		/// 复制数据集
		/// </summary>
		/// <param name="copyDatasetParam"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public DatasetOperateResult CopyDataset(CopyDatasetParam copyDatasetParam, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.CopyDataset(copyDatasetParam, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 创建数据集。
		/// </summary>
		/// <param name="createDatasetParam"></param>
		/// <returns></returns>
		public DatasetOperateResult CreateDataset(CreateDatasetParam createDatasetParam)
		{
			// Chains down with an empty user ID.
			return CreateDataset(createDatasetParam, string.Empty);
		}
		/// <summary>
		/// 创建数据集
		/// </summary>
		/// <param name="createDatasetParam"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public DatasetOperateResult CreateDataset(CreateDatasetParam createDatasetParam, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.CreateDataset(createDatasetParam, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 删除指定数据集。
		/// </summary>
		/// <param name="dataset"></param>
		/// <returns></returns>
		public DatasetOperateResult DeleteDataset(string dataset)
		{
			// Chains down with an empty user ID.
			return DeleteDataset(dataset, string.Empty);
		}
		/// <summary>
		/// 删除指定数据集
		/// </summary>
		/// <param name="dataset"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public DatasetOperateResult DeleteDataset(string dataset, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.DeleteDataset(dataset, userID);
			}
			catch
			{ }
			return null;
		}
		#endregion

		#region 字段编辑
		/// <summary>
		/// 复制字段。
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="sourceFieldName"></param>
		/// <param name="targetFieldName"></param>
		/// <returns></returns>
		public FieldOperateResult CopyField(string dataset, string sourceFieldName, string targetFieldName)
		{
			// Chains down with an empty user ID.
			return CopyField(dataset, sourceFieldName, targetFieldName, string.Empty);
		}
		/// <summary>
		/// 复制字段
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="sourceFieldName"></param>
		/// <param name="targetFieldName"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public FieldOperateResult CopyField(string dataset, string sourceFieldName, string targetFieldName, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.CopyField(dataset, sourceFieldName, targetFieldName, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 为指定的数据集的字段进行创建。
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="field"></param>
		/// <param name="overwriteIfExists"></param>
		/// <returns></returns>
		public FieldOperateResult CreateField(string dataset, Field field, bool overwriteIfExists)
		{
			// Chains down with an empty user ID.
			return CreateField(dataset, field, overwriteIfExists, string.Empty);
		}
		/// <summary>
		/// 为指定的数据集的字段进行创建
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="field"></param>
		/// <param name="overwriteIfExists"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public FieldOperateResult CreateField(string dataset, Field field, bool overwriteIfExists, string userID)
		{
			try
			{
				// The overwrite flag is passed on unchanged. Failures return null.
				return Map.CreateField(dataset, field, overwriteIfExists, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 删除指定数据集的字段。
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="Field"></param>
		/// <returns></returns>
		public FieldOperateResult DeleteField(string dataset, string fieldName)
		{
			// Chains down with an empty user ID.
			return DeleteField(dataset, fieldName, string.Empty);
		}
		/// <summary>
		/// 删除指定数据集的字段
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="Field"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public FieldOperateResult DeleteField(string dataset, string fieldName, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.DeleteField(dataset, fieldName, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 设置指定数据集字段的属性。
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="fieldName"></param>
		/// <param name="field"></param>
		/// <returns></returns>
		public FieldOperateResult SetField(string dataset, string fieldName, Field field)
		{
			// Chains down with an empty user ID.
			return SetField(dataset, fieldName, field, string.Empty);
		}
		/// <summary>
		/// 设置指定数据集字段的属性
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="fieldName"></param>
		/// <param name="field"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public FieldOperateResult SetField(string dataset, string fieldName, Field field, string userID)
		{
			try
			{
				// Returns null on failure.
				return Map.SetField(dataset, fieldName, field, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 批量更新字段内容。
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="fieldName"></param>
		/// <param name="expression"></param>
		/// <param name="filter"></param>
		/// <returns></returns>
		public FieldOperateResult UpdateField(string dataset, string fieldName, string expression, string filter)
		{
			// Chains down with an empty user ID.
			return UpdateField(dataset, fieldName, expression, filter, string.Empty);
		}
		/// <summary>
		/// 批量更新字段内容
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="fieldName"></param>
		/// <param name="expression"></param>
		/// <param name="filter"></param>
		/// <params name="userID"></params>
		/// <returns></returns>
		public FieldOperateResult UpdateField(string dataset, string fieldName, string expression, string filter, string userID)
		{
			try
			{
				// The expression is applied to the field for records matching the filter, through
				// the map's UpdateFieldValues call. Failures return null.
				return Map.UpdateFieldValues(dataset, fieldName, expression, filter, userID);
			}
			catch
			{ }
			return null;
		}
		/// <summary>
		/// 获得指定数据集的一个字段的信息。
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public GetFieldResult GetField(string dataset, string fieldName)
		{
			try
			{
				// Returns null on failure.
				return Map.GetFieldInfo(dataset, fieldName);
			}
			catch
			{ }
			return null;
		}
		#endregion
		/// <summary>
		/// 判断缓存中是否存在指定的地图图片
		/// </summary>
		/// <param name="mapParam"></param>
		/// <returns></returns>
		public bool CheckCachedMapImage(MapParam mapParam)
		{
			try
			{
				// Any failure reports the image as not cached.
				return Map.CheckCachedMapImage(mapParam);
			}
			catch (Exception)
			{
			}
			return false;
		}
		/// <summary>
		/// 把指定的源坐标集转换为目标坐标集
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="sourceCoordSys"></param>
		/// <param name="targetCoordSys"></param>
		/// <returns></returns>
		public MapCoord[] CoordTransformate(MapCoord[] coords, PJCoordSys sourceCoordSys, PJCoordSys targetCoordSys)
		{
			try
			{
				// Returns null on failure.
				return Map.CoordTransformate(coords, sourceCoordSys, targetCoordSys);
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// 把指定的源坐标转换为目标坐标
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="sourceCoordSys"></param>
		/// <param name="targetCoordSys"></param>
		/// <returns></returns>
		public MapCoord CoordTransformate(MapCoord coord, PJCoordSys sourceCoordSys, PJCoordSys targetCoordSys)
		{
			try
			{
				// Wraps the single coordinate in an array and returns the first result. An empty
				// result or any failure gives null.
				return this.Map.CoordTransformate(new MapCoord[] { coord }, sourceCoordSys, targetCoordSys)[0];
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// 获取跟踪图层的图片Url。
		/// </summary>
		/// <returns></returns>
		public string GetTrackingLayerImage()
		{
			try
			{
				// Returns an empty string on failure.
				return Map.GetTrackingLayerImage();
			}
			catch
			{
			}
			return string.Empty;
		}

        void System.Web.UI.ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {
            // The argument is "Action|p1&p2&…", such as "PanByPixel|30&-10". Without a "|" part
            // the parameter array stays empty.
            string[] args = eventArgument.Split('|');
            string action = string.Empty;
            string[] pointsParam = new string[0];
            if (args.Length > 0)
            {
                action = args[0];
            }
            if (args.Length > 1)
            {
                pointsParam = args[1].Split('&');
            }
            bool needSave = true;
            switch (action)
            {
                // Pan takes two invariant doubles in map units. A value that fails to parse
                // becomes 0, because TryParse always assigns its out argument.
                case "Pan":
                    {
                        double offsetX = 0;
                        double offsetY = 0;
                        double.TryParse(pointsParam[0], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out offsetX);
                        double.TryParse(pointsParam[1], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out offsetY);
                        Pan(offsetX, offsetY);
                    }
                    break;
                // PanByPixel takes two integer pixel offsets.
                case "PanByPixel":
                    {
                        int offsetX = 0;
                        int offsetY = 0;
                        int.TryParse(pointsParam[0], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out offsetX);
                        int.TryParse(pointsParam[1], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out offsetY);
                        PanByPixel(offsetX, offsetY);
                    }
                    break;
                // Zoom takes one ratio. A failed parse sets it to 0, which the locked path ignores
                // through the ViewScale setter.
                case "Zoom":
                    {
                        double ratio = 0;
                        double.TryParse(pointsParam[0], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out ratio);
                        Zoom(ratio);
                    }
                    break;
                // ZoomByPixel takes x, y and a ratio. The initial 1 is replaced by whatever
                // TryParse assigns, 0 on failure.
                case "ZoomByPixel":
                    {
                        int X = 0;
                        int Y = 0;
                        double ratio = 1d;
                        int.TryParse(pointsParam[0], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out X);
                        int.TryParse(pointsParam[1], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out Y);
                        double.TryParse(pointsParam[2], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out ratio);
                        ZoomByPixel(new PixelCoord(X, Y), ratio);
                    }
                    break;
                // ZoomIn takes left, top, right and bottom pixels parsed straight into the
                // rectangle's corners.
                case "ZoomIn":
                    {
                        PixelRect pixelRect = new PixelRect();
                        int.TryParse(pointsParam[0], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.LeftTop.X);
                        int.TryParse(pointsParam[1], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.LeftTop.Y);
                        int.TryParse(pointsParam[2], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.RightBottom.X);
                        int.TryParse(pointsParam[3], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.RightBottom.Y);

                        // Here a rectangle under two pixels in either dimension counts as a click
                        // and zooms by 2 around its center. Otherwise it zooms to the rectangle.
                        if (pixelRect.Width < 2 || pixelRect.Height < 2)
                        {
                            ZoomByPixel(pixelRect.Center, 2);
                        }
                        else
                        {
                            ZoomIn(pixelRect);
                        }
                    }
                    break;
                case "ZoomOut":
                    {
                        // ZoomOut parses the same four corners.
                        PixelRect pixelRect = new PixelRect();
                        int.TryParse(pointsParam[0], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.LeftTop.X);
                        int.TryParse(pointsParam[1], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.LeftTop.Y);
                        int.TryParse(pointsParam[2], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.RightBottom.X);
                        int.TryParse(pointsParam[3], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out pixelRect.RightBottom.Y);

                        // A near-click zooms by 0.5 around the center. A real rectangle goes
                        // through ZoomOut.
                        if (pixelRect.Width < 2 || pixelRect.Height < 2)
                        {
                            ZoomByPixel(pixelRect.Center, 0.5);
                        }
                        else
                        {
                            ZoomOut(pixelRect);
                        }
                    }
                    break;
                // Unknown actions change nothing and skip the history save.
                default:
                    needSave = false;
                    break;

            }
            // Binary image data is turned into a handler URL before GetCallbackResult reads
            // MapUrl.
            SetImageUrlByBinaryDataOrMapUrl();
            if (needSave)
            {
                // Callbacks bypass the postback lifecycle and SaveControlState, so known actions
                // save history here.
                Map.SaveStatusToHistory();
            }
        }

        string System.Web.UI.ICallbackEventHandler.GetCallbackResult()
        {
            // The client gets "ClientID||MapUrl", for example "Map1||" followed by the new image
            // URL.
            return this.ClientID + "||" + this.MapUrl;
        }
        /// <summary>
        /// 连接好数据源
        /// </summary>
        /// <returns>bool</returns>
        public bool ConnectDatasources()
        {
            try
            {
                // Returns false on failure.
                return Map.ConnectDatasources();
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// 根据参数设置产生点密度专题图
        /// </summary>
        /// <param name="layerName">图层名</param> 
        /// <param name="expression">单值表达式</param> 
        /// <param name="colorSet">渐变配色方案</param> 
        /// <returns></returns>
        public DotDensityTheme MakeDefaultDotDensityTheme(string layerName, string expression, ColorGradientType colorSet)
        {
            // A missing layer name or expression returns null without a server call.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }
            return Map.MakeDefaultDotDensityTheme(layerName, expression, colorSet);
        }
        /// <summary>
        /// 根据参数设置产生等级符号专题图
        /// </summary>
        /// <param name="layerName">图层名</param> 
        /// <param name="expression">单值表达式</param> 
        /// <param name="colorSet">渐变配色方案</param> 
        /// <returns></returns>
        public GraduatedSymbolTheme MakeDefaultGraduatedSymbolTheme(string layerName, string expression, ColorGradientType colorSet)
        {
            // Same argument check as the dot-density theme.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }
            return Map.MakeDefaultGraduatedSymbolTheme(layerName, expression, colorSet);
        }
        /// <summary>
        /// 根据参数设置产生统计专题图
        /// </summary>
        /// <param name="layerName">图层名</param> 
        /// <param name="expressions">单值表达式</param> 
        /// <param name="colorSet">渐变配色方案</param> 
        /// <returns></returns>
        public GraphTheme MakeDefaultGraphTheme(string layerName, string[] expressions, ColorGradientType colorSet)
        {
            // Needs a layer name and at least one expression.
            if (string.IsNullOrEmpty(layerName) || null == expressions || expressions.Length <= 0)
            {
                return null;
            }
            return Map.MakeDefaultGraphTheme(layerName, expressions, colorSet);
        }
        /// <summary>
        /// 根据参数设置产生分段专题图
        /// </summary>
        /// <param name="layerName">图层名</param> 
        /// <param name="expression">单值表达式</param> 
        /// <param name="breakCount">分段数,最大可取8</param> 
        /// <param name="colorSet">渐变配色方案</param> 
        /// <returns></returns>
        public RangeTheme MakeDefaultRangeTheme(string layerName, string expression, int breakCount, ColorGradientType colorSet)
        {
            // The break count is passed through unchecked.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }
            return Map.MakeDefaultRangeTheme(layerName, expression, breakCount, colorSet);
        }
        /// <summary>
        /// 根据参数设置产生单值专题图
        /// </summary>
        /// <param name="layerName">图层名</param> 
        /// <param name="expression">单值表达式</param> 
        /// <param name="colorSet">渐变配色方案</param> 
        /// <param name="startSmID">起始值，这个参数在原型接口里为long类型，web接口用int型表示</param> 
        /// <param name="expectCount">分段个数</param>
        /// <returns></returns>
        public UniqueTheme MakeDefaultUniqueTheme(string layerName, string expression, ColorGradientType colorSet, int startSmID, int expectCount)
        {
            // The start ID and expected count are passed through unchecked.
            if (string.IsNullOrEmpty(layerName) || string.IsNullOrEmpty(expression))
            {
                return null;
            }
            return Map.MakeDefaultUniqueTheme(layerName, expression, colorSet, startSmID, expectCount);
        }
        /// <summary>
        /// 根据参数设置产生栅格范围分段专题图
        /// </summary>
        /// <param name="layerName">图层名</param> 
        /// <param name="breakCount">段数</param>
        /// <param name="colorSet">渐变配色方案</param> 
        /// <returns></returns>
        public GridRangeTheme MakeDefaultGridRangeTheme(string layerName, int breakCount, ColorGradientType colorSet)
        {
            // Only the layer name is checked; the break count is passed through.
            if (string.IsNullOrEmpty(layerName))
            {
                return null;
            }
            return Map.MakeDefaultGridRangeTheme(layerName, breakCount, colorSet);
        }
       
	}
}
