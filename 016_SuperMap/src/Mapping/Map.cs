/*
 * Map wraps a native map held as a raw pointer and exposes its display settings, layers, refresh,
 * zoom and pan to managed code. Most instance members first check that pointer and throw
 * ObjectDisposedException once it is null. They then forward to a Module1 call, turning bools into
 * bytes and converting enums through MappingConvertor or a plain cast. Child wrappers such as
 * layers, tracking, screen and dynamic layers, bookmarks, background style, clip region and chart
 * setting sit in fields and are handed out as the same objects; ClearHandle detaches them and
 * zeroes the pointer. Drawing, open, close and stepped notifications come in through internal On*
 * methods and are re-raised as public events with the map as sender, while m_isDisposable decides
 * whether Dispose(true) is allowed or throws.
 */
namespace SuperMap.Mapping
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

	[ToolboxBitmap(typeof(Map))]
    public partial class Map : System.ComponentModel.Component
    {
        /// <summary>
        /// Native map pointer behind nearly every member. A null value means the map is disposed or
        /// detached, and the members that check it throw ObjectDisposedException. ClearHandle sets
        /// it to zero.
        /// </summary>
        private unsafe UGC.UGMap* m_pMap;
        /// <summary>
        /// Cached layer collection wrapper, returned as the same object by the Layers getter and
        /// walked by FindSelection; ClearHandle detaches it and sets the field to null.
        /// </summary>
        private Layers m_layers;
        private SuperMap.Data.Workspace m_workspace;
        private TrackingLayer m_trackingLayer;
        private ScreenLayer m_screenLayer;
        /// <summary>
        /// Cached background style wrapper returned by BackgroundStyle; the setter does not replace
        /// this reference but hands the new style's native handle to the map.
        /// </summary>
        private SuperMap.Data.GeoStyle m_BkStyle;
        private SuperMap.Data.GeoRegion m_clipRegion;
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;
        /// <summary>
        /// Lazily built wrapper over the map's resources; the Resources setter and ClearHandle call
        /// ClearHandle on it, and the setter also drops it so the next read builds a new one.
        /// </summary>
        private SuperMap.Data.Resources m_resources;
        private GridSetting m_gridsetting;
        /// <summary>
        /// Decides whether Dispose(true) may run: Map_Dispose throws CannotDispose while it is
        /// false. The public constructors set it true, the MapControl and native-pointer
        /// constructors set it false, and IsDisposable can overwrite it.
        /// </summary>
        private bool m_isDisposable;
        private DynamicLayers m_dynamicLayers;
        private BookMarks m_bookMarks;
        private ChartSetting m_chartSetting;
        private MapOverlapDisplayedOptions m_overlapDisplayedOptions;
        private SuperMap.Data.CoordSysTransParameter m_transParameter;
        /// <summary>
        /// Transformation runnable handed out by TransRunnable; ClearHandle calls FreeGCHandle on
        /// it when it is present.
        /// </summary>
        private SuperMap.Data.CoordSysTransRunnable m_transRunnable;
        /// <summary>
        /// GC handle whose IntPtr form is passed to Module1.bqvt when the last Stepped subscriber
        /// is removed; ClearHandle frees it only when IsAllocated is true.
        /// </summary>
        private GCHandle m_selfHandle;
        /// <summary>
        /// Backing delegate for the custom Stepped event accessors and the target of
        /// OnSteppedFinished.
        /// </summary>
        private SuperMap.Data.SteppedEventHandler m_stepped;
        /// <summary>
        /// Component container created in InitializeComponent and disposed at the end of
        /// Map_Dispose.
        /// </summary>
        private Container components;

        //internal
        internal SuperMap.UI.MapControl m_mapControl;

        /// <summary>
        /// Creates the Container that Map_Dispose later disposes; each constructor except the
        /// native-pointer one calls this before InitializeMap.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Validates a target path for image output and pairs it with the extension for the
        /// requested ImageType before asking Toolkit.GetAvailableFileName for the name to use. The
        /// checks run in this order: disposed map, missing workspace, null name, blank name after
        /// Trim, empty base name, missing directory. The first check that fails throws.
        /// </summary>
        private unsafe string GetAvailableFileNameByType(string fileName, ImageType type)
        {
            string strExt;
            string strTmp = null;
            if (m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            if (null == m_workspace)
            {
                throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.Workspace_Must_Exist));
            }
            if (null == fileName)
            {
                throw new System.ArgumentNullException("fileName", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            // Trimming happens before every later check, so "  out/map  " is validated and passed
            // on as "out/map".
            fileName = fileName.Trim();
            if (0 == fileName.Length)
            {
                throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.StringIsEmpty), "fileName");
            }
            // A name that is only an extension fails here even though it passed the length check:
            // ".png" has four characters, but GetFileNameWithoutExtension returns an empty string,
            // so ArgumentInvalid is thrown.
            if (System.IO.Path.GetFileNameWithoutExtension(fileName).Trim().Length == 0)
            {
                throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentInvalid), "fileName");
            }
            strTmp = null;
            // Toolkit reports the problem through strTmp, which becomes the message of the
            // DirectoryNotFoundException.
            if (!SuperMap.Data.Toolkit.IsDirectoryExisted(fileName, out strTmp))
            {
                throw new System.IO.DirectoryNotFoundException(strTmp);
            }
            // An ImageType with no case below leaves strExt as string.Empty, and that value is
            // what GetAvailableFileName receives as the extension.
            strExt = string.Empty;
            switch (type)
            {
                case ImageType.PNG:
                    strExt = ".png";
                    break;
                case ImageType.TIFF:
                    strExt = ".tif";
                    break;
                case ImageType.BMP:
                    strExt = ".bmp";
                    break;
                case ImageType.JPG:
                    strExt = ".jpg";
                    break;
                case ImageType.GIF:
                    strExt = ".gif";
                    break;
                case ImageType.WEBP:
                    strExt = ".webp";
                    break;
            }

            // For example, fileName "out/map" with ImageType.TIFF reaches this call as ("out/map",
            // ".tif"); the same name with ImageType.JPG gets ".jpg".
            return SuperMap.Data.Toolkit.GetAvailableFileName(fileName, strExt);
        }


        /// <summary>
        /// 关闭地图
        /// </summary>
        public void Close()
        {
            // Forwards to the Close(bool) overload with true; the Workspace setter relies on this
            // both when clearing the workspace and before switching to another one.
            this.Close(true);
        }

        /// <summary>
        /// Walks a layer tree depth first and adds layer selections to collection in layer order. A
        /// LayerGroup contributes only through its children, and layers whose Selection is null add
        /// nothing. When hasGeometrySelected is true, only selections with Count above zero are
        /// kept. For example, a group holding one layer with three selected objects and one with
        /// none adds one selection when the flag is true and two when it is false.
        /// </summary>
        private void FindLayerSelection(Layer layer, List<Selection> collection, bool hasGeometrySelected)
        {
            LayerGroup group = layer as LayerGroup;
            if (group != null)
            {
                int i = 0;
                while (i < group.Count)
                {
                    this.FindLayerSelection(group[i], collection, hasGeometrySelected);
                    i++;
                }
            }
            else
            {
                Selection selection = layer.Selection;
                if (selection != null)
                {
                    if (hasGeometrySelected)
                    {
                        if (selection.Count > 0)
                        {
                            collection.Add(selection);
                        }
                    }
                    else
                    {
                        collection.Add(selection);
                    }
                }
            }
        }

        /// <summary>
        /// 创建新的地图对象,指定工作空间对象。
        /// </summary>
        /// <param name="workspace">指定工作空间对象。</param>
        public unsafe Map(SuperMap.Data.Workspace workspace)
        {
            bool succeeded = false;
            try
            {
                // A null workspace is accepted and gives a map without a workspace; only a
                // non-null workspace whose native handle is already null is rejected.
                if (((null != workspace) && (workspace.ugcHandle == null)))
                {
                    throw new System.ObjectDisposedException("workspace", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.InitializeComponent();
                this.InitializeMap(workspace, null);
                // Set only after InitializeMap returns, so a map built by this constructor becomes
                // disposable through Dispose(true) only once native setup has worked.
                m_isDisposable = true;
                succeeded = true;
            }
            finally
            {
                // If anything above threw, succeeded is still false and only the base Component is
                // disposed. this.Dispose(true) is not used because m_isDisposable is still false
                // here, so Map_Dispose would throw CannotDispose and hide the original exception.
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 创建新的地图对象,指定与该地图对象相关联的容器对象。
        /// </summary>
        /// <param name="container">指定与该地图对象相关联的容器对象。</param>
        public Map(IContainer container)
        {
            bool succeeded = false;
            try
            {
                // The map is registered with the container before native setup; if setup throws,
                // the finally still calls base.Dispose(true), which for a Component also removes
                // it from its site's container.
                container.Add(this);
                this.InitializeComponent();
                // Same setup as the parameterless constructor, with no workspace and no
                // MapControl.
                this.InitializeMap(null, null);
                 m_isDisposable = true;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 创建新的地图对象。
        /// </summary>
        public Map()
        {
            bool succeeded = false;
            try
            {
                this.InitializeComponent();
                // Builds a standalone map with no workspace and no MapControl; a workspace can be
                // attached later through the Workspace property.
                this.InitializeMap(null, null);
                m_isDisposable = true;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Constructor for the map used by a MapControl. A control whose native handle is already
        /// null is rejected, and m_isDisposable is set false, so a later Dispose(true) on this map
        /// throws CannotDispose from Map_Dispose, although the base Component is still disposed by
        /// Dispose's finally block.
        /// </summary>
        internal unsafe Map(SuperMap.UI.MapControl mapControl)
        {
            bool succeeded = false;
            try
            {
                if ((mapControl != null) && (mapControl.ugcHandle == null))
                {
                    throw new System.ObjectDisposedException("mapControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                this.InitializeComponent();
                this.InitializeMap(null, mapControl);
                m_isDisposable = false;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Wraps a native map pointer supplied by the caller instead of creating one through
        /// InitializeMap. Module1.bqvy(1) runs before the pointer is stored, Reset(workspace) is
        /// called afterwards, and the result is not disposable through Dispose(true).
        /// </summary>
        internal unsafe Map(UGC.UGMap* pUGMap, SuperMap.Data.Workspace workspace)
        {
            bool succeeded = false;
            try
            {
                Module1.bqvy(1);
                m_pMap = pUGMap;
                // Reset runs after m_pMap is assigned, so anything it does with the map already
                // sees the supplied pointer.
                this.Reset(workspace);
                m_isDisposable = false;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }


        /// <summary>
        /// The internal On* methods are where drawing, open and close notifications reach this map.
        /// Each one re-raises its arguments unchanged, with this map as sender, through the
        /// matching raise_ method.
        /// </summary>
        internal void OnDrawing(global::SuperMap.UI.MapDrawingEventArgs args)
        {
            this.raise_Drawing(this, args);
        }

        internal void OnDrawn(global::SuperMap.UI.MapDrawnEventArgs args)
        {
            this.raise_Drawn(this, args);
        }

        internal void OnDrawContinuing(global::SuperMap.UI.MapDrawContinuingEventArgs args)
        {
            this.raise_DrawContinuing(this, args);
        }

        internal void OnTrackingLayerDrawing(global::SuperMap.UI.TrackingLayerDrawingEventArgs args)
        {
            this.raise_TrackingLayerDrawing(this, args);
        }

        internal void OnTrackingLayerDrawn(global::SuperMap.UI.TrackingLayerDrawnEventArgs args)
        {
            this.raise_TrackingLayerDrawn(this, args);
        }

        internal void OnDynamicLayersDrawing(global::SuperMap.UI.DynamicLayersDrawingEventArgs args)
        {
            this.raise_DynamicLayersDrawing(this, args);
        }

        internal void OnDynamicLayersDrawn(global::SuperMap.UI.DynamicLayersDrawnEventArgs args)
        {
            this.raise_DynamicLayersDrawn(this, args);
        }

        internal void OnOpened(global::SuperMap.UI.MapOpenedEventArgs args)
        {
            this.raise_Opened(this, args);
        }

        internal void OnClosed(global::SuperMap.UI.MapClosedEventArgs args)
        {
            this.raise_Closed(this, args);
        }

        /// <summary>
        /// Stepped subscribers live in m_stepped through the custom event accessors, so this method
        /// invokes that field directly instead of going through a raise_ method.
        /// </summary>
        internal void OnSteppedFinished(global::SuperMap.Data.SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        /// <summary>
        /// Raw native pointer for other wrappers in the library; it reads as null after
        /// ClearHandle, which is the condition the instance members here treat as disposed.
        /// </summary>
        internal unsafe UGC.UGMap* ugcHandle
        {
            get
            {
                return m_pMap;
            }
        }

        /// <summary>
        /// Detaches this wrapper and its child wrappers from native memory without releasing the
        /// native map itself. The pointer is zeroed, each cached child is told to ClearHandle and
        /// most are set to null, and the GC handles held for the transformation runnable and for
        /// this map are released.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // Zeroed first, so any member reached during the clearing below already sees the map
            // as disposed and throws instead of using the pointer.
            m_pMap = (UGC.UGMap*)0;

            if (m_layers != null)
            {
                m_layers.ClearHandle();
                m_layers = null;
            }

            if (m_BkStyle != null)
            {
                m_BkStyle.ClearHandle();
                m_BkStyle = null;
            }

            if (m_trackingLayer != null)
            {
                m_trackingLayer.ClearHandle();
                m_trackingLayer = null;
            }

            if (m_dynamicLayers != null)
            { 
                m_dynamicLayers.ClearHandle();
                m_dynamicLayers = null;
            }

            if (m_bookMarks != null)
            { 
                m_bookMarks.ClearHandle();
                m_bookMarks = null;
            }

            if (m_screenLayer != null)
            {
                m_screenLayer.ClearHandle();
                m_screenLayer = null;
            }

            if (m_clipRegion != null)
            {
                m_clipRegion.ClearHandle();
                m_clipRegion = null;
            }

            if (m_chartSetting != null)
            {
                m_chartSetting.ClearHandle();
                m_chartSetting = null;
            }

            if (m_resources != null)
            {
                m_resources.ClearHandle();
            }

            if (m_transParameter != null)
            {
                m_transParameter.ClearHandle();
            }

            // The runnable's GC handle is released through its own FreeGCHandle. m_selfHandle is
            // guarded by IsAllocated because GCHandle.Free throws on a handle that is not
            // allocated, so a second ClearHandle call does not fail here.
            if (m_transRunnable != null)
            {
                m_transRunnable.FreeGCHandle();
            }

            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }

        /// <summary>
        /// Returns the drawing size: the MapControl's ClientSize when the map is attached to a
        /// control, otherwise whatever GetMapClientSize reads from the native map. ImageSize's
        /// getter goes through here.
        /// </summary>
        internal unsafe Size GetClientSize()
        {
            Size result = new Size(0, 0);

            SuperMap.UI.MapControl mapControl =  m_mapControl;
            if (mapControl != null)
            {
                result = mapControl.ClientSize;
            }
            else
            {
                result = GetMapClientSize(m_pMap);
            }

            return result;
        }

        /// <summary>
        /// Decides whether an interactive action should be treated as interrupted. It returns true
        /// at once if Escape is down, the mouse wheel is active or the middle button is down on the
        /// given handle. Otherwise it returns the left-button state for the zoom and pan actions
        /// listed below and false for every other action.
        /// </summary>
        internal static unsafe bool IsEscape(SuperMap.UI.Action action, void* handle)
        {
            bool result = false;

            if (!SuperMap.Data.Toolkit.IsEscapeKeyDown() && !SuperMap.Data.Toolkit.IsMouseWheel(handle) && !SuperMap.Data.Toolkit.IsMButtonDown(handle))
            {
                // The zoom actions and the pan or free-zoom actions take the same test in two case
                // groups. For example, Pan with the left button held and no Escape, wheel or
                // middle button gives true, and the same state with the left button released gives
                // false.
                switch (action)
                {                    
                    case SuperMap.UI.Action.ZoomIn:
                    case SuperMap.UI.Action.ZoomOut:
                        result = SuperMap.Data.Toolkit.IsLButtonDown(handle);
                        break;
                    case SuperMap.UI.Action.Pan:
                    case SuperMap.UI.Action.Pan2:
                    case SuperMap.UI.Action.ZoomFree:
                    case SuperMap.UI.Action.ZoomFree2:
                        result = SuperMap.Data.Toolkit.IsLButtonDown(handle);
                        break;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Asks the native map, through bqwo, whether it has a chart layer; a nonzero result means
        /// it does. A disposed map throws instead of answering.
        /// </summary>
        internal unsafe bool ContainLayerChart()
        {
            if (m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.bqwo(m_pMap) != 0;
        }

        /// <summary>
        /// Chart pictures may be output when the chart licence state is 0 or when the map has no
        /// chart layer; any other licence state combined with a chart layer gives false.
        /// </summary>
        internal bool IsCanOutputChartPicture()
        {
            bool flag = false;

            // The licence test comes first and short-circuits, so when ChartLicenseState is 0
            // ContainLayerChart is never called and a disposed map does not throw here.
            if (SuperMap.Data.Toolkit.ChartLicenseState == 0 || this.ContainLayerChart() == false)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Write-only switch over m_isDisposable for other classes in the library; it overrides the
        /// value chosen by the constructor and so changes whether Dispose(true) throws.
        /// </summary>
        internal bool IsDisposable
        {
            set
            {
                m_isDisposable = value;
            }
        }

        /// <summary>
        /// 可视比例监听内部事件
        /// </summary>
        internal event System.EventHandler VisibleScalesEnabledChanged;

        /// <summary>
        /// Copies the event to a local before the null test, so a handler removed on another thread
        /// between the test and the call cannot leave a null delegate to invoke; the other raise_
        /// methods use the same pattern.
        /// </summary>
        protected void raise_VisibleScalesEnabledChanged(object value0, EventArgs value1)
        {
            EventHandler evnt = VisibleScalesEnabledChanged;
            if (evnt != null) evnt(value0, value1);
        }

        /// <summary>
        /// Raised from the IsVisibleScalesEnabled setter after every assignment, even when the
        /// value written is the same as before.
        /// </summary>
        internal void OnVisibleScalesEnabledChanged()
        {
            raise_VisibleScalesEnabledChanged(this, new System.EventArgs());
        }

        internal event System.EventHandler VisibleScalesChanged;

        protected void raise_VisibleScalesChanged(object value0, System.EventArgs value1)
        {
            EventHandler evnt = VisibleScalesChanged;
            if (evnt != null) evnt(value0, value1);
        }

        /// <summary>
        /// Raises VisibleScalesChanged with EventArgs.Empty; this file only declares and raises it,
        /// so any caller sits elsewhere in the library.
        /// </summary>
        internal void OnvisibleScalesChanged()
        {
            raise_VisibleScalesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same as Pan except that bqzp receives 1 instead of 0 as its last argument; the map is
        /// refreshed afterwards in both cases.
        /// </summary>
        internal unsafe void PanOnZoom(double offsetX, double offsetY)
        {
            UGC.UGMap* pMap = this.m_pMap;
            if (pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            Module1.bqzp(pMap, offsetX, offsetY, 1);
            this.Refresh();
        }

        /// <summary>
        /// Managed-dispose path used by Dispose(true). It refuses to run for maps that are not
        /// disposable, then calls DisposeSelf and finally disposes the component container created
        /// in InitializeComponent.
        /// </summary>
        private void Map_Dispose()
        {
            // The check comes before any cleanup, so a map owned by a MapControl or built around a
            // supplied pointer is left intact when someone calls Dispose on it.
            if (!m_isDisposable)
			{
				throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
			}

            DisposeSelf();
            
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// 地图正在显示的事件。
        /// </summary>
        public event global::SuperMap.UI.MapDrawingEventHandler Drawing;

        /// <summary>
        /// Invoked through OnDrawing; handlers receive this map as sender, and raise_Drawn and the
        /// tracking, dynamic-layer, opened and closed raisers follow the same copy-then-invoke
        /// pattern.
        /// </summary>
        protected void raise_Drawing(object value0, global::SuperMap.UI.MapDrawingEventArgs value1)
        {
            global::SuperMap.UI.MapDrawingEventHandler evnt = Drawing;
            if (evnt != null) evnt(value0, value1);
        } 

        /// <summary>
        /// 地图被显示时发生的事件。
        /// </summary>
        public event global::SuperMap.UI.MapDrawnEventHandler Drawn;

        protected void raise_Drawn(object value0, global::SuperMap.UI.MapDrawnEventArgs value1)
        {
            global::SuperMap.UI.MapDrawnEventHandler evnt = Drawn;
            if (evnt != null) evnt(value0, value1);
        }

        /// <summary>
        /// 一次加载完数据并调用MapControl.Refresh()显示结束之后的事件。
        /// </summary>
        public event SuperMap.UI.MapDrawContinuingEventHandler DrawContinuing;

        protected void raise_DrawContinuing(object value0, SuperMap.UI.MapDrawContinuingEventArgs value1)
        {
            global::SuperMap.UI.MapDrawContinuingEventHandler evnt = DrawContinuing;
            if (evnt != null) evnt(value0, value1);
        }

        /// <summary>
        /// 跟踪图层正在显示时触发的事件。
        /// </summary>
        public event SuperMap.UI.TrackingLayerDrawingEventHandler TrackingLayerDrawing;

        protected void raise_TrackingLayerDrawing(object value0, SuperMap.UI.TrackingLayerDrawingEventArgs value1)
        {
            global::SuperMap.UI.TrackingLayerDrawingEventHandler evnt = TrackingLayerDrawing;
            if (evnt != null) evnt(value0, value1);
        } 
        
        /// <summary>
        /// 跟踪图层显示完毕时发生的事件。
        /// </summary>
        public event SuperMap.UI.TrackingLayerDrawnEventHandler TrackingLayerDrawn;

        protected void raise_TrackingLayerDrawn(object value0, SuperMap.UI.TrackingLayerDrawnEventArgs value1)
        {
            global::SuperMap.UI.TrackingLayerDrawnEventHandler evnt = TrackingLayerDrawn;
            if (evnt != null) evnt(value0, value1);
        } 

        /// <summary>
        /// Raised through OnDynamicLayersDrawing with the MapControl's arguments passed on
        /// unchanged.
        /// </summary>
        public event SuperMap.UI.DynamicLayersDrawingEventHandler DynamicLayersDrawing;

        protected void raise_DynamicLayersDrawing(object value0, SuperMap.UI.DynamicLayersDrawingEventArgs value1)
        {
            global::SuperMap.UI.DynamicLayersDrawingEventHandler evnt = DynamicLayersDrawing;
            if (evnt != null) evnt(value0, value1);
        } 
        
        /// <summary>
        /// Raised through OnDynamicLayersDrawn, the counterpart of DynamicLayersDrawing.
        /// </summary>
        public event SuperMap.UI.DynamicLayersDrawnEventHandler DynamicLayersDrawn;

        protected void raise_DynamicLayersDrawn(object value0, SuperMap.UI.DynamicLayersDrawnEventArgs value1)
        {
            global::SuperMap.UI.DynamicLayersDrawnEventHandler evnt = DynamicLayersDrawn;
            if (evnt != null) evnt(value0, value1);
        } 

        /// <summary>
        /// 地图载入后触发的事件。
        /// </summary>
        public event SuperMap.UI.MapOpenedEventHandler Opened;

        protected void raise_Opened(object value0, SuperMap.UI.MapOpenedEventArgs value1)
        {
            SuperMap.UI.MapOpenedEventHandler evnt = Opened;
            if (evnt != null) evnt(value0, value1);
        }

        /// <summary>
        /// 地图关闭后发生的事件。
        /// </summary>
        public event SuperMap.UI.MapClosedEventHandler Closed;

        /// <summary>
        /// Raised through OnClosed with the map as sender.
        /// </summary>
        protected void raise_Closed(object value0, SuperMap.UI.MapClosedEventArgs value1)
        {
            SuperMap.UI.MapClosedEventHandler extension = Closed;
            if (extension != null) extension(value0, value1);
        }

        /// <summary>
        /// 地图操作已经完成时发生的通知事件。
        /// </summary>
        [Obsolete]
        public unsafe event SuperMap.Data.SteppedEventHandler Stepped
        {
            // Subscribing fails once the map is disposed; Delegate.Combine with a null m_stepped
            // just returns value, so the first subscriber becomes the whole list.
            add
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Handlers are kept in m_stepped instead of a field-like event so that removal can
                // react when the list becomes empty.
                this.m_stepped = (SuperMap.Data.SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Delegate.Remove leaves the list unchanged when value was never added, and
                // returns null when the list was already null.
                this.m_stepped = (SuperMap.Data.SteppedEventHandler)Delegate.Remove(m_stepped, value);
                // When the list ends up empty, Module1.bqvt is called with a zero workspace
                // pointer and the IntPtr of m_selfHandle. Removing from a list that was already
                // empty also reaches this call.
                if (m_stepped == null)
                {
                    IntPtr handle = GCHandle.ToIntPtr(m_selfHandle);
                    Module1.bqvt((UGC.UGWorkspace*)0, (void*)handle);
                }
            }
        }

        /// <summary>
        /// 获取或设置地图关联的工作空间。
        /// </summary>
        [DefaultValue(null)]
        public unsafe global::SuperMap.Data.Workspace Workspace
        {
            // Returns the managed workspace reference kept by this map, which may be null.
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return m_workspace;
            }
            // Assigning null closes the map and forgets the workspace. Assigning the same instance
            // does nothing. Assigning a different one carries the map's XML over to it: the old
            // XML is read, the map is closed, the new workspace is attached natively and the XML
            // is loaded again.
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (null == value)
                {
                    Close();
                    m_workspace = null;
                }
                else if (!object.ReferenceEquals(m_workspace, value))
                {
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("Workspace", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }

                    // Despite its name, this holds the XML text from ToXML; it stays as "" when
                    // there was no previous workspace.
                    string fileName = "";
                    SuperMap.Data.Workspace workspace = m_workspace;
                    if (null != workspace)
                    {
                        if (workspace.ugcHandle == null)
                        {
                            throw new System.ObjectDisposedException("Workspace", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                        }
                        // The XML is read before Close runs, so FromXML below gets the map's state
                        // as it was under the old workspace, whatever Close(true) changes.
                        fileName = this.ToXML();
                    }
                    Close();

					// The field is updated before the native attach and FromXML, so anything those
					// calls read through Workspace already sees the new object.
					m_workspace = value;

					// Attaches the new workspace's native handle to the native map; FromXML below
					// then runs against it.
					Module1.bqwm(this.m_pMap, (UGC.UGWorkspace*)value.ugcHandle);
                    this.FromXML(fileName);
                }
            }
        }

        /// <summary>
        /// 获取或设置显示旋转角度，以弧度为单位。
        /// </summary>
        [DefaultValue(0.0)]
        public unsafe double Angle
        {
            // Reads and writes the native rotation angle through bqyk and bqyl without converting
            // it; per the documentation the unit is radians.
            get
            {
                UGC.UGMap* pMap = this.m_pMap;
                if (pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqyk(pMap);
            }
            set
            {
                UGC.UGMap* map = this.m_pMap;
                if (map == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqyl(map, value);
            }
        }

        /// <summary>
        /// 获取或设置地图的背景风格。
        /// </summary>
        [Browsable(false)]
        public unsafe global::SuperMap.Data.GeoStyle BackgroundStyle
        {
            // Returns the cached m_BkStyle wrapper, so repeated reads give the same object.
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_BkStyle;
            }
            // The new style's native handle is passed to bqyj; m_BkStyle keeps its reference, and
            // the caller's object is not stored.
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                
                Module1.bqyj(m_pMap, (UGC.UGStyle*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 获取或设置地图颜色模式
        /// </summary>
        [DefaultValue(MapColorMode.Default)]
        public unsafe MapColorMode ColorMode
        {
            // The native value is cast to uint and mapped through MappingConvertor.ToMapColorMode
            // on read; writes go through ToUGMapColorMode and are cast to int.
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return global::SuperMap.Mapping.MappingConvertor.ToMapColorMode((uint)Module1.bqxc(m_pMap));
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxd(m_pMap, (int)MappingConvertor.ToUGMapColorMode(value));
            }
        }

        [DefaultValue(false)]
        public unsafe bool IsAntialias
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // True only when both bqxm and bqxo report nonzero, the same calls that
                // IsLineAntialias and IsTextAntialias read. For example, line antialiasing on and
                // text antialiasing off gives false.
                if (Module1.bqxm(m_pMap) != 0 && Module1.bqxo(m_pMap) != 0)
                    return true;
                else
                    return false;
            }
            // Writes the same value to both flags: bqxn, which IsLineAntialias also sets, and
            // bqxp. IsTextAntialias has no setter, so this is the way to switch text antialiasing
            // here, and doing so also changes line antialiasing.
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxn(m_pMap, (byte)(value ? 1 : 0));
                Module1.bqxp(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定地图中的文本是否保持固定的角度。
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsTextAngleFixed
        {
            // U1 marshalling makes the bool cross interop as one byte; the other bool properties
            // carry the same attribute pair.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native side returns a byte, and any nonzero value reads as true.
                return (Module1.bqxe(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxf(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置值，该值指定屏幕绘制文本时是否保持绘制草方向（行列走向）不变.
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsTextOrientationFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Reads bqxu and writes bqxv; as with the other flags, true is sent as 1 and false
                // as 0.
                return (Module1.bqxu(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxv(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定地图对象重叠时是否显示。
        /// </summary>
        [DefaultValue(true)]
        public unsafe bool IsOverlapDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Only turns overlap display on or off; which kinds of object it applies to is set
                // through OverlapDisplayedOptions.
                return (Module1.bqxq(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxr(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置对象重叠显示的项,以与该地图关联的对象重叠显示选项来标识。
        /// </summary>
        [Browsable(false)]
        public unsafe MapOverlapDisplayedOptions OverlapDisplayedOptions
        {
            // Returns the cached options wrapper; the setter hands the native handle of the given
            // options to bqxt and does not replace this reference.
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_overlapDisplayedOptions;
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Null is rejected before the handle check, so a null value gives
                // ArgumentNullException rather than ObjectDisposedException.
                if (null == value)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxt(m_pMap, (UGC.UGMapOverlapDisplayOptions*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定地图中的点风格符号是否保持固定的角度。
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsMarkerAngleFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return (Module1.bqxg(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxh(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值是否地图已被修改,true表示地图修改（但未刷新显示图）或大小变化等等，false表示非修改状态。
        /// </summary>
        public unsafe bool IsModified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Reads the native modified flag from bqwx, while the setter writes it through
                // bqww; the reader and writer are different native calls.
                return (Module1.bqwx(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqww(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定是否粉刷地图的背景色，地图背景色由参数
        /// </summary>
        [DefaultValue(true)]
        public unsafe bool IsPaintBackground
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Reads bqym and writes bqyn; the background being painted is the one set through
                // BackgroundStyle.
                return (Module1.bqym(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqyn(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 字体最大可见值
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(1000.0)]
        public unsafe double MaxVisileTextSize
        {
            // Kept as an obsolete, hidden alias: it uses the same bqxy and bqxz calls as
            // MaxVisibleTextSize, so both properties always show the same value.
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqxy(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxz(m_pMap, value);
            }
        }

        /// <summary>
        /// 字体最大可见值
        /// </summary>
        [DefaultValue(1000.0)]
        public unsafe double MaxVisibleTextSize
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Reads and writes go straight to bqxy and bqxz with no range check here.
                return Module1.bqxy(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxz(m_pMap, value);
            }
        }

        /// <summary>
        /// 字体最小可见值
        /// </summary>
        [DefaultValue(0.1)]
        public unsafe double MinVisibleTextSize
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // No lower or upper bound is checked here; the value goes to bqxx as given.
                return Module1.bqxw(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqxx(m_pMap, value);
            }
        }

        /// <summary>
        /// 设置地图显示中点对象节点的最大显示数
        /// </summary>
        [DefaultValue(0)]
        public unsafe int MaxVisibleVertex
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.braj(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Negative counts are rejected with CannotLessZero, while zero, the declared
                // default, passes through to brak.
                if (value < 0)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotLessZero), "value");
                }
                else
                {
                    Module1.brak(m_pMap, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置地图的当前比例尺
        /// </summary>
        [DefaultValue(0.0)]
        public unsafe double Scale
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns whatever bqzl reports; the DefaultValue of 0.0 is only designer
                // metadata.
                return Module1.bqzl(m_pMap);
            }
            set
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Negatives are rejected here with MustGreaterThanZero, while zero and positive
                // values go on to bqzm. For example, -1 throws at once, and 0 is decided by the
                // native call.
                if (value < 0)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustGreaterThanZero), "value");
                }
                byte accepted = Module1.bqzm(this.m_pMap, value);
                // A zero byte from bqzm means the native map refused the scale, which becomes
                // ArgumentBetweenEPAndNEP.
                if (accepted == 0)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentBetweenEPAndNEP), "value");
                }
            }
        }

        /// <summary>
        /// 获取与该地图关联的跟踪图层。
        /// </summary>
        [Browsable(false)]
        public unsafe SuperMap.Mapping.TrackingLayer TrackingLayer
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Hands out the cached wrapper, the same object on every read; ClearHandle sets it
                // to null, but a disposed map throws before reaching this line.
                return m_trackingLayer;
            }
        }

        /// <summary>
        /// 地图关联的屏幕图层
        /// </summary>
        [Browsable(false)]
        public unsafe SuperMap.Mapping.ScreenLayer ScreenLayer
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Cached screen layer wrapper, returned as the same object on each read while the
                // map is alive.
                return m_screenLayer;
            }
        }

        /// <summary>
        /// 获取与地图相关联的图层集合。
        /// </summary>
        [Browsable(false)]
        public unsafe global::SuperMap.Mapping.Layers Layers
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Cached layer collection, also used by FindSelection to walk the layers.
                return m_layers;
            }
        }
      
        /// <summary>
        /// 获取或设置地图显示界面的尺寸。
        /// </summary>
        [DefaultValue(typeof(Size), "256,256")]
        public unsafe Size ImageSize
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Reads through GetClientSize, so a map inside a MapControl reports the control's
                // ClientSize rather than a separately stored image size.
                return this.GetClientSize();
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }                
                // SetClientSize receives the value unchanged; no size check is made in this
                // setter.
                this.SetClientSize(value);
            }
        }

        /// <summary>
        /// 获取或设置地图裁剪区。
        /// </summary>
        [Browsable(false)]
        public unsafe SuperMap.Data.GeoRegion ClipRegion
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the cached region wrapper; the setter updates the native region and then
                // resets this same object.
                return m_clipRegion;
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (null == value)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                
                // The given region's native handle is passed to bqzy, and the caller's GeoRegion
                // object itself is not kept.
                Module1.bqzy(m_pMap, (UGC.UGGeoRegion*)value.ugcHandle);
                // Reset is then called on the cached wrapper so that the object returned by the
                // getter is brought in line after the native change.
                m_clipRegion.Reset();
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定是否启用裁剪区。
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsClipRegionEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Enabling clipping is separate from setting ClipRegion; the region is stored
                // either way, and this flag is read and written through bqzw and bqzx.
                return (Module1.bqzw(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqzx(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置地图的坐标单位。
        /// </summary>
        [DefaultValue(SuperMap.Data.Unit.Meter)]
        public unsafe global::SuperMap.Data.Unit CoordUnit
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The managed Unit enum is cast directly to and from the native int, so its
                // numeric values are exactly what the native map stores.
                return (SuperMap.Data.Unit)Module1.bqxb(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.bqxa(m_pMap, (int)value);
            }
        }

        /// <summary>
        /// 获取或设置一个值,该值指定是否开启动态投影。
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsDynamicProjection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Only switches the flag through bqye and bqyf; the target coordinate system comes
                // from PrjCoordSys.
                return (Module1.bqye(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.bqyf(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置地图的投影坐标系。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe global::SuperMap.Data.PrjCoordSys PrjCoordSys
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the cached coordinate-system wrapper; the setter passes the new system's
                // native handle to bqwy and leaves this reference in place.
                return m_prjCoordSys;
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (null == value)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.bqwy(m_pMap, (UGC.UGPrjCoordSys*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 获取或设置地图关联的资源文件
        /// </summary>
        [Browsable(false)]
        public unsafe global::SuperMap.Data.Resources Resources
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The wrapper over the map's resources is made on first read and again after each set.
                if (m_resources == null)
                {
                    m_resources = CreateResourcesWrapper();
                }
                return m_resources;
            }
            // Setting null detaches resources, and setting a live object attaches its native
            // handle; either way the cached wrapper is dropped afterwards so the next read builds
            // a fresh one.
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                if (null == value)
                {
                    // The null path calls bral with a zero pointer first and then bran(0); the
                    // non-null path below calls bran(1) before bral, so the two calls run in
                    // opposite order.
                    Module1.bral(m_pMap, (UGC.UGResources*)0, 1);
                    Module1.bran(m_pMap, 0);
                }
                else
                {
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }
                    Module1.bran(m_pMap, 1);
                    Module1.bral(m_pMap, (UGC.UGResources*)value.ugcHandle, 1);
                }
                
                // ClearHandle is called on the old wrapper before the reference is dropped, so
                // callers still holding that object have its handle cleared as well.
                if (m_resources != null)
                {
                    m_resources.ClearHandle();
                    m_resources = null;
                }
            }
        }

        /// <summary>
        /// 获取或设置地图的网格设置,包括网格是否可见，横向网格间隔，纵向网格间隔，网格是否可捕捉，是否有固定的屏幕尺寸，网格颜色，网格类型以及线画参数。
        /// </summary>
        [Browsable(false)]
        public unsafe global::SuperMap.Mapping.GridSetting Grid
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the grid settings object kept by this map; the setter copies values into
                // it rather than replacing it.
                return m_gridsetting;
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));                    
                }
                if (null == value)
                {
                    throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }

                // Reset copies the given settings into the existing m_gridsetting, so references
                // obtained earlier from Grid stay valid and show the new values.
                m_gridsetting.Reset(value);
                return;
            }
        }

        /// <summary>
        /// 获取一个值，该值指示是否有用于空间查询的自定义地图范围。
        /// </summary>
        public unsafe bool IsCustomBoundsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Despite the summary wording, this has a setter too: it writes braa with 1 or 0.
                return (Module1.bqzz(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.braa(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置一个值，该属性已废弃。请使用Viewer的IsOrthogonalViewing进行设置。
        /// </summary>
        [Browsable(false)]
        [Obsolete("no longer supported from 7.1.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool IsOrthographView
        {
            // Kept only for compatibility: after the disposal check the getter always returns
            // false and the setter ignores its value.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                //暂时不起作用.保留.
                return;
            }
        }

        /// <summary>
        /// 获取或设置是否使用可视比例功能。
        /// </summary>
        public unsafe bool IsVisibleScalesEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return (Module1.brai(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The event is raised after the native write, so handlers reading
                // IsVisibleScalesEnabled already see the new value.
                Module1.brah(m_pMap, (byte)(value ? 1 : 0));
                OnVisibleScalesEnabledChanged();
            }
        }

        /// <summary>
        /// 获取一个值，该值标识文本是否开启了反走样功能
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsTextAntialias
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read-only view of the bqxo flag, which is set through IsAntialias; IsAntialias
                // reads true only when this and IsLineAntialias are both true.
                return (Module1.bqxo(m_pMap) != 0);
            }
        }

        /// <summary>
        /// 获取一个值，该值标识曲线是否开启了反走样功能
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsLineAntialias
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return (Module1.bqxm(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Writes only bqxn, so turning line antialiasing off also makes IsAntialias read
                // false, while the text flag keeps its value.
                Module1.bqxn(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置地图的最小显示比例。
        /// </summary>
        public unsafe double MinScale
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqyd(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Negative values throw and zero is accepted. No parameter name is given to this
                // ArgumentException, unlike most others here.
                if (value < 0)
                {
                    throw new System.ArgumentException( SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero));
                }
                Module1.bqyc(m_pMap, value);
            }
        }

        /// <summary>
        /// 获取或设置地图的最大显示比例。
        /// </summary>
        public unsafe double MaxScale
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqyb(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Same rule as MinScale: negatives throw and zero is passed on to bqya.
                if (value < 0)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero));
                }
                Module1.bqya(m_pMap, value);
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定化符风格符号是否保持固定的角度。
        /// </summary>
        public unsafe bool IsFillMarkerAngleFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native flag is stored inverted: a zero from bqxi reads as true.
                return (Module1.bqxi(m_pMap) == 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // True is written as 0 and false as 1, matching the getter, so setting true and
                // reading back gives true.
                byte flag = value ? ((byte)0) : ((byte)1);

                Module1.bqxj(m_pMap, flag);
            }
        }

        /// <summary>
        /// 屏蔽动态效果。
        /// </summary>
        public unsafe bool IsDisableDynamicEffect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brba and written through brbb with the usual 1 and 0 mapping.
                return Module1.brba(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brbb(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 屏蔽自动避让效果
        /// </summary>
        public unsafe bool IsDisableAutoAvoidEffect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.brbc(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brbd(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取/设置设备的物理分辨率。
        /// </summary>
        public unsafe double DPI
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.brbg(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Values below 60 are rejected, and 60 itself is accepted; for example 59.9 throws
                // InvalidValue and 96 is passed to brbf.
                if (value < 60)
                {
                    throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.InvalidValue));
                }
                Module1.brbf(m_pMap, value);
            }
        }

        /// <summary>
        /// 使用系统DPI进行缩放
        /// </summary>
        public unsafe bool UseSystemDPI
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brbh and written through brbi; the explicit DPI value is the
                // separate DPI property.
                return (Module1.brbh(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brbi(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定是否要绘制符号的填充色。
        /// </summary>
        public unsafe bool IsSymbolFillIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Also stored inverted: a zero from bqxk reads as true, and the setter writes 0
                // for true and 1 for false.
                return (Module1.bqxk(m_pMap) == 0);
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                byte flag = value ? ((byte)0) : ((byte)1);

                Module1.bqxl(m_pMap, flag);
            }
        }

        /// <summary>
        /// 获取图表的设置。
        /// </summary>
        public unsafe SuperMap.Mapping.ChartSetting ChartSetting
        {
            get
            {
                // The licence check comes before the disposal check, so a licence state of -1
                // throws LicenseException even on a disposed map.
                if (SuperMap.Data.Toolkit.ChartLicenseState == -1)
                {
                    throw new LicenseException(typeof(SuperMap.Data.License));
                }

                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Built on first read from the pointer bqwn returns and cached afterwards;
                // ClearHandle detaches and clears it.
                if (m_chartSetting == null)
                {
                    m_chartSetting = new ChartSetting(Module1.bqwn(m_pMap));
                }

                return m_chartSetting;
            }
        }

        /// <summary>
        /// 退化坐标系转换方法。
        /// </summary>
        public unsafe SuperMap.Data.CoordSysTransMethod TransMethod
        {
            get
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Both accessors reach the transformation object through the same chain bqic,
                // bqvh, bqvq starting from the map pointer, then read with bqva or write with
                // bquz.
                return Module1.bqva(Module1.bqvq(Module1.bqvh(Module1.bqic(this.m_pMap))));
            }
            set
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bquz(Module1.bqvq(Module1.bqvh(Module1.bqic(this.m_pMap))), value);
            }
        }

        /// <summary>
        /// 退化坐标系下的转换参数。
        /// </summary>
        public unsafe SuperMap.Data.CoordSysTransParameter TransParameter
        {
            // Write-only: the value's native handle is passed through the same bqic, bqvh, bqvq
            // chain to bqvb; no managed reference is kept by this setter.
            set
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqvb(Module1.bqvq(Module1.bqvh(Module1.bqic(this.m_pMap))), (UGC.UGGeoTransParams*)value.ugcHandle);
            }
        }

        /// <summary>
        /// 退化坐标系下的转换触发器。
        /// </summary>
        public unsafe SuperMap.Data.CoordSysTransRunnable TransRunnable
        {
            get
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the runnable held in m_transRunnable, whose GC handle ClearHandle
                // releases.
                return this.m_transRunnable;
            }
        }

        /// <summary>
        /// 获取或设置字体是否以兼容低版本的高度显示。
        /// </summary>
        [DefaultValue(false)]
        public unsafe bool IsCompatibleFontHeight
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brbj and written through brbk; true is sent as 1.
                return Module1.brbj(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brbk(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 控制扫描线方式填充时，填充的质量。
        /// </summary>
        public unsafe bool IsGraphicsAlphaEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through bqhh but written through bras, two differently named native calls.
                return Module1.bqhh(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bras(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置缓存中是否缓存放大的瓦片
        /// </summary>
        public unsafe bool IsTileZoomInCacheEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brbo and written through brbn.
                return Module1.brbo(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brbn(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置瓦片重绘的时间间隔。以毫秒为单位。若是实时从服务地址获得的瓦片，推荐设置为1000 毫秒，若是缓存到本地的瓦片，推荐设置小于1000 毫秒。
        /// </summary>
        public unsafe int TileRefreshIntervals
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Per the documentation the value is in milliseconds; no range check is made
                // before brbl.
                return Module1.brbm(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.brbl(m_pMap, value);
            }
        }

        /// <summary>
        /// 获取当前的时间点
        /// </summary>
        public unsafe int CurrentPlayerTick
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The tick is passed to and from brbt and brbu as a plain int with no range check.
                return Module1.brbt(m_pMap);
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brbu(m_pMap, value);
            }
        }

        /// <summary>
        /// 获取或设置是否需要以时间点方式显示数据
        /// </summary>
        public unsafe bool TimeEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brbz and written through brca; the position and visibility of the
                // time text are separate properties.
                return Module1.brbz(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brca(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置时间显示的位置，目前只支持左下角和右下角，即LOWER_LEFT_CORNOR 和LOWER_RIGHT_CORNOR 两种情况
        /// </summary>
        public unsafe TextPosition TimeTextPosition
        {
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Converted through MappingConvertor in both directions; per the documentation,
                // only the lower-left and lower-right positions are supported.
                return MappingConvertor.ToTextPosition(Module1.brcb(m_pMap));
            }
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brcc(m_pMap, MappingConvertor.ToUGTimeTextPosition(value));
            }
        }

        /// <summary>
        /// 获取或设置是否显示时间
        /// </summary>
        public unsafe bool IsShowTime
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brch and written through brci.
                return Module1.brch(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brci(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Redraws the whole map: two native calls update the map, then an attached MapControl gets
        /// a native update and is invalidated so it repaints. Zoom, Pan and PanOnZoom call this
        /// after moving the view.
        /// </summary>
        public unsafe void Refresh()
        {
            if (m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
			// Passes 1 to bqwv where RefreshTrackingLayer passes 0, and additionally calls brbe
			// with 0, which the tracking-layer refresh does not do.
			Module1.bqwv(m_pMap,1); 
			Module1.brbe(m_pMap,0); 
            SuperMap.UI.MapControl mapControl = m_mapControl;
            // Without a MapControl only the native state is updated and nothing is repainted;
            // Invalidate(false) leaves the control's child controls alone.
            if (mapControl != null)
            {
                Module1.brcn(mapControl.ugcHandle);
                m_mapControl.Invalidate(false);
            }
        }

        /// <summary>
        /// Lighter refresh: only bqwv with 0 and an invalidate of an attached control, without brbe
        /// or the control's native update call.
        /// </summary>
        public unsafe void RefreshTrackingLayer()
        {
            if (m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            Module1.bqwv(m_pMap, 0);
            SuperMap.UI.MapControl mapControl = m_mapControl;
            if (mapControl != null)
            {
                mapControl.Invalidate(false);
            }
        }

        /// <summary>
        /// Runs bqwv with 1 like Refresh, then hands the rectangle to the control's RefreshEx;
        /// without a control, the rectangle goes unused.
        /// </summary>
        public unsafe void RefreshEx(SuperMap.Data.Rectangle2D rect)
        {
            if (m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            Module1.bqwv(m_pMap, 1);//refresh map
            SuperMap.UI.MapControl mapControl = m_mapControl;
            if (mapControl != null)
            {
                mapControl.RefreshEx(rect);
            }
        }

        /// <summary>
        /// 进行地图无级缩放
        /// </summary>
        /// <param name="ratio">缩放比例，缩放比例大于1为放大地图，小于1为缩小地图。</param>
        public unsafe void Zoom(double ratio)
        {
            if (this.m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Rejects negative ratios and ratios within DefaultMaxEqualZeroPrecision of zero. For
            // example 2 passes and, per the documentation, enlarges the map, 0.5 shrinks it, and 0
            // throws.
            if ((ratio < 0) || SuperMap.Data.Toolkit.IsZero(ratio, SuperMap.Data.Environment.DefaultMaxEqualZeroPrecision))
            {
                throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustGreaterThanZero), "ratio");
            }
            Module1.bqzq(this.m_pMap, ratio);
            this.Refresh();
        }

        /// <summary>
        /// 实现地图的漫游功能
        /// </summary>
        /// <param name="offsetX">地图实际横向偏移量。</param>
        /// <param name="offsetY">地图实际纵向偏移量</param>
        public unsafe void Pan(double offsetX, double offsetY)
        {
            UGC.UGMap* pMap = this.m_pMap;
            if (pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // The last argument is 0 here and 1 in PanOnZoom; both pass the offsets through
            // unchanged and refresh afterwards.
            Module1.bqzp(pMap, offsetX, offsetY, 0);
            this.Refresh();
        }

        /// <summary>
        /// 根据符合XML规范的字符串加载地图参数。
        /// </summary>
        /// <param name="xml">符合XML规范的字符串，包含地图初始化参数信息。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FromXML(string xml)
        {
            // Loads the XML as UGC60 workspace-version content; the Workspace setter uses this
            // overload to restore a map after switching workspace.
            return this.FromXML(xml, global::SuperMap.Data.WorkspaceVersion.UGC60);
        }

        /// <summary>
        /// 查找当前地图选中的对象集合
        /// </summary>
        /// <param name="hasGeometrySelected">
        /// 地图选中的对象集合是否包含包围盒对象。
        /// <para>true 包含对象包围盒</para>
        /// <para>false 不包含对象包围盒</para>
        /// </param>
        /// <returns>返回的地图选中的对象集合。</returns>
        public unsafe Selection[] FindSelection([MarshalAs(UnmanagedType.U1)] bool hasGeometrySelected)
        {
            // Returns a new array on each call, possibly empty, holding the selections of the
            // top-level layers and of the layers nested inside groups, in layer order.
            if (this.m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            List<Selection> collection = new List<Selection>();
            // The count is read once before the loop, so layers added or removed during the walk
            // are not taken into account.
            int layerCount = this.m_layers.Count;
            int i = 0;
            while (i < layerCount)
            {
                FindLayerSelection(m_layers[i], collection, hasGeometrySelected);
                i++;
            }
            return collection.ToArray();
        }

        /// <summary>
        /// 确保指定的图层可见。
        /// </summary>
        /// <param name="layer">要确保可见的图层。</param>
        /// <returns>操作是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EnsureVisible(Layer layer)
        {
            // Each single-argument EnsureVisible overload delegates to its two-argument form with
            // 1.0 as the second argument.
            return this.EnsureVisible(layer, 1.0);
        }

        /// <summary>
        /// 确保记录集中的所有数据单元在地图窗口中可见。
        /// </summary>
        /// <param name="recordset">要确保在地图窗口中可见的记录集。</param>
        /// <returns>操作是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EnsureVisible(global::SuperMap.Data.Recordset recordset)
        {
            return this.EnsureVisible(recordset, 1.0);
        }

        /// <summary>
        /// 设置指定的几何对象在地图窗口中可见。
        /// </summary>
        /// <param name="geometry">要确保在地图窗口中显示的几何对象。</param>
        /// <returns>操作是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EnsureVisible(global::SuperMap.Data.Geometry geometry)
        {
            return this.EnsureVisible(geometry, 1.0);
        }

        /// <summary>
        /// 强制刷新当前地图缓存。一般只有在用户更改（增删改）当前地图中相关对象值时需要调用。
        /// </summary>
        public unsafe void OvertimeRefresh()
        {
            if (m_pMap == null)
            {
                throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Reaches the same object through bqic that the transformation properties start from,
            // and calls bqve on it.
            Module1.bqve(Module1.bqic(m_pMap));
        }

        /// <summary>
        /// 获取或设置一个值，该值指示状态管理器是否可用。
        /// </summary>
        public static unsafe bool IsMapProfileingEnable
        {
            // Static, so it uses no map pointer and makes no disposal check; the getter reads
            // bqtn, and the setter passes the result of bqtz and the flag to bqtm.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((Module1.bqtn() != 0) ? true : false);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.bqtm(Module1.bqtz(), (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取与地图关联的动态图层集合。
        /// </summary>
        [Browsable(false)]
        public unsafe SuperMap.Mapping.DynamicLayers DynamicLayers
        {
            get
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the cached dynamic layer collection, which ClearHandle detaches and
                // clears.
                return this.m_dynamicLayers;
            }
        }

        /// <summary>
        /// 获取地图的书签管理器。
        /// </summary>
        [Browsable(false)]
        public unsafe SuperMap.Mapping.BookMarks BookMarks
        {
            get
            {
                if (this.m_pMap == null)
                {
                    throw new ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the cached bookmark manager, also detached and cleared by ClearHandle.
                return this.m_bookMarks;
            }        
        }

        /// <summary>
        /// 获取或设置地图是否需要暂存到临时文件。
        /// </summary>
        [Browsable(false)]
        public unsafe bool TempCacheFileEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through bqtv and written through bqtw with the usual 1 and 0 mapping.
                return (Module1.bqtv(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqtw(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置引Map对象是否在另一个线程中图制。
        /// </summary>
        [Browsable(false)]
        public unsafe bool IsMapThreadDrawingEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brat and written through brau.
                return (Module1.brat(m_pMap) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.brau(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置地图裁剪空间是否需要与可视范围取交后再进行刷新；
        /// </summary>
        [Browsable(false)]
        public unsafe bool IsInflateBounds
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through bqyg and written through bqyh.
                return Module1.bqyg(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqyh(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置地图是显示为小样。
        /// </summary>
        [Browsable(false)]
        public unsafe bool IsFullLabel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Read through brav and written through braw.
                return Module1.brav(m_pMap) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)] 
            set
            {
                if (m_pMap == null)
                {
                    throw new System.ObjectDisposedException("Map", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.braw(m_pMap, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Dispose(true) goes through Map_Dispose, which enforces m_isDisposable, while the
        /// finalizer path calls DisposeSelf directly. Both paths end with base.Dispose in a finally
        /// block, so the base Component is disposed even when the map part throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // For a map that is not disposable this throws InvalidOperationException; the
                    // exception reaches the caller after base.Dispose(true) has run.
                    this.Map_Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
					// Skips the m_isDisposable check and the component container, so finalization
					// runs DisposeSelf regardless of who owns the map.
					DisposeSelf();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>   
        /// 该类用于重写设计器中的Grid属性.  
        /// </summary>   
        private partial class InternalGridSetting : IGridSetting
        {
            //变量
            private unsafe UGC.UGMap* m_pMapInternal;
            /// <summary>
            /// Owning map, used only for the snapping flag, which is read from and written to the
            /// MapControl's native handle rather than the map pointer.
            /// </summary>
            private Map m_map;

            //资源
            private SuperMap.Data.GeoStyle m_dashStyle;
            /// <summary>
            /// Style objects that the SolidStyle and DashStyle getters return; their setters copy
            /// into these instead of replacing them.
            /// </summary>
            private SuperMap.Data.GeoStyle m_solidStyle;

            /// <summary>
            /// 获取或设置一个值，该值指定是否显示地图内部的网格。
            /// </summary>
            public virtual unsafe bool IsVisible
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // Grid visibility is read and written directly on the native map through
                    // m_pMapInternal.
                    return (Module1.bqyy(m_pMapInternal) != 0);
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    Module1.bqyx(m_pMapInternal, (byte)(value ? 1 : 0));
                }
            }
            /// <summary>
            /// 获取或设置一个值，该值指定网格是否可捕捉。
            /// </summary>
            public virtual unsafe bool IsSnapable
            {
                // Snapping belongs to the MapControl: without an owning map, a control or a live
                // control handle the getter returns false.
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    bool isSnapable = false;
                    Map map = m_map;
                    if ((map != null) && (map.m_mapControl != null) && (map.m_mapControl.ugcHandle != null))
                    {
                        isSnapable = (Module1.brcp(m_map.m_mapControl.ugcHandle) != 0);
                    }
                    return isSnapable;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    // Under the same conditions the setter does nothing, so assigning true to a
                    // map outside a MapControl leaves IsSnapable reading false.
                    Map map = m_map;
                    if ((map != null) && (map.m_mapControl != null) && (map.m_mapControl.ugcHandle != null))
                    {
                        Module1.brco(m_map.m_mapControl.ugcHandle, (byte)(value ? 1 : 0));
                    }
                }
            }
            /// <summary>
            /// 获取或设置一个值，该值指定网格的显示尺寸是否是固定的。
            /// </summary>
            public virtual unsafe bool IsSizeFixed
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return (Module1.bqyw(m_pMapInternal) != 0);
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    Module1.bqyv(m_pMapInternal, (byte)(value ? 1 : 0));
                }
            }
            /// <summary>
            /// 获取或设置网格的实线类型风格。
            /// </summary>
            public virtual unsafe global::SuperMap.Data.GeoStyle SolidStyle
            {
                get
                {
                    return m_solidStyle;
                }
                // Null and detached styles are rejected, and the values are then copied into
                // m_solidStyle, so the caller's object is not kept.
                set
                {
                    if (null == value)
                    {
                        throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                    }
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }

                    m_solidStyle.Reset(value);
                }
            }

            /// <summary>
            /// 获取或设置网格的虚线类型风格。
            /// </summary>
            public virtual unsafe global::SuperMap.Data.GeoStyle DashStyle
            {
                get
                {
                    return m_dashStyle;
                }
                set
                {
                    if (null == value)
                    {
                        throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                    }
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                    }

                    // Same as SolidStyle: the values are copied into m_dashStyle, and its
                    // reference stays the same.
                    m_dashStyle.Reset(value);
                }
            }

            /// <summary>
            /// 获取或设置网格的类型。
            /// </summary>
            public virtual unsafe global::SuperMap.Mapping.GridType Type
            {
                get
                {
                    // Converted through MappingConvertor between the managed GridType and the
                    // native grid type in both directions.
                    return MappingConvertor.ToGridType(Module1.bqyu(m_pMapInternal));
                }
                set
                {
                    Module1.bqyt(m_pMapInternal, MappingConvertor.ToUGGridType(value));
                }
            }
            /// <summary>
            /// Copies every setting from another GridSetting through this object's own setters, so
            /// the same checks apply. SolidStyle or DashStyle that are null or detached throw
            /// partway through, leaving the earlier fields already copied.
            /// </summary>
            public virtual void Reset(global::SuperMap.Mapping.GridSetting gridsetting)
            {
                this.IsVisible = gridsetting.IsVisible;
                // Outside a MapControl this assignment has no effect, so the copied snapping value
                // is lost without any error.
                this.IsSnapable = gridsetting.IsSnapable;
                this.HorizontalSpacing = gridsetting.HorizontalSpacing;
                this.VerticalSpacing = gridsetting.VerticalSpacing;
                this.IsSizeFixed = gridsetting.IsSizeFixed;
                this.SolidStyle = gridsetting.SolidStyle;
                this.DashStyle = gridsetting.DashStyle;
                this.Type = gridsetting.Type;
            }
            /// <summary>
            /// Builds a brace-prefixed, comma-separated list of name=value pairs from the live
            /// property values, so each call reads from native state.
            /// </summary>
            public override string ToString()
            {
                StringBuilder strb = new StringBuilder();

                strb.Append("{IsVisible=");
                strb.Append(this.IsVisible.ToString(CultureInfo.CurrentCulture));
                strb.Append(",IsSnapable=");
                strb.Append(this.IsSnapable.ToString(CultureInfo.CurrentCulture));
                strb.Append(",HorizontalSpacing=");
                strb.Append(this.HorizontalSpacing.ToString(CultureInfo.CurrentCulture));
                strb.Append(",VerticalSpacing=");
                strb.Append(this.VerticalSpacing.ToString(CultureInfo.CurrentCulture));
                strb.Append(",IsSizeFixed=");
                strb.Append(this.IsSizeFixed.ToString(CultureInfo.CurrentCulture));
                strb.Append(",Type=");
                return strb.ToString();
            }
        }
    }
}
