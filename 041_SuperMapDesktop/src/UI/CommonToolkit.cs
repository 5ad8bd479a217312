/*
 * Collects static helpers for the desktop UI. The first group is static events that the Send
 * methods raise with a null sender. The second converts styles between the 2D GeoStyle and the 3D
 * GeoStyle3D. The third finds dock-bar controls through the main form's DockBarManager. The fourth
 * imports symbol libraries and remaps inline-marker IDs before symbols are added. The fifth picks
 * icons for datasets, data sources and 3D layers and converts values to field types. Event-args
 * classes carry a Cancel flag that the matching Send method reads back after the handlers run, so
 * a subscriber can veto a dock bar closing or a property change. Most methods catch exceptions and
 * either log the stack trace to the Output window or drop them, returning a default instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using Layer3D = SuperMap.Realspace.Layer3D;
using Theme3D = SuperMap.Realspace.Theme3D;
using Resources = SuperMap.Data.Resources;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 工具类
    /// </summary>
    internal class CommonToolkit
    {
        /// <summary>
        /// 工作栏正在关闭事件参数
        /// </summary>
        internal class DockControlBarClosingEventArgs : EventArgs
        {
            /// <summary>
            /// Set by the constructor from the caller of SendDockControlBarClosingEvent. Handlers
            /// can read it or replace it through LeftControl, but the sender reads back only
            /// Cancel, so a replaced value is seen only by later handlers that share this args
            /// object.
            /// </summary>
            private Control m_leftControl;

            private DockControlBarType m_type;

            /// <summary>
            /// Not set by the constructor, so it starts as false and closing goes ahead unless some
            /// handler sets Cancel to true. SendDockControlBarClosingEvent reads it back after the
            /// whole invocation list has run.
            /// </summary>
            private bool m_bCancel;

            /// <summary>
            /// 工作栏正在关闭事件参数
            /// </summary>
            /// <param name="type">DockControlBarType</param>
            /// <param name="leftControl">Control</param>
            internal DockControlBarClosingEventArgs(DockControlBarType type, Control leftControl)
            {
                this.m_type = type;
                this.m_leftControl = leftControl;
            }

            /// <summary>
            /// 保留控件
            /// </summary>
            internal Control LeftControl
            {
                get
                {
                    return this.m_leftControl;
                }
                set
                {
                    this.m_leftControl = value;
                }
            }

            /// <summary>
            /// 工作栏类型
            /// </summary>
            internal DockControlBarType Type
            {
                get
                {
                    return this.m_type;
                }
                set
                {
                    this.m_type = value;
                }
            }

            /// <summary>指示事件是否应该被取消。</summary>
            /// <returns>如果事件应该被取消，则为 true；否则为 false。</returns>
            internal bool Cancel
            {
                get
                {
                    return this.m_bCancel;
                }
                set
                {
                    this.m_bCancel = value;
                }
            }
        }

        /// <summary>
        /// The signature must match _Toolkit.OpenWorkEnvironment, because InvokeOpenWorkspace binds
        /// that method to this delegate. It must also match the order of the object array passed to
        /// Control.Invoke: path, password, then the read-only flag.
        /// </summary>
        private delegate void OpenFileWorkspaceDelegate(string filePath, string password, bool isReadOnly);

        /// <summary>
        /// 刷新数据源
        /// </summary>
        private delegate void RefreshDatasourceNode(object obj);

        #region 事件

        /// <summary>
        /// 改变数据时的委托
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        internal delegate void PropertyControlDataChangingEventHandler(object sender, PropertyControlChangingEventArgs e);

        /// <summary>
        /// 数据属性控件改变事件参数
        /// </summary>
        internal class PropertyControlChangingEventArgs : EventArgs
        {
            private Control m_control;

            /// <summary>
            /// Starts as false. SendPropertyControlDataChangingEvent returns its value after all
            /// handlers have run, so any handler can veto the change, and a later handler can also
            /// reset the flag.
            /// </summary>
            private bool m_bCancel;

            /// <summary>
            /// 改变数据属性控件事件参数
            /// </summary>
            /// <param name="control">Control</param>
            internal PropertyControlChangingEventArgs(Control control)
            {
                this.m_control = control;
            }

            /// <summary>
            /// 属性控件类型
            /// </summary>
            internal Control Control
            {
                get
                {
                    return this.m_control;
                }
                set
                {
                    this.m_control = value;
                }
            }

            /// <summary>指示事件是否应该被取消。</summary>
            /// <returns>如果事件应该被取消，则为 true；否则为 false。</returns>
            internal bool Cancel
            {
                get
                {
                    return this.m_bCancel;
                }
                set
                {
                    this.m_bCancel = value;
                }
            }
        }

        /// <summary>
        /// 显示图层管理器事件
        /// </summary>
        internal static event ShowLayersManagerEventHandle ShowLayersManagerEvent;

        /// <summary>
        /// 显示图层管理器事件
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">显示图层管理器事件参数</param>
        internal delegate void ShowLayersManagerEventHandle(object sender, EventArgs e);

        /// <summary>
        /// 显示分层分级体渲染专题图
        /// </summary>
        internal static event ShowMapGradingEventHandle ShowMapGradingEvent;

        /// <summary>
        /// 显示分层分级体渲染专题图
        /// </summary>
        /// <param name="senser">事件对象</param>
        /// <param name="e">事件参数</param>
        internal delegate void ShowMapGradingEventHandle(object senser, EventArgs e);

        /// <summary>
        /// 工作空间树拽操作事件
        /// </summary>
        public static event WorkspaceTreeDragDataEventHandler WorkspaceTreeDragDataEvent;

        /// <summary>
        /// 工作空间树拽操作事件
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">工作空间树拽操作事件参数</param>
        public delegate void WorkspaceTreeDragDataEventHandler(object sender, WorkspaceTreeDragDataEventArgs e);

        /// <summary>
        /// 工作空间树拽操作事件参数
        /// </summary>
        public class WorkspaceTreeDragDataEventArgs : EventArgs
        {
            /// <summary>
            /// Assigned once in the constructor and exposed only through a getter, so handlers see
            /// the drag data but cannot swap it.
            /// </summary>
            private WorkspaceTreeDragData m_ddd;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="ddd">拽操作数据封装类</param>
            public WorkspaceTreeDragDataEventArgs(WorkspaceTreeDragData ddd)
            {
                this.m_ddd = ddd;
            }

            /// <summary>
            /// 拽操作数据封装类
            /// </summary>
            public WorkspaceTreeDragData WorkspaceTreeDragData
            {
                get
                {
                    return this.m_ddd;
                }
            }
        }

        /// <summary>
        /// 工作空间管理器关闭事件
        /// </summary>
        internal static event DockControlBarClosingEventHandler DockControlBarClosingEvent;

        /// <summary>
        /// Handlers receive a DockControlBarClosingEventArgs and can cancel the close by setting
        /// its Cancel property; the sender argument is always null when raised from
        /// SendDockControlBarClosingEvent.
        /// </summary>
        internal delegate void DockControlBarClosingEventHandler(object sender, DockControlBarClosingEventArgs e);

        /// <summary>
        /// 改变数据属性控件事件
        /// </summary>
        internal static event PropertyControlDataChangingEventHandler PropertyControlDataChangingEvent;

        /// <summary>
        /// 打开表格到窗口的事件
        /// </summary>
        internal static event OpenRecordsetToTabularEventHandler OpenRecordsetToTabularEnvent;

        /// <summary>
        /// Raised through SendOpenRecordsetToTabularEnvent; the args carry the recordset to show
        /// and whether it was opened from a relation.
        /// </summary>
        internal delegate void OpenRecordsetToTabularEventHandler(object sender, OpenRecordsetToTabularEventArgs e);

        /// <summary>
        /// 打开表格到窗口的参数事件
        /// </summary>
        internal class OpenRecordsetToTabularEventArgs : EventArgs
        {
            private Recordset m_recordset;
            /// <summary>
            /// True when the recordset comes from a relationship. Receivers can use it to tell a
            /// relation table apart from an ordinary one, because both arrive through the same
            /// event.
            /// </summary>
            private bool m_relation;

            internal OpenRecordsetToTabularEventArgs(Recordset recordset, bool relation)
            {
                this.m_recordset = recordset;
                this.m_relation = relation;
            }

            /// <summary>
            /// 当前选中的Recordset
            /// </summary>
            internal Recordset SelectedRecordset
            {
                get
                {
                    return this.m_recordset;
                }
            }
            
            /// <summary>
            /// 是否是从关联关系中打开的表格
            /// </summary>
            internal bool Relation
            {
                get
                {
                    return this.m_relation;
                }
            }
        }

        /// <summary>
        /// 打开表格到窗口的事件
        /// </summary>
        internal static event OpenRecordsetToFormSceneEventHandler OpenRecordsetToFormSceneEvent;

        /// <summary>
        /// Raised through SendOpenRecordsetToFormSceneEvent; unlike the tabular variant its args
        /// carry only the recordset, with no relation flag.
        /// </summary>
        internal delegate void OpenRecordsetToFormSceneEventHandler(object sender, OpenRecordsetToFormSceneEventArgs e);

        /// <summary>
        /// 打开表格到窗口的参数事件
        /// </summary>
        internal class OpenRecordsetToFormSceneEventArgs : EventArgs
        {
            private Recordset m_recordset;
            
            internal OpenRecordsetToFormSceneEventArgs(Recordset recordset)
            {
                this.m_recordset = recordset;
            }

            /// <summary>
            /// 当前选中的Recordset
            /// </summary>
            internal Recordset SelectedRecordset
            {
                get
                {
                    return this.m_recordset;
                }
            }

        }
        #endregion

        #region 方法
        internal static void InitToolkit()
        {
        }

        /// <summary>
        /// 樹拽操作
        /// </summary>
        /// <param name="ddd">WorkspaceTreeDragData</param>
        /// <returns>是否成功</returns>
        public static bool OpenWorkspaceTreeDragData(WorkspaceTreeDragData ddd)
        {
            // Never reassigned, so callers get true whether or not the event fired, matched, or a
            // handler threw.
            bool bReturn = true;
            try
            {
                // DataType is cast to long and ANDed with a fixed bit mask; the event fires only
                // when at least one bit matches and someone has subscribed. Any other drag data
                // type passes through with no action and the method still returns true.
                if (((long)ddd.DataType & 180388633592L) != 0L && WorkspaceTreeDragDataEvent != null)
                {
                    WorkspaceTreeDragDataEvent(null, new WorkspaceTreeDragDataEventArgs(ddd));
                }
            }
            catch (Exception e)
            {
                // A handler exception is logged only as its stack trace and is not rethrown, so
                // drag-and-drop continues.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return bReturn;
        }

        public static void GeoStyleToGeoStyle3D(GeoStyle geoStyle, GeoStyle3D geoStyle3D, _SymbolType symbolType)
        {
            // If either style is null, nothing is changed and no style is created; the caller must
            // supply both objects.
            if (geoStyle3D == null || geoStyle == null)
            {
                return;
            }
            // The alpha comes from the 2D opaque rate through ColorWrap and is used only in the
            // Fill branch below.
            int alpha = SuperMap.Desktop.CommonToolkit.ColorWrap.GetAlphaFromOpaqueRate(geoStyle.FillOpaqueRate);
            if (symbolType == _SymbolType.Fill)
            {
                // Color.FromArgb(alpha, color) keeps the red, green and blue of FillForeColor and
                // replaces its alpha. The 3D fill colour therefore carries the 2D transparency
                // that GeoStyle keeps as a separate rate.
                Color fillForeColor = Color.FromArgb(alpha, geoStyle.FillForeColor);
                geoStyle3D.FillForeColor = fillForeColor;
                // The back colour is copied only when the 2D background is opaque; otherwise the
                // 3D style keeps whatever back colour it had before.
                if (geoStyle.FillBackOpaque)
                {
                    geoStyle3D.FillBackColor = geoStyle.FillBackColor;
                }
            }
            // These gradient, symbol and line fields are copied for every symbol type, so even a
            // Line or Marker conversion overwrites the 3D fill and line settings.
            geoStyle3D.FillGradientAngle = geoStyle.FillGradientAngle;
            geoStyle3D.FillGradientMode = geoStyle.FillGradientMode;
            geoStyle3D.FillGradientOffsetRatioX = geoStyle.FillGradientOffsetRatioX;
            geoStyle3D.FillGradientOffsetRatioY = geoStyle.FillGradientOffsetRatioY;
            geoStyle3D.FillSymbolID = geoStyle.FillSymbolID;
            geoStyle3D.LineColor = geoStyle.LineColor;
            geoStyle3D.LineSymbolID = geoStyle.LineSymbolID;
            geoStyle3D.LineWidth = geoStyle.LineWidth;
            Size2D markerSize = geoStyle.MarkerSize;
            // GeoStyle3D stores one marker size while GeoStyle stores width and height, so the
            // larger side is kept. For example, a 4 by 6 marker becomes 6, and
            // GeoStyle3DToGeoStyle later turns that into 6 by 6.
            geoStyle3D.MarkerSize = Math.Max(markerSize.Height, markerSize.Width);
            geoStyle3D.MarkerSymbolID = geoStyle.MarkerSymbolID;
            if (symbolType == _SymbolType.Marker)
            {
                // For markers, the 3D colour keeps the alpha already on geoStyle3D.MarkerColor and
                // takes its RGB from the 2D LineColor. This matches the reverse conversion, which
                // writes MarkerColor back into LineColor.
                Color markerColor = Color.FromArgb((int)geoStyle3D.MarkerColor.A, geoStyle.LineColor);
                geoStyle3D.MarkerColor = markerColor;
            }
        }

        public static void GeoStyle3DToGeoStyle(GeoStyle3D geoStyle3D, GeoStyle geoStyle, _SymbolType symbolType)
        {
            // If either argument is null, the method returns with the 2D style unchanged.
            if (geoStyle3D == null || geoStyle == null)
            {
                return;
            }            
            // FillOpaqueRate is rebuilt from an alpha channel: FillForeColor's for Fill and
            // MarkerColor's for Marker. For Line, FillOpaqueRate keeps its previous value.
            if (symbolType == _SymbolType.Fill)
            {
                geoStyle.FillOpaqueRate = SuperMap.Desktop.CommonToolkit.ColorWrap.GetOpaqueRateFromAlpha((int)geoStyle3D.FillForeColor.A);
                geoStyle.FillBackColor = geoStyle3D.FillBackColor;
            }
            else if (symbolType == _SymbolType.Marker)
            {
                geoStyle.FillOpaqueRate = SuperMap.Desktop.CommonToolkit.ColorWrap.GetOpaqueRateFromAlpha((int)geoStyle3D.MarkerColor.A);
            }
            // The whole 3D FillForeColor, alpha included, is copied after the branch for every
            // symbol type. The opacity set above is therefore kept only in FillOpaqueRate.
            geoStyle.FillForeColor = geoStyle3D.FillForeColor;
            geoStyle.FillGradientAngle = geoStyle3D.FillGradientAngle;
            geoStyle.FillGradientMode = geoStyle3D.FillGradientMode;
            geoStyle.FillGradientOffsetRatioX = geoStyle3D.FillGradientOffsetRatioX;
            geoStyle.FillGradientOffsetRatioY = geoStyle3D.FillGradientOffsetRatioY;
            geoStyle.FillSymbolID = geoStyle3D.FillSymbolID;
            // The background is set to opaque unconditionally, so the resulting 2D style always
            // draws the FillBackColor value it holds.
            geoStyle.FillBackOpaque = true;
            // For markers, the 2D colour lives in LineColor, so MarkerColor is written there.
            // Every other type copies the 3D LineColor.
            if (symbolType != _SymbolType.Marker)
            {
                geoStyle.LineColor = geoStyle3D.LineColor;
            }
            else
            {
                geoStyle.LineColor = geoStyle3D.MarkerColor;
            }
            geoStyle.LineSymbolID = geoStyle3D.LineSymbolID;
            geoStyle.LineWidth = geoStyle3D.LineWidth;
            double markerSize = geoStyle3D.MarkerSize;
            // The single 3D size becomes a square 2D size, for example 6 becomes 6 by 6.
            geoStyle.MarkerSize = new Size2D(markerSize, markerSize);
            geoStyle.MarkerSymbolID = geoStyle3D.MarkerSymbolID;
        }

        /// <param name="geoStyle3D">3D风格</param>
        /// <param name="bPointType">是否是点类型</param>
        public static GeoStyle GeoStyle3DToGeoStyle(GeoStyle3D geoStyle3D, bool bPointType)
        {
            // A new GeoStyle is built on every call. Unlike the overload above, there is no null
            // guard and no catch, so a null geoStyle3D throws to the caller.
            GeoStyle geoStyle =new GeoStyle();
                 
            // The opaque rate always comes from MarkerColor's alpha, for point and non-point
            // styles alike.
            geoStyle.FillOpaqueRate = SuperMap.Desktop.CommonToolkit.ColorWrap.GetOpaqueRateFromAlpha((int)geoStyle3D.MarkerColor.A);
            geoStyle.FillBackColor = geoStyle3D.FillBackColor;
            geoStyle.FillForeColor = geoStyle3D.FillForeColor;
            geoStyle.FillGradientAngle = geoStyle3D.FillGradientAngle;
            geoStyle.FillGradientMode = geoStyle3D.FillGradientMode;
            geoStyle.FillGradientOffsetRatioX = geoStyle3D.FillGradientOffsetRatioX;
            geoStyle.FillGradientOffsetRatioY = geoStyle3D.FillGradientOffsetRatioY;
            geoStyle.FillSymbolID = geoStyle3D.FillSymbolID;
            geoStyle.FillBackOpaque = true;
            // bPointType chooses the source of the 2D LineColor: MarkerColor for points and
            // LineColor for everything else. It mirrors the Marker case of the void overload.
            if (bPointType)
            {
                geoStyle.LineColor = geoStyle3D.MarkerColor;
            }
            else
            {
                geoStyle.LineColor = geoStyle3D.LineColor;
            }
            geoStyle.LineSymbolID = geoStyle3D.LineSymbolID;
            geoStyle.LineWidth = geoStyle3D.LineWidth;
            double markerSize = geoStyle3D.MarkerSize;
            geoStyle.MarkerSize = new Size2D(markerSize, markerSize);
            geoStyle.MarkerSymbolID = geoStyle3D.MarkerSymbolID;
            return geoStyle;
        }
        
        /// <summary>
        /// 获取指定类型的dockBar中的 control；
        /// 如果 DockBarManager 中中不存在指定类型的DockBar，则返回null
        /// </summary>
        /// <typeparam name="T">指定的DockBar控件类型</typeparam>
        /// <returns>对应到 主界面DockBarManager 中的 DockBar.Control</returns>
        public static T GetDockBarControl<T>() where T : System.Windows.Forms.Control
        {
            // T is constrained to Control, so default(T) is null; null is returned when the bar is
            // missing, not of type T, or the lookup throws.
            T control = default(T);
            try
            {
                // The DockBarManager indexer is keyed by the exact Type of T, so the bar must be
                // registered under that same type for the lookup to find it.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(T)];
                if (dockBar != null)
                {
                    // Build runs only when the control does not exist yet, so repeated calls reuse
                    // the same control instead of rebuilding it.
                    if (dockBar.Control == null)
                    {
                        dockBar.Build();
                    }
                    // The as-cast yields null rather than throwing if the bar's control is not a
                    // T.
                    control = dockBar.Control as T;
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return control;
        }

        /// <summary>
        /// 发送显示图层管理器事件
        /// </summary>
        internal static void SendShowLayersManagerEvent()
        {
            // Exceptions from subscribers are swallowed without logging; the call returns normally
            // either way.
            try
            {
                if (ShowLayersManagerEvent != null)
                {
                    ShowLayersManagerEvent(null, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 发送显示分层分级体渲染专题图事件
        /// </summary>
        internal static void SendMapGradingEvent()
        {
            // Unlike SendShowLayersManagerEvent, a subscriber's exception here is written to the
            // Output window.
            try
            {
                if (ShowMapGradingEvent != null)
                {
                    ShowMapGradingEvent(null, new EventArgs());
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 发送工作空间管理器关闭事件
        /// </summary>
        /// <param name="type">工作栏类型</param>
        /// <param name="leftControl">保留控件</param>
        /// <returns>是否取消</returns>
        internal static bool SendDockControlBarClosingEvent(DockControlBarType type, Control leftControl)
        {
            // Defaults to false, meaning not cancelled. It stays false when there are no
            // subscribers and when a handler throws before the args are read back.
            bool bReturn = false;
            try
            {
                if (DockControlBarClosingEvent != null)
                {
                    DockControlBarClosingEventArgs args = new DockControlBarClosingEventArgs(type, leftControl);
                    // Every handler receives the same args object, so the value of Cancel after
                    // the last handler returns is the one used; a later handler can undo an
                    // earlier veto.
                    DockControlBarClosingEvent(null, args);
                    bReturn = args.Cancel;
                }
            }
            catch
            {
            }
            return bReturn;
        }

        /// <summary>
        /// 获取工作空间管理器 
        /// DockBarManager中如果不存在指定类型DockBar就返回null
        /// </summary>
        /// <returns>工作空间管理器</returns>
        internal static WorkspaceControlManager GetWorkspaceManager()
        {
            WorkspaceControlManager manager = null;

            try
            {
                // The same DockBarManager lookup as GetDockBarControl, specialised to
                // WorkspaceControlManager. The result is also used where a WorkspaceControl is
                // expected.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(WorkspaceControlManager)];
                if (dockBar != null)
                {
                    // Build is called every time, even when the control already exists, unlike
                    // GetDockBarControl, which builds only when Control is null.
                    dockBar.Build();
                    manager = dockBar.Control as WorkspaceControlManager;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return manager;
        }

        /// <summary>
        /// 类型转换
        /// </summary>
        /// <param name="_type">类型</param>
        /// <returns>符号类型</returns>
        internal static SymbolType ToSymbolType(_SymbolType _type)
        {
            // Marker is the fallback. _SymbolType.Marker and any value without a case below map to
            // SymbolType.Marker.
            SymbolType type = SymbolType.Marker;
            switch (_type)
            {
                case _SymbolType.Fill:
                    type = SymbolType.Fill;
                    break;
                case _SymbolType.Line:
                    type = SymbolType.Line;
                    break;
                case _SymbolType.Marker3D:
                    type = SymbolType.Marker3D;
                    break;
                case _SymbolType.Line3D:
                    type = SymbolType.Line3D;
                    break;
                case _SymbolType.Fill3D:
                    type = SymbolType.Fill3D;
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// 发送改变数据事件
        /// </summary>
        internal static bool SendPropertyControlDataChangingEvent(Control control)
        {
            // Returns true only if a handler left Cancel set. No subscribers, or an exception
            // raised by a handler, gives false.
            bool bReturn = false;
            try
            {
                if (PropertyControlDataChangingEvent != null)
                {
                    PropertyControlChangingEventArgs args = new PropertyControlChangingEventArgs(control);
                    // Handlers share one args object; the Control they receive is the one passed
                    // in, and exceptions from them are swallowed silently.
                    PropertyControlDataChangingEvent(null, args);
                    bReturn = args.Cancel;
                }
            }
            catch
            {
            }
            return bReturn;
        }

        /// <summary>
        /// 刷新数据源的动态方法
        /// </summary>
        /// <param name="obj">刷新的数据</param>
        private static void RefreshWorkspaceTree(object obj)
        {
            try
            {
                // Runs on the workspace manager's thread through InvokeRefreshWorkspaceTree. A
                // null object or an object of any other type leaves the tree untouched.
                if (obj != null)
                {
                    // GetWorkspaceManager builds the dock bar if needed. When the bar is not
                    // registered or its tree is null, nothing is refreshed.
                    WorkspaceControl ctlManager = GetWorkspaceManager();
                    if (ctlManager != null && ctlManager.WorkspaceTree != null)
                    {
                        Workspace workspace = obj as Workspace;
                        // For a Workspace, the whole workspace node is refreshed rather than a
                        // single data source.
                        if (workspace != null)
                        {
                            ctlManager.WorkspaceTree.RefreshNode(ctlManager.WorkspaceTree.WorkspaceNode);
                        }
                        else
                        {
                            Datasource datasource = obj as Datasource;
                            if (datasource != null)
                            {
                                WorkspaceTreeNodeDatasources datasourcesNode = ctlManager.WorkspaceTree.DatasourcesNode as WorkspaceTreeNodeDatasources;
                                // The data source node is found by the data source's Alias. The
                                // cast and the indexer result are not null-checked, so an alias
                                // with no node raises an exception that the catch logs.
                                WorkspaceTreeNodeDatasource datasourceNode = datasourcesNode[datasource.Alias];
                                datasourceNode.UpdateChildNode();
                                // After the children are rebuilt by UpdateChildNode, the data
                                // source's last child node becomes the selection.
                                ctlManager.WorkspaceTree.SelectedNode = datasourceNode.LastNode;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 调用刷新数据源的动态方法
        /// </summary>
        /// <param name="data">刷新的数据</param>
        internal static void InvokeRefreshWorkspaceTree(object data)
        {
            try
            {
                if (data != null)
                {
                    // Wrapping RefreshWorkspaceTree in a delegate lets Control.Invoke run it on
                    // the thread that owns the workspace manager. Invoke blocks until it finishes.
                    CommonToolkit.RefreshDatasourceNode refreshMethod = new CommonToolkit.RefreshDatasourceNode(CommonToolkit.RefreshWorkspaceTree);
                    object[] args = new object[] { data };
                    WorkspaceControl workspaceManager = GetWorkspaceManager();
                    // Without a workspace manager, the refresh is skipped silently.
                    if (workspaceManager != null)
                    {
                        workspaceManager.Invoke(refreshMethod, args);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 调用工作空间打开的动态方法
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="password">工作空间密码</param>
        internal static void InvokeOpenWorkspace(string filePath, string password)
        {
            try
            {
                CommonToolkit.OpenFileWorkspaceDelegate OpenFileMethod = new OpenFileWorkspaceDelegate(_Toolkit.OpenWorkEnvironment);
                // The array order must match OpenFileWorkspaceDelegate's parameters: path,
                // password, then false for isReadOnly, so the workspace always opens writable from
                // here.
                object[] args = new object[] { filePath, password, false };
                WorkspaceControl control = GetWorkspaceManager();
                if (control != null)
                {
                    // Control.Invoke runs OpenWorkEnvironment synchronously on the workspace
                    // manager's UI thread. Nothing opens when the manager is not available.
                    control.Invoke(OpenFileMethod, args);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 打开窗口关于Recordset的表格事件
        /// </summary>
        /// <param name="recordset">记录集</param>
        /// <param name="relation">是否是从关联关系中打开的表格</param>
        internal static void SendOpenRecordsetToTabularEnvent(Recordset recordset, bool relation)
        {
            try
            {
                // Raised with a null sender; subscriber exceptions are dropped without logging.
                if (OpenRecordsetToTabularEnvent != null)
                {
                    OpenRecordsetToTabularEnvent(null, new OpenRecordsetToTabularEventArgs(recordset, relation));
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 打开窗口关于Recordset的表格形态窗口事件
        /// </summary>
        /// <param name="recordset">记录集</param>
        internal static void SendOpenRecordsetToFormSceneEvent(Recordset recordset)
        {
            try
            {
                // Same pattern as the tabular event: no subscribers means no action, and
                // exceptions are swallowed.
                if (OpenRecordsetToFormSceneEvent != null)
                {
                    OpenRecordsetToFormSceneEvent(null, new OpenRecordsetToFormSceneEventArgs(recordset));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取消息框标题
        /// </summary>
        /// <returns>标题</returns>
        internal static string GetMessageBoxTitle()
        {
            return GlobalParameters.DesktopTitle;
        }

        /// <summary>
        /// 创建进度条窗口
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="isTimeMessageEnabled">是否显示时间信息</param>
        /// <returns>进度条窗口</returns>
        internal static FormProgressAsyn<T> CreateProgressForm<T>(string title, bool isTimeMessageEnabled = true)
        {
            // Each call creates a new, non-topmost progress form titled with the given text; the
            // time message is on unless the caller passes false.
            return new FormProgressAsyn<T>() { TopMost = false, Text = title, IsTimeMessageEnabled = isTimeMessageEnabled };
        }

        /// <summary>
        /// 创建总进度条窗口
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="isTimeMessageEnabled">是否显示时间信息</param>
        /// <returns>总进度条窗口</returns>
        internal static FormProgressTotalAsyn<T> CreateProgressFormTotal<T>(string title, bool isTimeMessageEnabled = true)
        {
            // The same settings as CreateProgressForm, applied to the form variant that reports
            // overall progress.
            return new FormProgressTotalAsyn<T>() { TopMost = false, Text = title, IsTimeMessageEnabled = isTimeMessageEnabled };
        }

        /// <summary>
        /// 判断控件是否需要自行修改字体
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns>是否需要</returns>
        internal static bool NeedChangedSelfFont(Control control)
        {
            // Starts as true, so a control whose ancestors include none of the listed container
            // types is reported as needing to set its own font.
            bool bNeed = true;
            try
            {
                Control parent = control.Parent;
                if (parent != null)
                {
                    while (parent != null)
                    {
                        // The walk stops at the first ancestor of one of these UI container types,
                        // on the reasoning that such a container takes care of the font. For
                        // example, a TextBox inside a UIGroupBox yields false.
                        if (parent is UIUserControl || parent is UIForm || parent is Janus.Windows.UI.Dock.UIPanelInnerContainer
                            || parent is UITabControl || parent is UITabPage || parent is UIGroupBox || parent is UIPanel)
                        {
                            bNeed = false;
                            break;
                        }
                        parent = parent.Parent;
                    }
                }
                else
                {
                    // A control with no parent is not attached to any container and is reported as
                    // not needing its own font change.
                    bNeed = false;
                }
            }
            catch (Exception e)
            {
                // A null control throws when Parent is read; the exception is logged and the
                // initial true is returned.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return bNeed;
        }

        /// <summary>
        /// 字符串转为整数，空字符串为0，无法转换时为最大值
        /// </summary>
        /// <param name="lab">字符串</param>
        /// <returns>整数</returns>
        internal static int ConvertStringToInt(string lab)
        {
            // int.MinValue serves as a failure marker: it survives only when Convert.ToInt32
            // throws before assigning.
            int nValue = int.MinValue;
            try
            {
                // A null or empty string is treated as zero instead of as a failure.
                if (lab != null && !lab.Equals(""))
                {
                    // Text such as "abc", or "3000000000" which exceeds Int32, throws here and
                    // leaves the marker in place.
                    nValue = Convert.ToInt32(lab);
                }
                else
                {
                    nValue = 0;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            // The marker is replaced by int.MaxValue. For example, "abc" gives 2147483647, ""
            // gives 0 and "12" gives 12. The string "-2147483648" also parses to the marker value
            // and is likewise returned as int.MaxValue.
            if (nValue == int.MinValue)
            {
                nValue = int.MaxValue;
            }
            return nValue;
        }
        #endregion

        /// <summary>
        /// 图层树获取方法
        /// </summary>
        public static class LayersTreeWarp
        {
            /// <summary>
            /// 得到图层管理器
            /// </summary>
            /// <returns>图层管理器</returns>
            internal static LayersControlManager GetLayersControlManager()
            {
                // There is no try/catch, so lookup or Build failures propagate to the caller,
                // unlike most helpers in this file.
                LayersControlManager ctlManager = null;
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                if (dockBar != null)
                {
                    // Build is called every time before the control is read, so a bar registered
                    // but not yet shown still yields a manager.
                    dockBar.Build();
                    ctlManager = dockBar.Control as LayersControlManager;
                }

                return ctlManager;
            }

            /// <summary>
            /// 得到到图层树
            /// </summary>
            /// <returns>图层树</returns>
            internal static LayersTree GetLayersTree()
            {
                // Returns null when the layers manager is not available; otherwise its 2D layers
                // tree, which may itself be null.
                LayersTree layersTree = null;
                LayersControlManager ctlManager = GetLayersControlManager();
                if (ctlManager != null)
                {
                    layersTree = ctlManager.LayersTree;
                }
                return layersTree;
            }

            /// <summary>
            /// The 3D counterpart of GetLayersTree: same manager, returning its Layer3DsTree or
            /// null.
            /// </summary>
            internal static Layer3DsTree GetLayer3DsTree()
            {
                Layer3DsTree layer3DsTree = null;
                LayersControlManager ctlManager = GetLayersControlManager();
                if (ctlManager != null)
                {
                    layer3DsTree = ctlManager.Layer3DsTree;
                }
                return layer3DsTree;
            }

            /// <summary>
            /// 图层树刷新某一个节点
            /// </summary>
            /// <param name="layer">图层</param>
            internal static void RefreshTreeNode(Layer layer)
            {
                try
                {
                    // Control is read without Build and without a null check on the bar, so this
                    // relies on the layers manager already existing. Otherwise the null reference
                    // is caught and logged.
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                    LayersControlManager ctlManager = dockBar.Control as LayersControlManager;
                    LayersTree layersTree = ctlManager.LayersTree;
                    if (layersTree != null)
                    {
                        // The FindNode result is passed straight to RefreshNode without the null
                        // check that Refresh3DsTreeNode performs.
                        layersTree.RefreshNode(layersTree.FindNode(layer));

                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }

            internal static void Refresh3DsTreeNode(Layer3D layer3D)
            {
                try
                {
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                    LayersControlManager ctlManager = dockBar.Control as LayersControlManager;
                    Layer3DsTree layer3DsTree = ctlManager.Layer3DsTree;
                    if (layer3DsTree != null)
                    {
                        // A layer with no node in the 3D tree is skipped instead of being passed
                        // to RefreshNode.
                        Layer3DsTreeNodeBase node = layer3DsTree.FindNode(layer3D);
                        if (node != null)
                        {
                            layer3DsTree.RefreshNode(node);
                        }
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
            /// <summary>
            /// 图层树刷新某一个节点
            /// </summary>
            /// <param name="layers">图层集合</param>
            internal static void RefreshTreeNodes(Layer[] layers)
            {
                try
                {
                    // A null or empty array does nothing, and the dock bar is not even looked up.
                    if (layers != null && layers.Length > 0)
                    {
                        IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(LayersControlManager)];
                        if (dockBar != null)
                        {
                            // The existing Control is used without Build, so an unbuilt bar leads
                            // to a null manager and a logged exception.
                            LayersControlManager ctlManager = dockBar.Control as LayersControlManager;
                            LayersTree layersTree = ctlManager.LayersTree;
                            if (layersTree != null)
                            {
                                foreach (Layer layer in layers)
                                {
                                    // Each layer triggers its own FindNode and RefreshNode, in
                                    // array order; an exception on one layer stops the loop for
                                    // the remaining layers.
                                    layersTree.RefreshNode(layersTree.FindNode(layer));
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 对矢量符号库的操作
        /// </summary>
        internal static class SymbolLibraryWrap
        {
            /// <summary>
            /// 图表符号
            /// </summary>
            private static string m_chartMarkerFile = "./Resource/Chart/Presentation/S52/SymbolLib/Marker.sym";

            /// <summary>
            /// 图表线型
            /// </summary>
            private static string m_chartLineFile = "./Resource/Chart/Presentation/S52/SymbolLib/Line.lsl";

            /// <summary>
            /// 图表填充
            /// </summary>
            private static string m_chartFillFile = "./Resource/Chart/Presentation/S52/SymbolLib/Fill.bru"; 

            /// <summary>
            /// 加载海图符号库资源数据
            /// </summary>
            internal static void LoadChartSymbolLib(bool outputMessage=true)
            {
                // The marker, line and fill files are imported in that order into the active
                // workspace's libraries. An exception aborts the remaining imports and suppresses
                // the success message.
                try
                {
                    //导入符号库资源包文件
                    string strPath = SuperMap.Desktop.CommonToolkit.PathWrap.GetFullPathName(m_chartMarkerFile);
                    // The relative path is resolved through PathWrap first; a file that is not
                    // present is skipped silently rather than reported.
                    if (System.IO.File.Exists(strPath))
                    {
                        ImportChartSymbolLibrary(Application.ActiveApplication.Workspace.Resources.MarkerLibrary, strPath);
                    }

                    //导入符号库资源包文件
                    strPath = SuperMap.Desktop.CommonToolkit.PathWrap.GetFullPathName(m_chartLineFile);
                    if (System.IO.File.Exists(strPath))
                    {
                        ImportChartSymbolLibrary(Application.ActiveApplication.Workspace.Resources.LineLibrary, strPath);
                    }

                    //导入符号库资源包文件
                    strPath = SuperMap.Desktop.CommonToolkit.PathWrap.GetFullPathName(m_chartFillFile);
                    if (System.IO.File.Exists(strPath))
                    {
                        ImportChartSymbolLibrary(Application.ActiveApplication.Workspace.Resources.FillLibrary, strPath);
                    }
                    // The success text is written whenever outputMessage is true, even if none of
                    // the three files existed.
                    if (outputMessage)
                    {
                        Application.ActiveApplication.Output.Output(ControlsResources.String_LoadChartResourcesSuccess);
                    }

                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

            }

            /// <summary>
            /// 装入海图的符号
            /// </summary>
            /// <param name="currentLib">当前库</param>
            /// <param name="fileName">文件</param>
            private static void ImportChartSymbolLibrary(SymbolLibrary currentLib, string fileName)
            {
                try
                {
                    // Imported chart symbols end up below the target library's root group.
                    SymbolGroup parentGroup = currentLib.RootGroup;

                    // A separate Resources object serves as a scratch area, so loading the file
                    // does not disturb the workspace libraries until symbols are appended.
                    Resources resources = new Resources();
                    SymbolLibrary tmpLibrary = null;

                    // The scratch library is chosen to match the target library's kind; any other
                    // library type leaves it null and nothing is imported.
                    if (currentLib is SymbolMarkerLibrary)
                    {
                        tmpLibrary = resources.MarkerLibrary;
                    }
                    else if (currentLib is SymbolLineLibrary)
                    {
                        tmpLibrary = resources.LineLibrary;
                    }
                    else if (currentLib is SymbolFillLibrary)
                    {
                        tmpLibrary = resources.FillLibrary;
                    }

                    // FromFile returning false ends the import quietly, with no message.
                    if (tmpLibrary != null && tmpLibrary.FromFile(fileName))
                    {
                        if (currentLib is SymbolLineLibrary)
                        {
                            // Inline markers used by the loaded line symbols are remapped into the
                            // target's inline marker library before any symbol is appended, using
                            // a new empty ID map for this import.
                            SymbolLibraryControl.CheckLineLibUsedInlineMarkers(tmpLibrary.RootGroup, new Dictionary<int, int>(), (currentLib as SymbolLineLibrary).InlineMarkerLib, (tmpLibrary as SymbolLineLibrary).InlineMarkerLib);
                        }
                        else if (currentLib is SymbolFillLibrary)
                        {
                            // Fill symbols get the same inline-marker remapping, through the
                            // fill-specific check.
                            SymbolLibraryControl.CheckFillLibUsedInlineMarkers(tmpLibrary.RootGroup, new Dictionary<int, int>(), (currentLib as SymbolFillLibrary).InlineMarkerLib, (tmpLibrary as SymbolFillLibrary).InlineMarkerLib);
                        }
                        // When the loaded root has child groups, only the first one and its
                        // descendants are appended. Otherwise the root's own symbols go into a
                        // child group named after the root, or the default child group name when
                        // the root has none.
                        if (tmpLibrary.RootGroup.ChildGroups.Count > 0)
                        {
                            // isOverride is true, so chart symbols replace any symbol in the
                            // target library that has the same ID.
                            AppendChildSymbolGroup(parentGroup, tmpLibrary.RootGroup.ChildGroups[0], true);
                        }
                        else
                        {
                            AppendChildSymbolGroup(parentGroup, tmpLibrary.RootGroup, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 导入符号库
            /// </summary>
            /// <param name="currentLib">当前库</param>
            /// <param name="fileName">文件</param>
            /// <param name="isOverride">是否覆盖导入</param>
            internal static void ImportSymbolLibrary(SymbolLibrary currentLib,string fileName,bool isOverride)
            {
                try
                {
                    // Unlike the chart import, symbols are appended into the root group itself
                    // rather than into a named child group.
                    SymbolGroup parentGroup = currentLib.RootGroup;

                    Resources resources = new Resources();
                    SymbolLibrary tmpLibrary = null;
                    if (currentLib is SymbolMarkerLibrary)
                    {
                        tmpLibrary = resources.MarkerLibrary;                        
                    }
                    else if (currentLib is SymbolLineLibrary)
                    {
                        // For lines and fills, the scratch library and its inline marker library
                        // are cleared before FromFile; the marker scratch library is not cleared.
                        tmpLibrary = resources.LineLibrary;
                        (tmpLibrary as SymbolLineLibrary).Clear();
                        (tmpLibrary as SymbolLineLibrary).InlineMarkerLib.Clear();               
                    }
                    else if (currentLib is SymbolFillLibrary)
                    {
                        tmpLibrary = resources.FillLibrary;

                        (tmpLibrary as SymbolFillLibrary).Clear();
                        (tmpLibrary as SymbolFillLibrary).InlineMarkerLib.Clear();                        
                    }
               
                    // The import proceeds only when the file loads; a failed load changes nothing.
                    if (tmpLibrary != null && tmpLibrary.FromFile(fileName))
                    {
                        if (currentLib is SymbolLineLibrary)
                        {
                            SymbolLibraryControl.CheckLineLibUsedInlineMarkers(tmpLibrary.RootGroup, new Dictionary<int, int>(), (currentLib as SymbolLineLibrary).InlineMarkerLib, (tmpLibrary as SymbolLineLibrary).InlineMarkerLib);
                        }
                        else if (currentLib is SymbolFillLibrary)
                        {
                            SymbolLibraryControl.CheckFillLibUsedInlineMarkers(tmpLibrary.RootGroup, new Dictionary<int, int>(), (currentLib as SymbolFillLibrary).InlineMarkerLib, (tmpLibrary as SymbolFillLibrary).InlineMarkerLib);
                        }
                        // Root symbols go straight into the target root, and child groups come in
                        // as named child groups. isOverride decides whether symbols with an
                        // existing ID replace the current ones.
                        AppendSymbolGroup(parentGroup,tmpLibrary.RootGroup, isOverride);
                        // After the append, ContractInlineMarkerLib runs on the target library;
                        // marker libraries have no inline marker library, so nothing follows for
                        // them.
                        if (currentLib is SymbolLineLibrary)
                        {
                            (currentLib as SymbolLineLibrary).ContractInlineMarkerLib();
                        }
                        else if (currentLib is SymbolFillLibrary)
                        {
                            (currentLib as SymbolFillLibrary).ContractInlineMarkerLib();
                        }
                    }                    
                }
                catch(Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 从文件中得到导入数据
            /// </summary>
            /// <param name="symbolType">待导入的符号数据类型</param>
            /// <returns>待导入的符号数据</returns>
            internal static Symbol[] GetImportSymbols(SymbolType symbolType)
            {
                // The empty array is what callers get when the dialog is cancelled, no symbols are
                // selected, the type is unsupported or an exception occurs.
                Symbol[] importSymbols = new Symbol[0];
                try
                {
                    Resources resources = new Resources();
                    SymbolLibrary tmpLibrary = null;

                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Multiselect = false;
                    // Only Marker, Line and Fill set a title, filter and scratch library. For any
                    // other type the dialog still opens, but the method returns the empty array.
                    if (symbolType == SymbolType.Marker)
                    {
                        dialog.Title = ControlsResources.String_FormTitle_ImportSymbolMarker;
                        dialog.Filter = ControlsResources.String_DialogFilter_SymbolMarkerFile;
                        tmpLibrary = resources.MarkerLibrary;
                    }
                    else if (symbolType == SymbolType.Line)
                    {
                        dialog.Title = ControlsResources.String_FormTitle_ImportSymbolLine;
                        dialog.Filter = ControlsResources.String_DialogFilter_SymbolLineFile;
                        tmpLibrary = resources.LineLibrary;
                    }
                    else if (symbolType == SymbolType.Fill)
                    {
                        dialog.Title = ControlsResources.String_FormTitle_ImportSymbolFill;
                        dialog.Filter = ControlsResources.String_DialogFilter_SymbolFillFile;
                        tmpLibrary = resources.FillLibrary;
                    }

                    if (dialog.ShowDialog() == DialogResult.OK && tmpLibrary != null)
                    {
                        // The result of FromFile is not checked; the selection dialog then shows
                        // whatever the scratch library holds.
                        tmpLibrary.FromFile(dialog.FileName);
                        List<Symbol> listImportSymbols = null;
                        // The selection dialog opens at location (200, 200) over the scratch
                        // resources. It fills listImportSymbols through the ref argument and
                        // returns the chosen IDs.
                        List<int> symbolIDs = SymbolLibraryDialog.ShowDialogSelectingSymbol(new Point(200, 200), resources, symbolType, ref listImportSymbols, null);
                        // Symbols are returned only if at least one ID was chosen and the list was
                        // filled.
                        if (symbolIDs.Count > 0 && listImportSymbols != null)
                        {
                            importSymbols = listImportSymbols.ToArray();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return importSymbols;
            }

            /// <summary>
            /// 从其他符号库导入符号
            /// </summary>
            /// <param name="symbolSrc">待导入的符号</param>
            /// <param name="symbolGroup">ChildGroup符号组</param>
            /// <param name="idAntitheses">内置符号ID对照表</param>
            /// <returns>导入符号</returns>
            internal static Symbol ImportSymbol(Symbol symbolSrc, SymbolGroup symbolGroup, ref Dictionary<int, int> idAntitheses)
            {
                Symbol symbolReturn = null;
                Symbol tempSymbol = null;
                try
                {
                    tempSymbol = symbolSrc;
                    // The target library depends on the symbol's Type: LineLibrary for lines,
                    // FillLibrary for fills, and MarkerLibrary for everything else.
                    SymbolLibrary currenLibrary = Application.ActiveApplication.Workspace.Resources.MarkerLibrary;
                    if (tempSymbol.Type == SymbolType.Line)
                    {
                        currenLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
                        // Before Add, the line's inline markers are copied from the library that
                        // owns the symbol into the workspace line library's inline marker library.
                        // idAntitheses is shared by ref across calls, so a marker used by several
                        // imported symbols is added only once.
                        SymbolLibraryWrap.CheckLineUsedInlineMarkers(tempSymbol as SymbolLine, idAntitheses, Application.ActiveApplication.Workspace.Resources.LineLibrary.InlineMarkerLib, (tempSymbol.Library as SymbolLineLibrary).InlineMarkerLib);
                        string libPath = tempSymbol.Library.GetLibPath(); 
                    }
                    else if (tempSymbol.Type == SymbolType.Fill)
                    {
                        currenLibrary = Application.ActiveApplication.Workspace.Resources.FillLibrary;
                        // Fill symbols get the same treatment: their inline markers are added to,
                        // and renumbered for, the workspace fill library.
                        SymbolLibraryWrap.CheckFillUsedInlineMarkers(tempSymbol as SymbolFill, idAntitheses, Application.ActiveApplication.Workspace.Resources.FillLibrary.InlineMarkerLib, (tempSymbol.Library as SymbolFillLibrary).InlineMarkerLib);
                    }
                    // Add places the symbol in the given group and returns its ID in the target;
                    // FindSymbol then returns the target's symbol, which is null if anything above
                    // threw.
                    int symbolID = currenLibrary.Add(tempSymbol, symbolGroup);
                    symbolReturn = currenLibrary.FindSymbol(symbolID);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return symbolReturn;
            }

            /// <summary>
            /// 得到随后导入的符号
            /// </summary>
            /// <param name="symbol">待导入的符号</param>
            /// <returns>待导入的符号</returns>
            internal static Symbol ImportSymbol(Symbol symbol)
            {
                Symbol symbolReturn = null;
                try
                {
                    SymbolLibrary currenLibrary = Application.ActiveApplication.Workspace.Resources.MarkerLibrary;
                    if (symbol.Type == SymbolType.Line)
                    {
                        currenLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
                        // A new ID map is made on every call, so unlike the overload that takes
                        // idAntitheses, inline markers are not shared between separate imports.
                        Dictionary<int, int> idAntitheses = new Dictionary<int, int>();
                        SymbolLibraryWrap.CheckLineUsedInlineMarkers(symbol as SymbolLine, idAntitheses, Application.ActiveApplication.Workspace.Resources.LineLibrary.InlineMarkerLib, (symbol.Library as SymbolLineLibrary).InlineMarkerLib);
                    }
                    else if (symbol.Type == SymbolType.Fill)
                    {
                        currenLibrary = Application.ActiveApplication.Workspace.Resources.FillLibrary;
                        Dictionary<int, int> idAntitheses = new Dictionary<int, int>();
                        SymbolLibraryWrap.CheckFillUsedInlineMarkers(symbol as SymbolFill, idAntitheses, Application.ActiveApplication.Workspace.Resources.FillLibrary.InlineMarkerLib, (symbol.Library as SymbolFillLibrary).InlineMarkerLib);
                    }

                    // Add is called without a group, so placement is left to the library.
                    int symbolID = currenLibrary.Add(symbol);
                    symbolReturn = currenLibrary.FindSymbol(symbolID);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return symbolReturn;
            }

            /// <summary>
            /// 检查填充符号使用到的内置符号，防止不同符号库之间导致内置符号id冲突（例如点型的，填充里用了六边形，导到线符号库里相同id却不是六边形所以需要再AddSymbol之前调用这个方法）；
            /// 注意：调用该方法会默认线使用到的填充使用的是填充符号库的内置填充库
            /// </summary>
            /// <param name="symbolFill">填充符号</param>
            /// <param name="idAntitheses">内置符号ID对照表</param>
            /// <param name="inlineNarkerLibDes">目标内置符号库</param>
            /// <param name="inlineNarkerLibSrc">来源内置符号库</param>
            [Obsolete("作废，内部使用请改为调用静态方法CheckFillUsedInlineMarkers，外部使用请用符号库的Add来兼容")]
            internal static void CheckFillUsedInlineMarkers(SymbolFill symbolFill, Dictionary<int, int> idAntitheses, SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc)
            {
                // A null fill symbol is ignored.
                if (symbolFill != null)
                {
                    SymbolFillMarker fillMarker = null;
                    // Each fill layer is checked. Only Marker layers refer to an inline marker by
                    // ID.
                    for (int i = 0; i < symbolFill.Count; i++)
                    {
                        if (symbolFill[i].Type == SymbolFillBaseType.Marker)
                        {
                            fillMarker = symbolFill[i].GetFillMarker();
                            int tempID = fillMarker.MarkerID;
                            // An ID of zero or below means no inline marker is referenced, so
                            // nothing is mapped.
                            if (tempID > 0)
                            {
                                // Each source ID is looked up and added to the target library at
                                // most once per ID map. A source ID with no symbol maps to 0.
                                if (!idAntitheses.ContainsKey(tempID))
                                {
                                    Symbol symbol = inlineNarkerLibSrc.FindSymbol(tempID);
                                    int value = symbol == null ? 0 : inlineNarkerLibDes.Add(symbol);
                                    idAntitheses.Add(tempID, value);
                                }
                                // Rewritten only when the ID changes. Example: source ID 5 added
                                // to the target as 12 records {5:12}, and every layer using 5 is
                                // switched to 12; had Add returned 5, nothing would be rewritten.
                                if (idAntitheses[tempID] != tempID)
                                {
                                    fillMarker.MarkerID = idAntitheses[tempID];
                                    // GetFillMarker hands back a marker object whose changes take
                                    // effect only once written back through SetFillMarker.
                                    symbolFill[i].SetFillMarker(fillMarker);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// 检查线使用到的内置符号和内置填充，防止不同符号库之间导致内置符号id冲突（例如点型的，填充里用了六边形，导到线符号库里相同id却不是六边形所以需要再AddSymbol之前调用这个方法）；
            /// 注意：调用该方法会默认线使用到的填充使用的是线符号库的内置填充库
            /// </summary>
            /// <param name="symbolLine">线符号</param>
            /// <param name="idAntitheses">内置符号ID对照表</param>
            /// <param name="inlineNarkerLibDes">目标内置符号库</param>
            /// <param name="inlineNarkerLibSrc">来源内置符号库</param>
            [Obsolete("作废，内部使用请改为调用静态方法CheckLineUsedInlineMarkers，外部使用请用符号库的Add来兼容")]
            internal static void CheckLineUsedInlineMarkers(SymbolLine symbolLine, Dictionary<int, int> idAntitheses, SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc)
            {
                // Sides
                Array positionTypes = Enum.GetValues(typeof(DecorationPositionType));
                // The decoration at every DecorationPositionType value is checked first, sharing
                // one ID map with the sub-line loop so the same source ID always maps to the same
                // target ID.
                foreach (DecorationPositionType positionType in positionTypes)
                {
                    CheckDecorationUsedInlineMarker(idAntitheses, inlineNarkerLibDes, inlineNarkerLibSrc, symbolLine, positionType);
                }

                // MarkerGroup & FillGroup
                {
                    // Next come the line's component strokes.
                    for (int i = 0; i < symbolLine.Count; i++)
                    {
                        // Only Legend, VectorMarker and RasterMarker strokes refer to an inline
                        // marker, through their Code.
                        if (symbolLine[i].Type == SymbolLineBaseType.Legend || symbolLine[i].Type == SymbolLineBaseType.VectorMarker || symbolLine[i].Type == SymbolLineBaseType.RasterMarker)
                        {
                            // Code holds the inline marker ID; zero or below means none.
                            int tempID = symbolLine[i].Code;
                            if (tempID > 0)
                            {
                                if (!idAntitheses.ContainsKey(tempID))
                                {
                                    Symbol symbol = inlineNarkerLibSrc.FindSymbol(tempID);
                                    // When the source library has no such symbol, no mapping is
                                    // recorded and Code is left as it is. By contrast, fills and
                                    // decorations map a missing symbol to 0.
                                    if (symbol != null)
                                    {
                                        int value = inlineNarkerLibDes.Add(symbol);
                                        // When the ID assigned in the target library exceeds
                                        // Int16.MaxValue (32767), the symbol is given a new ID
                                        // from GetAvailableIDGreaterThanNine. For example, an Add
                                        // that returns 40000 is moved to a free ID above nine.
                                        if (value > Int16.MaxValue)
                                        {
                                            int newValue = inlineNarkerLibDes.GetAvailableIDGreaterThanNine();
                                            // The symbol just added is renumbered in place in the
                                            // target library, and the new ID is what gets recorded
                                            // in the map.
                                            inlineNarkerLibDes.FindSymbol(value).SetID(newValue, false);
                                            value = newValue;
                                        }
                                        idAntitheses.Add(tempID, value);
                                    }
                                }
                                // The ContainsKey guard is needed because a missing source symbol
                                // leaves no entry in the map.
                                if (idAntitheses.ContainsKey(tempID) && idAntitheses[tempID] != tempID)
                                {
                                    symbolLine[i].Code = idAntitheses[tempID];
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// 检查线的指定端点装饰使用到的内置符号
            /// </summary>
            /// <param name="idAntitheses">内置符号ID对照表</param>
            /// <param name="inlineNarkerLibDes">目标内置符号库</param>
            /// <param name="inlineNarkerLibSrc">来源内置符号库</param>
            /// <param name="symbolLine">线符号</param>
            /// <param name="decorationPositionType">装饰位置</param>
            private static void CheckDecorationUsedInlineMarker(Dictionary<int, int> idAntitheses, SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc, SymbolLine symbolLine, DecorationPositionType decorationPositionType)
            {
                // A position with no decoration, or a decoration that is not a Marker, is skipped.
                SymbolLineDecoration decoration = symbolLine.GetDecoration(decorationPositionType);
                if (decoration != null && decoration.Type == DecorationType.Marker)
                {
                    int tempID = decoration.MarkerID;
                    if (tempID > 0)
                    {
                        if (!idAntitheses.ContainsKey(tempID))
                        {
                            Symbol symbol = inlineNarkerLibSrc.FindSymbol(tempID);
                            // A missing source symbol maps to 0, so the decoration is then
                            // rewritten to marker ID 0.
                            int value = symbol == null ? 0 : inlineNarkerLibDes.Add(symbol);
                            idAntitheses.Add(tempID, value);
                        }
                        if (idAntitheses[tempID] != tempID)
                        {
                            // The decoration is a copy that must be written back with
                            // SetDecoration for the new marker ID to take effect.
                            decoration.MarkerID = idAntitheses[tempID];
                            symbolLine.SetDecoration(decorationPositionType, decoration);
                        }
                    }
                }
            }

            /// <summary>
            /// 根据是否需求，将符号数据赋予指定 ID（用在导入符号取ID的时候）
            /// </summary>
            /// <param name="symbol">要操作的符号类</param>
            /// <param name="id">指定的ID</param>
            internal static void SetSymbolID(Symbol symbol, int id)
            {
                try
                {
                    // A null symbol is ignored, and a failing SetID is logged rather than thrown.
                    if (symbol != null)
                    {
                        symbol.SetID(id, true);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            #region 私有方法

            /// <summary>
            /// 添加符号父组
            /// </summary>
            /// <param name="symbolGroupParent">父符号组</param>
            /// <param name="symbolGroupSrc">来源符号组</param>
            /// <param name="isOverride">是否覆盖</param>
            /// <returns>父组</returns>
            private static SymbolGroup AppendChildSymbolGroup(SymbolGroup symbolGroupParent, SymbolGroup symbolGroupSrc, bool isOverride)
            {
                SymbolGroup tempReturnGroup = null;
                try
                {
                    // A source group without a name is given the default child-group name from the
                    // core resources.
                    string name = symbolGroupSrc.Name;
                    if (name.Length == 0)
                    {
                        name = SuperMap.Desktop.Properties.CoreResources.String_ChildSymbolGroup;

                    }
                    // An existing child group with the same name is reused, so repeated imports
                    // merge into one group instead of creating siblings.
                    if (symbolGroupParent.ChildGroups.Contains(name))
                    {
                        tempReturnGroup = symbolGroupParent.ChildGroups[name];
                    }
                    else
                    {
                        tempReturnGroup = symbolGroupParent.ChildGroups.Create(name);
                    }

                    int symbolID = 0;
                    for (int i = 0; i < symbolGroupSrc.Count; i++)
                    {
                        symbolID = symbolGroupSrc[i].ID;
                        // Contains checks the whole library, not just this group, so an ID used
                        // anywhere in the library counts as a duplicate.
                        if (tempReturnGroup.Library.Contains(symbolID))
                        {
                            // With isOverride, the existing symbol is removed from the library and
                            // the source symbol is added into this group. For example, an existing
                            // ID 7 in another group is taken out and the imported 7 goes here.
                            // Without it, the existing symbol stays and the source symbol is
                            // skipped.
                            if (isOverride)
                            {
                                tempReturnGroup.Library.Remove(symbolID);
                                tempReturnGroup.Library.Add(symbolGroupSrc[i], tempReturnGroup);
                            }
                        }
                        else
                        {
                            tempReturnGroup.Library.Add(symbolGroupSrc[i], tempReturnGroup);
                        }
                    }

                    //对于子组的建立
                    for (int j = 0; j < symbolGroupSrc.ChildGroups.Count; j++)
                    {
                        // Recursion mirrors the source group tree, so each nested group is created
                        // or reused under its parent in the target.
                        AppendChildSymbolGroup(tempReturnGroup, symbolGroupSrc.ChildGroups[j], isOverride);
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }

                // Null if an exception occurred before the child group was created or found.
                return tempReturnGroup as SymbolGroup;
            }

            /// <summary>
            /// 添加符号父组
            /// </summary>
            /// <param name="desParentGroup">目标父符号组</param>
            /// <param name="srcChildGroup">来源符号组</param>
            /// <param name="isOverride">是否覆盖</param>
            /// <returns>目标父符号组</returns>
            private static SymbolGroup AppendSymbolGroup(SymbolGroup desParentGroup, SymbolGroup srcChildGroup, bool isOverride)
            {
                // The target parent group itself is returned, including when an input is null or
                // the append fails partway.
                SymbolGroup tempReturnGroup = desParentGroup;
                if (desParentGroup != null && srcChildGroup != null)
                {
                    try
                    {
                        int symbolID = 0;

                        // The source group's own symbols go straight into the target parent, using
                        // the same duplicate and override rule as AppendChildSymbolGroup.
                        for (int i = 0; i < srcChildGroup.Count; i++)
                        {
                            symbolID = srcChildGroup[i].ID;
                            if (tempReturnGroup.Library.Contains(symbolID))
                            {
                                if (isOverride)
                                {
                                    tempReturnGroup.Library.Remove(symbolID);
                                    tempReturnGroup.Library.Add(srcChildGroup[i], tempReturnGroup);
                                }
                            }
                            else
                            {
                                tempReturnGroup.Library.Add(srcChildGroup[i], tempReturnGroup);
                            }
                        }
                        // Each nested source group becomes, or merges into, a named child group of
                        // the target parent.
                        for (int j = 0; j < srcChildGroup.ChildGroups.Count; j++)
                        {
                            AppendChildSymbolGroup(tempReturnGroup, srcChildGroup.ChildGroups[j], isOverride);
                        }
                    }
                    catch (Exception e)
                    {
                        Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                    }
                }

                return tempReturnGroup as SymbolGroup;
            }

            /// <summary>
            /// 得到可用的组名称
            /// </summary>
            /// <param name="symbolGroupParent">父符号组</param>
            /// <param name="strName">名称</param>
            private static void GetAvailableGroupName(SymbolGroup symbolGroupParent, ref string strName)
            {
                try
                {
                    SymbolGroups groups = symbolGroupParent.ChildGroups;
                    string strReturn = strName;
                    string strOld = strName;
                    int index = 0;
                    int iCycleCount = 0;
                    // The loop runs until the name is free among the parent's child groups; a null
                    // collection leaves the name unchanged.
                    while (groups != null && groups.Contains(strName))
                    {
                        int iIndex = strName.LastIndexOf("_");
                        if (iIndex > -1)
                        {
                            // A name ending in an underscore gets a 1 appended, for example
                            // "Group_" becomes "Group_1".
                            if (iIndex == strName.Length - 1)
                            {
                                strReturn = strName + "1";
                            }
                            else
                            {
                                string tempStrValue = strName.Substring(iIndex + 1);
                                string tempStrPre = strName.Substring(0, iIndex + 1);
                                int iValue = 0;
                                // A numeric tail is incremented, for example "Group_1" becomes
                                // "Group_2". A non-numeric tail gets "_1" added, for example "A_b"
                                // becomes "A_b_1".
                                if (int.TryParse(tempStrValue, out iValue))
                                {
                                    iValue++;
                                    tempStrValue = iValue.ToString();
                                }
                                else
                                {
                                    tempStrValue += "_1";
                                }
                                strReturn = tempStrPre + tempStrValue;

                            }
                        }
                        else
                        {
                            // A name with no underscore gets "_1", for example "Group" becomes
                            // "Group_1".
                            strReturn = strName + "_1";
                        }
                        iCycleCount++;
                        // After 100 attempts, the original name is shortened by one more character
                        // and the search restarts. For example, "Layers" becomes "Laye", then
                        // "Lay" after another 100 attempts.
                        if (iCycleCount > 100)
                        {
                            index++;
                            if (index < strOld.Length - 1)
                            {
                                strReturn = strOld.Substring(0, strOld.Length - 1 - index);
                                iCycleCount = 0;
                            }
                            else
                            {
                                // Once the original name cannot be shortened further, the default
                                // child-group name from the core resources is used.
                                strReturn = SuperMap.Desktop.Properties.CoreResources.String_ChildSymbolGroup;
                            }
                        }
                        // strName is a ref parameter, so the last candidate becomes the caller's
                        // result.
                        strName = strReturn;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

            #endregion 私有方法

            /// <summary>
            /// 判断某个点符号是不是矢量点符号
            /// </summary>
            /// <param name="symbol">符号</param>
            /// <returns>是否是</returns>
            internal static bool IsRasterMarker(Symbol symbol)
            {
                bool bReturn = false;
                SymbolMarker tempMarker = symbol as SymbolMarker;
                // The symbol must be a SymbolMarker unless its Type is Marker3D. The result is
                // true only for a single-stroke marker whose stroke is a RasterMarker or a
                // VectorMarker.
                if (symbol.Type != SymbolType.Marker3D && tempMarker.Count == 1)
                {
                    if (tempMarker[0].Type == StrokeType.RasterMarker || tempMarker[0].Type == StrokeType.VectorMarker)
                    {
                        bReturn = true;
                    }
                }
                return bReturn;
            }

            /// <summary>
            /// 获取默认符号线符号库路径
            /// </summary>
            /// <returns>路径</returns>
            public static string GetSymbolLineLibraryPath()
            {
                // Each of these path getters reads the active workspace's library of that kind
                // through GetLibPath.
                return Application.ActiveApplication.Workspace.Resources.LineLibrary.GetLibPath();
            }

            /// <summary>
            /// 获取默认符号点符号库路径
            /// </summary>
            /// <returns>路径</returns>
            public static string GetSymbolMarkerLibraryPath()
            {
                return Application.ActiveApplication.Workspace.Resources.MarkerLibrary.GetLibPath();
            }

            /// <summary>
            /// 获取默认符号面符号库路径
            /// </summary>
            /// <returns>路径</returns>
            public static string GetSymbolFillLibraryPath()
            {
                return Application.ActiveApplication.Workspace.Resources.FillLibrary.GetLibPath();
            }
        }

        public static class GeoStyleWrap
        {
            /// <summary>
            /// 获取默认的风格类
            /// </summary>
            internal static GeoStyle DefaultGeoStyle
            {
                get
                {
                    // A new style is built on every read, so a caller can modify it without
                    // affecting later callers. Markers are 32 by 32, lines are blue with width
                    // 0.3, and fills are blue on white.
                    GeoStyle geoStyle = new GeoStyle();
                    geoStyle.MarkerSize = new Size2D(32, 32);
                    geoStyle.LineWidth = 0.3;
                    geoStyle.LineColor = Color.Blue;
                    geoStyle.FillBackColor = Color.White;
                    geoStyle.FillForeColor = Color.Blue;

                    return geoStyle;
                }
            }
        }

        /// <summary>
        /// 界面表现用到的图片的获取方法
        /// </summary>
        public static class ImageWrap
        {
            /// <summary>
            /// Pixel width and height of the blank 3D layer icons, which are also used as the size
            /// of composited icons.
            /// </summary>
            internal const int IMAGEWIDTH = 16;
            /// <summary>
            /// 数据集类型图片集合
            /// </summary>
            private static ImageList m_datasetTypeImageList = null;
            /// <summary>
            /// 数据源类型图片集合
            /// </summary>
            private static ImageList m_datasourceTypeImageList = null;

            /// <summary>
            /// 数据集类型图片集合
            /// </summary>
            internal static ImageList DatasetTypeImageList
            {
                get
                {
                    // Built once on first use. The order of Add calls is the index scheme that
                    // GetDatasetImageIndexByType returns, from 0 for unknown to 23 for model.
                    if (m_datasetTypeImageList == null)
                    {
                        m_datasetTypeImageList = new ImageList();
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetUnknown_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetPoint_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetLine_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetRegion_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetText_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetCAD_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetTabular_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetNetwork_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetGrid_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetImage_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetLinkTable_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetLineM_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetTopology_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetWMS_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetWCS_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetPoint3D_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetLine3D_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetRegion3D_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetImageCollection_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetGridCollection_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetParametricLine_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetParametricRegion_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetNetwork3D_Normal);
                        m_datasetTypeImageList.Images.Add(ControlsResources.Image_DatasetModel_Normal);
                    }
                    return m_datasetTypeImageList;
                }
            }

            /// <summary>
            /// 数据源类型图片集合
            /// </summary>
            internal static ImageList DatasourceTypeImageList
            {
                get
                {
                    // Built once on first use. Its order matches GetDatasourceImageIndexByType:
                    // UDB is 0, SQLPlus is 7, and the generic data-source image at 8 is the
                    // fallback.
                    if (m_datasourceTypeImageList == null)
                    {
                        m_datasourceTypeImageList = new ImageList();
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceUDB_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceOraclePlus_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceOracleSpatial_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourcePostgreSQL_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceDB2_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceOGC_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceGoogleMaps_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_DatasourceSQLPlus_Normal);
                        m_datasourceTypeImageList.Images.Add(ControlsResources.Image_Datasources_Normal);
                    }
                    return m_datasourceTypeImageList;
                }
            }

            /// <summary>
            /// 根据路径获取对应的Image
            /// </summary>
            /// <param name="path">图片的路径</param>
            /// <returns>Bitmap</returns>
            internal static Bitmap GetBitmapFromPath(string path)
            {
                Bitmap bitmap = null;
                try
                {
                    // A null or empty path gives null without touching the file system.
                    if (path != null && !path.Equals(""))
                    {
                        //如果路径为相对的路径
                        path = SuperMap.Desktop.CommonToolkit.PathWrap.GetFullPathName(path);

                        // A path that does not resolve to an existing file gives null instead of
                        // an exception.
                        if (System.IO.File.Exists(path))
                        {
                            bitmap = new Bitmap(path);
                        }
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }

                return bitmap;
            }

            /// <summary>
            /// 根据数据集类型获取对应的索引
            /// </summary>
            /// <param name="datasetType">数据集类型</param>
            /// <returns>图片索引</returns>
            internal static int GetDatasetImageIndexByType(DatasetType datasetType)
            {
                // 0 is the index of the unknown-dataset image, used for any type without a case.
                int nValue = 0;
                try
                {
                    // Each case must follow the order of DatasetTypeImageList. For example, Grid
                    // maps to 8, the ninth image added there.
                    switch (datasetType)
                    {
                        case DatasetType.Point:
                            nValue = 1;
                            break;
                        case DatasetType.Line:
                            nValue = 2;
                            break;
                        case DatasetType.Region:
                            nValue = 3;
                            break;
                        case DatasetType.Text:
                            nValue = 4;
                            break;
                        case DatasetType.CAD:
                            nValue = 5;
                            break;
                        case DatasetType.Tabular:
                            nValue = 6;
                            break;
                        case DatasetType.Network:
                            nValue = 7;
                            break;
                        case DatasetType.Grid:
                            nValue = 8;
                            break;
                        case DatasetType.Image:
                            nValue = 9;
                            break;
                        case DatasetType.LinkTable:
                            nValue = 10;
                            break;
                        case DatasetType.LineM:
                            nValue = 11;
                            break;
                        case DatasetType.Topology:
                            nValue = 12;
                            break;
                        case DatasetType.WMS:
                            nValue = 13;
                            break;
                        case DatasetType.WCS:
                            nValue = 14;
                            break;
                        case DatasetType.Point3D:
                            nValue = 15;
                            break;
                        case DatasetType.Line3D:
                            nValue = 16;
                            break;
                        case DatasetType.Region3D:
                            nValue = 17;
                            break;
                        case DatasetType.ImageCollection:
                            nValue = 18;
                            break;
                        case DatasetType.GridCollection:
                            nValue = 19;
                            break;
                        case DatasetType.ParametricLine:
                            nValue = 20;
                            break;
                        case DatasetType.ParametricRegion:
                            nValue = 21;
                            break;
                        case DatasetType.Network3D:
                            nValue = 22;
                            break;
                        case DatasetType.Model:
                            nValue = 23;
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                }

                return nValue;
            }

            /// <summary>
            /// 根据数据源类型获取对应的索引
            /// </summary>
            /// <param name="datasourceType">数据源类型</param>
            /// <returns>图片索引</returns>
            internal static int GetDatasourceImageIndexByType(EngineType datasourceType)
            {
                int nValue = 0;
                try
                {
                    // Any engine without a case, for example a newer engine type, falls to 8, the
                    // generic data-source image.
                    switch (datasourceType)
                    {
                        case EngineType.UDB:
                            nValue = 0;
                            break;
                        case EngineType.OraclePlus:
                            nValue = 1;
                            break;
                        case EngineType.OracleSpatial:
                            nValue = 2;
                            break;
                        case EngineType.PostgreSQL:
                            nValue = 3;
                            break;
                        case EngineType.DB2:
                            nValue = 4;
                            break;
                        case EngineType.OGC:
                            nValue = 5;
                            break;
                        case EngineType.GoogleMaps:
                            nValue = 6;
                            break;
                        case EngineType.SQLPlus:
                            nValue = 7;
                            break;
                        default:
                            nValue = 8;
                            break;
                    }
                }
                catch
                {
                }

                return nValue;
            }

            /// <summary>
            /// 构建图面板图像
            /// </summary>
            /// <param name="layer3D">三维图层</param>
            /// <param name="scene">场景</param>
            /// <param name="backColor">背景色</param>
            /// <returns>图层图标</returns>
            internal static Image BuildImage(Layer3D layer3D,Scene scene,Color backColor)
            {
                // A blank bitmap is the fallback for layer types not handled below and for network
                // subdatasets other than points.
                Image image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                try
                {
                    switch (layer3D.Type)
                    {
                        case Layer3DType.Dataset:
                            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                            if (layer3DDataset.Dataset != null)
                            {
                                DatasetVector dataset = layer3DDataset.Dataset as DatasetVector;
                                // A theme takes precedence over the dataset's own style, so themed
                                // layers show a theme icon.
                                if (layer3DDataset.Theme != null)
                                {
                                    image = Theme3DImage(layer3DDataset.Theme, backColor);
                                }
                                else if (dataset != null)
                                {
                                    // Subdatasets of a 2D or 3D network dataset get fixed node
                                    // icons for points. The break statements inside the if leave
                                    // the whole switch.
                                    if (dataset.ParentDataset != null && (dataset.ParentDataset.Type == DatasetType.Network || dataset.ParentDataset.Type == DatasetType.Network3D))
                                    {
                                        if (dataset.Type == DatasetType.Point)
                                        {
                                            image = ControlsResources.Image_Layer_NetPoint;
                                            break;
                                        }
                                        else if (dataset.Type == DatasetType.Point3D)
                                        {
                                            image = ControlsResources.Image_Layer_NetPoint3D;
                                            break;
                                        }
                                        // Any other network subdataset keeps the blank bitmap.
                                        break;
                                    }

                                    // The icon is drawn from the dataset type with its workspace's
                                    // resources, using the style from the layer's vector setting.
                                    image = SuperMap.UI.ImageBuilder.BuildImage(dataset.Type, dataset.Datasource.Workspace.Resources, (layer3DDataset.AdditionalSetting as Layer3DSettingVector).Style, backColor);
                                }
                                else
                                {
                                    // Datasets that are not vector, such as grids or images, are
                                    // drawn from their type alone, with no symbol library or
                                    // style.
                                    image = SuperMap.UI.ImageBuilder.BuildImage(layer3DDataset.Dataset.Type, (SymbolLibrary)null, (GeoStyle)null, backColor);
                                }
                            }
                            else
                            {
                                image = BuildUnknownLayerNodeImage(null, null, backColor);
                            }
                            break;
                        case Layer3DType.Image:
                            image = ControlsResources.Image_Layer3DManager_ImageCache2D;
                            break;
                        case Layer3DType.KML:
                            image = ControlsResources.Image_Layer3DManager_KMLLayer;
                            break;
                        case Layer3DType.Map:
                            image = ControlsResources.Image_Layer3DManager_ImageLayer3DMap;
                            break;
                        case Layer3DType.Model:
                            image = ControlsResources.Image_Layer3DManager_ModelCache;
                            break;
                        case Layer3DType.VectorFile:
                            // Vector-file layers holding models reuse the model cache icon. Other
                            // data types are mapped to a DatasetType, with Point as the fallback,
                            // and drawn with the active workspace's resources.
                            if ((layer3D as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model)
                            {
                                image = ControlsResources.Image_Layer3DManager_ModelCache;
                            }
                            else
                            {
                                DatasetType type = DatasetType.Point;
                                switch ((layer3D as Layer3DVectorFile).DataType)
                                {
                                    case Layer3DVectorFileDataType.Line:
                                        type = DatasetType.Line;
                                        break;
                                    case Layer3DVectorFileDataType.Point:
                                        type = DatasetType.Point;
                                        break;
                                    case Layer3DVectorFileDataType.Region:
                                        type = DatasetType.Region;
                                        break;
                                    case Layer3DVectorFileDataType.Text:
                                        type = DatasetType.Text;
                                        break;
                                }
                                image = SuperMap.UI.ImageBuilder.BuildImage(type, Application.ActiveApplication.Workspace.Resources, ((layer3D as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector).Style, backColor);
                            }
                            // In both cases the base icon is drawn onto a new 16 by 16 bitmap and
                            // an overlay image is drawn on top, marking the icon as a vector file
                            // layer.
                            Bitmap bigImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                            Graphics g = Graphics.FromImage(bigImage);
                            g.DrawImage(image, new System.Drawing.Rectangle(0, 0, IMAGEWIDTH, IMAGEWIDTH));
                            g.DrawImage(ControlsResources.Image_Layer3DManager_VectorModelCache_Back, new System.Drawing.Rectangle(0, 0, IMAGEWIDTH, IMAGEWIDTH));
                            image = bigImage;
                            break;
                        case Layer3DType.WMS:
                            image = ControlsResources.Image_Dataset_WMS_Normal;
                            break;
                    }
                }
                catch
                {
                    // Any exception, such as a failed cast, yields the unknown-dataset icon
                    // instead of a partial image.
                    image = BuildUnknownLayerNodeImage(null, null, backColor);
                }
                return image;
            }

            /// <summary>
            /// 三维专题图树图层构建
            /// </summary>
            /// <param name="theme">三维专题图</param>
            /// <param name="backColor">背景色</param>
            /// <returns>专题图图标</returns>
            internal static Image Theme3DImage(Theme3D theme, Color backColor)
            {
                Image image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                try
                {
                    Theme3DType type = theme.Type;
                    // Theme types without a case keep the blank bitmap; an exception, such as a
                    // null theme, yields the unknown icon.
                    switch (type)
                    {
                        case Theme3DType.Custom:
                            image = ControlsResources.Image_Layer3DManager_VectorCustom;
                            break;
                        case Theme3DType.Graph:
                            image = ControlsResources.Image_Layer3DTree_Theme3DGraph;
                            break;
                        case Theme3DType.Label:
                            image = ControlsResources.Image_Layer3DManager_LabelUniform;
                            break;
                        case Theme3DType.Range:
                            image = ControlsResources.Image_Layer3DManager_VectorRanges;
                            break;
                        case Theme3DType.Unique:
                            image = ControlsResources.Image_Layer3DManager_VectorUnique;
                            break;
                    }
                }
                catch
                {
                    image = BuildUnknownLayerNodeImage(null, null, backColor);
                }
                return image;
            }

            /// <summary>
            /// 构建未知图层图标
            /// </summary>
            /// <returns>未知图层图标</returns>
            private static Bitmap BuildUnknownLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
            {
                // The parameters are ignored; the same unknown-dataset resource image is returned
                // every time.
                return ControlsResources.Image_Dataset_Unknown_Normal;
            }
        }

        /// <summary>
        /// 对值类型转换的一些方法
        /// </summary>
        public static class ConversionWarp
        {
            /// <summary>
            /// 检查数据是否可以转为目标类型
            /// </summary>
            /// <param name="sourceData">原始数据</param>
            /// <param name="targetFieldType">转换后数据类型</param>
            /// <returns>是否可以转换</returns>
            internal static bool IsCanConvert(string sourceData, FieldType targetFieldType)
            {
                bool bResult = true;
                try
                {
                    // Each case performs the conversion and discards the result, so only whether
                    // an exception is thrown matters. For example, "abc" for Int32 or "ab" for
                    // Char gives false.
                    switch (targetFieldType)
                    {
                        case FieldType.Boolean:
                            Convert.ToBoolean(sourceData);
                            break;
                        case FieldType.Byte:
                            Convert.ToByte(sourceData);
                            break;
                        case FieldType.Char:
                            Convert.ToChar(sourceData);
                            break;
                        case FieldType.DateTime:
                            Convert.ToDateTime(sourceData);
                            break;
                        case FieldType.Double:
                            // Convert parses with the current culture, so whether "1,5" passes for
                            // Double depends on the user's locale.
                            Convert.ToDouble(sourceData);
                            break;
                        case FieldType.Int16:
                            Convert.ToInt16(sourceData);
                            break;
                        case FieldType.Int32:
                            Convert.ToInt32(sourceData);
                            break;
                        case FieldType.Int64:
                            Convert.ToInt64(sourceData);
                            break;
                        case FieldType.Single:
                            Convert.ToSingle(sourceData);
                            break;
                        case FieldType.Text:
                        case FieldType.WText:
                        default:
                            // Text, WText and any type without a case always count as convertible.
                            bResult = true;
                            break;
                    }
                }
                catch
                {
                    bResult = false;
                }

                return bResult;
            }

            /// <summary>
            /// 把原始的数据转为目标类型的数据，不支持的类型返回空
            /// </summary>
            /// <param name="sourceData">原始数据</param>
            /// <param name="targetFieldType">目标类型</param>
            /// <returns>转换后的数据</returns>
            internal static object ConvertTo(object sourceData, FieldType targetFieldType)
            {
                object result = null;
                try
                {
                    switch (targetFieldType)
                    {
                        case FieldType.Boolean:
                            result = Convert.ToBoolean(sourceData);
                            break;
                        case FieldType.Byte:
                            result = Convert.ToByte(sourceData);
                            break;
                        case FieldType.Char:
                            // A Char target is given a string, not a char, so multi-character text
                            // passes unchanged.
                            result = Convert.ToString(sourceData);
                            break;
                        case FieldType.DateTime:
                            result = Convert.ToDateTime(sourceData);
                            break;
                        case FieldType.Double:
                            result = Convert.ToDouble(sourceData);
                            break;
                        case FieldType.Int16:
                            result = Convert.ToInt16(sourceData);
                            break;
                        case FieldType.Int32:
                            result = Convert.ToInt32(sourceData);
                            break;
                        case FieldType.Int64:
                            result = Convert.ToInt64(sourceData);
                            break;
                        case FieldType.Single:
                            result = Convert.ToSingle(sourceData);
                            break;
                        case FieldType.LongBinary:
                            // Binary data is returned as is, without any conversion.
                            result = sourceData;
                            break;
                        case FieldType.Text:
                        case FieldType.WText:
                            if (sourceData.GetType().Equals(typeof(double)))
                            {
                                // Doubles and floats use the "R" round-trip format, so converting
                                // the result back gives the same value; for example, 0.1 stays
                                // "0.1" rather than a rounded form.
                                result = ((double)sourceData).ToString("R");
                            }
                            else if (sourceData.GetType().Equals(typeof(Single)))
                            {
                                result = ((Single)sourceData).ToString("R");
                            }
                            else
                            {
                                // A null source throws when GetType is called, and the catch turns
                                // that into a null result.
                                result = Convert.ToString(sourceData);
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                    // Any conversion failure, for example "abc" to Int32 or 300 to Byte, gives
                    // null rather than an exception.
                    result = null;
                }
                return result;
            }

            /// <summary>
            /// 把原始的数据转为目标类型的数据，如果不能转换则默认为空，如果为必须输入则默认为string
            /// </summary>
            /// <param name="sourceData">原始数据</param>
            /// <param name="targetFieldInfo">目标类型</param>
            /// <returns>转换后的数据</returns>
            internal static object ConvertTo(object sourceData, FieldInfo targetFieldInfo)
            {
                object result = null;
                try
                {
                    // An optional field with a null source stays null without conversion. A
                    // required field is converted even from null; for an Int32 field that gives 0,
                    // because Convert turns a null object into the type's default.
                    if (sourceData != null || targetFieldInfo.IsRequired)
                    {
                        result = CommonToolkit.ConversionWarp.ConvertTo(sourceData, targetFieldInfo.Type);
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                return result;
            }
        }
         
        /// <summary>
        /// 对于未定义的类，当然未定义的类的操作我们是不希望提供出来的
        /// </summary>
        public static class UndefinedWrap
        {
            /// <summary>
            /// 去掉提示信息的省略号
            /// </summary>
            /// <param name="orignalString">原始字符串</param>
            /// <returns>去掉省略号后的字符串</returns>
            internal static string RemoveTipHeaderPuncta(string orignalString)
            {
                string strReturn = orignalString;
                try
                {
                    // Only a trailing run of three ASCII periods is removed, so "Open..." becomes
                    // "Open". A string ending in a single ellipsis character is returned
                    // unchanged.
                    if (orignalString.EndsWith("..."))
                    {
                        strReturn = orignalString.Remove(orignalString.Length - 3, 3);
                    }
                }
                catch (Exception e)
                {
                    // A null input throws on EndsWith; the exception is logged and null is
                    // returned.
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                return strReturn;
            }
        }
    }
}
