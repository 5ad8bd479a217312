/*
 * Shows the turn-by-turn guide of a transportation analysis result in a grid, highlights a chosen
 * guide step on the active map, animates a point along the selected route and exports the guide as
 * an HTML page with map thumbnails. Assigning Result fills the route, weight-unit and
 * location-style combo boxes, then calls AddDataGridViewRow. That call rebuilds the grid from the
 * selected route's PathGuide and recomputes m_sumWeight and m_sumDistance. Those totals drive the
 * playback step, the settings dialog and the HTML header, so the grid has to be built before Play,
 * Setting or Save are used. Handlers chained from the network analyst manager down to the active
 * form, net layer and net instance clear Result and load it again whenever one of them changes.
 * The highlight and the moving point live in the map's tracking layer under the tags "Geometry"
 * and "movingPoint" and are found again by those tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using DataGridViewBoolColumn = System.Windows.Forms.DataGridViewCheckBoxColumn;
using DataGridViewLinkColumn = System.Windows.Forms.DataGridViewLinkColumn;
using DataGridViewSelectionMode = System.Windows.Forms.DataGridViewSelectionMode;
using DataGridViewCellEventHandler = System.Windows.Forms.DataGridViewCellEventHandler;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    public partial class _ControlPathGuide : UIUserControl
    {
        /// <summary>
        /// How a selected grid row is shown on the map. OnlyHighLight only draws the red highlight,
        /// CenterScreen also recenters the map on it, and FullScreen zooms to its bounds, or only
        /// centers when it is a point. Values are stored as ComboBoxItem.Data in the location-style
        /// combo box, in this order.
        /// </summary>
        internal enum _LocationStyle
        {
            OnlyHighLight,
            CenterScreen,
            FullScreen
        }

        /// <summary>
        /// Unit name used in the distance column header and in stop navigation texts.
        /// AddDataGridViewRow sets it from the dataset's coordinate system on every rebuild.
        /// </summary>
        private string m_distanceUnit = string.Empty;
        /// <summary>
        /// Weight unit appended to edge weights and used in the weight column header. It falls back
        /// to the generic weight-unit resource when the weight combo box text is empty.
        /// </summary>
        private string m_weightUnit = string.Empty;

        /// <summary>
        /// Wires the control to the shared network analyst manager and to its own combo boxes and
        /// grid. Removing the ActiveNetFormChanged handler before adding it means this instance is
        /// attached to the manager's event only once.
        /// </summary>
        public _ControlPathGuide()
        {
            InitializeComponent();
            InitializeResources();
            // m_networkAnalyst has to be assigned before the subscriptions below, because they
            // dereference it.
            this.m_networkAnalyst = NetworkAnalyst.NetworkAnalystManager;

            // The weight combo box is not a drop-down list, so its text can also be typed.
            // TextChanged then rebuilds the grid with the typed unit label. SelectedIndexChanged
            // for the same box is wired in InitializeComponent.
            this.m_toolStripComboBoxWeight.TextChanged += new EventHandler(m_toolStripComboBoxWeight_TextChanged);
            this.m_networkAnalyst.ActiveNetFormChanged -= new NetworkAnalyst.ActiveNetFormChangedEventHandler(m_networkAnalyst_ActiveNetFormChanged);
            this.m_networkAnalyst.ActiveNetFormChanged += new NetworkAnalyst.ActiveNetFormChangedEventHandler(m_networkAnalyst_ActiveNetFormChanged);
            // Selecting a single row highlights its geometry on the active net form's map.
            this.m_dataGridViewResultShow.SelectionChanged += new EventHandler(m_dataGridViewResultShow_SelectionChanged);
            this.m_toolStripComboBoxLocationStyles.SelectedIndexChanged += new EventHandler(m_toolStripComboBoxLocationStyles_SelectedIndexChanged);
        }

        /// <summary>
        /// Reapplies a newly chosen location style to the currently selected row by replaying the
        /// selection handler. That handler reads neither of its arguments, so null is passed for
        /// both.
        /// </summary>
        private void m_toolStripComboBoxLocationStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_dataGridViewResultShow_SelectionChanged(null,null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the grid for the selected route so that the weight header and the edge texts
        /// pick up the new unit label. It is skipped while m_isInitialize is set, that is while
        /// Result is filling the combo boxes or after a null Result.
        /// </summary>
        private void m_toolStripComboBoxWeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitialize)
                {
                    // The route's NetRoute.ID is the index passed to AddDataGridViewRow. That
                    // method uses it to pick the PathGuide.
                    int index = ((NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.SelectedItem).Data).ID;
                    this.AddDataGridViewRow(index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Highlights the selected row on the map of the manager's active form. Nothing happens
        /// when zero or several rows are selected. The row Tag holds a GeoPoint for the departure
        /// and stop rows, or the guide line for edge rows, as set in AddDataGridViewRow.
        /// </summary>
        void m_dataGridViewResultShow_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewResultShow.SelectedRows.Count == 1)
                {
                    DataGridViewRow row = this.m_dataGridViewResultShow.SelectedRows[0];
                    if (m_networkAnalyst.ActiveForm != null)
                    {
                        IFormMap formMap = m_networkAnalyst.ActiveForm as IFormMap;
                        // The previous highlight is removed by its tag before the new one is
                        // added, so the tracking layer holds a single "Geometry" object at a time.
                        int index = formMap.MapControl.Map.TrackingLayer.IndexOf("Geometry");
                        formMap.MapControl.Map.TrackingLayer.Remove(index);
                        SuperMap.Data.Geometry geometry = row.Tag as SuperMap.Data.Geometry;
                        if (geometry != null)
                        {
                            // A new red style is assigned on every selection. It overwrites
                            // whatever style the row geometry carried.
                            SuperMap.Data.GeoStyle geoStyle = new SuperMap.Data.GeoStyle();
                            geoStyle.LineColor = Color.Red;
                            geoStyle.FillBackColor = Color.Red;
                            geoStyle.LineWidth = 1;
                            geometry.Style = geoStyle;
                            formMap.MapControl.Map.TrackingLayer.Add(geometry, "Geometry");
                            // OnlyHighLight has no case, so with that style the view stays where
                            // it is and only the highlight is drawn.
                            switch ((_LocationStyle)(((ComboBoxItem)this.m_toolStripComboBoxLocationStyles.SelectedItem).Data))
                            {
                                case _LocationStyle.FullScreen:
                                    if (geometry.Type == SuperMap.Data.GeometryType.GeoPoint)
                                    {
                                        formMap.MapControl.Map.Center = geometry.InnerPoint;
                                    }
                                    else
                                    {
                                        // Before zooming to a line's bounds, the current scale is
                                        // saved so that a later CenterScreen selection can restore
                                        // it. Example: at scale 1/5000, FullScreen on an edge row
                                        // saves 1/5000 and zooms to the edge; the next
                                        // CenterScreen selection centers the map, sets the scale
                                        // back to 1/5000 and resets m_scale to 0.
                                        this.m_scale = formMap.MapControl.Map.Scale;
                                        formMap.MapControl.Map.ViewBounds = geometry.Bounds;
                                    }
                                    break;
                                case _LocationStyle.CenterScreen:
                                    formMap.MapControl.Map.Center = geometry.InnerPoint;
                                    // An m_scale of 0 means no scale was saved, so CenterScreen
                                    // keeps the current scale.
                                    if (this.m_scale != 0.0)
                                    {
                                        formMap.MapControl.Map.Scale = this.m_scale;
                                        this.m_scale = 0.0;
                                    }
                                    break;
                            }
                            // A full map refresh is needed because the center or the view bounds
                            // may have changed, not only the tracking layer.
                            formMap.MapControl.Map.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Net instance that supplies the route list, the layer caption and name for exports, and
        /// the coordinate system for distance units. The property is write-only and is set by the
        /// form, layer and instance change handlers.
        /// </summary>
        NetInstance m_instance;
        internal NetInstance Instance
        {
            set
            {
                this.m_instance = value;
            }
        }

        SuperMap.Analyst.NetworkAnalyst.TransportationAnalystResult m_result;
        /// <summary>
        /// The analysis result shown by the control. Setting it rebuilds the whole control; setting
        /// null, or a result without path guides, clears and disables it through
        /// CheckToolStripEnabled.
        /// </summary>
        public SuperMap.Analyst.NetworkAnalyst.TransportationAnalystResult Result
        {
            get
            {
                return this.m_result;
            }
            set
            {
                this.m_result = value;
                // m_isInitialize stays true while the combo boxes are filled, so the handlers they
                // fire do not rebuild the grid. With a null or empty result it stays true
                // afterwards, and AddDataGridViewRow does nothing until a result with guides
                // arrives.
                this.m_isInitialize = true;
                if (this.m_result != null && this.m_result.PathGuides.Length > 0)
                {
                    this.m_toolStrip.Enabled = true;
                    // Weight units are filled only when the list is empty, so the user's chosen
                    // unit text survives the next result. CheckToolStripEnabled empties the list
                    // when there is nothing to show, which makes the next result refill it.
                    if (this.m_toolStripComboBoxWeight.Items == null || this.m_toolStripComboBoxWeight.Items.Count <= 0)
                    {
                        this.InitializeComboboxWeights();
                    }
                    // Selecting the first route inside InitializeComboboxRoutes fires the routes
                    // handler. While m_isInitialize is set, that handler's grid rebuild does
                    // nothing and only the playback reset runs.
                    this.InitializeComboboxLocationStyles();
                    this.InitializeComboboxRoutes();
                    // Stops playback left over from the previous result and puts the Play button
                    // back.
                    this.InitializePlaySetting();

                    // The flag is cleared here so that this explicit call, and later user changes,
                    // can build the grid.
                    this.m_isInitialize = false;
                    if (this.m_toolStripComboBoxRoutes.SelectedItem != null)
                    {
                        int index = ((NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.SelectedItem).Data).ID;
                        this.AddDataGridViewRow(index);
                    } 
                    // Default playback step is 1/200 of the route's total edge length, taken from
                    // the m_sumDistance just computed by AddDataGridViewRow. Example: a total of
                    // 4000 gives 20 per tick, about 200 ticks, roughly 5 seconds at 25 ms a tick.
                    // It is set only while the step is still 0, so a value from the settings
                    // dialog or an earlier route is kept.
                    if (this.m_distanceInterval == 0)
                    {
                        this.m_distanceInterval = (this.m_sumDistance * 1) / 200;
                    }
                    // Default moving-point style is a red 5 by 5 marker. Once a style exists it is
                    // kept for later results.
                    if (this.m_style == null)
                    {
                        this.m_style = new SuperMap.Data.GeoStyle()
                        {
                            FillForeColor = System.Drawing.Color.Red,
                            LineColor = System.Drawing.Color.Red,
                            MarkerSize = new SuperMap.Data.Size2D(5, 5)
                        };
                    }
                    // Detaching before attaching keeps a single CellClick subscription however
                    // often Result is assigned.
                    m_dataGridViewResultShow.CellClick -= new DataGridViewCellEventHandler(m_dataGridViewResultShow_CellClick);
                    m_dataGridViewResultShow.CellClick += new DataGridViewCellEventHandler(m_dataGridViewResultShow_CellClick);
                }
                // Clears the combo boxes and grid and disables the tool strip when there is no
                // result, no guide or no route.
                CheckToolStripEnabled();
            }
        }

        /// <summary>
        /// Runs when another net form becomes active. It clears the current instance and result,
        /// subscribes to the form's active-layer changes, and loads the result of the form's active
        /// instance if that instance has one.
        /// </summary>
        private void m_networkAnalyst_ActiveNetFormChanged(object sender, NetworkAnalyst.ActiveNetFormChangedEventArgs e)
        {
            try
            {
                // Clearing Result first empties the grid and combo boxes through
                // CheckToolStripEnabled, so a form without a result shows nothing from the
                // previous form.
                this.Instance = null;
                this.Result = null;
                // NetForms is indexed by the activated form taken from the event arguments.
                if (m_networkAnalyst.NetForms != null && m_networkAnalyst.NetForms.Count > 0 && m_networkAnalyst.NetForms[e.ActivedForm] != null)
                {
                    m_networkAnalyst.NetForms[e.ActivedForm].ActiveNetLayerChanged -= new NetForm.ActiveNetLayerChangedHandler(_ControlPathGuide_ActiveNetLayerChanged);
                    m_networkAnalyst.NetForms[e.ActivedForm].ActiveNetLayerChanged += new NetForm.ActiveNetLayerChangedHandler(_ControlPathGuide_ActiveNetLayerChanged);
                    if (m_networkAnalyst.NetForms[e.ActivedForm].ActiveNetLayer != null && m_networkAnalyst.NetForms[e.ActivedForm].ActiveNetLayer.ActiveNetInstance != null)
                    {
                        this.Instance = m_networkAnalyst.NetForms[e.ActivedForm].ActiveNetLayer.ActiveNetInstance;
                        if (this.m_instance.Result.TransportationAnalystResult != null)
                        {
                            this.Result = this.m_instance.Result.TransportationAnalystResult;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The same reset and reload one level down, for a change of the active net layer inside
        /// the form. It also subscribes to that layer's active-instance changes.
        /// </summary>
        void _ControlPathGuide_ActiveNetLayerChanged(object sender, NetForm.ActiveNetLayerChangedEventArgs e)
        {
            this.Instance = null;
            this.Result = null;
            if (e.ActivedNetLayer != null)
            {
                e.ActivedNetLayer.ActiveNetInstanceChanged -= new NetLayer.ActiveNetInstanceChangedHandler(ActivedNetLayer_ActiveNetInstanceChanged);
                e.ActivedNetLayer.ActiveNetInstanceChanged += new NetLayer.ActiveNetInstanceChangedHandler(ActivedNetLayer_ActiveNetInstanceChanged);
                if (e.ActivedNetLayer.ActiveNetInstance != null)
                {
                    this.Instance = e.ActivedNetLayer.ActiveNetInstance;
                    if (this.m_instance.Result.TransportationAnalystResult != null)
                    {
                        this.Result = this.m_instance.Result.TransportationAnalystResult;
                    }
                }
            }
        }

        /// <summary>
        /// Third level of the chain: a change of the layer's active instance. Only this handler
        /// attaches ElementRemoved and ElementCaptionChanged, which keep the route list in step
        /// with the instance. When no instance is active, the highlight and the moving point are
        /// removed from the active map.
        /// </summary>
        void ActivedNetLayer_ActiveNetInstanceChanged(object sender, NetLayer.ActiveNetInstanceChangedEventArgs e)
        {
            try
            {
                this.Instance = null;
                this.Result = null;
                if (e.ActivedNetInstance != null)
                {
                    this.Instance = e.ActivedNetInstance;
                    this.m_instance.ElementRemoved -= new NetInstance.ElementRemovedHandler(m_instance_ElementRemoved);
                    this.m_instance.ElementRemoved += new NetInstance.ElementRemovedHandler(m_instance_ElementRemoved);
                    this.m_instance.ElementCaptionChanged -= new NetInstance.ElementCaptionChangedHandler(m_instance_ElementCaptionChanged);
                    this.m_instance.ElementCaptionChanged += new NetInstance.ElementCaptionChangedHandler(m_instance_ElementCaptionChanged);
                    if (this.m_instance.Result.TransportationAnalystResult != null)
                    {
                        this.Result = this.m_instance.Result.TransportationAnalystResult;
                    }
                }
                else
                {
                    if (m_networkAnalyst.ActiveForm != null)
                    {
                        IFormMap formMap = m_networkAnalyst.ActiveForm as IFormMap;
                        this.RemoveGeometryByTag(formMap.MapControl.Map, "Geometry");
                        this.RemoveGeometryByTag(formMap.MapControl.Map, "movingPoint");
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When a result route is renamed, its combo box item is replaced by a new ComboBoxItem
        /// with the same NetRoute and the new caption, so the displayed text changes. The search
        /// stops at the first match.
        /// </summary>
        void m_instance_ElementCaptionChanged(object sender, NetInstance.ElementCaptionChangedEventArgs e)
        {
            try
            {
                if (e.Element.ElementType == ElementType.ResultRoute)
                {
                    for (int i = 0; i < this.m_toolStripComboBoxRoutes.Items.Count; i++)
                    {
                        NetRoute netRoute = (NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.Items[i]).Data;
                        if (netRoute.ResultElement == e.Element)
                        {
                            this.m_toolStripComboBoxRoutes.Items[i] = new ComboBoxItem()
                            {
                                Data = netRoute,
                                Name = e.Element.Caption
                            };
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When a result route element is removed, its item is dropped from the route combo box.
        /// Afterwards CheckToolStripEnabled clears everything if no routes remain.
        /// </summary>
        void m_instance_ElementRemoved(object sender, ElementRemovedEventArgs e)
        {
            if (e.ChildElement.ElementType == ElementType.ResultRoute)
            {
                for (int i = 0; i < this.m_toolStripComboBoxRoutes.Items.Count; i++)
                {
                    NetElement netElement = ((NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.Items[i]).Data).ResultElement;
                    if (netElement == e.ChildElement)
                    {
                        // If the removed route is selected, the selection first moves to the next
                        // item, or to the previous item when it is the last one. The routes
                        // handler therefore rebuilds the grid for a neighbouring route. Example:
                        // with three routes and the second selected, the third becomes selected
                        // before the second is removed. A sole route keeps its selection until it
                        // is removed.
                        if (this.m_toolStripComboBoxRoutes.SelectedIndex == i)
                        {
                            if (i != this.m_toolStripComboBoxRoutes.Items.Count - 1)
                            {
                                this.m_toolStripComboBoxRoutes.SelectedIndex = i + 1;
                            }
                            else if (i != 0)
                            {
                                this.m_toolStripComboBoxRoutes.SelectedIndex = i - 1;
                            }
                        }
                        this.m_toolStripComboBoxRoutes.Items.RemoveAt(i);
                    }
                }
            }
            CheckToolStripEnabled();
            // This runs for every removed element, not only routes: the highlight and the moving
            // point are cleared from the active map.
            if (m_networkAnalyst.ActiveForm != null)
            {
                IFormMap formMap = m_networkAnalyst.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    this.RemoveGeometryByTag(formMap.MapControl.Map, "Geometry");
                    this.RemoveGeometryByTag(formMap.MapControl.Map, "movingPoint");
                    formMap.MapControl.Map.Refresh();
                }
            }
        }

        #region 事件
        /// <summary>
        /// Picking a unit from the list rebuilds the grid for the selected route with the new unit
        /// label. It uses the same m_isInitialize guard as the TextChanged handler.
        /// </summary>
        private void m_toolStripComboBoxWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitialize)
            {
                int index = ((NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.SelectedItem).Data).ID;
                this.AddDataGridViewRow(index);
            }
        }

        /// <summary>
        /// The selected route's NetRoute.ID indexes m_result.PathGuides here and m_result.Routes
        /// during playback. Switching routes also resets playback to the start. A SelectedIndex of
        /// -1 empties the grid and disables the tool strip.
        /// </summary>
        private void m_toolStripComboBoxRoutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_toolStripComboBoxRoutes.SelectedIndex != -1)
            {
                int index = ((NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.SelectedItem).Data).ID;
                this.AddDataGridViewRow(index);
                InitializePlaySetting();
            }
            else
            {
                this.m_dataGridViewResultShow.Rows.Clear();
                this.m_toolStrip.Enabled = false;
            }
        }

        /// <summary>
        /// Clicking the Location link cell highlights that row's geometry on the map of
        /// Application.ActiveForm. Unlike the selection handler, FullScreen does not save the
        /// scale, CenterScreen centers on the bounds center rather than the inner point, and only
        /// the tracking layer is refreshed.
        /// </summary>
        private void m_dataGridViewResultShow_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.m_columnLocation.Index)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    int index = formMap.MapControl.Map.TrackingLayer.IndexOf("Geometry");
                    formMap.MapControl.Map.TrackingLayer.Remove(index);
                    SuperMap.Data.Geometry geometry = this.m_dataGridViewResultShow.Rows[e.RowIndex].Tag as SuperMap.Data.Geometry;
                    SuperMap.Data.GeoStyle gs = new SuperMap.Data.GeoStyle();
                    gs.LineColor = Color.Red;
                    gs.FillBackColor = Color.Red;
                    gs.LineWidth = 1;
                    geometry.Style = gs;
                    formMap.MapControl.Map.TrackingLayer.Add(geometry, "Geometry");
                    switch ((_LocationStyle)(((ComboBoxItem)this.m_toolStripComboBoxLocationStyles.SelectedItem).Data))
                    {
                        case _LocationStyle.FullScreen:
                            if (geometry.Type == SuperMap.Data.GeometryType.GeoPoint)
                            {
                                formMap.MapControl.Map.Center = geometry.InnerPoint;
                            }
                            else
                            {
                                formMap.MapControl.Map.ViewBounds = geometry.Bounds;
                            }
                            break;
                        case _LocationStyle.CenterScreen:
                            formMap.MapControl.Map.Center = geometry.Bounds.Center;
                            break;
                    }
                    formMap.MapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加播放控件
        /// </summary>
        double m_lineLength;
        /// <summary>
        /// Point that is moved along the route during playback. It is created on the first Play and
        /// reused; each tick rewrites its X, Y and style.
        /// </summary>
        SuperMap.Data.GeoPoint m_movingPoint;
        /// <summary>
        /// Playback timer. It is created on Play and discarded by InitializePlaySetting, which also
        /// resets the travelled distance m_lineLength to 0.
        /// </summary>
        System.Windows.Forms.Timer m_movingTimer;
        /// <summary>
        /// The button's tooltip text serves as the play/pause state. Play starts or resumes the
        /// timer; Pause stops it but keeps m_lineLength, so the next Play resumes at the same
        /// point. Without a result the button switches to Pause, but no timer is started.
        /// </summary>
        private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Play)
                {
                    this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Pause;
                    this.m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.NetworkAnalystResources.Image_Pause2D;
                    if (this.m_result != null)
                    {
                        // The Tick handler is attached only when the timer is created, so resuming
                        // does not add a second handler.
                        if (this.m_movingTimer == null)
                        {
                            this.m_movingTimer = new System.Windows.Forms.Timer();
                            if (this.m_movingPoint == null)
                            {
                                this.m_movingPoint = new SuperMap.Data.GeoPoint();
                            }
                            this.m_movingTimer.Tick += new EventHandler(this.m_movingTimer_Tick);
                        }
                        this.m_movingTimer.Start();
                    }
                }
                else if (this.m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Pause)
                {
                    this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                    this.m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.NetworkAnalystResources.Image_Play2D;
                    this.m_movingTimer.Stop();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Advances the moving point by m_distanceInterval along the selected route's GeoLineM on
        /// each tick. Once the travelled length reaches the line length, the timer stops, the
        /// length resets to 0 and the button shows Play again. Example: with line length 100 and
        /// step 30, the point is placed at 30, 60, 90 and 120, and the tick after 120 stops
        /// playback.
        /// </summary>
        private void m_movingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.m_movingPoint != null)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    int index = ((NetRoute)((ComboBoxItem)this.m_toolStripComboBoxRoutes.SelectedItem).Data).ID;
                    SuperMap.Data.GeoLineM line = this.m_result.Routes[index];
                    if (this.m_lineLength >= line.Length)
                    {
                        this.m_movingTimer.Stop();
                        this.m_lineLength = 0;
                        this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                        this.m_toolStripButtonPlay.Image = SuperMap.Desktop.Properties.NetworkAnalystResources.Image_Play2D;
                    }
                    else
                    {
                        // The interval is set to 25 ms on every moving tick; the first tick after
                        // a timer is created uses the timer's default interval.
                        this.m_movingTimer.Interval = 25;
                        // A step longer than the whole line is clamped to the line length, so a
                        // short route finishes in one step. The lowered step stays in effect for
                        // later routes until the settings dialog sets a new one.
                        if (this.m_distanceInterval > line.Length)
                        {
                            this.m_distanceInterval = line.Length;
                        }
                        this.m_lineLength += this.m_distanceInterval;
                        // While the user pans with the left or middle button held, the point is
                        // not redrawn, but the distance still advances.
                        if (!((formMap.MapControl.Action == SuperMap.UI.Action.Pan || formMap.MapControl.Action == SuperMap.UI.Action.Pan2) && (Control.MouseButtons == System.Windows.Forms.MouseButtons.Left || Control.MouseButtons == System.Windows.Forms.MouseButtons.Middle)))//地图中有移动的行为时 移动点不刷新
                        {
                            int tempIndex = formMap.MapControl.Map.TrackingLayer.IndexOf("movingPoint");
                            formMap.MapControl.Map.TrackingLayer.Remove(tempIndex);
                            // The point is placed by distance along the line measure. The same
                            // GeoPoint is removed by its tag and added again, so the tracking
                            // layer shows its new position.
                            SuperMap.Data.Point2D tempPoint = line.FindPointOnLineByDistance(this.m_lineLength);
                            this.m_movingPoint.X = tempPoint.X;
                            this.m_movingPoint.Y = tempPoint.Y;
                            this.m_movingPoint.Style = this.m_style;
                            formMap.MapControl.Map.TrackingLayer.Add(this.m_movingPoint, "movingPoint");
                            formMap.MapControl.Map.RefreshTrackingLayer();
                            // The map is recentered on the point when the point leaves the current
                            // view, so it stays visible during playback.
                            if (!formMap.MapControl.Map.ViewBounds.Contains(tempPoint))
                            {
                                formMap.MapControl.Map.Center = tempPoint;
                                formMap.MapControl.Map.Refresh();
                            }
                        }
                        else 
                        {
                            // While panning, only the final step is drawn: when the end is
                            // reached, a new GeoPoint at that distance replaces the moving point
                            // so it shows at the route end.
                            if (this.m_lineLength >= line.Length)
                            {
                                RemoveGeometryByTag(formMap.MapControl.Map, "movingPoint");
                                SuperMap.Data.Point2D tempPoint = line.FindPointOnLineByDistance(this.m_lineLength);
                                this.m_movingPoint = new SuperMap.Data.GeoPoint(tempPoint.X, tempPoint.Y);
                                this.m_movingPoint.Style = this.m_style;
                                formMap.MapControl.Map.TrackingLayer.Add(this.m_movingPoint, "movingPoint");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A control loaded before any result is assigned starts with an empty grid and a disabled
        /// tool strip.
        /// </summary>
        private void _ControlResultShow_Load(object sender, System.EventArgs e)
        {
            if (this.m_result == null)
            {
                this.m_toolStrip.Enabled = false;
                this.m_dataGridViewResultShow.Rows.Clear();
            }
        }
        
        /// <summary>
        /// 保存行驶路线结果图为Html
        /// </summary>
        private void m_toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the current grid into a new folder under the one the user picks. The
                // folder and the HTML file are named after the layer caption followed by the
                // instance name. GetAvaliableFolderName adds a numeric suffix when that folder
                // already exists.
                FolderBrowserDialog folderSave = new FolderBrowserDialog();
                folderSave.ShowNewFolderButton = true;
                if (folderSave.ShowDialog() == DialogResult.OK)
                {
                    string publishName = this.m_instance.NetLayer.Layer.Caption + this.m_instance.Name;
                    string folderNameTemp = folderSave.SelectedPath + @"\" + publishName;
                    string folderName = GetAvaliableFolderName(folderNameTemp);
                    Directory.CreateDirectory(folderName);
                    //发布成Html
                    string fileName = folderName + @"\" + publishName + ".html";
                    PathGuideConvertToHtml(fileName, folderName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends _1, _2 and so on to the base path until the result names no existing directory.
        /// Example: with "out\routeA" and "out\routeA_1" present it returns "out\routeA_2". If the
        /// existence check throws, the last candidate tried is returned.
        /// </summary>
        private string GetAvaliableFolderName(string folderName)
        {
            string result = folderName;
            int index = 1;
            try
            {
                while (Directory.Exists(result))
                {
                    // Each suffix is appended to the original name, not to the previous candidate,
                    // so candidates never look like base_1_2.
                    result = folderName + @"_" + index;
                    index++;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion
        #region 播放设置相关

        /// <summary>
        /// 播放点的样式
        /// </summary>
        private void m_toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is created once per grid build and seeded with the total weight, the
                // current style and the unit label. AddDataGridViewRow sets m_settingForm to null,
                // so the next opening after a rebuild uses the new totals.
                if (this.m_settingForm == null)
                {
                    this.m_settingForm = new _FormPathGuidePlayStyleSetting(this.m_sumWeight, this.m_style, string.IsNullOrEmpty(this.m_toolStripComboBoxWeight.Text) ? NetworkAnalystResources.String_WeightUnit : this.m_toolStripComboBoxWeight.Text);
                }
                DialogResult result = this.m_settingForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The step is derived from the dialog's SumTime: total distance divided by
                    // SumTime times 20. Example: m_sumDistance 6000 and SumTime 10 give 6000 / (10
                    // * 20) = 30 per tick, which is 200 ticks, or 5 seconds at 25 ms a tick.
                    this.m_distanceInterval = (this.m_sumDistance * 1) / (this.m_settingForm.SumTime * 20);
                    //移动的图标也要进行更新
                    this.m_style = this.m_settingForm.Style;
                    // The map is taken from the instance's own net form, not from the
                    // application's active form.
                    IFormMap formMap = this.m_instance.NetLayer.NetForm.Form as IFormMap;
                    int index = formMap.MapControl.Map.TrackingLayer.IndexOf("movingPoint");
                    // A moving point already on the map is re-added with the new style, so the
                    // change shows without waiting for a tick.
                    if (index != -1)
                    {
                        SuperMap.Data.Geometry geo = formMap.MapControl.Map.TrackingLayer.Get(index);
                        geo.Style = this.m_style;
                        formMap.MapControl.Map.TrackingLayer.Remove(index);
                        formMap.MapControl.Map.TrackingLayer.Add(geo, "movingPoint");
                        formMap.MapControl.Map.RefreshTrackingLayer();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder texts, tooltips and images with localized
                // resources. The column headers set here are overwritten with unit-specific texts
                // after each grid rebuild.
                this.m_toolStripLabelRoute.Text = NetworkAnalystResources.String_Label_Route;
                this.m_toolStripLabelWeight.Text = NetworkAnalystResources.String_Label_Weight;
                this.m_toolStripLabelLocationStyle.Text = NetworkAnalystResources.String_Label_LocationStyle;
                this.m_toolStripButtonSave.ToolTipText = CoreResources.String_Save;
                this.m_toolStripButtonSave.Image = NetworkAnalystResources.Image_Save;
                this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                this.m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play2D;
                this.m_toolStripButtonSetting.ToolTipText = Resources.String_GroupBox_Setting;
                this.m_toolStripButtonSetting.Image = Resources.Image_ToolButton_Setting;


                this.m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
                this.m_columnNavigation.HeaderText = NetworkAnalystResources.String_Column_Navigation;
                this.m_columnWeight.HeaderText = NetworkAnalystResources.String_ColumnWeight;
                this.m_columnDistance.HeaderText = NetworkAnalystResources.String_ColumnDistance;
                this.m_columnLocation.HeaderText = NetworkAnalystResources.String_Column_Location;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化阻抗的 Combobox
        /// </summary>
        private void InitializeComboboxWeights()
        {
            try
            {
                // Fixed list of length, angle and time unit names. The chosen text is only a label
                // appended to weights and headers; no conversion of values is applied.
                this.m_toolStripComboBoxWeight.Items.Clear();
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Meter);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Kilometer);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Decimeter);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Centimeter);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Millimeter);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_AngleUnit_Degree);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Yard);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Inch);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Foot);
                this.m_toolStripComboBoxWeight.Items.Add(Resources.String_DistanceUnit_Mile);
                this.m_toolStripComboBoxWeight.Items.Add(CoreResources.String_Time_Hours);
                this.m_toolStripComboBoxWeight.Items.Add(CoreResources.String_Time_Minutes);
                this.m_toolStripComboBoxWeight.Items.Add(CoreResources.String_Time_Seconds);

                // No unit is selected, so the text is empty and AddDataGridViewRow uses the
                // generic weight-unit resource.
                this.m_toolStripComboBoxWeight.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化路由的 Combobox
        /// </summary>
        private void InitializeComboboxRoutes()
        {
            try
            {
                // Routes come from the first ResultRoot element with a negative ID among the
                // instance's elements. Each ResultRoute child becomes a NetRoute numbered by its
                // position among all children of that root, so non-route children still count
                // toward the numbering.
                this.m_toolStripComboBoxRoutes.Items.Clear();
                foreach (NetElement netElement in this.m_instance.NetElements)
                {
                    if (netElement.ElementType == ElementType.ResultRoot && netElement.ID < 0)
                    {
                        for (int i = 0; i < netElement.NetElements.Count; i++)
                        {
                            if (netElement.NetElements[i].ElementType == ElementType.ResultRoute)
                            {
                                NetRoute netRoute = new NetRoute(netElement.NetElements[i], i);
                                this.m_toolStripComboBoxRoutes.Items.Add(
                                new ComboBoxItem()
                                {
                                    Data = netRoute,
                                    Name = netRoute.ResultElement.Caption
                                });
                            }
                        }
                        // Only the first matching root is read.
                        break;
                    }
                }
                if (this.m_toolStripComboBoxRoutes.Items.Count > 0)
                {
                    // Selecting the first route fires the routes handler, which rebuilds the grid
                    // only if m_isInitialize is false.
                    this.m_toolStripComboBoxRoutes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeComboboxLocationStyles()
        {
            try
            {
                // Items follow the enum order, and index 0, OnlyHighLight, is the default, so
                // selecting a row only highlights it until the user picks another style.
                this.m_toolStripComboBoxLocationStyles.Items.Clear();

                this.m_toolStripComboBoxLocationStyles.Items.Add(
                    new ComboBoxItem()
                    {
                        Data = _LocationStyle.OnlyHighLight,
                        Name = NetworkAnalystResources.String_LocationStyle_OnlyHighLight
                    });

                this.m_toolStripComboBoxLocationStyles.Items.Add(
                    new ComboBoxItem()
                    {
                        Data = _LocationStyle.CenterScreen,
                        Name = NetworkAnalystResources.String_LocationStyle_CenterScreen
                    });

                this.m_toolStripComboBoxLocationStyles.Items.Add(
                    new ComboBoxItem()
                    {
                        Data = _LocationStyle.FullScreen,
                        Name = NetworkAnalystResources.String_LocationStyle_FullScreen
                    });

                this.m_toolStripComboBoxLocationStyles.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void InitializePlaySetting()
        {
            try
            {
                //初始化之前把上一个点清除
                if (this.m_movingTimer != null)
                {
                    // Dropping the timer makes the next Play create a new one, and resetting
                    // m_lineLength restarts the point from the beginning of the route.
                    this.m_movingTimer.Stop();
                    this.m_movingTimer = null;
                    this.m_lineLength = 0;
                }
                this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
                this.m_toolStripButtonPlay.Image =  NetworkAnalystResources.Image_Play2D;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps a side type to its localized word; any other value gives an empty string.
        /// </summary>
        private string GetSideType(SideType type)
        {
            string result = string.Empty;
            switch (type)
            {
                case SideType.Left:
                    result = NetworkAnalystResources.String_SideType_Left;
                    break;
                case SideType.Right:
                    result = NetworkAnalystResources.String_SideType_Right;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps a turn type to its localized word. Values other than Ahead, Back, Left and Right,
        /// such as None or End, give an empty string.
        /// </summary>
        private string GetTurnType(TurnType type)
        {
            string result = string.Empty;
            switch (type)
            {
                case TurnType.Ahead:
                    result = NetworkAnalystResources.String_TurnType_Ahead;
                    break;
                case TurnType.Back:
                    result = NetworkAnalystResources.String_TurnType_Back;
                    break;
                case TurnType.Left:
                    result = NetworkAnalystResources.String_TurnType_Left;
                    break;
                case TurnType.Right:
                    result = NetworkAnalystResources.String_TurnType_Right;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the grid for the PathGuide at index. Row one is the departure, from the first
        /// guide item. Later rows come from stop items with Index != -1 and from edge items with ID
        /// != -1; other items produce no row. Edge rows add their weight and length to m_sumWeight
        /// and m_sumDistance, which are reset here, so the totals always describe the route on
        /// screen.
        /// </summary>
        private void AddDataGridViewRow(int index)
        {
            try
            {
                if (!this.m_isInitialize)
                {
                    if (string.IsNullOrEmpty(this.m_toolStripComboBoxWeight.Text))
                    {
                        this.m_weightUnit = NetworkAnalystResources.String_WeightUnit;
                    }
                    else
                    {
                        this.m_weightUnit = this.m_toolStripComboBoxWeight.Text;
                    }

                    SuperMap.Data.Unit unit = SuperMap.Data.Unit.Meter;
                    // Distances are labelled in meters, except for non-earth coordinate systems,
                    // where the dataset's own coordinate unit is used.
                    if (m_instance.NetLayer.Layer.Dataset.PrjCoordSys.Type == SuperMap.Data.PrjCoordSysType.NonEarth)
                    {
                        unit = m_instance.NetLayer.Layer.Dataset.PrjCoordSys.CoordUnit;
                    }

                    m_distanceUnit = CommonToolkit.UnitWrap.GetDistanceUnitName(unit);

                    // Stop counter, starting at 1 for the departure, so the first intermediate
                    // stop is labelled 2.
                    int pointTempNumber = 1;
                    this.m_dataGridViewResultShow.Rows.Clear();
                    this.m_sumWeight = 0; 
                    this.m_sumDistance = 0;
                    
                    if (this.m_result.PathGuides != null && this.m_result.PathGuides.Length > 0)
                    {
                        
                        SuperMap.Analyst.NetworkAnalyst.PathGuide pathGuide = this.m_result.PathGuides[index];
                        this.m_dataGridViewResultShow.Rows.Add();
                        DataGridViewRow row = this.m_dataGridViewResultShow.Rows[0];
                        // The index cell holds the 1-based row number, read from the row count
                        // right after the row is added.
                        row.Cells[this.m_columnIndex.Index].Value = m_dataGridViewResultShow.RowCount;
                        row.Cells[this.m_columnNavigation.Index].Value = NetworkAnalystResources.String_SetOutFormStrat;
                        SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell cellNumber = row.Cells[this.m_columnWeight.Index] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                        cellNumber.DecimalDigits = GlobalParameters.DecimalPlaces;
                        cellNumber.Value = pathGuide[0].Weight;
                        row.Cells[this.m_columnDistance.Index].Value = 0;
                        row.Cells[this.m_columnLocation.Index].Value = NetworkAnalystResources.String_Browse;
                        // The departure and stop rows are tagged with a GeoPoint at the item's
                        // bounds center; highlighting and the HTML export use that tag.
                        row.Tag = new SuperMap.Data.GeoPoint(pathGuide[0].Bounds.Center.X, pathGuide[0].Bounds.Center.Y);

                        //起点与点之间的点都作为停靠点
                        for (int i = 1; i < pathGuide.Count; i++)
                        {
                            SuperMap.Analyst.NetworkAnalyst.PathGuideItem tempPathGuideItem = pathGuide[i];
                            string navigationText = string.Empty;
                            // Stops are numbered in guide order. An edge item whose ID is -1
                            // produces no row.
                            if (tempPathGuideItem.IsStop && tempPathGuideItem.Index != -1)
                            {
                                pointTempNumber += 1;
                                string pointFormatOne = NetworkAnalystResources.String_PointFormatOne;
                                string pointFormatTwo = NetworkAnalystResources.String_PointFormatTwo;
                                string pointFormatThree = NetworkAnalystResources.String_PointFormatThree;
                                // Intermediate stops on the left or right use format two, with
                                // number, side and distance rounded to 1 decimal plus the distance
                                // unit. Other intermediate stops use format one, with only the
                                // number.
                                if (i != pathGuide.Count - 1)//当点刚好是最后一个点：1.终点  2.在弧段匹配方式为后沿（此时最后两个点时路由点）
                                {
                                    if (tempPathGuideItem.SideType == SideType.Right || tempPathGuideItem.SideType == SideType.Left)
                                    {
                                        navigationText = string.Format(pointFormatTwo, pointTempNumber.ToString(), GetSideType(tempPathGuideItem.SideType), Math.Round(tempPathGuideItem.Distance, 1)) + m_distanceUnit;
                                    }
                                    else 
                                    {
                                        navigationText = string.Format(pointFormatOne, pointTempNumber.ToString());
                                    }
                                }
                                else if (tempPathGuideItem.SideType == SideType.Right || tempPathGuideItem.SideType == SideType.Left)
                                {
                                    // For the last item lying on a side, the road name is taken
                                    // from the item three places back. Example: at i = 5 the name
                                    // comes from pathGuide[2]. When i is 2 or less, the navigation
                                    // text stays empty.
                                    if (i > 2)
                                    {
                                        navigationText = string.Format(pointFormatThree, !string.IsNullOrEmpty(pathGuide[i - 3].Name) ? pathGuide[i - 3].Name : NetworkAnalystResources.String_AnonymousEdge, GetSideType(tempPathGuideItem.SideType), Math.Round(tempPathGuideItem.Distance, 4), m_distanceUnit);
                                    }
                                }
                                else
                                {
                                    // The last item with no side gives the arrival text.
                                    navigationText = NetworkAnalystResources.String_ArrariveAtFinish;
                                }
                                pointFormatOne = string.Format(pointFormatOne, pointTempNumber);
                                this.m_dataGridViewResultShow.Rows.Add();
                                row = m_dataGridViewResultShow.Rows[this.m_dataGridViewResultShow.Rows.Count - 1];
                                row.Cells[this.m_columnIndex.Index].Value = m_dataGridViewResultShow.RowCount;
                                row.Cells[this.m_columnNavigation.Index].Value = navigationText;
                                SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell tempCellNumber = row.Cells[this.m_columnWeight.Index] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                                tempCellNumber.Value = tempPathGuideItem.Weight;
                                tempCellNumber.DecimalDigits = GlobalParameters.DecimalPlaces;
                                row.Cells[this.m_columnDistance.Index].Value = 0;
                                row.Cells[this.m_columnLocation.Index].Value = NetworkAnalystResources.String_Browse;
                                row.Tag = new SuperMap.Data.GeoPoint(tempPathGuideItem.Bounds.Center.X, tempPathGuideItem.Bounds.Center.Y);
                            }
                            else if (tempPathGuideItem.IsEdge && tempPathGuideItem.ID != -1)
                            {
                                this.m_dataGridViewResultShow.Rows.Add();
                                row = this.m_dataGridViewResultShow.Rows[this.m_dataGridViewResultShow.RowCount - 1];

                                // The weight is rounded to 4 decimals for the text only; the
                                // weight cell and the sums keep the full value.
                                double tempPathGuideItemWeight = Math.Round(tempPathGuideItem.Weight, 4);
                                string lineFormatOne = NetworkAnalystResources.String_LineFormatOne;
                                string lineFormatTwo = NetworkAnalystResources.String_LineFormatTwo;
                                string lineFormatThree = NetworkAnalystResources.String_LineFormatThree;
                                // The following item decides the text. A next stop with ID -1
                                // gives format one, with road and weight. A next item with Index
                                // != -1 and a turn other than None gives format two, naming the
                                // turn and the road two items ahead, or format one when the turn
                                // is End. Otherwise format three names the road two items ahead,
                                // without a turn.
                                if (pathGuide[i + 1].IsStop && pathGuide[i + 1].ID == -1)
                                {
                                    navigationText = string.Format(lineFormatOne, !string.IsNullOrEmpty(tempPathGuideItem.Name) ? tempPathGuideItem.Name : NetworkAnalystResources.String_AnonymousEdge, tempPathGuideItemWeight + m_weightUnit);
                                }
                                else if (pathGuide[i + 1].Index != -1)
                                {
                                    // When the next item's turn type is None, navigationText stays empty and
                                    // the row has no navigation text.
                                    if (pathGuide[i + 1].TurnType != TurnType.None)
                                    {
                                        if (pathGuide[i + 1].TurnType != TurnType.End)
                                        {
                                            navigationText = string.Format(lineFormatTwo, !string.IsNullOrEmpty(tempPathGuideItem.Name) ? tempPathGuideItem.Name : NetworkAnalystResources.String_AnonymousEdge, tempPathGuideItemWeight + m_weightUnit, GetTurnType(pathGuide[i + 1].TurnType), !string.IsNullOrEmpty(pathGuide[i + 2].Name) ? pathGuide[i + 2].Name : NetworkAnalystResources.String_AnonymousEdge);
                                        }
                                        else
                                        {
                                            navigationText = string.Format(lineFormatOne, !string.IsNullOrEmpty(tempPathGuideItem.Name) ? tempPathGuideItem.Name : NetworkAnalystResources.String_AnonymousEdge, tempPathGuideItemWeight + m_weightUnit);
                                        }
                                    }
                                }
                                else
                                {
                                    navigationText = string.Format(lineFormatThree, !string.IsNullOrEmpty(tempPathGuideItem.Name) ? tempPathGuideItem.Name : NetworkAnalystResources.String_AnonymousEdge, tempPathGuideItemWeight + m_weightUnit, !string.IsNullOrEmpty(pathGuide[i + 2].Name) ? pathGuide[i + 2].Name : NetworkAnalystResources.String_AnonymousEdge);
                                }
                                row.Cells[this.m_columnIndex.Index].Value = m_dataGridViewResultShow.RowCount;
                                row.Cells[this.m_columnNavigation.Index].Value = navigationText;

                                SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell tempCellWeight = row.Cells[this.m_columnWeight.Index] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                                tempCellWeight.Value = tempPathGuideItem.Weight;
                                tempCellWeight.DecimalDigits = GlobalParameters.DecimalPlaces;
                                SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell tempCellDistance = row.Cells[this.m_columnDistance.Index] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                                tempCellDistance.DecimalDigits = GlobalParameters.DecimalPlaces;
                                // The distance cell shows the edge length; the departure and stop
                                // rows always show 0.
                                tempCellDistance.Value =tempPathGuideItem.Length;
                                (row.Cells[this.m_columnLocation.Index] as DataGridViewLinkCell).Value = NetworkAnalystResources.String_Browse;
                                // Edge rows are tagged with the item's guide line, so highlighting
                                // and the thumbnails show the road segment.
                                row.Tag = tempPathGuideItem.GuideLine;
                                this.m_sumWeight += tempPathGuideItem.Weight;
                                this.m_sumDistance += tempPathGuideItem.Length;
                            }
                        }
                        // Headers are rewritten with the current units after each rebuild.
                        this.m_columnWeight.HeaderText = string.Format(NetworkAnalystResources.String_Column_Weight, m_weightUnit);
                        this.m_columnDistance.HeaderText = string.Format(NetworkAnalystResources.String_Column_Distance, m_distanceUnit);
                    }
                    // Dropping the settings dialog makes the next Setting click create one with
                    // the new totals.
                    this.m_settingForm = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据tag Remove掉行驶路线的几何对象
        /// </summary>
        /// <param name="map">地图</param>
        /// <param name="tag">标志</param>
        private void RemoveGeometryByTag(SuperMap.Mapping.Map map, string tag)
        {
            try
            {
                // Removes the tracking-layer object found by its tag. Exceptions are written to
                // the output window and not rethrown, so callers carry on with their next steps.
                int tempIndex = map.TrackingLayer.IndexOf(tag);
                map.TrackingLayer.Remove(tempIndex);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把在驾车导航中得到的行驶路线转换为Html格式
        /// </summary>
        /// <param name="fileName">导出文件的名称</param>
        /// <param name="folderPath">导出文件路径在路径中增加图片的文件夹的文件</param>
        private void PathGuideConvertToHtml(string fileName, string folderPath)
        {
            try
            {
                // Writes the HTML page and copies its help, script and image files into an img
                // subfolder of the export folder, so the page can use them from there.
                StreamWriter swHtml = File.CreateText(fileName);
                string pathImg = folderPath + @"\img";
                Directory.CreateDirectory(pathImg);

                // Resource files are located from the install root: the application base directory
                // cut off just before its last "Bin". Example: a base of "D:\App\Bin\" becomes
                // "D:\App", and the resource root and each file name are appended to it.
                string newPath = System.AppDomain.CurrentDomain.BaseDirectory;
                int startIndex = newPath.LastIndexOf("Bin");
                newPath = newPath.Substring(0, startIndex - 1);
                string helpFilePath = newPath + NetworkAnalystResources.String_Html_FilePathRoot + NetworkAnalystResources.String_Html_HelpFilePath;
                string myJsFilePath = newPath + NetworkAnalystResources.String_Html_FilePathRoot + NetworkAnalystResources.String_Html_JsFilePath ;
                string jQeuryFilePath = newPath + NetworkAnalystResources.String_Html_FilePathRoot + NetworkAnalystResources.String_Html_jQueryPath;
                string closeImagePath = newPath + NetworkAnalystResources.String_Html_FilePathRoot + NetworkAnalystResources.String_Html_CloseImagePath ;
                string titleImagePath = newPath + NetworkAnalystResources.String_Html_FilePathRoot + NetworkAnalystResources.String_Html_TitleImagePath ;
                string openImagePath = newPath + NetworkAnalystResources.String_Html_FilePathRoot + NetworkAnalystResources.String_Html_OpenImagePath ;
                // Existing copies in the img folder are overwritten, as the third argument is
                // true.
                File.Copy(helpFilePath , pathImg + NetworkAnalystResources.String_Html_HelpFilePath , true);
                File.Copy(myJsFilePath, pathImg + NetworkAnalystResources.String_Html_JsFilePath, true);
                File.Copy(jQeuryFilePath, pathImg + NetworkAnalystResources.String_Html_jQueryPath, true);
                File.Copy(closeImagePath, pathImg + NetworkAnalystResources.String_Html_CloseImagePath, true);
                File.Copy(openImagePath, pathImg + NetworkAnalystResources.String_Html_OpenImagePath, true);
                File.Copy(titleImagePath, pathImg + NetworkAnalystResources.String_Html_TitleImagePath, true);
                swHtml.WriteLine(NetworkAnalystResources.String_Html_Title);  //输出标题
                swHtml.WriteLine(NetworkAnalystResources.String_Html_Start);//输出开始标记
                swHtml.WriteLine(NetworkAnalystResources.String_Html_Head);//输出首部
                swHtml.WriteLine(NetworkAnalystResources.String_Html_BodyStart);//输出实体部分的开始首部
                swHtml.WriteLine(NetworkAnalystResources.String_Html_TableTitle);//输出标志名
                swHtml.WriteLine("<br>");//换行符号
                swHtml.WriteLine("<br>");
                swHtml.WriteLine("<br>");
                // Header row arguments in order: route name, total distance rounded to 4 decimals,
                // weight unit, and total weight rounded to a whole number.
                swHtml.WriteLine(string.Format(NetworkAnalystResources.String_Html_TableHead, m_toolStripComboBoxRoutes.Text, Math.Round(m_sumDistance, 4), m_weightUnit, Math.Round(m_sumWeight)));
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The active map is cloned through its XML into a separate Map bound to the
                // application workspace, so rendering the thumbnails leaves the on-screen view
                // unchanged.
                string mapString = formMap.MapControl.Map.ToXML();
                Map map = new Map();
                map.Workspace = Application.ActiveApplication.Workspace;
                map.FromXML(mapString, SuperMap.Data.WorkspaceVersion.UGC60);
                // Every thumbnail is 400 by 200 pixels at the fixed scale 3/18000, that is 1/6000.
                map.ImageSize = new System.Drawing.Size(400, 200);
                //设置比例尺
                map.Scale = 3/18000.0;
                // For each grid row, the row geometry replaces the previous "PathGuide" object in
                // the clone's tracking layer. The area of 600 by 300 map units around its bounds
                // center is written to img\imageN.jpg, where N is the zero-based row index, and
                // the HTML row links that file.
                for (int i = 0; i < this.m_dataGridViewResultShow.RowCount; i++)
                {
                    string strIndex = (i + 1).ToString();
                    string strNavigationInfo = this.m_dataGridViewResultShow[this.m_columnNavigation.Index, i].Value.ToString();
                    string strDistance = this.m_dataGridViewResultShow[this.m_columnDistance.Index, i].Value.ToString();
                    string strWeight = this.m_dataGridViewResultShow[this.m_columnWeight.Index, i].Value.ToString();
                    SuperMap.Data.Geometry g = this.m_dataGridViewResultShow.Rows[i].Tag as SuperMap.Data.Geometry;
                    SuperMap.Data.GeoStyle gs = new SuperMap.Data.GeoStyle();
                    gs.LineColor = Color.Red;
                    gs.FillBackColor = Color.Red;
                    gs.LineWidth = 1;
                    g.Style = gs;
                    //用跟踪图层保存行驶路线上的对象
                    RemoveGeometryByTag(map, "PathGuide");
                    // The red style is written onto the row's Tag geometry itself, the same object
                    // the on-screen highlight uses.
                    map.TrackingLayer.Add(g, "PathGuide");
                    SuperMap.Data.Point2D point = g.Bounds.Center;
                    SuperMap.Data.Point2D p1 = new SuperMap.Data.Point2D(point.X - 300, point.Y - 150);
                    SuperMap.Data.Point2D p2 = new SuperMap.Data.Point2D(point.X + 300, point.Y + 150);
                    string st = pathImg + @"\" + "image" + i;
                    SuperMap.Data.Rectangle2D rect = new SuperMap.Data.Rectangle2D(p1, p2);
                    map.OutputMapToFile(st, SuperMap.Mapping.ImageType.JPG, 125, rect, true);

                    //输出相关信息
                    SuperMap.Data.Point2D tempPoint;
                    SuperMap.Data.Point2D textPoint;

                    tempPoint = formMap.MapControl.Map.MapToPixel(g.Bounds.Center);
                    textPoint = formMap.MapControl.Map.MapToPixel(new SuperMap.Data.Point2D(g.Bounds.Center.X + 500, g.Bounds.Center.Y + 250));
                    swHtml.WriteLine(string.Format(NetworkAnalystResources.String_Html_TableRow, strIndex,strNavigationInfo,strDistance,strWeight));//输出实体部分
                    swHtml.WriteLine(string.Format(NetworkAnalystResources.String_Html_ImageTable,@"img\image" + i+ ".jpg"));//输出实体部分
                }
                // Closing markup, the label resource and the end tags follow the last row.
                swHtml.WriteLine(@"<hr>");//输出实体尾部
                swHtml.WriteLine(NetworkAnalystResources.String_Html_CompanyLabel);  //输出版权信息
                swHtml.WriteLine(NetworkAnalystResources.String_Html_BodyEnd);   //输出实体部分的结尾标记
                swHtml.WriteLine(NetworkAnalystResources.String_Html_End);   //输出结尾标记  

                // The writer is flushed and closed, and the clone map disposed, only when every
                // step above succeeds.
                swHtml.Flush();
                swHtml.Close();
                map.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// When there is no result, no guides or no routes, it empties the three combo boxes and
        /// the grid and disables the tool strip. Otherwise it changes nothing. Emptying the weight
        /// list makes the next Result refill it.
        /// </summary>
        private void CheckToolStripEnabled()
        {
            try
            {
                if (this.m_result == null || this.m_result.PathGuides.Length == 0 || this.m_toolStripComboBoxRoutes.Items == null || this.m_toolStripComboBoxRoutes.Items.Count <= 0)
                {
                    if (this.m_toolStripComboBoxRoutes.Items != null)
                    {
                        this.m_toolStripComboBoxRoutes.Items.Clear();
                    }
                    if (this.m_toolStripComboBoxWeight.Items != null)
                    {
                        this.m_toolStripComboBoxWeight.Items.Clear();
                    }
                    if (this.m_toolStripComboBoxLocationStyles.Items != null)
                    {
                        this.m_toolStripComboBoxLocationStyles.Items.Clear();
                    }
                    if (this.m_dataGridViewResultShow.Rows != null)
                    {
                        this.m_dataGridViewResultShow.Rows.Clear();
                    }

                    this.m_toolStrip.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches the constructor's subscription from the shared manager, so the manager's event
        /// stops calling into this control after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (this.m_networkAnalyst != null)
                {
                    this.m_networkAnalyst.ActiveNetFormChanged -= new NetworkAnalyst.ActiveNetFormChangedEventHandler(m_networkAnalyst_ActiveNetFormChanged);
                }
            }
            
            base.Dispose(disposing);
        }

        #region 导航控件窗口中的相关控件
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelRoute;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxRoutes;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelWeight;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxWeight;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelLocationStyle;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxLocationStyles;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSetting;
        /// <summary>
        /// Grid of guide rows; each row's Tag holds the geometry used for highlighting and export.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewResultShow;
        private DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewTextBoxColumn m_columnNavigation;
        private DataGridViewNumbricTextBoxColumn m_columnWeight;
        private DataGridViewNumbricTextBoxColumn m_columnDistance;
        /// <summary>
        /// Link column whose click locates the row on the map. The designer sets it to hidden.
        /// </summary>
        private DataGridViewLinkColumn m_columnLocation;
        #endregion

        #region 播放控件窗口中的相关控件

        /// <summary>
        /// Shared manager taken from NetworkAnalyst.NetworkAnalystManager; it supplies the active
        /// form and the form-change event.
        /// </summary>
        private NetworkAnalyst m_networkAnalyst;

        /// <summary>
        /// True while Result is filling the combo boxes, and after a null or empty Result. While it
        /// is set, the weight handlers and AddDataGridViewRow skip rebuilding.
        /// </summary>
        bool m_isInitialize;

        /// <summary>
        /// Sum of edge weights of the route shown, rebuilt by AddDataGridViewRow. It is passed to
        /// the settings dialog and written to the HTML header.
        /// </summary>
        double m_sumWeight;

        /// <summary>
        /// Sum of edge lengths of the route shown. It is the basis for the playback step and the
        /// HTML total distance.
        /// </summary>
        double m_sumDistance;

        /// <summary>
        /// Distance the moving point advances per tick. A value of 0 means unset, and it is then
        /// filled with m_sumDistance / 200 when a result is assigned.
        /// </summary>
        double m_distanceInterval;

        /// <summary>
        /// Style of the moving point; it is replaced by the settings dialog's style when that
        /// dialog closes with OK.
        /// </summary>
        SuperMap.Data.GeoStyle m_style;

        /// <summary>
        /// Cached settings dialog; it is set to null after each grid rebuild.
        /// </summary>
        _FormPathGuidePlayStyleSetting m_settingForm;

        /// <summary>
        /// 将比例尺存起来，在下次按全幅定位时再将比例尺恢复为之前的。
        /// </summary>
        double m_scale;

        #endregion

        /// <summary>
        /// Designer layout: a tool strip above a grid of five read-only, unsortable columns. The
        /// route and location-style combo boxes are drop-down lists, while the weight combo box
        /// accepts typed text. Only the route and weight SelectedIndexChanged events, the three
        /// buttons and Load are wired here; the other handlers are attached in the constructor and
        /// in the Result setter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlPathGuide));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();

            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripLabelRoute = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxRoutes = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripLabelWeight = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxWeight = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripLabelLocationStyle = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxLocationStyles = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewResultShow = new System.Windows.Forms.DataGridView();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnNavigation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnWeight = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnDistance = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnLocation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewResultShow)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.m_toolStripLabelRoute,this.m_toolStripComboBoxRoutes,this.m_toolStripLabelWeight,this.m_toolStripComboBoxWeight,this.m_toolStripLabelLocationStyle,this.m_toolStripComboBoxLocationStyles,this.m_toolStripButtonSave,this.m_toolStripButtonPlay,this.m_toolStripButtonSetting});
            this.m_toolStrip.Location = new System.Drawing.Point(4, 4);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(822, 30);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripLabelRoute
            // 
            this.m_toolStripLabelRoute.Name = "m_toolStripLabelRoute";
            this.m_toolStripLabelRoute.Size = new System.Drawing.Size(42, 27);
            this.m_toolStripLabelRoute.Text = "Route";
            // 
            // m_toolStripComboBoxRoutes
            // 
            this.m_toolStripComboBoxRoutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxRoutes.Name = "m_toolStripComboBoxRoutes";
            this.m_toolStripComboBoxRoutes.Size = new System.Drawing.Size(121, 30);
            this.m_toolStripComboBoxRoutes.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxRoutes_SelectedIndexChanged);
            // 
            // m_toolStripLabelWeight
            // 
            this.m_toolStripLabelWeight.Name = "m_toolStripLabelWeight";
            this.m_toolStripLabelWeight.Size = new System.Drawing.Size(49, 27);
            this.m_toolStripLabelWeight.Text = "Weight";
            // 
            // m_toolStripComboBoxWeight
            // 
            this.m_toolStripComboBoxWeight.Name = "m_toolStripComboBoxWeight";
            this.m_toolStripComboBoxWeight.Size = new System.Drawing.Size(121, 30);
            this.m_toolStripComboBoxWeight.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxWeight_SelectedIndexChanged);
            // 
            // m_toolStripLabelLocationStyle
            // 
            this.m_toolStripLabelLocationStyle.Name = "m_toolStripLabelLocationStyle";
            this.m_toolStripLabelLocationStyle.Size = new System.Drawing.Size(84, 27);
            this.m_toolStripLabelLocationStyle.Text = "LocationStyle";
            // 
            // m_toolStripComboBoxLocationStyles
            // 
            this.m_toolStripComboBoxLocationStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxLocationStyles.Name = "m_toolStripComboBoxLocationStyles";
            this.m_toolStripComboBoxLocationStyles.Size = new System.Drawing.Size(121, 30);
            // 
            // m_toolStripButtonSave
            // 
            this.m_toolStripButtonSave.AutoSize = false;
            this.m_toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSave.Image")));
            this.m_toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSave.Name = "m_toolStripButtonSave";
            this.m_toolStripButtonSave.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSave.Text = "Save";
            this.m_toolStripButtonSave.Click += new System.EventHandler(this.m_toolStripButtonSave_Click);
            // 
            // m_toolStripButtonPlay
            // 
            this.m_toolStripButtonPlay.AutoSize = false;
            this.m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPlay.Image")));
            this.m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
            this.m_toolStripButtonPlay.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonPlay.Text = "Play";
            this.m_toolStripButtonPlay.Click += new System.EventHandler(this.m_toolStripButtonPlay_Click);
            // 
            // m_toolStripButtonSetting
            // 
            this.m_toolStripButtonSetting.AutoSize = false;
            this.m_toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetting.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSetting.Image")));
            this.m_toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetting.Name = "m_toolStripButtonSetting";
            this.m_toolStripButtonSetting.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSetting.Text = "Setting";
            this.m_toolStripButtonSetting.Click += new System.EventHandler(this.m_toolStripButtonSetting_Click);
            // 
            // m_dataGridViewResultShow
            // 
            this.m_dataGridViewResultShow.AllowUserToAddRows = false;
            this.m_dataGridViewResultShow.AllowUserToResizeRows = false;
            this.m_dataGridViewResultShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewResultShow.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewResultShow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewResultShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewResultShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnNavigation,
            this.m_columnWeight,
            this.m_columnDistance,
            this.m_columnLocation});
            this.m_dataGridViewResultShow.Location = new System.Drawing.Point(4, 37);
            this.m_dataGridViewResultShow.Name = "m_dataGridViewResultShow";
            this.m_dataGridViewResultShow.RowHeadersVisible = false;
            this.m_dataGridViewResultShow.RowTemplate.Height = 23;
            this.m_dataGridViewResultShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewResultShow.Size = new System.Drawing.Size(826, 190);
            this.m_dataGridViewResultShow.TabIndex = 1;
            // 
            // m_columnIndex
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle15;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnIndex.Width = 50;
            // 
            // m_columnNavigation
            // 
            this.m_columnNavigation.HeaderText = "Navigation";
            this.m_columnNavigation.Name = "m_columnNavigation";
            this.m_columnNavigation.ReadOnly = true;
            this.m_columnNavigation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnNavigation.Width = 450;
            // 
            // m_columnWeight
            // 
            this.m_columnWeight.HeaderText = "Weight";
            this.m_columnWeight.Name = "m_columnWeight";
            this.m_columnWeight.ReadOnly = true;
            this.m_columnWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnWeight.Width = 150;
            // 
            // m_columnDistance
            // 
            this.m_columnDistance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDistance.HeaderText = "Distance";
            this.m_columnDistance.Name = "m_columnDistance";
            this.m_columnDistance.ReadOnly = true;
            this.m_columnDistance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnLocation
            // 
            this.m_columnLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnLocation.HeaderText = "Location";
            this.m_columnLocation.Name = "m_columnLocation";
            this.m_columnLocation.ReadOnly = true;
            this.m_columnLocation.Visible = false;
            // 
            // _ControlPathGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridViewResultShow);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "_ControlPathGuide";
            this.Size = new System.Drawing.Size(832, 231);
            this.Load += new System.EventHandler(this._ControlResultShow_Load);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewResultShow)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
