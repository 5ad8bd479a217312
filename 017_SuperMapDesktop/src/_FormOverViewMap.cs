/*
 * Shows a small overview map that mirrors whichever map window is active and marks the area that
 * map shows with a red index box on the overview's tracking layer. The host is set through
 * SrcFormMap, which moves the host-map event subscriptions and rebuilds the overview by copying
 * the host map's XML. After that, each redraw of the host either rebuilds the overview again or
 * only moves the box. Clicking or dragging on the overview moves the box and writes its bounds
 * back to the host's ViewBounds. MDI child activation switches the host, and closing the form
 * detaches the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    //鹰眼框类，用于展示当前地图的视图可见范围
    internal class _FormOverViewMap : UIForm
    {
        //索引框标志
        private const String m_indexBoxTag = "IndexBox";
        //文本提示信息 【"数据超出当前总览地图范围"】
        private string m_messageInfoOutOfBounds = MapViewResources.String_Message_OutOfBounds;
        /// <summary>
        /// Shown on the tracking layer by ShowMessageInfo, or by UpdateIndexBox when the overview
        /// map has no layers.
        /// </summary>
        private string m_messageInfoMapIsNull = MapViewResources.String_Message_MapIsNull;

        //宿主地图窗体
        private IFormMap m_srcFormMap;




        //释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IDispos
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_panel;
        /// <summary>
        /// The overview map itself: UpdateOverViewMap fills it from the host, and the index box or
        /// message text lives on its tracking layer under m_indexBoxTag.
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// One style object shared by every index box rectangle that ChangViewBounds and
        /// ChangIndexBoxLocation create.
        /// </summary>
        private GeoStyle m_indexBoxStyle;
        /// <summary>
        /// Style for the warning text that takes the box's place on the tracking layer.
        /// </summary>
        private TextStyle m_messageStyle;

        //鹰眼框控件界面初始化
        private void InitializeComponent()
        {
            this.m_mapControl = new SuperMap.UI.MapControl();
            this.m_panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_mapControl
            // 
            this.m_mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mapControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel.SuspendLayout();
            // 
            // m_mapPanel
            // 
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(320, 240);
            this.m_panel.TabIndex = 0;
            m_panel.Controls.Add(m_mapControl);
            this.m_panel.ResumeLayout(false);
            this.m_panel.PerformLayout();
            // 
            // FormOverviewMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.Controls.Add(this.m_panel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(336, 278);
            this.Name = "_FormOverViewMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_FormOverViewMap";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this._FormOverViewMap_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// srcMap must be a non-null Form that implements IFormMap. The placement code below casts
        /// it with as and reads its bounds right after SrcFormMap is set, so null or a non-Form
        /// object fails here.
        /// </summary>
        public _FormOverViewMap(IFormMap srcMap)
        {
            InitializeComponent();
            //设置标题
            this.Text = MapViewResources.String_Text_OverViewMap;
            //设置地图的工作空间
            this.m_mapControl.Map.Workspace = Application.ActiveApplication.Workspace;
            //索引框的风格
            this.m_indexBoxStyle = new GeoStyle();
            // The fill background is not opaque, so the fill symbol's background does not hide the
            // map under the box; the red outline marks the box edge.
            m_indexBoxStyle.LineColor = System.Drawing.Color.Red;
            m_indexBoxStyle.FillSymbolID = 5;
            m_indexBoxStyle.FillForeColor = Color.Blue;
            m_indexBoxStyle.FillBackOpaque = false;
            //文本提示信息的文本风格
            m_messageStyle = new TextStyle();
            m_messageStyle.Alignment = TextAlignment.MiddleCenter;
            m_messageStyle.ForeColor = Color.Red;
            m_messageStyle.Bold = true;
            m_messageStyle.IsSizeFixed = true;

            //设置宿主地图窗体
            this.SrcFormMap = srcMap;
            Rectangle mapWndScreenRect = (this.m_srcFormMap as Form).RectangleToScreen((this.m_srcFormMap as Form).Bounds);
            Point mapWndLocation = new Point(mapWndScreenRect.Left, mapWndScreenRect.Top);
            Rectangle mainFormScreenRect = (Application.ActiveApplication.MainForm as Form).RectangleToScreen((Application.ActiveApplication.MainForm as Form).Bounds);
            // If the host window's screen top-left corner lies inside the main form's screen
            // rectangle, the overview opens at that corner; otherwise it uses the computed
            // fallback position.
            if (!mainFormScreenRect.Contains(mapWndLocation))
            {
                int xCoord = (mainFormScreenRect.X + mainFormScreenRect.Width) / 2 - this.Width / 2;
                int yCoord = (mainFormScreenRect.Y + mainFormScreenRect.Height) / 2 - this.Height / 2;
                this.Location = new Point(xCoord, yCoord);
            }
            else
            {
                this.Location = mapWndLocation;
            }

            //自动跟随宿主地图 窗口激活事件
            if (Application.ActiveApplication != null && Application.ActiveApplication.MainForm != null)
            {
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_FormOverViewMap_MdiChildActivate);
            }


            #region 绑定一些事件(必须的操作)
            //窗体大小改变 事件
            this.ResizeEnd += new EventHandler(_FormOverViewMap_ResizeEnd);
            //窗体关闭 事件
            this.FormClosing += new FormClosingEventHandler(_FormOverViewMap_FormClosing);
            //给鹰眼框绑定事件
            RegisterOverViewMapEvents(true);

            #endregion
        }

        #endregion

        #region 属性 【SrcFormMap】
        /// <summary>
        /// Order matters in the setter. Handlers are detached first, because RegisterSrcMapEvents
        /// always acts on the current m_srcFormMap, and only then is the field changed and the new
        /// host attached. Assigning the same host again detaches and reattaches once, so no handler
        /// is doubled. A non-null host triggers a full rebuild. Null empties the overview, paints a
        /// white background and shows the no-map message.
        /// </summary>
        public IFormMap SrcFormMap
        {
            get
            {
                return m_srcFormMap;
            }
            set
            {
                if (m_srcFormMap != null)
                {
                    RegisterSrcMapEvents(false);
                }

                m_srcFormMap = value;


                if (m_srcFormMap != null)
                {
                    RegisterSrcMapEvents(true);
                    //更新
                    UpdateOverViewMap();
                }
                else
                {
                    this.m_mapControl.Map.Layers.Clear();
                    this.m_mapControl.Map.BackgroundStyle.FillForeColor = Color.White;
                    this.m_mapControl.Map.Refresh();
                    //在总览地图上显示文本提示信息
                    ShowMessageInfo();
                }
            }
        }
        #endregion

        #region 主窗体的子窗体激活事件处理程序
        /// <summary>
        /// Runs each time the main form's active MDI child changes, so one overview window follows
        /// whichever map window is active. The as cast gives null for any window that is not a map
        /// window, which puts the overview into its empty state.
        /// </summary>
        private void _FormOverViewMap_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                IFormMap activeFormMap = null;
                if (Application.ActiveForm != null && Application.ActiveForm != null)
                {
                    activeFormMap = Application.ActiveForm as IFormMap;
                }

                SrcFormMap = activeFormMap;
            }
            catch (Exception exception)
            {
                // As in every handler here, errors are only written to the application output as a
                // stack trace and are not rethrown, so a failed update leaves the previous
                // overview on screen.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        #endregion

        #region text窗体的ResizeEnd事件处理程序
        /// <summary>
        /// Rebuilds once the user finishes resizing, so ViewEntire in UpdateOverViewMap fits the
        /// whole map into the new control size.
        /// </summary>
        private void _FormOverViewMap_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                if (m_srcFormMap != null && m_srcFormMap.MapControl != null && !m_srcFormMap.MapControl.IsDisposed)
                {
                    UpdateOverViewMap();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 宿主地图的Drawn事件处理程序
        /// <summary>
        /// Called after each redraw of the host map. It compares clip region, custom bounds, scale
        /// settings, per-layer visible scale ranges, background colour and angle to choose between
        /// a full XML rebuild and only moving the box. A plain pan or zoom of the host changes none
        /// of these, so it takes the cheaper ChangViewBounds path.
        /// </summary>
        private void m_srcMap_Drawn(object sender, MapDrawnEventArgs e)
        {
            try
            {
                //真实宿主地图的各种属性进行判断，来确定鹰眼窗体传什么参数过去绘制
                bool sameClipRegion = this.m_mapControl.Map.ClipRegion.ToXML().Equals(this.m_srcFormMap.MapControl.Map.ClipRegion.ToXML());
                bool sameCustomBounds = this.m_mapControl.Map.CustomBounds.Equals(this.m_srcFormMap.MapControl.Map.CustomBounds);
                bool sameVisibleScales = this.m_mapControl.Map.VisibleScales.ToString().Equals(this.m_srcFormMap.MapControl.Map.VisibleScales.ToString());
                bool sameMaxScale = this.m_mapControl.Map.MaxScale.Equals(this.m_srcFormMap.MapControl.Map.MaxScale);
                bool sameMinScale = this.m_mapControl.Map.MinScale.Equals(this.m_srcFormMap.MapControl.Map.MinScale);
                bool sameBackForeColor = this.m_mapControl.Map.BackgroundStyle.FillForeColor.Equals(this.m_srcFormMap.MapControl.Map.BackgroundStyle.FillForeColor);
                bool sameAngle = this.m_mapControl.Map.Angle.Equals(this.m_srcFormMap.MapControl.Map.Angle);
                bool sameVisibleRange = true;
                // Reads the overview's layer at each index of the host's layers, which assumes the
                // same layers in the same order, as the last XML copy made them. The first layer
                // whose maximum or minimum visible scale differs ends the check.
                for (int i = 0; i < this.m_srcFormMap.MapControl.Map.Layers.Count; i++)
                {
                    if (!this.m_mapControl.Map.Layers[i].MaxVisibleScale.Equals(this.m_srcFormMap.MapControl.Map.Layers[i].MaxVisibleScale) ||
                        !this.m_mapControl.Map.Layers[i].MinVisibleScale.Equals(this.m_srcFormMap.MapControl.Map.Layers[i].MinVisibleScale))
                    {
                        sameVisibleRange = false;
                        break;
                    }
                }

                // Because && binds tighter than ||, each enabled-flag pair triggers a rebuild when
                // the flags differ, or when they match but the region or bounds content differs.
                if (this.m_mapControl.Map.IsClipRegionEnabled != this.m_srcFormMap.MapControl.Map.IsClipRegionEnabled ||
                    this.m_mapControl.Map.IsClipRegionEnabled == this.m_srcFormMap.MapControl.Map.IsClipRegionEnabled &&
                    !sameClipRegion ||
                    this.m_mapControl.Map.IsCustomBoundsEnabled != this.m_srcFormMap.MapControl.Map.IsCustomBoundsEnabled ||
                    this.m_mapControl.Map.IsCustomBoundsEnabled == this.m_srcFormMap.MapControl.Map.IsCustomBoundsEnabled &&
                    !sameCustomBounds ||
                    !sameVisibleScales ||
                    !sameMaxScale ||
                    !sameMinScale ||
                    !sameVisibleRange ||
                    !sameBackForeColor ||
                    !sameAngle)
                {
                    UpdateOverViewMap();
                }
                else
                {
                    ChangViewBounds();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region text窗体的Closing处理程序
        /// <summary>
        /// Runs only when the close goes ahead. It detaches from the resize event, the main form
        /// and the host, then clears the overview's layers. Removing with a new delegate works
        /// because delegates for the same method on the same instance compare equal.
        /// </summary>
        private void _FormOverViewMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel)
            {
                this.ResizeEnd -= new EventHandler(_FormOverViewMap_ResizeEnd);
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= new EventHandler(_FormOverViewMap_MdiChildActivate);
                RegisterSrcMapEvents(false);

                if (this.m_mapControl != null && this.m_mapControl.Map != null)
                {
                    this.m_mapControl.Map.Layers.Clear();
                }
            }

        }

        #endregion

        #region  text窗体的KeyUp 处理程序
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form and closes it even
        /// while the map control has focus.
        /// </summary>
        private void _FormOverViewMap_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Escape))
                {
                    this.Close();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 总览地图 的MouseMove事件处理程序
        /// <summary>
        /// Attached by DoMouseMove only between a left button press and release, so the box follows
        /// the cursor only during a drag. The pixel is converted to overview map coordinates and
        /// becomes the new box centre.
        /// </summary>
        private void m_mapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Point2D newLocaltion = this.m_mapControl.PixelToMap(e.Location);
                ChangIndexBoxLocation(newLocaltion);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 总览地图 m_mapControl的MouseUp事件处理程序
        /// <summary>
        /// Releasing the left button after a single click stops the box from following the cursor.
        /// </summary>
        private void m_mapControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                DoMouseMove(false);
            }
        }

        #endregion

        #region 总览地图m_mapControl的MouseDown 事件处理程序
        /// <summary>
        /// Pressing the left button starts the drag by attaching the MouseMove handler.
        /// </summary>
        private void m_mapControl_MouseDown(object sender, MouseEventArgs e)
        {
            //检测到左键点击和单击时
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                DoMouseMove(true);
            }
        }

        #endregion

        #region 总览地图m_mapControl 的MouseClick事件处理程序
        /// <summary>
        /// A left click without a drag also recentres the box on the clicked point.
        /// </summary>
        private void m_mapControl_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Point2D currentLocation = this.m_mapControl.PixelToMap(e.Location);
                ChangIndexBoxLocation(currentLocation);
            }

        }

        #endregion

        #region 绘图参数 GeometryPointAdded事件处理程序
        /// <summary>
        /// Geometry edits on the host change its content, so this handler and the three below
        /// rebuild the whole overview instead of only moving the box.
        /// </summary>
        private void MapControl_GeometryPointAdded(object sender, GeometryPointAddedEventArgs e)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 绘图参数 GeometryModified事件处理程序
        private void MapControl_GeometryModified(object sender, GeometryEventArgs e)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {

                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 绘图参数 GeometryDeleted事件处理程序
        private void MapControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {

                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 绘图参数 GeometryAdded事件处理程序
        private void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 图层集合 Layers的LayerVisibleChanged事件处理程序
        /// <summary>
        /// Layer visibility changes, additions and removals change what the overview must draw, so
        /// each one triggers a full rebuild.
        /// </summary>
        private void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 图层集合 Layers的LayerRemoved处理程序
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 图层集合 Layers的LayerAdded 事件处理程序
        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            try
            {
                UpdateOverViewMap();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 【_RegisterSrcMapEvents】--一次性绑定多个事件方法，注册宿主窗体所有事件
        /// <summary>
        /// Attaches or detaches all eight host handlers together. It does nothing when there is no
        /// host or the host's map control is disposed. Calling it twice with true would add each
        /// handler twice, which is why the SrcFormMap setter always detaches first.
        /// </summary>
        private void RegisterSrcMapEvents(bool isRegist)
        {
            try
            {
                if (m_srcFormMap != null && m_srcFormMap.MapControl != null && !m_srcFormMap.MapControl.IsDisposed)
                {
                    if (isRegist)
                    {
                        this.m_srcFormMap.MapControl.Map.Drawn += new MapDrawnEventHandler(m_srcMap_Drawn);
                        this.m_srcFormMap.MapControl.Map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
                        this.m_srcFormMap.MapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
                        this.m_srcFormMap.MapControl.Map.Layers.LayerVisibleChanged += new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                        this.m_srcFormMap.MapControl.GeometryAdded += new GeometryEventHandler(MapControl_GeometryAdded);
                        this.m_srcFormMap.MapControl.GeometryDeleted += new GeometryEventHandler(MapControl_GeometryDeleted);
                        this.m_srcFormMap.MapControl.GeometryModified += new GeometryEventHandler(MapControl_GeometryModified);
                        this.m_srcFormMap.MapControl.GeometryPointAdded += new GeometryPointAddedEventHandler(MapControl_GeometryPointAdded);
                    }
                    else
                    {
                        // A new delegate for the same instance method compares equal to the one
                        // added earlier, so -= removes that subscription.
                        this.m_srcFormMap.MapControl.Map.Drawn -= new MapDrawnEventHandler(m_srcMap_Drawn);
                        this.m_srcFormMap.MapControl.Map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
                        this.m_srcFormMap.MapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                        this.m_srcFormMap.MapControl.Map.Layers.LayerVisibleChanged -= new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                        this.m_srcFormMap.MapControl.GeometryAdded -= new GeometryEventHandler(MapControl_GeometryAdded);
                        this.m_srcFormMap.MapControl.GeometryDeleted -= new GeometryEventHandler(MapControl_GeometryDeleted);
                        this.m_srcFormMap.MapControl.GeometryModified -= new GeometryEventHandler(MapControl_GeometryModified);
                        this.m_srcFormMap.MapControl.GeometryPointAdded -= new GeometryPointAddedEventHandler(MapControl_GeometryPointAdded);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 【RegisterOverViewMapEvents】--一次性绑定多个事件方法，注册鹰眼框所有相关事件
        /// <summary>
        /// Only click, press and release are attached here; MouseMove is left to DoMouseMove, so it
        /// is live only during a drag.
        /// </summary>
        private void RegisterOverViewMapEvents(bool isRegist)
        {
            try
            {
                if (m_mapControl != null && !m_mapControl.IsDisposed)
                {
                    if (isRegist)
                    {

                        m_mapControl.MouseClick += new MouseEventHandler(this.m_mapControl_MouseClick);
                        m_mapControl.MouseDown += new MouseEventHandler(this.m_mapControl_MouseDown);
                        m_mapControl.MouseUp += new MouseEventHandler(this.m_mapControl_MouseUp);
                    }
                    else
                    {
                        m_mapControl.MouseClick -= new MouseEventHandler(this.m_mapControl_MouseClick);
                        m_mapControl.MouseDown -= new MouseEventHandler(this.m_mapControl_MouseDown);
                        m_mapControl.MouseUp -= new MouseEventHandler(this.m_mapControl_MouseUp);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        #endregion

        #region 【DoMouseMove】--绑定或者取消绑定鼠标的MouseMove
        /// <summary>
        /// 绑定或者不绑定鼠标的MouseMove事件
        /// </summary>
        /// <param name="isDo">是否绑定鼠标的MouseMove事件</param>
        private void DoMouseMove(bool isDo)
        {
            try
            {
                if (m_mapControl != null && !m_mapControl.IsDisposed)
                {
                    if (isDo)
                    {
                        m_mapControl.MouseMove += new MouseEventHandler(this.m_mapControl_MouseMove);
                    }
                    else
                    {
                        // Removing a handler that is not attached has no effect, so a release with
                        // no matching press does no harm.
                        m_mapControl.MouseMove -= new MouseEventHandler(this.m_mapControl_MouseMove);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 【ChangViewBounds】--改变总览地图视图范围
        /// <summary>
        /// The box is the host's full bounds, or its custom bounds when enabled and non-empty,
        /// intersected with the host's current view. Example: with bounds (0,0)-(100,100) and view
        /// (80,80)-(140,140), the box is (80,80)-(100,100). If the intersection has no area,
        /// UpdateIndexBox shows the out-of-bounds text instead of a box.
        /// </summary>
        private void ChangViewBounds()
        {
            try
            {
                Rectangle2D viewBoudns = this.m_srcFormMap.MapControl.Map.Bounds;
                if (this.m_srcFormMap.MapControl.Map.IsCustomBoundsEnabled)
                {
                    if (!this.m_srcFormMap.MapControl.Map.CustomBounds.IsEmpty)
                    {
                        viewBoudns = this.m_srcFormMap.MapControl.Map.CustomBounds;
                    }
                }
                viewBoudns.Intersect(this.m_srcFormMap.MapControl.Map.ViewBounds);
                GeoRectangle indexBox = new GeoRectangle(viewBoudns, 0);
                indexBox.Style = m_indexBoxStyle;
                UpdateIndexBox(indexBox);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 【ChangIndexBoxLocation】--根据传入的点参数改变索引框的位置
        /// <summary>
        /// Host events are detached while the host view is changed, so the host Refresh below does
        /// not call back into m_srcMap_Drawn during the update. They are attached again at the end.
        /// </summary>
        private void ChangIndexBoxLocation(Point2D location)
        {

            try
            {
                RegisterSrcMapEvents(false);
                Geometry indexBoxGeometry = this.m_mapControl.Map.TrackingLayer.Get(m_indexBoxTag);
                if (indexBoxGeometry != null && indexBoxGeometry is GeoRectangle)
                {
                    GeoRectangle indexBox = indexBoxGeometry as GeoRectangle;
                    // Moving only the centre keeps the box's width and height, so dragging pans
                    // the host at its current size of view.
                    indexBox.Center = location;
                    Rectangle2D viewBoudns = this.m_srcFormMap.MapControl.Map.Bounds;
                    if (this.m_srcFormMap.MapControl.Map.IsCustomBoundsEnabled)
                    {
                        if (!this.m_srcFormMap.MapControl.Map.CustomBounds.IsEmpty)
                        {
                            viewBoudns = this.m_srcFormMap.MapControl.Map.CustomBounds;
                        }
                    }
                    // Clamps the moved box to the map extent. Example: extent (0,0)-(100,100) and
                    // a 20×20 box centred at (95,50) give (85,40)-(105,60), which becomes
                    // (85,40)-(100,60). That clamped rectangle is what the host's ViewBounds
                    // receives.
                    viewBoudns.Intersect(indexBox.Bounds);
                    indexBox = new GeoRectangle(viewBoudns, 0);
                    indexBox.Style = m_indexBoxStyle;
                    // Set replaces the item stored under the tag, so the overview keeps a single
                    // index box.
                    this.m_mapControl.Map.TrackingLayer.Set(m_indexBoxTag, indexBox);
                    this.m_mapControl.Map.RefreshTrackingLayer();
                    m_srcFormMap.MapControl.Map.ViewBounds = indexBox.Bounds;
                    this.m_srcFormMap.MapControl.Map.Refresh();
                }
                RegisterSrcMapEvents(true);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 【UpdateOverViewMap】--更新鹰眼框的绘图
        /// <summary>
        /// Full rebuild. It copies the whole host map through XML, assigns clip region and custom
        /// bounds directly, and fits the entire map with ViewEntire. It then sets pan interaction
        /// and makes layers neither selectable nor snappable, and ChangViewBounds draws the box for
        /// the host's current view. Callers reach it only with a host set.
        /// </summary>
        private void UpdateOverViewMap()
        {
            try
            {
                this.m_mapControl.Map.FromXML(this.m_srcFormMap.MapControl.Map.ToXML());
                // Assigned after FromXML, so the overview holds the same clip region and custom
                // bounds that m_srcMap_Drawn compares against on the next host redraw.
                this.m_mapControl.Map.ClipRegion = this.m_srcFormMap.MapControl.Map.ClipRegion;
                this.m_mapControl.Map.CustomBounds = this.m_srcFormMap.MapControl.Map.CustomBounds;
                this.m_mapControl.Map.ViewEntire();
                this.m_mapControl.InteractionMode = SuperMap.UI.InteractionMode.Pan;
                foreach (Layer layer in this.m_mapControl.Map.Layers)
                {
                    layer.IsSelectable = false;
                    layer.IsSnapable = false;
                }
                ChangViewBounds();
                this.m_mapControl.Map.Refresh();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 【UpdateIndexBox】--根据参数，刷新索引框
        /// <summary>
        /// 根据参数，刷新索引框
        /// </summary>
        /// <param name="indexBox">提供的索引框图形参数</param>
        private void UpdateIndexBox(GeoRectangle indexBox)
        {
            try
            {
                // Keeps at most one tagged item: the old box or message is removed before the new
                // one is added. A zero-area box, for example when the host view and map extent do
                // not overlap, is replaced by text at the overview's view centre. That text is the
                // out-of-bounds message when the overview has layers and the no-map message
                // otherwise.
                int indexTagIndex = this.m_mapControl.Map.TrackingLayer.IndexOf(m_indexBoxTag);
                if (indexTagIndex != -1)
                {
                    this.m_mapControl.Map.TrackingLayer.Remove(indexTagIndex);
                }

                if (indexBox.Area != 0)
                {
                    this.m_mapControl.Map.TrackingLayer.Add(indexBox, m_indexBoxTag);
                }
                else
                {
                    if (this.m_mapControl.Map.Layers != null && this.m_mapControl.Map.Layers.Count > 0)
                    {
                        TextPart indexTextPart = new TextPart(m_messageInfoOutOfBounds, this.m_mapControl.Map.ViewBounds.Center);
                        GeoText indexGeoText = new GeoText(indexTextPart);
                        indexGeoText.TextStyle = this.m_messageStyle;
                        this.m_mapControl.Map.TrackingLayer.Add(indexGeoText, m_indexBoxTag);
                    }
                    else
                    {
                        TextPart indexTextPart = new TextPart(m_messageInfoMapIsNull, this.m_mapControl.Map.ViewBounds.Center);
                        GeoText indexGeoText = new GeoText(indexTextPart);
                        indexGeoText.TextStyle = this.m_messageStyle;
                        this.m_mapControl.Map.TrackingLayer.Add(indexGeoText, m_indexBoxTag);
                    }
                }

                // Redraws only the tracking layer, so the copied map layers are not rendered
                // again.
                this.m_mapControl.Map.RefreshTrackingLayer();

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        #endregion

        #region 【ShowMessageInfo】--在Tracking层显示文本提示信息

        /// <summary>
        /// 在Tracking层显示文本提示信息
        /// </summary>
        private void ShowMessageInfo()
        {
            // Used when no host is set. It removes whatever sits under the shared tag and adds the
            // no-map text with that same tag, so the next UpdateIndexBox removes it again.
            try
            {

                int indexTagIndex = this.m_mapControl.Map.TrackingLayer.IndexOf(m_indexBoxTag);
                if (indexTagIndex != -1)
                {
                    this.m_mapControl.Map.TrackingLayer.Remove(indexTagIndex);
                }

                {
                    TextPart indexTextPart = new TextPart(m_messageInfoMapIsNull, this.m_mapControl.Map.ViewBounds.Center);
                    GeoText indexGeoText = new GeoText(indexTextPart);
                    indexGeoText.TextStyle = this.m_messageStyle;
                    this.m_mapControl.Map.TrackingLayer.Add(indexGeoText, m_indexBoxTag);
                }

                this.m_mapControl.Map.RefreshTrackingLayer();

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }
        #endregion
    }
}
