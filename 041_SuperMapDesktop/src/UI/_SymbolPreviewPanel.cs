/*
 * Previews a symbol from a SuperMap symbol group using the current style. It either draws a sample
 * geometry on a map control or, for 3D marker styles, renders a model image into a picture box.
 * Both child controls fill the panel, and ModifyPictureBoxState chooses which one is visible.
 * Handle creation and changes to SymbolGroup, GeoStyle, GeoStyle3D or FitToWindow all lead to
 * Initialize. Initialize takes the picture-box path when the current 3D style is a 3D marker, and
 * otherwise rebuilds the map's tracking layer. The map is disposed when the handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    internal class _SymbolPreviewPanel : UIUserControl
    {
        // fileds
        private System.Windows.Forms.PictureBox m_pictureBoxPreview;
        /// <summary>
        /// Designer container, disposed only when Dispose is called with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the preview geometry on its tracking layer. Its Map also backs the Resources
        /// property.
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// The library type of this group decides which symbol ID is read and which sample geometry
        /// is drawn. While it is null, the map stays empty.
        /// </summary>
        protected Data.SymbolGroup m_symbolGroup;    // 符号库
        /// <summary>
        /// The working 2D style, built from m_originalGeoStyle. Each sample geometry gets a new
        /// GeoStyle made from it.
        /// </summary>
        protected Data.GeoStyle m_curGeoStyle;       // 当前对象风格，SymbolID等 

        // 判断是否显示标记符号和图片
        private bool m_bSymbolMarker3D = false;      // 判断当前符号是否是标记符号
        /// <summary>
        /// The working 3D style. When it is a 3D marker, Initialize renders into the picture box
        /// instead of the map.
        /// </summary>
        protected SuperMap.Data.GeoStyle3D m_curGeoStyle3D;       // 当前对象3D风格
        /// <summary>
        /// The last style accepted by the GeoStyle setter. New values are compared against it field
        /// by field to decide whether to redraw.
        /// </summary>
        protected SuperMap.Data.GeoStyle m_originalGeoStyle; // 初始的GeoStyle，如果没有改变GeoStyle，
        /// <summary>
        /// The 3D counterpart, compared by marker ID, the three scales, size and colour.
        /// </summary>
        protected SuperMap.Data.GeoStyle3D m_originalGeoStyle3D; // 初始的GeoStyle3D，如果没有改变GeoStyle3D，

        // 用于控制是否使用自适应画到预览框中
        protected bool m_fitToWindow;       // 自适应预览框中
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">若为真则释放托管或非托管资源；
        /// 为假则只释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法，不能使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            SuperMap.Data.GeoStyle geoStyle1 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoStyle geoStyle2 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.EditHandleOptions editHandleOptions1 = new SuperMap.UI.EditHandleOptions();
            SuperMap.UI.SnapSetting snapSetting1 = new SuperMap.UI.SnapSetting();
            SuperMap.Data.GeoStyle geoStyle3 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.VectorizationSetting vectorizationSetting1 = new SuperMap.UI.VectorizationSetting();
            this.m_mapControl = new SuperMap.UI.MapControl();
            this.SuspendLayout();
            // 
            // m_mapControl
            // 
            this.m_mapControl.Action = SuperMap.UI.Action.ZoomPan;
            geoStyle1.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle1.FillBackOpaque = true;
            geoStyle1.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle1.FillGradientAngle = 0D;
            geoStyle1.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle1.FillGradientOffsetRatioX = 0;
            geoStyle1.FillGradientOffsetRatioY = 0;
            geoStyle1.FillOpaqueRate = 100;
            geoStyle1.FillSymbolID = 1;
            geoStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            geoStyle1.LineSymbolID = 7;
            geoStyle1.LineWidth = 0.1D;
            geoStyle1.MarkerAngle = 0D;
            geoStyle1.MarkerSymbolID = 0;
            this.m_mapControl.AssistantLineStyle = geoStyle1;
            geoStyle2.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle2.FillBackOpaque = true;
            geoStyle2.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle2.FillGradientAngle = 0D;
            geoStyle2.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle2.FillGradientOffsetRatioX = 0;
            geoStyle2.FillGradientOffsetRatioY = 0;
            geoStyle2.FillOpaqueRate = 100;
            geoStyle2.FillSymbolID = 1;
            geoStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            geoStyle2.LineSymbolID = 2;
            geoStyle2.LineWidth = 0.1D;
            geoStyle2.MarkerAngle = 0D;
            geoStyle2.MarkerSymbolID = 0;
            this.m_mapControl.AssistantRegionStyle = geoStyle2;
            this.m_mapControl.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_mapControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mapControl.HandleOptions = editHandleOptions1;
            this.m_mapControl.InteractionMode = SuperMap.UI.InteractionMode.Default;
            this.m_mapControl.IsCursorCustomized = false;
            this.m_mapControl.IsMultiLayerEditEnabled = false;
            this.m_mapControl.IsWaitCursorEnabled = true;
            this.m_mapControl.Location = new System.Drawing.Point(0, 0);
            this.m_mapControl.MarginPanEnabled = true;
            this.m_mapControl.MarginPanPercent = 0.5D;
            this.m_mapControl.Name = "m_mapControl";
            this.m_mapControl.SelectionMode = SuperMap.UI.SelectionMode.ContainInnerPoint;
            this.m_mapControl.SelectionPixelTolerance = 1;
            this.m_mapControl.SelectionTolerance = 1D;
            this.m_mapControl.Size = new System.Drawing.Size(100, 100);
            snapSetting1.FixedAngle = 90D;
            snapSetting1.FixedLength = 1000D;
            snapSetting1.IsSnappedLineBroken = false;
            snapSetting1.MaxSnappedCount = 500;
            snapSetting1.MinSnappedLength = 50;
            snapSetting1.Tolerance = 3;
            this.m_mapControl.SnapSetting = snapSetting1;
            this.m_mapControl.TabIndex = 0;
            geoStyle3.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle3.FillBackOpaque = true;
            geoStyle3.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle3.FillGradientAngle = 0D;
            geoStyle3.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle3.FillGradientOffsetRatioX = 0;
            geoStyle3.FillGradientOffsetRatioY = 0;
            geoStyle3.FillOpaqueRate = 100;
            geoStyle3.FillSymbolID = 1;
            geoStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            geoStyle3.LineSymbolID = 0;
            geoStyle3.LineWidth = 0.1D;
            geoStyle3.MarkerAngle = 0D;
            geoStyle3.MarkerSymbolID = 0;
            this.m_mapControl.TrackingStyle = geoStyle3;
            this.m_mapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            vectorizationSetting1.AutoPan = true;
            vectorizationSetting1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            vectorizationSetting1.ColorTolerance = 32;
            vectorizationSetting1.Filter = 0.7D;
            vectorizationSetting1.RasterLayer = null;
            vectorizationSetting1.Smoothness = 2;
            this.m_mapControl.VectorizationSetting = vectorizationSetting1;
            // 
            // _SymbolPreviewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_mapControl);
            this.Name = "_SymbolPreviewPanel";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _SymbolPreviewPanel()
        {
            // Designer setup runs first so that m_mapControl exists before the picture box is
            // added beside it, and before the settings below replace the designer's values.
            InitializeComponent();

            this.m_pictureBoxPreview    = new System.Windows.Forms.PictureBox();
            //
            // m_pictureBoxPreview
            //
            this.m_pictureBoxPreview.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxPreview.Location       = new System.Drawing.Point(0, 0);
            this.m_pictureBoxPreview.Name           = "m_pictureBoxPreview";
            this.m_pictureBoxPreview.Size           = new System.Drawing.Size(100, 100);
            this.m_pictureBoxPreview.TabIndex       = 1;
            this.m_pictureBoxPreview.TabStop        = false;
            this.m_pictureBoxPreview.Dock           = DockStyle.Fill;
            // The picture box and the map control are both docked Fill. Only the visibility set in
            // ModifyPictureBoxState decides which one shows.
            this.Controls.Add(this.m_pictureBoxPreview);


            this.m_symbolGroup  = null;
            this.m_curGeoStyle  = null;
            this.m_fitToWindow  = false;

            // 隐藏图例预览框中的许可
            this.m_mapControl.ShowPermissionLogo = false;

            // 在打开窗口时，不用先激发MapIntiailized事件, 而是得到这个句柄之后，再进行地图数据的初始化
            this.HandleCreated += new EventHandler(_SymbolPreviewPanel_HandleCreated);

            // 增加MapControl使用的初始状态的设置
            this.m_mapControl.Action = SuperMap.UI.Action.Pan;
            // Pan with CustomAll replaces the designer's ZoomPan and Default because it is set
            // after InitializeComponent.
            this.m_mapControl.InteractionMode = InteractionMode.CustomAll;

            // dispose map
            this.HandleDestroyed += _SymbolPreviewPanel_HandleDestroyed;
        }

        private void _SymbolPreviewPanel_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Any exception from disposing the map is swallowed.
                this.m_mapControl.Map.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当前符号库
        /// </summary>
        public SuperMap.Data.SymbolGroup SymbolGroup
        {
            get
            {
                return m_symbolGroup;
            }
            set
            {
                // Uses reference comparison, so assigning the same group again does not
                // reinitialise.
                if (m_symbolGroup != value)
                {
                    m_symbolGroup = value;
                    this.OnSymbolGroupChanged();
                }
            }
        }

        public SuperMap.Data.Resources Resources
        {
            get
            {
                // Reads and writes the resources of the inner map control's map.
                return m_mapControl.Map.Resources;
            }

            set
            {
                m_mapControl.Map.Resources = value;
            }
        }

        /// <summary>
        /// 当前对象风格
        /// </summary>
        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return m_curGeoStyle;
            }
            set
            {
                if (value != null)
                {
                    // The first non-null style is always accepted. Later ones are accepted only
                    // when one of the fifteen compared fields differs from the stored original, so
                    // a style that differs only in other fields is ignored.
                    if (m_originalGeoStyle == null)
                    {
                        m_originalGeoStyle  = new SuperMap.Data.GeoStyle(value);
                        // The current style is built from the stored original rather than from the
                        // caller's object.
                        m_curGeoStyle       = new SuperMap.Data.GeoStyle(m_originalGeoStyle);
                        this.OnGeoStyleChanged();
                    }
                    else if(m_originalGeoStyle.FillBackColor != value.FillBackColor
                        ||  m_originalGeoStyle.FillBackOpaque != value.FillBackOpaque
                        ||  m_originalGeoStyle.FillForeColor != value.FillForeColor
                        ||  m_originalGeoStyle.FillGradientAngle != value.FillGradientAngle
                        ||  m_originalGeoStyle.FillGradientMode != value.FillGradientMode
                        ||  m_originalGeoStyle.FillGradientOffsetRatioX != value.FillGradientOffsetRatioX
                        ||  m_originalGeoStyle.FillGradientOffsetRatioY != value.FillGradientOffsetRatioY
                        ||  m_originalGeoStyle.FillOpaqueRate != value.FillOpaqueRate
                        ||  m_originalGeoStyle.FillSymbolID != value.FillSymbolID
                        ||  m_originalGeoStyle.LineColor != value.LineColor
                        ||  m_originalGeoStyle.LineSymbolID != value.LineSymbolID
                        ||  m_originalGeoStyle.LineWidth != value.LineWidth
                        ||  m_originalGeoStyle.MarkerAngle != value.MarkerAngle
                        ||  m_originalGeoStyle.MarkerSize != value.MarkerSize
                        ||  m_originalGeoStyle.MarkerSymbolID != value.MarkerSymbolID)
                    {
                        m_originalGeoStyle  = new SuperMap.Data.GeoStyle(value);
                        m_curGeoStyle       = new SuperMap.Data.GeoStyle(m_originalGeoStyle);
                        this.OnGeoStyleChanged();
                    }
                     
                }
                else if(m_originalGeoStyle != null)
                {
                    m_originalGeoStyle  = new SuperMap.Data.GeoStyle(value);
                    m_curGeoStyle       = new SuperMap.Data.GeoStyle(m_originalGeoStyle); 
                    this.OnGeoStyleChanged();
                }
            }
        }
        public SuperMap.Data.GeoStyle3D GeoStyle3D
        {
            get
            {
                return m_curGeoStyle3D;
            }
            set
            {
                if (value != null)
                {
                    // Follows the same scheme as GeoStyle, but compares only six marker
                    // properties: symbol ID, the three Marker3DScale values, size and colour.
                    if (m_originalGeoStyle3D == null)
                    {
                        m_originalGeoStyle3D = new SuperMap.Data.GeoStyle3D(value);
                        m_curGeoStyle3D = new SuperMap.Data.GeoStyle3D(m_originalGeoStyle3D);
                        this.OnGeoStyleChanged();
                    }
                    else if (m_originalGeoStyle3D.MarkerSymbolID != value.MarkerSymbolID
                        || m_originalGeoStyle3D.Marker3DScaleX != value.Marker3DScaleX
                        || m_originalGeoStyle3D.Marker3DScaleY != value.Marker3DScaleY
                        || m_originalGeoStyle3D.Marker3DScaleZ != value.Marker3DScaleZ
                        || m_originalGeoStyle3D.MarkerSize != value.MarkerSize
                        || m_originalGeoStyle3D.MarkerColor != value.MarkerColor)
                    {
                        m_originalGeoStyle3D = new SuperMap.Data.GeoStyle3D(value);
                        m_curGeoStyle3D = new SuperMap.Data.GeoStyle3D(m_originalGeoStyle3D);
                        this.OnGeoStyleChanged();
                    }

                }
                else if (m_originalGeoStyle3D == null)
                {
                    // Null before any 3D style was set installs a default GeoStyle3D, so
                    // m_curGeoStyle3D is non-null afterwards.
                    m_originalGeoStyle3D = new SuperMap.Data.GeoStyle3D();
                    m_curGeoStyle3D = new SuperMap.Data.GeoStyle3D(m_originalGeoStyle3D);
                    this.OnGeoStyleChanged();
                }
            }
        }

        /// <summary>
        /// 刷新符号显示
        /// </summary>
        public void RefreshSymbol()
        {
             // Only the map control is refreshed here; the picture box is not repainted.
             if (this.Handle != IntPtr.Zero && m_mapControl.Handle != IntPtr.Zero)
             {
                 m_mapControl.Refresh();
             }
        }

		/// <summary>
		/// 指定是否需要始终使用自适应自定义大小填充预览框
		/// </summary>
		public bool FitToWindow
		{
			
			get
			{
				return m_fitToWindow;
			}
			set
			{
			
				// Only an actual change triggers Initialize, which is called here without the
				// handle check used in the other change hooks.
				if (m_fitToWindow != value)
				{
                    m_fitToWindow = value;
                    OnFitToWindowChanged();
				}
			}
		}

        /// <summary>
        /// 符号改变事件
        /// </summary>
        protected virtual void OnSymbolGroupChanged()
        {
            // 如果Handle已经创建，表示控件已经打开
            if (this.Handle != IntPtr.Zero)
            {
                // Initialize repeats the same handle check before doing any work.
                this.Initialize();
            }
        }

        /// <summary>
        /// 句柄建立事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void _SymbolPreviewPanel_HandleCreated(object sender, EventArgs e)
        {
            // 如果句柄刚刚建立，表示窗体刚刚创建，调用初始化函数
            this.Initialize();

        }

        /// <summary>
        /// 当前对象风格改变事件 
        /// </summary>
        protected virtual void OnGeoStyleChanged()
        {
            if (this.Handle != IntPtr.Zero)
            {
                this.Initialize();
            }
        }

        /// <summary>
        ///  预览框中的对象是否适应大小变化事件
        /// </summary>
        protected virtual void OnFitToWindowChanged()
        {
            // Called on every real change of FitToWindow; the marker size used in BuildGeometry
            // comes from CalculateSymbolSize.
            this.Initialize();
        }

        /// <summary>
        /// 返回当前符号大小，大小沿用原来大小，若为对象自适应，则返回自定义大小，但如果新建了符号库，则返回空的Size2D对象
        /// </summary>
        /// <returns></returns>
        private SuperMap.Data.Size2D CalculateSymbolSize()
        {
            // 如果可用，则进行
            SuperMap.Data.Size2D size = SuperMap.Data.Size2D.Empty;

            // 根据m_fitToWindow, 如果不适应预览框，则
            if (!m_fitToWindow)
            {
                // With fitting off, the marker keeps the style's own size. With fitting on,
                // Size2D.Empty is used as the point's MarkerSize.
                size = m_curGeoStyle.MarkerSize;
            }
           
            return size;
        }

        /// <summary>
        /// 根据符号类型，从GeoStyle中得到SymbolID
        /// </summary>
        /// <returns>获得的符号ID</returns>
        private int GetSymbolIDFromGeoStyle()
        {
            // -1 is returned when the library is not a marker, line or fill library, or when an
            // exception is thrown, for example when no group is set.
            int symbolID = -1;

            try
            {
                if (m_symbolGroup.Library is Data.SymbolMarkerLibrary)
                {
                    // The ID is taken from the style field that matches the library type.
                    symbolID = m_curGeoStyle.MarkerSymbolID;
                }
                else if (m_symbolGroup.Library is Data.SymbolLineLibrary)
                {
                    symbolID = m_curGeoStyle.LineSymbolID;
                }
                else if (m_symbolGroup.Library is SuperMap.Data.SymbolFillLibrary)
                {
                    symbolID = m_curGeoStyle.FillSymbolID;
                }
            }
            catch
            {
                // do nothing
            }
            return symbolID;
        }

        /// <summary>
        /// 从GeoStyle中得到当前Symbol,若为自定义符号，为空
        /// </summary>
        private SuperMap.Data.Symbol GetSymbol()
        {
            SuperMap.Data.Symbol symbol = null;
            int symbolID = GetSymbolIDFromGeoStyle();

            try
            {
                // The group is searched for the ID taken from the style. Any exception from the
                // search or the indexer leaves symbol null.
                int curIndex = m_symbolGroup.IndexOf(symbolID);
                symbol = m_symbolGroup[curIndex];

            }
            catch
            {
                //此处应该进行符号类型判断
            }

            return symbol;
        }

        /// <summary>
        /// 将Symbol保存到当前样式中
        /// </summary>
        private void SaveSymbolToGeoStyle()
        {
            try
            {
                // FillSymbolID/MarkerSymbolID/LineSymbolID都要自动关联到m_curGeoStyle
                if (m_curGeoStyle != null)
                {
                    SuperMap.Data.Symbol symbol = GetSymbol();
                    // Marker, line and fill symbol objects on the current style are all reset to
                    // null. Exceptions are swallowed and the style is left as it was.
                    m_curGeoStyle.SetSymbolMarker(null);
                    m_curGeoStyle.SetSymbolLine(null);
                    m_curGeoStyle.SetSymbolFill(null);
               }
            }
            catch
            { 
                // not to do anything 没有改变style
            }
        }

        /// <summary>
        /// 绘制对象，如果是自定义符号，则对象为有边框的矩形，如果是线和面的符号集合，则对象是水平直线和矩形对象，如果为点符号集合，则带拖盘点符号，
        /// 如果为多面体符号，则绘制标记点
        /// </summary>
        /// <returns></returns>
        private SuperMap.Data.Geometry BuildGeometry()
        {
            SuperMap.Data.Geometry geometry = null;

            try
            {
                // Without a group, no geometry is built, and InitializeMapControl leaves the
                // tracking layer cleared.
                if (m_symbolGroup == null)
                {
                    return null;
                }

                    // 在不引用m_mapControl.Map.TrackingLayer中的对象时，每种符号库使用一个固定对象来显示
                if (m_symbolGroup.Library is Data.SymbolMarkerLibrary)
                {
                    // 标记符号Point对象
                    SuperMap.Data.GeoPoint pointObject = new SuperMap.Data.GeoPoint();
                    // The point's style is built from the current style, and then its marker size
                    // is replaced by the result of CalculateSymbolSize.
                    pointObject.Style = new SuperMap.Data.GeoStyle(m_curGeoStyle);
                    (pointObject as SuperMap.Data.Geometry).Style.MarkerSize = this.CalculateSymbolSize();
                    pointObject.X = 0;
                    pointObject.Y = 0;
                    geometry = pointObject;

                    // When the style's marker ID is found in the group and that symbol is a
                    // SymbolMarker3D, the point is also drawn onto the symbol's thumbnail bitmap.
                    int nIndex = SymbolGroup.IndexOf(m_curGeoStyle.MarkerSymbolID);
                    if (nIndex != -1)
                    {
                        SuperMap.Data.Symbol symbol = m_symbolGroup[nIndex];
                        if (symbol is SymbolMarker3D)
                        {
                            SuperMap.Data.SymbolMarker3D symbolMarker = symbol as SymbolMarker3D;
                            Bitmap bmp = symbolMarker.GetThumbnail();
                            symbolMarker.Draw(bmp, pointObject);
                        }
                    }
                }
                else if (m_symbolGroup.Library is Data.SymbolLineLibrary)
                {
                    // 标记符号Line对象
                    SuperMap.Data.GeoLine lineObject = new SuperMap.Data.GeoLine();
                    lineObject.Style = new SuperMap.Data.GeoStyle(m_curGeoStyle);

                    // 创建参照线大小为坐标大小
                    SuperMap.Data.Point2Ds points = new SuperMap.Data.Point2Ds();
                    // A horizontal line from x -1800 to 1800, centred on the origin, covers 3600
                    // of the 4000-unit view width, or 90%.
                    points.Add(new SuperMap.Data.Point2D(-1800, 0));
                    points.Add(new SuperMap.Data.Point2D(1800, 0));
                    lineObject.AddPart(points);
                    geometry = lineObject;
                }
                else if (m_symbolGroup.Library is Data.SymbolFillLibrary)
                {
                    // 标记符号Region对象
                    SuperMap.Data.GeoRegion regionObject = new SuperMap.Data.GeoRegion();
                    regionObject.Style = new SuperMap.Data.GeoStyle(m_curGeoStyle);
                    SuperMap.Data.Point2Ds points = new SuperMap.Data.Point2Ds();
                    // A 3600 by 3600 square centred on the origin, also 90% of the view in each
                    // direction.
                    points.Add(new SuperMap.Data.Point2D(-1800, 1800));
                    points.Add(new SuperMap.Data.Point2D(1800, 1800));
                    points.Add(new SuperMap.Data.Point2D(1800, -1800));
                    points.Add(new SuperMap.Data.Point2D(-1800, -1800));
                    regionObject.AddPart(points);
                    geometry = regionObject;
                }
            }
            catch
            {
            }
            return geometry;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeMapControl()
        {
            try
            {
                // Cleared first so that at most one preview geometry is on the layer after each
                // call, even when building fails.
                m_mapControl.Map.TrackingLayer.Clear();
             
                // 处理过程中如果是材质符号，则构建多边形，如果是线和面的符号集合，则构建一个水平直线和矩形对象，如果为点符号集合，则带拖盘点符号
                // 如果为多面体符号，则绘制标记点

                // ViewBounds的大小决定点对象，线对象的大小，由于坐标轴2x1的原因，统一设置为4000x4000
                m_mapControl.Map.ViewBounds = new SuperMap.Data.Rectangle2D(-2000, -2000, 2000, 2000);
                   
                // The view is fixed at -2000 to 2000 on both axes before the geometry is built.
                // This gives the scale at which the 1800-unit sample shapes appear.
                SuperMap.Data.Geometry geometry = this.BuildGeometry();
               if (geometry != null)
                {
                    // The geometry is added with the tag symbolpreview, and then the tracking
                    // layer and the map are redrawn.
                    m_mapControl.Map.TrackingLayer.Add(geometry, "symbolpreview");
                    m_mapControl.Map.RefreshTrackingLayer();
                    m_mapControl.Map.Refresh();
                }
            }
            catch
            {
            
            }
        }

        /// <summary>
        /// 显示 PictureBox
        /// </summary>
        /// <param name="bSymbolMarker3D"></param>
        public void ModifyPictureBoxState(Boolean bSymbolMarker3D)
        {
            // 正在改变符号
            m_bSymbolMarker3D = bSymbolMarker3D;

            // 如果是标记符号
            if (m_bSymbolMarker3D == true)
            {
                // The 3D marker case shows the picture box and hides the map; the other case does
                // the reverse.
                m_pictureBoxPreview.Visible = true;
                m_mapControl.Visible = false;
            }
            else
            {
                m_pictureBoxPreview.Visible = false;
                m_mapControl.Visible = true;
            }
        }

        /// <summary>
        /// 初始化 PictureBox
        /// </summary>
        public void InitializePictureBox()
        {
                try
                {
                    if (m_symbolGroup == null)
                    {
                        return;
                    }

                    // Handled only for a marker library with a 3D style set. The symbol is looked
                    // up by the 3D style's marker ID and must be of type Marker3D.
                    if (m_symbolGroup.Library is SymbolMarkerLibrary && m_curGeoStyle3D != null)
                    {
                        // 获得对应的 symbolID
                        int index = this.SymbolGroup.IndexOf(m_curGeoStyle3D.MarkerSymbolID);
                        if (index != -1)
                        {
                            // 获得对应的 symbol
                            Symbol symbol = m_symbolGroup[index];
                            if (symbol != null)
                            {
                                // 如果是 3D 的标记符号
                                if (symbol.Type == SymbolType.Marker3D)
                                {
                                        GeoModel graphicObject = (symbol as SymbolMarker3D).GetGeoModel();

                                    // The bitmap matches the picture box's size at the time of
                                    // this call, and the model is rendered into it using the
                                    // current 3D style.
                                    Bitmap bitmap = new Bitmap(m_pictureBoxPreview.Width, m_pictureBoxPreview.Height);
                                    
                                    // 传入制作框的 GeoStyle3D
                                    graphicObject.GetModelImage(bitmap, m_curGeoStyle3D);
                                    // Replaces the picture box image. Exceptions anywhere in the
                                    // lookup or rendering are swallowed, and the previous image
                                    // stays.
                                    m_pictureBoxPreview.Image = bitmap as Image;
                                }
                            }
                        }
                    }
                }
                catch
                { 
                    //此处应该进行符号类型判断
                }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // 在窗体执行时，才进行初始化处理
            if (this.Handle != IntPtr.Zero)
            {
                // 刷新控件
                this.SaveSymbolToGeoStyle();

                // The style is saved first. After that, a 3D marker style goes to the picture box,
                // and everything else, including a null 3D style, goes to the map control.
                if (m_curGeoStyle3D != null && m_curGeoStyle3D.IsMarker3D)
                {
                    // 初始化 PictureBox
                    this.InitializePictureBox();
                }
                else
                {
                    // 初始化 MapControl
                    this.InitializeMapControl();
                }
            }
           
        }

        /// <summary>
        /// 预览面板的控件
        /// </summary>
        public SuperMap.UI.MapControl MapControl
        {
            get
            {
                // Gives callers direct access to the inner map control.
                return m_mapControl;
            }
        }
    }
}
