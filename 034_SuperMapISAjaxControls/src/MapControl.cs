using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperMap.IS.AjaxControl.Utility;
using SuperMap.IS.AjaxControls.Utility;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// AJAX 地图控件：保存地图的当前视图，向客户端输出地图对象及与之协作的控件的启动脚本。
    /// </summary>
    [ToolboxData("<{0}:MapControl runat=\"server\" Width=\"600px\" Height=\"400px\"></{0}:MapControl>")]
    [Designer("SuperMap.IS.AjaxControls.Design.MapControlDesigner")]
    [Editor("SuperMap.IS.AjaxControls.Design.MapControlEditor", typeof(System.ComponentModel.ComponentEditor))]
    [DefaultProperty("MapName")]
    public class MapControl : WebControl
    {
        /// <summary>
        /// 客户端脚本文件，与设计器复制到 scripts 文件夹的文件相同。
        /// </summary>
        private static readonly string[] ScriptFiles =
        {
            "AtlasCompat_0.08", "wz_jsgraphics", "SuperMap.IS.Type", "SuperMap.IS.Utility", "SuperMap.IS.Resources",
            "SuperMap.IS.Include", "SuperMap.IS.Action", "SuperMap.IS.Map", "SuperMap.IS.MapControl",
            "SuperMap.IS.EditManager", "SuperMap.IS.QueryManager", "SuperMap.IS.SpatialAnalystManager",
            "SuperMap.IS.Compact.Core", "SuperMap.IS.Compact.Controls"
        };

        /// <summary>
        /// 协作控件在 OnPreRender 中追加的启动脚本，按槽的顺序在地图对象创建之后执行。
        /// </summary>
        internal string[] _startScripts = new string[10];

        private IMap _map;
        private ScriptOperator _scriptOperator;
        private MapParam _mapParam;
        private bool _viewChanged;
        private MapParam _mapParamBefore;
        private string _mapNameBefore;
        private MapRect _viewBoundsBefore;
        private Layer[] _layersBefore;

        public delegate void MapSwitchedEventHandler(object sender, MapSwitchedEventArgs e);
        public delegate void ViewBoundsChangedEventHandler(object sender, ViewBoundsChangedEventArgs e);
        public delegate void LayerVisibleChangedEventHandler(object sender, LayerChangedEventArgs e);
        public delegate void LayerQueryableChangedEventHandler(object sender, LayerChangedEventArgs e);

        [LocalizedDescription("MapControl_Des_MapSwitched")]
        public event MapSwitchedEventHandler MapSwitched;
        [LocalizedDescription("MapControl_Des_ViewBoundsChanged")]
        public event ViewBoundsChangedEventHandler ViewBoundsChanged;
        [LocalizedDescription("MapControl_Des_LayerVisibleChanged")]
        public event LayerVisibleChangedEventHandler LayerVisibleChanged;
        [LocalizedDescription("MapControl_Des_LayerQueryableChanged")]
        public event LayerQueryableChangedEventHandler LayerQueryableChanged;

        /// <summary>
        /// 地图服务，地址与端口取自应用程序设置 MapServer_Address 与 MapServer_Port。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMap Map
        {
            get
            {
                if (_map == null)
                {
                    string address = ConfigurationManager.AppSettings["MapServer_Address"];
                    int port;
                    if (!int.TryParse(ConfigurationManager.AppSettings["MapServer_Port"], NumberStyles.Integer, CultureInfo.InvariantCulture, out port))
                        port = 8800;
                    _map = TcpMap.Create(string.IsNullOrEmpty(address) ? "localhost" : address, port);
                }
                return _map;
            }
        }

        internal ScriptOperator ScriptOperator
        {
            get
            {
                if (_scriptOperator == null)
                {
                    _scriptOperator = new ScriptOperator();
                    _scriptOperator.LoadScriptManager(Page);
                }
                return _scriptOperator;
            }
        }

        [LocalizedDescription("MapControl_Des_MapName")]
        [DefaultValue("")]
        public string MapName
        {
            get
            {
                if (_mapParam != null)
                    return _mapParam.MapName;
                return (string)ViewState["MapName"] ?? string.Empty;
            }
            set
            {
                ViewState["MapName"] = value;
                if (_mapParam != null && _mapParam.MapName != value)
                {
                    _mapParam = null;
                    _viewChanged = true;
                }
            }
        }

        [LocalizedDescription("MapControl_Des_MapUrl")]
        [DefaultValue("")]
        public string MapUrl
        {
            get { return (string)ViewState["MapUrl"] ?? string.Empty; }
            set { ViewState["MapUrl"] = value; }
        }

        /// <summary>
        /// 比例尺控件可用的地图比例尺；为空时不显示比例尺控件。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapScaleCollection AllMapScales { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Layer[] Layers
        {
            get { return _mapParam == null ? null : _mapParam.Layers; }
            set
            {
                if (_mapParam != null)
                {
                    _mapParam.Layers = value;
                    _viewChanged = true;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapRect MapBounds
        {
            get { return _mapParam == null ? null : _mapParam.MapBounds; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapRect ViewBounds
        {
            get { return _mapParam == null ? null : _mapParam.ViewBounds; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapCoord CenterPoint
        {
            get { return _mapParam == null ? null : _mapParam.Center; }
            set
            {
                if (_mapParam != null && value != null)
                {
                    _mapParam.Center = value;
                    _viewChanged = true;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewScale
        {
            get { return _mapParam == null ? 0d : _mapParam.MapScale; }
            set
            {
                if (_mapParam != null && value > 0d)
                {
                    _mapParam.MapScale = value;
                    _viewChanged = true;
                }
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (!DesignMode)
                Page.RegisterRequiresControlState(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            if (_mapParam == null)
                ShowImage(Map.GetDefaultMapImage(MapName, (int)Width.Value, (int)Height.Value));
            _mapParamBefore = _mapParam == null ? null : new MapParam(_mapParam);
            _mapNameBefore = _mapParam == null ? null : _mapParam.MapName;
            _viewBoundsBefore = ViewBounds == null ? null : new MapRect(ViewBounds);
            _layersBefore = CopyLayers(Layers);
        }

        /// <summary>
        /// 视图被协作控件改变后重新取地图图片，并引发地图切换、视图范围与图层状态改变事件。
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (DesignMode)
                return;
            foreach (string file in ScriptFiles)
                ScriptOperator.RegisterClientScriptInclude(this, typeof(MapControl), file, "scripts/" + file + ".js");
            if (!_viewChanged)
                return;
            if (_mapParam == null)
            {
                ShowImage(Map.GetDefaultMapImage(MapName, (int)Width.Value, (int)Height.Value));
            }
            else
            {
                _mapParam.Rectify(_mapParamBefore, MapParam.RectifyType.ByCenterAndMapScale);
                ShowImage(Map.GetMapImage(_mapParam));
            }
            if (_mapParam == null)
                return;
            if (_mapNameBefore != _mapParam.MapName && MapSwitched != null)
                MapSwitched(this, new MapSwitchedEventArgs(_mapNameBefore, _mapParam.MapName));
            if (ViewBounds != null && !ViewBounds.Equals(_viewBoundsBefore) && ViewBoundsChanged != null)
                ViewBoundsChanged(this, new ViewBoundsChangedEventArgs(_viewBoundsBefore, new MapRect(ViewBounds)));
            if (Layers != null && _layersBefore != null)
            {
                LayerChangedEventArgs layerArgs = new LayerChangedEventArgs(_layersBefore, CopyLayers(Layers));
                if (!_mapParam.CompareLayerVisible(_layersBefore) && LayerVisibleChanged != null)
                    LayerVisibleChanged(this, layerArgs);
                if (!_mapParam.CompareLayerQueryable(_layersBefore) && LayerQueryableChanged != null)
                    LayerQueryableChanged(this, layerArgs);
            }
        }

        private void ShowImage(MapImage image)
        {
            if (image == null)
                return;
            _mapParam = image.ReturnMapParam;
            MapUrl = image.MapUrl;
        }

        private static Layer[] CopyLayers(Layer[] layers)
        {
            if (layers == null)
                return null;
            Layer[] copy = new Layer[layers.Length];
            for (int i = 0; i < layers.Length; i++)
                copy[i] = layers[i] == null ? null : new Layer(layers[i]);
            return copy;
        }

        protected override object SaveControlState()
        {
            return _mapParam;
        }

        protected override void LoadControlState(object savedState)
        {
            _mapParam = savedState as MapParam;
        }

        /// <summary>
        /// 输出地图图片，并注册创建客户端地图对象的脚本，其后是协作控件的启动脚本。
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_image");
            writer.AddAttribute(HtmlTextWriterAttribute.Src, MapUrl);
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
            if (DesignMode || Page == null)
                return;
            StringBuilder script = new StringBuilder();
            script.Append("var ").Append(ClientID).Append("; function Create").Append(ClientID).Append("(){ var param=new Object();");
            script.Append("param.mapName='").Append(WebControlUtility.EncodeJavascriptText(MapName)).Append("';");
            script.Append("param.mapUrl='").Append(WebControlUtility.EncodeJavascriptText(MapUrl)).Append("';");
            script.Append("param.mapScale=").Append(ViewScale.ToString("R", CultureInfo.InvariantCulture)).Append(";");
            if (CenterPoint != null)
                script.Append("param.center=new SuperMap.IS.MapCoord(").Append(CenterPoint.X.ToString("R", CultureInfo.InvariantCulture))
                    .Append(",").Append(CenterPoint.Y.ToString("R", CultureInfo.InvariantCulture)).Append(");");
            script.Append("param.width=").Append(Width.Value.ToString("R", CultureInfo.InvariantCulture)).Append(";");
            script.Append("param.height=").Append(Height.Value.ToString("R", CultureInfo.InvariantCulture)).Append(";");
            script.Append(ClientID).Append("=new SuperMap.IS.MapControl(document.getElementById('").Append(ClientID).Append("'),param);};Create").Append(ClientID).Append("();");
            foreach (string startScript in _startScripts)
                script.Append(startScript);
            ScriptOperator.RegisterStartupScript(this, typeof(MapControl), ClientID + "_startScripts", script.ToString(), true);
        }
    }
}
