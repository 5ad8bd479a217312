/*
 * Hosts a native map editor window (UGMapEditorWnd) inside a WinForms UserControl and exposes its
 * selection, editing, undo, clipboard and layout-alignment state as properties and methods. Nearly
 * every public member first checks the native pointer m_pMapWnd and throws ObjectDisposedException
 * when it is null. It then forwards to Module1 functions or to the owned Map, style and setting
 * objects. The current Action is read back from the native window on each get through CheckAction.
 * GetDefaultCursor combines that native state with Action and TrackMode to pick a cursor from the
 * lazily loaded, process-wide Cursors set. Mouse and key overrides route input to Do* handlers
 * unless InteractionMode reserves that input, and internal On* methods raise the public events
 * through protected raise_* helpers.
 */
namespace SuperMap.UI
{
    using SuperMap.Data;
    using SuperMap.Mapping;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using UGC;

    [ToolboxBitmap(typeof(MapControl))]
    public partial class MapControl : UserControl
    {
        /// <summary>
        /// Pointer to the native editor window behind the control. Each guarded member reads it
        /// first and throws ObjectDisposedException when it is null, so a null value is treated as
        /// the disposed state. OnTimedZoomEvent is the exception: on null it skips its work without
        /// throwing.
        /// </summary>
        private unsafe UGC.UGMapEditorWnd* m_pMapWnd;
        /// <summary>
        /// The map shown by the control. The workspace constructor assigns its Workspace, and the
        /// Map getter hides it behind the same disposal check used by the native-backed members.
        /// </summary>
        private SuperMap.Mapping.Map m_map;
        /// <summary>
        /// One VectorizationSetting instance kept for the control's lifetime. The
        /// VectorizationSetting setter copies properties into it instead of replacing it, and the
        /// getter passes its handle to the native side before returning it.
        /// </summary>
        private VectorizationSetting m_vectorizationSetting;
        /// <summary>
        /// Track mode held only on the managed side. The TrackMode setter writes it and then
        /// reapplies the current action, and GetDefaultCursor reads it to decide on the CreateMap
        /// cursor.
        /// </summary>
        private TrackMode m_trackMode;
        /// <summary>
        /// Cached action. CheckAction overwrites it from the native window on every Action get, and
        /// the Action setter overwrites it with the requested value, so at any moment it holds
        /// whichever of those ran last.
        /// </summary>
        private Action m_action;
        private Action m_actionBeforeMouseMButton;
        /// <summary>
        /// When false, GetDefaultCursor does not turn native code 1 into the Busy cursor, and
        /// SetActionCursor ignores requests for the wait cursor.
        /// </summary>
        private bool m_isWaitCursorEnabled;
        /// <summary>
        /// When true, SetActionCursor returns without touching Cursor, so a cursor set by the host
        /// stays in place across action changes.
        /// </summary>
        private bool m_isCursorCustomized;
        /// <summary>
        /// Written only by DoMouseEnter (true) and DoMouseLeave (false).
        /// </summary>
        private bool m_isMouseEnter;
        private bool m_IsActionPrior;
        /// <summary>
        /// The style objects below are kept for the control's lifetime. Their property setters pass
        /// new values to Reset on these instances instead of replacing them, so each getter keeps
        /// returning the same object.
        /// </summary>
        private GeoStyle m_trackingStyle;
        /// <summary>
        /// Shared by both AssistanLineStyle and AssistantLineStyle, so setting either one changes
        /// what the other returns.
        /// </summary>
        private GeoStyle m_assistanLineStyle;
        private GeoStyle m_assistantRegionStyle;
        private GeoStyle m_defaultEditStyle;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Created lazily by the HandleOptions getter on first access and reused after that.
        /// </summary>
        private EditHandleOptions m_editHandleOptions;
        /// <summary>
        /// Decides which input overrides forward to the built-in Do* handlers. CustomAll blocks
        /// mouse and keyboard, CustomMouse blocks mouse only, and CustomKeyboard blocks key-down
        /// only. Any other value lets both through.
        /// </summary>
        private InteractionMode m_interactionMode;
        /// <summary>
        /// Created lazily by the SnapSetting getter on first access, in the same way as
        /// m_editHandleOptions.
        /// </summary>
        private SnapSetting m_snapSetting;
        private SuperMap.Data.EditHistory m_editHistory;
        private GCHandle m_selfHandle;
        private bool m_unrefreshable;
        /// <summary>
        /// Started and stopped by StartRefreshTimer and SetRefreshTimer. OnTimedZoomEvent stops it
        /// before repainting the control.
        /// </summary>
        private System.Windows.Forms.Timer m_zoomRefreshTimer;
        /// <summary>
        /// Its Interval is what DynamicAutoRefreshInterval reads and writes. The
        /// DynamicLayerAutoRefreshTimer setter can swap the whole instance.
        /// </summary>
        private System.Windows.Forms.Timer m_dynamicLayerRefreshTimer;
        private int m_DynamicLayerAutoRefreshInterval;
        internal double m_totalArea;
        internal double m_totalLength;
        internal double m_angle;
        internal double m_azimuth;
        /// <summary>
        /// Backing field for IsNeedPaint; nothing else in this class reads or writes it.
        /// </summary>
        internal bool m_needPaint;
        /// <summary>
        /// Backing field for RollingWheelWithoutDelay. Only the managed value changes; no native
        /// call goes with it.
        /// </summary>
        internal bool m_bRollingWheelWithoutDelay;
        internal unsafe void* m_controlHandle;

        /// <summary>
        /// Raised by the Action setter on every assignment, including one that leaves the action
        /// unchanged.
        /// </summary>
        public event ActionChangedEventHandler ActionChanged;

        public event GeometrySelectedEventHandler GeometrySelected;

        public event GeometrySelectChangedEventHandler GeometrySelectChanged;

        public event GeometryEventHandler GeometryDeleting;

        public event GeometryEventHandler GeometryDeleted;

        public event GeometryEventHandler GeometryAdded;

        public event GeometryEventHandler GeometryModifying;

        public event GeometryEventHandler GeometryModified;

        public event TrackingEventHandler Tracking;

        /// <summary>
        /// Not raised while Action is CreateText or CreateAlongLineText, because OnTracked filters
        /// those two out.
        /// </summary>
        public event TrackedEventHandler Tracked;

        public event EditHandleEventHandler EditHandleBegin;

        public event EditHandleEventHandler EditHandleFinish;

        public event EditHandleEventHandler EditHandleMove;

        /// <summary>
        /// Raised by SetActionCursor only when the computed cursor differs from the current one.
        /// Handlers may replace FollowingCursor to change what gets applied.
        /// </summary>
        public event ActionCursorChangingEventHandler ActionCursorChanging;

        public event PointInputEventHandler PointInputed;

        public event UndoneEventHandler Undone;

        public event RedoneEventHandler Redone;

        public event CustomDataUndoneEventHandler CustomDataUndone;

        public event CustomDataRedoneEventHandler CustomDataRedone;

        internal event GeometryPointAddedEventHandler GeometryPointAdded;

        /// <summary>
        /// Internal event. Delete and Cut raise it before calling into the native window.
        /// </summary>
        internal event EventHandler GeometriesDeleting;

        /// <summary>
        /// Win32 SendNotifyMessageW. For a window owned by another thread it queues the message and
        /// returns without waiting; for a window on the calling thread the message is processed
        /// before the call returns. wParam and lParam are declared here as 32-bit uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SendNotifyMessageW")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.ForwardRef)]
        internal static extern unsafe bool SendNotifyMessageW(void* hWnd, int Msg, uint wParam, uint lParam);

        /// <summary>
        /// Reduces the live modifier key state to a single flag value. Control takes precedence
        /// over Shift, and Shift over Alt, so only one value is ever returned, never a combination.
        /// For example, Ctrl+Shift returns 8, Shift+Alt returns 4, Alt alone returns 0x20, and no
        /// modifier returns 0.
        /// </summary>
        private static uint GetUGFlags()
        {
            uint flags = 0;
            // Control.ModifierKeys is read at call time from the keyboard, not taken from any
            // event's arguments, so the result reflects keys held when this runs.
            if ((Control.ModifierKeys & Keys.Control) != Keys.None)
            {
                return 8;
            }
            if ((Control.ModifierKeys & Keys.Shift) != Keys.None)
            {
                return 4;
            }
            if ((Control.ModifierKeys & Keys.Alt) != Keys.None)
            {
                flags = 0x20;
            }
            return flags;
        }

        /// <summary>
        /// Picks the cursor for the current native state in two stages. First, the code
        /// Module1.brfp returns for the window is mapped case by case to a Cursors property; codes
        /// 0x39, 0x3a and any unlisted code keep the control's current Cursor. Then several Action
        /// and TrackMode checks override that choice. For example, if brfp returns 0x13 but Action
        /// is CreateMapScale, the method returns CreateMapScale rather than SelectRectangle.
        /// </summary>
        private unsafe Cursor GetDefaultCursor()
        {
            Cursor arrow = null;
            switch (Module1.brfp(this.m_pMapWnd))
            {
                case 1:
                    // Code 1 gives Busy only when IsWaitCursorEnabled is true. Otherwise arrow
                    // stays null, and null is returned unless one of the overrides further down
                    // applies.
                    if (this.IsWaitCursorEnabled)
                    {
                        arrow = MapControl.Cursors.Busy;
                    }
                    break;

                case 2:
                    arrow = MapControl.Cursors.Arrow;
                    break;

                case 3:
                    arrow = MapControl.Cursors.MarginPanLeft;
                    break;

                case 4:
                    arrow = MapControl.Cursors.MarginPanRight;
                    break;

                case 5:
                    arrow = MapControl.Cursors.MarginPanTop;
                    break;

                case 6:
                    arrow = MapControl.Cursors.MarginPanBottom;
                    break;

                case 7:
                    arrow = MapControl.Cursors.MarginPanTopLeft;
                    break;

                case 8:
                    arrow = MapControl.Cursors.MarginPanTopRight;
                    break;

                case 9:
                    arrow = MapControl.Cursors.MarginPanBottomRight;
                    break;

                case 10:
                    arrow = MapControl.Cursors.MarginPanBottomLeft;
                    break;

                case 11:
                    arrow = MapControl.Cursors.ZoomFree;
                    break;

                case 12:
                    arrow = MapControl.Cursors.ZoomFree2;
                    break;

                case 13:
                    arrow = MapControl.Cursors.Pan;
                    break;

                case 14:
                    arrow = MapControl.Cursors.Pan2;
                    break;

                case 15:
                    arrow = MapControl.Cursors.ZoomIn;
                    break;

                case 0x10:
                    arrow = MapControl.Cursors.ZoomOut;
                    break;

                case 0x11:
                    arrow = MapControl.Cursors.Select2;
                    break;

                case 0x12:
                    arrow = MapControl.Cursors.Select;
                    break;

                case 0x13:
                    arrow = MapControl.Cursors.SelectRectangle;
                    break;

                // The labels mix hexadecimal and decimal but run without gaps from 1 to 0x45. Here
                // 20 is 0x14 and falls between 0x13 and 0x15; likewise 30 is 0x1e, 50 is 0x32 and
                // 60 is 0x3c.
                case 20:
                    arrow = MapControl.Cursors.SelectCircle;
                    break;

                case 0x15:
                    arrow = MapControl.Cursors.SelectRegion;
                    break;

                case 0x16:
                    arrow = MapControl.Cursors.SelectLine;
                    break;

                case 0x17:
                    arrow = MapControl.Cursors.CreatePoint;
                    break;

                case 0x18:
                    arrow = MapControl.Cursors.CreateLine;
                    break;

                case 0x19:
                    arrow = MapControl.Cursors.CreatePolyline;
                    break;

                case 0x1a:
                    arrow = MapControl.Cursors.CreateEllipseArc;
                    break;

                case 0x1b:
                    arrow = MapControl.Cursors.CreateArc3P;
                    break;

                case 0x1c:
                    arrow = MapControl.Cursors.CreateCurve;
                    break;

                case 0x1d:
                    arrow = MapControl.Cursors.CreateRectangle;
                    break;

                case 30:
                    arrow = MapControl.Cursors.CreateRoundRectangle;
                    break;

                case 0x1f:
                    arrow = MapControl.Cursors.CreateCircle;
                    break;

                case 0x20:
                    arrow = MapControl.Cursors.CreateCircle3P;
                    break;

                case 0x21:
                    arrow = MapControl.Cursors.CreateCircle2P;
                    break;

                case 0x22:
                    arrow = MapControl.Cursors.CreateEllipse;
                    break;

                case 0x23:
                    arrow = MapControl.Cursors.CreateObliqueEllipse;
                    break;

                case 0x24:
                    arrow = MapControl.Cursors.CreatePolygon;
                    break;

                case 0x25:
                    arrow = MapControl.Cursors.CreateText;
                    break;

                case 0x26:
                    arrow = MapControl.Cursors.CreateAlongLineText;
                    break;

                case 0x27:
                    arrow = MapControl.Cursors.CreateParallel;
                    break;

                case 0x28:
                    arrow = MapControl.Cursors.Cross;
                    break;

                case 0x29:
                    arrow = MapControl.Cursors.Rotation;
                    break;

                case 0x2a:
                    arrow = MapControl.Cursors.Beam;
                    break;

                case 0x2b:
                    arrow = MapControl.Cursors.Move;
                    break;

                case 0x2c:
                    arrow = MapControl.Cursors.NorthSouth;
                    break;

                case 0x2d:
                    arrow = MapControl.Cursors.WestEast;
                    break;

                case 0x2e:
                    arrow = MapControl.Cursors.NorthwestSoutheast;
                    break;

                case 0x2f:
                    arrow = MapControl.Cursors.NortheastSouthwest;
                    break;

                case 0x30:
                    arrow = MapControl.Cursors.SnapPoint;
                    break;

                case 0x31:
                    arrow = MapControl.Cursors.SnapVertex;
                    break;

                case 50:
                    arrow = MapControl.Cursors.SnapMidpoint;
                    break;

                case 0x33:
                    arrow = MapControl.Cursors.SnapLine;
                    break;

                case 0x34:
                    arrow = MapControl.Cursors.SnapVertical;
                    break;

                case 0x35:
                    arrow = MapControl.Cursors.SnapParallel;
                    break;

                case 0x36:
                    arrow = MapControl.Cursors.MoveRotationBase;
                    break;

                case 0x37:
                    arrow = MapControl.Cursors.CreatePie;
                    break;

                case 0x38:
                    arrow = MapControl.Cursors.CreateParallelogram;
                    break;

                // Codes 0x39 and 0x3a keep whatever Cursor the control already has, exactly as the
                // default branch does.
                case 0x39:
                case 0x3a:
                    arrow = this.Cursor;
                    break;

                case 0x3b:
                    arrow = MapControl.Cursors.CreateBSpline;
                    break;

                // Code 60 reuses CreateCurve, the same cursor as 0x1c, and codes 0x3e and 0x3f
                // below both map to CreateCardinal.
                case 60:
                    arrow = MapControl.Cursors.CreateCurve;
                    break;

                case 0x3d:
                    arrow = MapControl.Cursors.CreateFreePolyline;
                    break;

                case 0x3e:
                    arrow = MapControl.Cursors.CreateCardinal;
                    break;

                case 0x3f:
                    arrow = MapControl.Cursors.CreateCardinal;
                    break;

                case 0x40:
                    arrow = MapControl.Cursors.SwipeLeft;
                    break;

                case 0x41:
                    arrow = MapControl.Cursors.SwipeTop;
                    break;

                case 0x42:
                    arrow = MapControl.Cursors.SwipeRight;
                    break;

                case 0x43:
                    arrow = MapControl.Cursors.SwipeBottom;
                    break;

                case 0x44:
                    arrow = MapControl.Cursors.SwipeHorizontal;
                    break;

                case 0x45:
                    arrow = MapControl.Cursors.SwipeVertical;
                    break;

                default:
                    arrow = this.Cursor;
                    break;
            }
            // Each read of this.Action below runs CheckAction against the native window again, so
            // these checks see the native action even if m_action was stale. The three layout
            // actions, EditGeoMap and the two Cardinal actions return at once and discard the
            // cursor chosen by the switch.
            if (this.Action == SuperMap.UI.Action.CreateMapScale)
            {
                return MapControl.Cursors.CreateMapScale;
            }
            if (this.Action == SuperMap.UI.Action.CreateNorthArrow)
            {
                return MapControl.Cursors.CreateNorthArrow;
            }
            if (this.Action == SuperMap.UI.Action.CreateGeoLegend)
            {
                return MapControl.Cursors.CreateGeoLegend;
            }
            // TrackMode EditGeoMap is checked only after the three layout actions, so
            // CreateMapScale, CreateNorthArrow and CreateGeoLegend still take priority over it.
            if (this.TrackMode == SuperMap.UI.TrackMode.EditGeoMap)
            {
                return MapControl.Cursors.CreateMap;
            }
            if ((this.Action == SuperMap.UI.Action.CreatePolygon2Cardinal) || (this.Action == SuperMap.UI.Action.CreatePolyline2Cardinal))
            {
                return MapControl.Cursors.CreateCardinal;
            }
            // The FreePolyline actions assign the cursor instead of returning it. No later check
            // follows, so the effect is the same as returning CreateFreePolyline.
            if ((this.Action == SuperMap.UI.Action.CreatePolygon2FreePolyline) || (this.Action == SuperMap.UI.Action.CreatePolyline2FreePolyline))
            {
                arrow = MapControl.Cursors.CreateFreePolyline;
            }
            return arrow;
        }

        /// <summary>
        /// Rebuilds m_action from the native window's user action code. Most codes go through
        /// MappingConvertor.ToAction or are cast straight to Action. Code 5 and codes 21 to 23
        /// instead read a second code from the object Module1.bqfx returns for the window.
        /// Unmatched values are cast numerically, so those results only match an Action member when
        /// the two enumerations share the number.
        /// </summary>
        private unsafe void CheckAction()
        {
            UGC.UGDrawParamaters.UGMapUserAction uGMapUserAction = (UGC.UGDrawParamaters.UGMapUserAction) Module1.brel(this.m_pMapWnd);
            int userActionCode = (int) uGMapUserAction;
            // Codes up to 102 are settled in this block, which returns at its end. Larger codes
            // fall through to the second check below; 103 and 104, for instance, skip both
            // converter paths and are cast directly.
            if (userActionCode <= 102)
            {
                // Codes 101 and 102 qualify through the first clause. A negative code fails all
                // three clauses and the two else-ifs below, so it ends up in the final numeric
                // cast.
                if ((userActionCode >= 101) || ((userActionCode >= 0) && (userActionCode <= 4)) || ((userActionCode >= 6) && (userActionCode <= 9)))
                {
                    this.m_action = SuperMap.Mapping.MappingConvertor.ToAction(uGMapUserAction);
                }
                else if (userActionCode == 5)
                {
                    // For code 5, a second code chooses among Select2 (0), VertexEdit (1) and
                    // VertexAdd (2). Any other value is cast to Action as it is.
                    int accessibilityAction = (int) Module1.brdp(Module1.bqfx(this.m_pMapWnd));
                    switch (accessibilityAction)
                    {
                        case 0:
                            this.m_action = SuperMap.UI.Action.Select2;
                            break;

                        case 1:
                            this.m_action = SuperMap.UI.Action.VertexEdit;
                            break;

                        case 2:
                            this.m_action = SuperMap.UI.Action.VertexAdd;
                            break;

                        default:
                            this.m_action = (Action) accessibilityAction;
                            break;
                    }
                }
                else if ((userActionCode >= 21) && (userActionCode <= 23))
                {
                    // For codes 21 to 23, the shape code from Module1.brdi decides the action. For
                    // example, shape 29 gives CreateCircle and 2005 gives CreateMapScale, while an
                    // unlisted shape such as 33 is cast to Action directly.
                    int shapeCode = (int) Module1.brdi(Module1.bqfx(this.m_pMapWnd));
                    switch (shapeCode)
                    {
                        case 21:
                            this.m_action = SuperMap.UI.Action.CreatePoint;
                            break;

                        case 22:
                            this.m_action = SuperMap.UI.Action.CreateLine;
                            break;

                        case 23:
                            this.m_action = SuperMap.UI.Action.CreateEllipseArc;
                            break;

                        case 24:
                            this.m_action = SuperMap.UI.Action.CreatePolyline;
                            break;

                        case 25:
                            this.m_action = SuperMap.UI.Action.CreateCurve;
                            break;

                        case 26:
                            this.m_action = SuperMap.UI.Action.CreateRectangle;
                            break;

                        case 27:
                            this.m_action = SuperMap.UI.Action.CreateRoundRectangle;
                            break;

                        case 28:
                            this.m_action = SuperMap.UI.Action.CreateParallelogram;
                            break;

                        case 29:
                            this.m_action = SuperMap.UI.Action.CreateCircle;
                            break;

                        case 30:
                            this.m_action = SuperMap.UI.Action.CreateEllipse;
                            break;

                        case 31:
                            this.m_action = SuperMap.UI.Action.CreateObliqueEllipse;
                            break;

                        case 32:
                            this.m_action = SuperMap.UI.Action.CreatePolygon;
                            break;

                        case 34:
                            this.m_action = SuperMap.UI.Action.CreateText;
                            break;

                        case 35:
                            this.m_action = SuperMap.UI.Action.CreateBSpline;
                            break;

                        case 37:
                            this.m_action = SuperMap.UI.Action.CreateAlongLineText;
                            break;

                        case 42:
                        {
                            // Shape 42 reads yet another code through Module1.brdj: 24, 58 and 59
                            // select CreatePolyline2Polyline, CreatePolyline2FreePolyline and
                            // CreatePolyline2Cardinal. Traced through: user action 22, shape 42
                            // and brdj 58 give CreatePolyline2FreePolyline, which GetDefaultCursor
                            // then shows with the CreateFreePolyline cursor.
                            int lineShapeCode = (int) Module1.brdj(Module1.bqfx(this.m_pMapWnd));
                            switch (lineShapeCode)
                            {
                                case 24:
                                    this.m_action = SuperMap.UI.Action.CreatePolyline2Polyline;
                                    break;

                                case 58:
                                    this.m_action = SuperMap.UI.Action.CreatePolyline2FreePolyline;
                                    break;

                                case 59:
                                    this.m_action = SuperMap.UI.Action.CreatePolyline2Cardinal;
                                    break;

                                default:
                                    this.m_action = (Action) lineShapeCode;
                                    break;
                            }
                            break;
                        }

                        case 43:
                        {
                            // Shape 43 reads the same brdj values as shape 42, but maps 24, 58 and
                            // 59 to the three Polygon2* actions instead.
                            int regionShapeCode = (int) Module1.brdj(Module1.bqfx(this.m_pMapWnd));
                            switch (regionShapeCode)
                            {
                                case 24:
                                    this.m_action = SuperMap.UI.Action.CreatePolygon2PolyLine;
                                    break;

                                case 58:
                                    this.m_action = SuperMap.UI.Action.CreatePolygon2FreePolyline;
                                    break;

                                case 59:
                                    this.m_action = SuperMap.UI.Action.CreatePolygon2Cardinal;
                                    break;

                                default:
                                    this.m_action = (Action) regionShapeCode;
                                    break;
                            }
                            break;
                        }

                        case 44:
                            this.m_action = SuperMap.UI.Action.CreateArc3P;
                            break;

                        case 45:
                            this.m_action = SuperMap.UI.Action.CreateCircle3P;
                            break;

                        case 46:
                            this.m_action = SuperMap.UI.Action.CreatePie;
                            break;

                        case 47:
                            this.m_action = SuperMap.UI.Action.CreateCircle2P;
                            break;

                        case 48:
                            this.m_action = SuperMap.UI.Action.CreateParallel;
                            break;

                        case 55:
                            this.m_action = SuperMap.UI.Action.VectorlizeLine;
                            break;

                        case 56:
                            this.m_action = SuperMap.UI.Action.VectorlizeLineBackward;
                            break;

                        case 57:
                            this.m_action = SuperMap.UI.Action.VectorlizeRegion;
                            break;

                        case 58:
                            this.m_action = SuperMap.UI.Action.CreateFreePolyline;
                            break;

                        case 59:
                            this.m_action = SuperMap.UI.Action.CreateCardinal;
                            break;

                        case 61:
                            this.m_action = SuperMap.UI.Action.CreateGeodesic;
                            break;

                        case 70:
                            this.m_action = SuperMap.UI.Action.PickSnapPoint;
                            break;

                        case 2005:
                            this.m_action = SuperMap.UI.Action.CreateMapScale;
                            break;

                        case 2008:
                            this.m_action = SuperMap.UI.Action.CreateNorthArrow;
                            break;

                        case 2011:
                            this.m_action = SuperMap.UI.Action.CreateGeoLegend;
                            break;

                        default:
                            this.m_action = (Action) shapeCode;
                            break;
                    }
                }
                else
                {
                    this.m_action = (Action) uGMapUserAction;
                }
                return;
            }
            // Above 102, only codes 105 to 107, 110 and 1005 use the converter. Every other code,
            // including 103, 104, 108 and 109, is cast to Action numerically.
            if (((userActionCode >= 105) && (userActionCode <= 107)) || (userActionCode == 110) || (userActionCode == 1005))
            {
                this.m_action = SuperMap.Mapping.MappingConvertor.ToAction(uGMapUserAction);
            }
            else
            {
                this.m_action = (Action) uGMapUserAction;
            }
        }

        /// <summary>
        /// Applies single-key shortcuts and reports whether the key counts as handled. A Modifiers
        /// value exactly equal to Shift, Alt or Control skips the switch, while no modifier or a
        /// combination such as Ctrl+Shift enters it. In the switch, A, C, S, X and Z change Action,
        /// F5 refreshes the map and F6 shows the entire map; all of them return false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ShortCutKey(KeyEventArgs e)
        {
            bool flag = true;
            bool handled = false;
            if (((e.Modifiers != Keys.Shift) && (e.Modifiers != Keys.Alt)) && (e.Modifiers != Keys.Control))
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        this.Action = SuperMap.UI.Action.Pan;
                        return handled;

                    case Keys.C:
                        this.Action = SuperMap.UI.Action.ZoomFree;
                        return handled;

                    case Keys.S:
                        this.Action = SuperMap.UI.Action.Select2;
                        return handled;

                    case Keys.X:
                        this.Action = SuperMap.UI.Action.ZoomOut;
                        return handled;

                    case Keys.Z:
                        this.Action = SuperMap.UI.Action.ZoomIn;
                        return handled;

                    case Keys.F5:
                        this.Map.Refresh();
                        return handled;

                    case Keys.F6:
                        this.Map.ViewEntire();
                        return handled;
                }
                return handled;
            }
            // Reached only when Modifiers is exactly Shift, Alt or Control. Only Control with Y or
            // Z returns true, so Shift+Z and Alt+Y both return false.
            if ((e.Control == flag) && ((e.KeyCode == Keys.Y) || (e.KeyCode == Keys.Z)))
            {
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// Does nothing unless the window exists and Module1.brfw returns 0. In that case it stops
        /// m_zoomRefreshTimer before passing 1 to brfv and repainting, so the timer does not tick
        /// again until something restarts it. While brfw returns non-zero, the call changes nothing
        /// and a running timer keeps ticking.
        /// </summary>
        private unsafe void OnTimedZoomEvent(object source, EventArgs e)
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if ((pMapWnd != null) && (Module1.brfw(pMapWnd) == 0))
            {
                this.m_zoomRefreshTimer.Stop();
                Module1.brfv(this.m_pMapWnd, 1);
                this.Refresh();
            }
        }

        /// <summary>
        /// Collects editable leaf layers into layerList, depth first. A LayerGroup is never added
        /// itself, whatever its IsEditable value; only its members are visited, recursively. For
        /// example, layers [A editable, G{B editable, C not}] add A and then B.
        /// </summary>
        private void CheckLayerEditable(SuperMap.Mapping.Layer layer, List<SuperMap.Mapping.Layer> layerList)
        {
            LayerGroup group = layer as LayerGroup;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                {
                    this.CheckLayerEditable(group[i], layerList);
                }
            }
            else if (layer.IsEditable)
            {
                layerList.Add(layer);
            }
        }

        /// <summary>
        /// Builds the control and binds its map to worksapce. A null workspace passes the check and
        /// is assigned to the map's Workspace as null, while a workspace whose ugcHandle is null is
        /// rejected as disposed. If anything throws, including InitializeMapControl, the finally
        /// block disposes the base control before the exception propagates, so no half-built
        /// control is left undisposed.
        /// </summary>
        public MapControl(Workspace worksapce)
        {
            bool succeeded = false;
            try
            {
                this.InitializeComponent();
                this.InitializeMapControl();
                if ((worksapce != null) && (worksapce.ugcHandle == null))
                {
                    throw new ObjectDisposedException("workspace", RS.GetString(RS.HasDisposed));
                }
                // Reached only after the handle check, so a workspace with a null ugcHandle never
                // reaches the map.
                this.m_map.Workspace = worksapce;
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
        /// Same construction without a workspace. The succeeded flag again makes the base control
        /// get disposed when initialization throws.
        /// </summary>
        public MapControl()
        {
            bool succeeded = false;
            try
            {
                this.InitializeComponent();
                this.InitializeMapControl();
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
        /// Returns the native window pointer without the disposal check the public members make, so
        /// callers in the assembly must handle a null pointer themselves.
        /// </summary>
        internal unsafe UGC.UGMapEditorWnd* ugcHandle
        {
            get
            {
                return this.m_pMapWnd;
            }
        }

        /// <summary>
        /// Applies the action cursor, or Busy when wait is true. Nothing happens when
        /// IsCursorCustomized is true, or when wait is requested but IsWaitCursorEnabled is false.
        /// When the chosen cursor differs from the current one, ActionCursorChanging handlers
        /// receive both and may substitute FollowingCursor, which is what gets assigned. When they
        /// are equal, the event is skipped and the same cursor is assigned again.
        /// </summary>
        internal unsafe void SetActionCursor([MarshalAs(UnmanagedType.U1)] bool wait)
        {
            if (!this.IsCursorCustomized && (!wait || this.IsWaitCursorEnabled))
            {
                Cursor cursor;
                Cursor cursor2 = this.Cursor;
                if (wait)
                {
                    cursor = MapControl.Cursors.Busy;
                }
                else
                {
                    cursor = this.GetDefaultCursor();
                }
                if (cursor != cursor2)
                {
                    ActionCursorChangingEventArgs args = new ActionCursorChangingEventArgs(cursor2, cursor);
                    this.raise_ActionCursorChanging(this, args);
                    cursor = args.FollowingCursor;
                }
                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// Forwards value to ReSet on m_editHandleOptions, without the disposal check the
        /// HandleOptions setter performs.
        /// </summary>
        internal void SetOptions(EditHandleOptions value)
        {
            m_editHandleOptions.ReSet(value);
        }

        /// <summary>
        /// The internal On* methods below are the assembly's entry points for raising the public
        /// events; each one passes this control as sender.
        /// </summary>
        internal void OnActionChanged(ActionChangedEventArgs args)
        {
            this.raise_ActionChanged(this, args);
        }

        internal void OnGeometrySelected(GeometrySelectedEventArgs args)
        {
            this.raise_GeometrySelected(this, args);
        }

        internal void OnGeometrySelectChanged(GeometrySelectChangedEventArgs args)
        {
            this.raise_GeometrySelectChanged(this, args);
        }

        internal void OnGeometryDeleting(GeometryEventArgs args)
        {
            this.raise_GeometryDeleting(this, args);
        }

        internal void OnGeometryDeleted(GeometryEventArgs args)
        {
            this.raise_GeometryDeleted(this, args);
        }

        internal void OnGeometryAdded(GeometryEventArgs args)
        {
            this.raise_GeometryAdded(this, args);
        }

        internal void OnGeometryModifying(GeometryEventArgs args)
        {
            this.raise_GeometryModifying(this, args);
        }

        internal void OnGeometryModified(GeometryEventArgs args)
        {
            this.raise_GeometryModified(this, args);
        }

        internal void OnEditHandleBegin(EditHandleEventArgs args)
        {
            this.raise_EditHandleBegin(this, args);
        }

        internal void OnEditHandleFinish(EditHandleEventArgs args)
        {
            this.raise_EditHandleFinish(this, args);
        }

        internal void OnEditHandleMove(EditHandleEventArgs args)
        {
            this.raise_EditHandleMove(this, args);
        }

        internal void OnTracking(TrackingEventArgs args)
        {
            this.raise_Tracking(this, args);
        }

        /// <summary>
        /// Tracked is not raised while Action is CreateText or CreateAlongLineText. Reading Action
        /// here queries the native window, so this throws once the control is disposed.
        /// </summary>
        internal void OnTracked(TrackedEventArgs args)
        {
            if ((this.Action != SuperMap.UI.Action.CreateAlongLineText) && (this.Action != SuperMap.UI.Action.CreateText))
            {
                this.raise_Tracked(this, args);
            }
        }

        internal void OnActionCursorChanging(ActionCursorChangingEventArgs args)
        {
            this.raise_ActionCursorChanging(this, args);
        }

        internal void OnPointInputed(PointInputEventArgs args)
        {
            this.raise_PointInputed(this, args);
        }

        internal void OnUndone(EventArgs args)
        {
            this.raise_Undone(this, args);
        }

        internal void OnRedone(EventArgs args)
        {
            this.raise_Redone(this, args);
        }

        /// <summary>
        /// Raises CustomDataUndone with edit-history arguments, separately from the plain Undone
        /// event raised by OnUndone.
        /// </summary>
        internal void CustomOnUndone(EditHistoryEventArgs args)
        {
            this.raise_CustomDataUndone(this, args);
        }

        internal void CustomOnRedone(EditHistoryEventArgs args)
        {
            this.raise_CustomDataRedone(this, args);
        }

        /// <summary>
        /// Edit-enabled flag on the native window. The getter treats any non-zero value from brfr
        /// as true, and the setter sends 1 or 0 to brfq.
        /// </summary>
        internal unsafe bool IsEditEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfr(pMapWnd) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brfq(pMapWnd, value ? ((byte) 1) : ((byte) 0));
            }
        }

        /// <summary>
        /// Converts the alignment through MappingConvertor and passes zeros for the remaining
        /// arguments. A non-zero native result is returned as true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool Align(ElementsAlignment alignment)
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brfs(this.m_pMapWnd, SuperMap.Mapping.MappingConvertor.ToUGElementsAlignment(alignment), 0, 0L, 0) != 0);
        }

        /// <summary>
        /// The three MakeSame* methods differ only in the UGSameType value they pass to brft: 0, 1
        /// and 2 in the order they appear. Each returns true on a non-zero native result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool MakeSameWidth()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brft(pMapWnd, (UGC.UGSameType) 0, 0) != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool MakeSameHeight()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brft(pMapWnd, (UGC.UGSameType) 1, 0) != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool MakeSameSize()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brft(pMapWnd, (UGC.UGSameType) 2, 0) != 0);
        }

        /// <summary>
        /// The three spacing methods pass UGSpaceType 1, 0 and 2 respectively to brfu, each with
        /// UGSpaceAlignType 4.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool MakeVerticalSpacingEqual()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brfu(pMapWnd, (UGC.UGSpaceType) 1, (UGC.UGSpaceAlignType) 4) != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool MakeHorizontalSpacingEqual()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brfu(pMapWnd, (UGC.UGSpaceType) 0, (UGC.UGSpaceAlignType) 4) != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool MakeSpacingEqual()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brfu(pMapWnd, (UGC.UGSpaceType) 2, (UGC.UGSpaceAlignType) 4) != 0);
        }

        /// <summary>
        /// The flag lives on the object Module1.bqfx returns for the window, not on the window
        /// itself. Booleans cross as 1 or 0.
        /// </summary>
        internal unsafe bool ShowPermissionLogo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brdo(Module1.bqfx(pMapWnd)) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brdn(Module1.bqfx(pMapWnd), value ? ((byte) 1) : ((byte) 0));
            }
        }

        /// <summary>
        /// Arms m_zoomRefreshTimer. When brfw returns 0, the timer is stopped first, so a running
        /// timer restarts and its next tick is a full Interval away. Otherwise brfv receives 0 and
        /// Start is called without a Stop; a WinForms Timer that is already enabled keeps its
        /// current schedule.
        /// </summary>
        internal unsafe void StartRefreshTimer()
        {
            if (Module1.brfw(this.m_pMapWnd) == 0)
            {
                this.m_zoomRefreshTimer.Stop();
            }
            else
            {
                Module1.brfv(this.m_pMapWnd, 0);
            }
            this.m_zoomRefreshTimer.Start();
        }

        /// <summary>
        /// Keeps the native flag and the timer in step. true sends 1 to brfv and starts the timer;
        /// false sends 0 and stops it.
        /// </summary>
        internal unsafe void SetRefreshTimer([MarshalAs(UnmanagedType.U1)] bool isStart)
        {
            Module1.brfv(this.m_pMapWnd, isStart ? ((byte) 1) : ((byte) 0));
            if (isStart)
            {
                this.m_zoomRefreshTimer.Start();
            }
            else
            {
                this.m_zoomRefreshTimer.Stop();
            }
        }

        /// <summary>
        /// Exposes the same timer instance that StartRefreshTimer and SetRefreshTimer control, so
        /// other classes can read or change its settings.
        /// </summary>
        internal System.Windows.Forms.Timer ZoomRefreshTimer
        {
            get
            {
                return this.m_zoomRefreshTimer;
            }
        }

        /// <summary>
        /// The setter replaces the timer object itself. DynamicAutoRefreshInterval then reads and
        /// writes the replacement's Interval.
        /// </summary>
        internal System.Windows.Forms.Timer DynamicLayerAutoRefreshTimer
        {
            get
            {
                return this.m_dynamicLayerRefreshTimer;
            }
            set
            {
                this.m_dynamicLayerRefreshTimer = value;
            }
        }

        internal bool IsNeedPaint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_needPaint;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_needPaint = value;
            }
        }

        /// <summary>
        /// Returns the map only while the native window exists; after that, the getter throws like
        /// the native-backed members. Callers reach the map's layers and workspace only through
        /// this getter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe SuperMap.Mapping.Map Map
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_map;
            }
        }

        /// <summary>
        /// Converts in both directions through MappingConvertor. The getter casts the int from breu
        /// to UGSelectionMode before converting, and the setter converts back and casts to int for
        /// brev.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe SelectionMode SelectionMode
        {
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return SuperMap.Mapping.MappingConvertor.ToSelectionMode((UGC.UGMapWnd.UGSelectionMode) Module1.breu(pMapWnd));
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brev(this.m_pMapWnd, (int) SuperMap.Mapping.MappingConvertor.ToUGSelectionMode(value));
            }
        }

        /// <summary>
        /// Uses the same conversions as SelectionMode, but against the separate native value read
        /// by brew and written by brex.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe SelectionMode InvertSelectionMode
        {
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return SuperMap.Mapping.MappingConvertor.ToSelectionMode((UGC.UGMapWnd.UGSelectionMode) Module1.brew(pMapWnd));
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brex(this.m_pMapWnd, (int) SuperMap.Mapping.MappingConvertor.ToUGSelectionMode(value));
            }
        }

        /// <summary>
        /// Margin-pan flag on the native window, read through brfc and written through brfd as 1 or
        /// 0. GetDefaultCursor maps codes 3 to 10 to the eight MarginPan cursors.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool MarginPanEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfc(pMapWnd) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brfd(pMapWnd, value ? ((byte) 1) : ((byte) 0));
            }
        }

        /// <summary>
        /// Passes the double through unchanged to brfa and brfb. This setter checks no range.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe double MarginPanPercent
        {
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return Module1.brfa(pMapWnd);
            }
            set
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brfb(pMapWnd, value);
            }
        }

        /// <summary>
        /// Same pass-through pattern with brey and brez; the value is not validated here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe double SelectionTolerance
        {
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return Module1.brey(pMapWnd);
            }
            set
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brez(pMapWnd, value);
            }
        }

        /// <summary>
        /// The getter refreshes m_action from the native window through CheckAction on every read.
        /// The setter compares value with that fresh current action and calls
        /// ChangeActinAndTrackMode only when they differ. It always stores value and raises
        /// ActionChanged, so setting Pan while already in Pan still fires the event, with equal old
        /// and new values.
        /// </summary>
        public unsafe Action Action
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.CheckAction();
                return this.m_action;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                // Reading this.Action runs CheckAction, so the comparison uses the native window's
                // current action rather than the cached field.
                Action action = this.Action;
                if (value != action)
                {
                    this.ChangeActinAndTrackMode(value);
                }
                this.m_action = value;
                ActionChangedEventArgs args = new ActionChangedEventArgs(action, value);
                this.OnActionChanged(args);
            }
        }

        /// <summary>
        /// Creates the options bound to this control on first read. The setter does not keep the
        /// caller's object; it calls ReSet on the control's own instance, creating that instance
        /// first if needed.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe EditHandleOptions HandleOptions
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                if (this.m_editHandleOptions == null)
                {
                    this.m_editHandleOptions = new EditHandleOptions(this);
                }
                return this.m_editHandleOptions;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.HandleOptions.ReSet(value);
            }
        }

        /// <summary>
        /// Same lazy pattern as HandleOptions. The setter rejects null before passing value to
        /// Reset on the control's own SnapSetting.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe SnapSetting SnapSetting
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                if (this.m_snapSetting == null)
                {
                    this.m_snapSetting = new SnapSetting(this);
                }
                return this.m_snapSetting;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                this.SnapSetting.Reset(value);
            }
        }

        /// <summary>
        /// Each read calls brds with the object bqfx returns and the setting's native handle before
        /// returning the setting. The setter checks value for null and for a null handle, then
        /// copies RasterLayer, AutoPan, BackgroundColor, ColorTolerance, Filter and Smoothness one
        /// by one into the control's own instance. value itself is not kept.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe VectorizationSetting VectorizationSetting
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brds(Module1.bqfx(this.ugcHandle), this.m_vectorizationSetting.ugcHandle);
                return this.m_vectorizationSetting;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                this.m_vectorizationSetting.RasterLayer = value.RasterLayer;
                this.m_vectorizationSetting.AutoPan = value.AutoPan;
                Color backgroundColor = value.BackgroundColor;
                this.m_vectorizationSetting.BackgroundColor = backgroundColor;
                this.m_vectorizationSetting.ColorTolerance = value.ColorTolerance;
                this.m_vectorizationSetting.Filter = value.Filter;
                this.m_vectorizationSetting.Smoothness = value.Smoothness;
            }
        }

        /// <summary>
        /// Held only in m_trackMode. The setter rejects undefined values, stores the new mode, then
        /// calls ChangeActinAndTrackMode with the current Action, so the mode takes effect even
        /// when the action stays the same.
        /// </summary>
        public unsafe TrackMode TrackMode
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_trackMode;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                // Enum.IsDefined rejects casts such as (TrackMode)99 before anything is stored.
                if (!Enum.IsDefined(typeof(TrackMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int) value, typeof(TrackMode));
                }
                this.m_trackMode = value;
                // The field is written first, so it already holds the new mode when this call runs
                // and when the Action getter queries the native window.
                this.ChangeActinAndTrackMode(this.Action);
            }
        }

        /// <summary>
        /// Each Can* property reads one native flag and treats any non-zero result as true; CanRedo
        /// uses brfi.
        /// </summary>
        [Browsable(false)]
        public unsafe bool CanRedo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfi(pMapWnd) != 0);
            }
        }

        /// <summary>
        /// Undo availability comes from brfj; no managed history is consulted here.
        /// </summary>
        [Browsable(false)]
        public unsafe bool CanUndo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfj(pMapWnd) != 0);
            }
        }

        [Browsable(false)]
        public unsafe bool CanCut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brff(pMapWnd) != 0);
            }
        }

        [Browsable(false)]
        public unsafe bool CanCopy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfh(pMapWnd) != 0);
            }
        }

        [Browsable(false)]
        public unsafe bool CanPaste
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfg(pMapWnd) != 0);
            }
        }

        /// <summary>
        /// Deletion has no native flag of its own here; this property reports whatever CanCut
        /// reports.
        /// </summary>
        [Browsable(false)]
        public bool CanDelete
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.CanCut;
            }
        }

        /// <summary>
        /// Returns the same GeoStyle object each time. The setter hands value to Reset on that
        /// object instead of replacing it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe GeoStyle TrackingStyle
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_trackingStyle;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_trackingStyle.Reset(value);
            }
        }

        /// <summary>
        /// Obsolete and hidden from the editor. It reads and writes the same m_assistanLineStyle as
        /// AssistantLineStyle.
        /// </summary>
        [Obsolete, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public unsafe GeoStyle AssistanLineStyle
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_assistanLineStyle;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_assistanLineStyle.Reset(value);
            }
        }

        /// <summary>
        /// Held like TrackingStyle: the same object is always returned, and new values go through
        /// Reset.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe GeoStyle DefaultEditStyle
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_defaultEditStyle;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_defaultEditStyle.Reset(value);
            }
        }

        /// <summary>
        /// The current name for the assistant line style. It shares its backing field with the
        /// obsolete AssistanLineStyle.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe GeoStyle AssistantLineStyle
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_assistanLineStyle;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_assistanLineStyle.Reset(value);
            }
        }

        /// <summary>
        /// Region counterpart of AssistantLineStyle, with its own field m_assistantRegionStyle and
        /// the same Reset-based setter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe GeoStyle AssistantRegionStyle
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_assistantRegionStyle;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_assistantRegionStyle.Reset(value);
            }
        }

        /// <summary>
        /// Not stored here. It forwards to Map.Layers, so it also passes through the Map getter's
        /// disposal check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe bool IsMultiLayerEditEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.Map.Layers.IsMultiLayerEditEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.Map.Layers.IsMultiLayerEditEnabled = value;
            }
        }
        /// <summary>
        /// Only a managed flag, held in m_bRollingWheelWithoutDelay. No native call is made when it
        /// changes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool RollingWheelWithoutDelay
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_bRollingWheelWithoutDelay;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_bRollingWheelWithoutDelay = value;
            }
        }

        /// <summary>
        /// Global-browsing flag on the native window, read with brfy and written with brfx as 1 or
        /// 0.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool IsGlobalBrowsing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return (Module1.brfy(pMapWnd) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
                if (pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                Module1.brfx(pMapWnd, value ? ((byte) 1) : ((byte) 0));
            }
        }

        /// <summary>
        /// Read by the mouse button, move, wheel, double-click and key-down overrides to decide
        /// whether the built-in Do* handler runs. The setter stores any value; an undefined value
        /// matches none of the custom modes and so lets all input through.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public unsafe InteractionMode InteractionMode
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_interactionMode;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_interactionMode = value;
            }
        }

        /// <summary>
        /// Consulted by GetDefaultCursor and SetActionCursor. When false, neither path applies the
        /// Busy cursor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool IsWaitCursorEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_isWaitCursorEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_isWaitCursorEnabled = value;
            }
        }

        /// <summary>
        /// When true, SetActionCursor returns early, leaving the cursor entirely to the host.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool IsCursorCustomized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_isCursorCustomized;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_isCursorCustomized = value;
            }
        }

        /// <summary>
        /// Only stored and returned by this property; no native call is made.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe bool IsActionPrior
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_IsActionPrior;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                this.m_IsActionPrior = value;
            }
        }

        /// <summary>
        /// Maps to the dynamic layer timer's Interval, in milliseconds. Zero or negative values
        /// throw ArgumentOutOfRangeException before the timer is touched; 500, for example, sets a
        /// half-second interval.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public unsafe int DynamicAutoRefreshInterval
        {
            get
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                return this.m_dynamicLayerRefreshTimer.Interval;
            }
            set
            {
                if (this.m_pMapWnd == null)
                {
                    throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
                }
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
                }
                this.m_dynamicLayerRefreshTimer.Interval = value;
            }
        }

        /// <summary>
        /// Obsolete. Opens FormAbout modally and returns once the dialog closes.
        /// </summary>
        [Obsolete]
        public void AboutBox()
        {
            new FormAbout().ShowDialog();
        }

        /// <summary>
        /// Raises GeometriesDeleting before the native delete call, so listeners run first. Returns
        /// true when brfe reports non-zero.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Delete()
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            this.raise_GeometriesDeleting(this, new EventArgs());
            return (Module1.brfe(this.m_pMapWnd, 0L) != 0);
        }

        /// <summary>
        /// Copy raises no event, unlike Delete and Cut, and returns true on a non-zero brfm result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Copy()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brfm(pMapWnd, 0L) != 0);
        }

        /// <summary>
        /// Cut raises GeometriesDeleting first, as Delete does, then calls brfk.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Cut()
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            this.raise_GeometriesDeleting(this, new EventArgs());
            return (Module1.brfk(this.m_pMapWnd, 0L) != 0);
        }

        /// <summary>
        /// Like Copy, Paste raises no event; its result comes straight from brfl.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Paste()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brfl(pMapWnd, 0L) != 0);
        }

        /// <summary>
        /// Hands an existing geometry to the native creation call. brdr receives the object bqfx
        /// returns, a value brdu reads from that same object, and the geometry's handle. A null
        /// geometry or one with a null handle throws before any native call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoGeometryCreate(Geometry geometry)
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry", RS.GetString(RS.ArgumentIsNull));
            }
            if (geometry.ugcHandle == null)
            {
                throw new ObjectDisposedException("geometry", RS.GetString(RS.HasDisposed));
            }
            return (Module1.brdr(Module1.bqfx(this.m_pMapWnd), Module1.brdu(Module1.bqfx(this.m_pMapWnd)), geometry.ugcHandle) != 0);
        }

        /// <summary>
        /// Only sets m_isMouseEnter; no native call or event follows.
        /// </summary>
        public void DoMouseEnter(EventArgs e)
        {
            this.m_isMouseEnter = true;
        }

        public void DoMouseLeave(EventArgs e)
        {
            this.m_isMouseEnter = false;
        }

        /// <summary>
        /// Returns the editable layers across the whole layer tree, in index order, flattening
        /// groups through CheckLayerEditable. An empty map gives an empty array, never null.
        /// </summary>
        public unsafe SuperMap.Mapping.Layer[] GetEditableLayers()
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            List<SuperMap.Mapping.Layer> layerList = new List<SuperMap.Mapping.Layer>();
            SuperMap.Mapping.Layers layers = this.Map.Layers;
            int count = layers.Count;
            for (int i = 0; i < count; i++)
            {
                this.CheckLayerEditable(layers[i], layerList);
            }
            return layerList.ToArray();
        }

        /// <summary>
        /// Passes the layer handle, code, feature type, record ID and both flags (as 1 or 0) to
        /// brgb, then refreshes the map so the change is drawn. layerChart is dereferenced for its
        /// handle without a null check.
        /// </summary>
        public unsafe void SelectSingleChartObject(SuperMap.Mapping.Layer layerChart, int code, GeometryType featureType, int recordID, [MarshalAs(UnmanagedType.U1)] bool isMoveToCenter, [MarshalAs(UnmanagedType.U1)] bool isClearOldObject)
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            Module1.brgb(this.m_pMapWnd, layerChart.ugcHandle, code, featureType, recordID, isMoveToCenter ? ((byte) 1) : ((byte) 0), isClearOldObject ? ((byte) 1) : ((byte) 0));
            this.Map.Refresh();
        }

        /// <summary>
        /// Identical to the other overload except that the last flag is always sent as 1, which
        /// matches passing isClearOldObject as true.
        /// </summary>
        public unsafe void SelectSingleChartObject(SuperMap.Mapping.Layer layerChart, int code, GeometryType featureType, int recordsetID, [MarshalAs(UnmanagedType.U1)] bool isMoveToCenter)
        {
            if (this.m_pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            Module1.brgb(this.m_pMapWnd, layerChart.ugcHandle, code, featureType, recordsetID, isMoveToCenter ? ((byte) 1) : ((byte) 0), 1);
            this.Map.Refresh();
        }

        /// <summary>
        /// A single native call to brgw, guarded by the disposal check.
        /// </summary>
        public unsafe void ResetChartSelectMode()
        {
            UGC.UGMapEditorWnd* pMapWnd = this.m_pMapWnd;
            if (pMapWnd == null)
            {
                throw new ObjectDisposedException("MapControl", RS.GetString(RS.HasDisposed));
            }
            Module1.brgw(pMapWnd);
        }

        /// <summary>
        /// Sets up autoscaling by DPI against a 6 by 13 base, a highlight background and a single
        /// border inside SuspendLayout and ResumeLayout. The 200 by 200 size is assigned after
        /// layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            SizeF tf = new SizeF(6f, 13f);
            this.AutoScaleDimensions = tf;
            base.AutoScaleMode = AutoScaleMode.Dpi;
            Color buttonHighlight = SystemColors.ButtonHighlight;
            this.BackColor = buttonHighlight;
            base.BorderStyle = BorderStyle.FixedSingle;
            this.ResumeLayout(false);
            Size size = new Size(200, 200);
            this.Size = size;
        }

        /// <summary>
        /// Native resources are freed before the designer components are disposed.
        /// </summary>
        private void FreeAllResources()
        {
            this.FreeNativeResources();
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Both branches free native resources and reach base.Dispose in a finally block, so the
        /// base is disposed even if freeing throws. With disposing false, as in a finalizer call,
        /// only native resources are released and the managed components are left alone.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                try
                {
                    this.FreeNativeResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            else
            {
                try
                {
                    this.FreeAllResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Background erasing is skipped at runtime; the base painter runs only in design mode.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (this.DesignMode)
            {
                base.OnPaintBackground(pevent);
            }
        }

        /// <summary>
        /// DoSizeChanged runs before the base override raises SizeChanged to subscribers.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            this.DoSizeChanged();
            base.OnSizeChanged(null);
        }

        /// <summary>
        /// Built-in handling runs unless InteractionMode is CustomAll or CustomMouse. The base call
        /// is made in every mode, so the host's MouseDown subscribers still fire.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            InteractionMode interactionMode = this.m_interactionMode;
            if ((interactionMode != InteractionMode.CustomAll) && (interactionMode != InteractionMode.CustomMouse))
            {
                this.DoMouseDown(e);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            InteractionMode interactionMode = this.m_interactionMode;
            if ((interactionMode != InteractionMode.CustomAll) && (interactionMode != InteractionMode.CustomMouse))
            {
                this.DoMouseUp(e);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            InteractionMode interactionMode = this.m_interactionMode;
            if ((interactionMode != InteractionMode.CustomAll) && (interactionMode != InteractionMode.CustomMouse))
            {
                this.DoMouseMove(e);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// The keyboard gate uses CustomKeyboard instead of CustomMouse, so CustomMouse leaves
        /// DoKeyDown active.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            InteractionMode interactionMode = this.m_interactionMode;
            if ((interactionMode != InteractionMode.CustomAll) && (interactionMode != InteractionMode.CustomKeyboard))
            {
                this.DoKeyDown(e);
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            InteractionMode interactionMode = this.m_interactionMode;
            if ((interactionMode != InteractionMode.CustomAll) && (interactionMode != InteractionMode.CustomMouse))
            {
                this.DoMouseWheel(e);
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Enter and leave ignore InteractionMode, so m_isMouseEnter is updated in every mode.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.DoMouseEnter(e);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.DoMouseLeave(e);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            InteractionMode interactionMode = this.m_interactionMode;
            if ((interactionMode != InteractionMode.CustomAll) && (interactionMode != InteractionMode.CustomMouse))
            {
                this.DoMouseDoubleClick(e);
            }
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Returning true for every key makes WinForms deliver arrows, Tab and similar keys to
        /// OnKeyDown instead of using them to move focus.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        /// <summary>
        /// Each raise_* helper copies the event delegate into a local before the null check. A
        /// handler removed on another thread between the check and the call therefore cannot cause
        /// a call through a null delegate.
        /// </summary>
        protected void raise_ActionChanged(object value0, ActionChangedEventArgs value1)
        {
            ActionChangedEventHandler actionChanged = this.ActionChanged;
            if (actionChanged != null)
            {
                actionChanged(value0, value1);
            }
        }

        /// <summary>
        /// Raises the internal GeometriesDeleting event, which Delete and Cut trigger before their
        /// native calls.
        /// </summary>
        protected void raise_GeometriesDeleting(object value0, EventArgs value1)
        {
            EventHandler geometriesDeleting = this.GeometriesDeleting;
            if (geometriesDeleting != null)
            {
                geometriesDeleting(value0, value1);
            }
        }

        protected void raise_GeometrySelected(object value0, GeometrySelectedEventArgs value1)
        {
            GeometrySelectedEventHandler geometrySelected = this.GeometrySelected;
            if (geometrySelected != null)
            {
                geometrySelected(value0, value1);
            }
        }

        protected void raise_GeometrySelectChanged(object value0, GeometrySelectChangedEventArgs value1)
        {
            GeometrySelectChangedEventHandler geometrySelectChanged = this.GeometrySelectChanged;
            if (geometrySelectChanged != null)
            {
                geometrySelectChanged(value0, value1);
            }
        }

        protected void raise_GeometryDeleting(object value0, GeometryEventArgs value1)
        {
            GeometryEventHandler geometryDeleting = this.GeometryDeleting;
            if (geometryDeleting != null)
            {
                geometryDeleting(value0, value1);
            }
        }

        protected void raise_GeometryDeleted(object value0, GeometryEventArgs value1)
        {
            GeometryEventHandler geometryDeleted = this.GeometryDeleted;
            if (geometryDeleted != null)
            {
                geometryDeleted(value0, value1);
            }
        }

        protected void raise_GeometryAdded(object value0, GeometryEventArgs value1)
        {
            GeometryEventHandler geometryAdded = this.GeometryAdded;
            if (geometryAdded != null)
            {
                geometryAdded(value0, value1);
            }
        }

        protected void raise_GeometryModifying(object value0, GeometryEventArgs value1)
        {
            GeometryEventHandler geometryModifying = this.GeometryModifying;
            if (geometryModifying != null)
            {
                geometryModifying(value0, value1);
            }
        }

        protected void raise_GeometryModified(object value0, GeometryEventArgs value1)
        {
            GeometryEventHandler geometryModified = this.GeometryModified;
            if (geometryModified != null)
            {
                geometryModified(value0, value1);
            }
        }

        protected void raise_Tracking(object value0, TrackingEventArgs value1)
        {
            TrackingEventHandler tracking = this.Tracking;
            if (tracking != null)
            {
                tracking(value0, value1);
            }
        }

        protected void raise_Tracked(object value0, TrackedEventArgs value1)
        {
            TrackedEventHandler tracked = this.Tracked;
            if (tracked != null)
            {
                tracked(value0, value1);
            }
        }

        protected void raise_EditHandleBegin(object value0, EditHandleEventArgs value1)
        {
            EditHandleEventHandler editHandleBegin = this.EditHandleBegin;
            if (editHandleBegin != null)
            {
                editHandleBegin(value0, value1);
            }
        }

        protected void raise_EditHandleFinish(object value0, EditHandleEventArgs value1)
        {
            EditHandleEventHandler editHandleFinish = this.EditHandleFinish;
            if (editHandleFinish != null)
            {
                editHandleFinish(value0, value1);
            }
        }

        protected void raise_EditHandleMove(object value0, EditHandleEventArgs value1)
        {
            EditHandleEventHandler editHandleMove = this.EditHandleMove;
            if (editHandleMove != null)
            {
                editHandleMove(value0, value1);
            }
        }

        /// <summary>
        /// Used both by SetActionCursor directly and by OnActionCursorChanging.
        /// </summary>
        protected void raise_ActionCursorChanging(object value0, ActionCursorChangingEventArgs value1)
        {
            ActionCursorChangingEventHandler actionCursorChanging = this.ActionCursorChanging;
            if (actionCursorChanging != null)
            {
                actionCursorChanging(value0, value1);
            }
        }

        protected void raise_PointInputed(object value0, PointInputEventArgs value1)
        {
            PointInputEventHandler pointInputed = this.PointInputed;
            if (pointInputed != null)
            {
                pointInputed(value0, value1);
            }
        }

        protected void raise_Undone(object value0, EventArgs value1)
        {
            UndoneEventHandler undone = this.Undone;
            if (undone != null)
            {
                undone(value0, value1);
            }
        }

        protected void raise_Redone(object value0, EventArgs value1)
        {
            RedoneEventHandler redone = this.Redone;
            if (redone != null)
            {
                redone(value0, value1);
            }
        }

        protected void raise_CustomDataUndone(object value0, EditHistoryEventArgs value1)
        {
            CustomDataUndoneEventHandler customDataUndone = this.CustomDataUndone;
            if (customDataUndone != null)
            {
                customDataUndone(value0, value1);
            }
        }

        protected void raise_CustomDataRedone(object value0, EditHistoryEventArgs value1)
        {
            CustomDataRedoneEventHandler customDataRedone = this.CustomDataRedone;
            if (customDataRedone != null)
            {
                customDataRedone(value0, value1);
            }
        }

        /// <summary>
        /// Raises the internal GeometryPointAdded event, which is not visible outside the assembly.
        /// </summary>
        protected void raise_GeometryPointAdded(object value0, GeometryPointAddedEventArgs value1)
        {
            GeometryPointAddedEventHandler geometryPointAdded = this.GeometryPointAdded;
            if (geometryPointAdded != null)
            {
                geometryPointAdded(value0, value1);
            }
        }
        public static partial class Cursors
        {
            /// <summary>
            /// Static caches for the shared action cursors, one per property below. Each getter
            /// loads its cursor through LoadActionCursor on first use and keeps it. Each setter
            /// rejects null and, because the fields are static, replaces that cursor for every
            /// MapControl at once.
            /// </summary>
            private static System.Windows.Forms.Cursor sm_busyCur;
            private static System.Windows.Forms.Cursor sm_arrowCur;
            private static System.Windows.Forms.Cursor sm_leftCur;
            private static System.Windows.Forms.Cursor sm_rightCur;
            private static System.Windows.Forms.Cursor sm_topCur;
            private static System.Windows.Forms.Cursor sm_bottomCur;
            private static System.Windows.Forms.Cursor sm_topLeftCur;
            private static System.Windows.Forms.Cursor sm_topRightCur;
            private static System.Windows.Forms.Cursor sm_bottomRightCur;
            private static System.Windows.Forms.Cursor sm_bottomLeftCur;
            private static System.Windows.Forms.Cursor sm_zoomFreeCur;
            private static System.Windows.Forms.Cursor sm_zoomFree2Cur;
            private static System.Windows.Forms.Cursor sm_zoomInCur;
            private static System.Windows.Forms.Cursor sm_zoomOutCur;
            private static System.Windows.Forms.Cursor sm_panCur;
            private static System.Windows.Forms.Cursor sm_pan2Cur;
            private static System.Windows.Forms.Cursor sm_selectCur;
            private static System.Windows.Forms.Cursor sm_select2Cur;
            private static System.Windows.Forms.Cursor sm_selectCircleCur;
            private static System.Windows.Forms.Cursor sm_selectRegionCur;
            private static System.Windows.Forms.Cursor sm_selectRectangleCur;
            private static System.Windows.Forms.Cursor sm_selectLineCur;
            private static System.Windows.Forms.Cursor sm_pointCur;
            private static System.Windows.Forms.Cursor sm_lineCur;
            private static System.Windows.Forms.Cursor sm_polyLineCur;
            private static System.Windows.Forms.Cursor sm_ellipseArcCur;
            private static System.Windows.Forms.Cursor sm_arc3PCur;
            private static System.Windows.Forms.Cursor sm_curveCur;
            private static System.Windows.Forms.Cursor sm_rectCur;
            private static System.Windows.Forms.Cursor sm_roundRectCur;
            private static System.Windows.Forms.Cursor sm_circleCur;
            private static System.Windows.Forms.Cursor sm_circle2PCur;
            private static System.Windows.Forms.Cursor sm_circle3PCur;
            private static System.Windows.Forms.Cursor sm_ellipseCur;
            private static System.Windows.Forms.Cursor sm_obliqueEllipseCur;
            private static System.Windows.Forms.Cursor sm_polygonCur;
            private static System.Windows.Forms.Cursor sm_textCur;
            private static System.Windows.Forms.Cursor sm_alongLineTextCur;
            private static System.Windows.Forms.Cursor sm_parallelCur;
            private static System.Windows.Forms.Cursor sm_pieCur;
            private static System.Windows.Forms.Cursor sm_parallelogramCur;
            private static System.Windows.Forms.Cursor sm_crossCur;
            private static System.Windows.Forms.Cursor sm_rotationCur;
            private static System.Windows.Forms.Cursor sm_beamCur;
            private static System.Windows.Forms.Cursor sm_moveCur;
            private static System.Windows.Forms.Cursor sm_northSouthCur;
            private static System.Windows.Forms.Cursor sm_westEastCur;
            private static System.Windows.Forms.Cursor sm_northwestSoutheastCur;
            private static System.Windows.Forms.Cursor sm_northeastSouthwestCur;
            private static System.Windows.Forms.Cursor sm_snapPointCur;
            private static System.Windows.Forms.Cursor sm_snapVertexCur;
            private static System.Windows.Forms.Cursor sm_snapMidpointCur;
            private static System.Windows.Forms.Cursor sm_snapLineCur;
            private static System.Windows.Forms.Cursor sm_snapVerticalCur;
            private static System.Windows.Forms.Cursor sm_snapParallelCur;
            private static System.Windows.Forms.Cursor sm_moveRotationBaseCur;
            private static System.Windows.Forms.Cursor sm_createNorthArrowCur;
            private static System.Windows.Forms.Cursor sm_createMapScale;
            private static System.Windows.Forms.Cursor sm_createGeoLegend;
            private static System.Windows.Forms.Cursor sm_createMap;
            private static System.Windows.Forms.Cursor sm_createBSpline;
            private static System.Windows.Forms.Cursor sm_createCardinal;
            private static System.Windows.Forms.Cursor sm_createFreePolyline;
            private static System.Windows.Forms.Cursor sm_swipeLeft;
            private static System.Windows.Forms.Cursor sm_swipeTop;
            private static System.Windows.Forms.Cursor sm_swipeRight;
            private static System.Windows.Forms.Cursor sm_swipeBottom;
            private static System.Windows.Forms.Cursor sm_swipeHorizontal;
            private static System.Windows.Forms.Cursor sm_swipeVertical;

            /// <summary>
            /// Used by SetActionCursor for wait requests and by GetDefaultCursor for native code 1,
            /// the latter only when IsWaitCursorEnabled is true.
            /// </summary>
            public static System.Windows.Forms.Cursor Busy
            {
                get
                {
                    if (sm_busyCur == null)
                    {
                        sm_busyCur = LoadActionCursor("Busy");
                    }
                    return sm_busyCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_busyCur = value;
                }
            }

            /// <summary>
            /// GetDefaultCursor returns this for native code 2. Replacing it here changes that
            /// cursor in every control.
            /// </summary>
            public static System.Windows.Forms.Cursor Arrow
            {
                get
                {
                    if (sm_arrowCur == null)
                    {
                        sm_arrowCur = LoadActionCursor("Arrow");
                    }
                    return sm_arrowCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_arrowCur = value;
                }
            }

            /// <summary>
            /// First of the eight margin-pan cursors, returned for native code 3. The others follow
            /// in code order up to 10.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanLeft
            {
                get
                {
                    if (sm_leftCur == null)
                    {
                        sm_leftCur = LoadActionCursor("MarginPanLeft");
                    }
                    return sm_leftCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_leftCur = value;
                }
            }

            /// <summary>
            /// Returned by GetDefaultCursor for native code 4.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanRight
            {
                get
                {
                    if (sm_rightCur == null)
                    {
                        sm_rightCur = LoadActionCursor("MarginPanRight");
                    }
                    return sm_rightCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_rightCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 5 in GetDefaultCursor.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanTop
            {
                get
                {
                    if (sm_topCur == null)
                    {
                        sm_topCur = LoadActionCursor("MarginPanTop");
                    }
                    return sm_topCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_topCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 6.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanBottom
            {
                get
                {
                    if (sm_bottomCur == null)
                    {
                        sm_bottomCur = LoadActionCursor("MarginPanBottom");
                    }
                    return sm_bottomCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_bottomCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 7, the first of the four diagonal margin-pan cursors.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanTopLeft
            {
                get
                {
                    if (sm_topLeftCur == null)
                    {
                        sm_topLeftCur = LoadActionCursor("MarginPanTopLeft");
                    }
                    return sm_topLeftCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_topLeftCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 8.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanTopRight
            {
                get
                {
                    if (sm_topRightCur == null)
                    {
                        sm_topRightCur = LoadActionCursor("MarginPanTopRight");
                    }
                    return sm_topRightCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_topRightCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 9. Note that bottom-right comes before bottom-left in the
            /// code order.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanBottomRight
            {
                get
                {
                    if (sm_bottomRightCur == null)
                    {
                        sm_bottomRightCur = LoadActionCursor("MarginPanBottomRight");
                    }
                    return sm_bottomRightCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_bottomRightCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 10, the last margin-pan code.
            /// </summary>
            public static System.Windows.Forms.Cursor MarginPanBottomLeft
            {
                get
                {
                    if (sm_bottomLeftCur == null)
                    {
                        sm_bottomLeftCur = LoadActionCursor("MarginPanBottomLeft");
                    }
                    return sm_bottomLeftCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_bottomLeftCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 11. Shortcut key C also switches Action to ZoomFree.
            /// </summary>
            public static System.Windows.Forms.Cursor ZoomFree
            {
                get
                {
                    if (sm_zoomFreeCur == null)
                    {
                        sm_zoomFreeCur = LoadActionCursor("ZoomFree");
                    }
                    return sm_zoomFreeCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_zoomFreeCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 12, a code separate from ZoomFree's.
            /// </summary>
            public static System.Windows.Forms.Cursor ZoomFree2
            {
                get
                {
                    if (sm_zoomFree2Cur == null)
                    {
                        sm_zoomFree2Cur = LoadActionCursor("ZoomFree2");
                    }
                    return sm_zoomFree2Cur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_zoomFree2Cur = value;
                }
            }

            /// <summary>
            /// Returned for native code 13. Shortcut key A switches Action to Pan.
            /// </summary>
            public static System.Windows.Forms.Cursor Pan
            {
                get
                {
                    if (sm_panCur == null)
                    {
                        sm_panCur = LoadActionCursor("Pan");
                    }
                    return sm_panCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_panCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 14.
            /// </summary>
            public static System.Windows.Forms.Cursor Pan2
            {
                get
                {
                    if (sm_pan2Cur == null)
                    {
                        sm_pan2Cur = LoadActionCursor("Pan2");
                    }
                    return sm_pan2Cur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_pan2Cur = value;
                }
            }

            /// <summary>
            /// Returned for native code 15. Shortcut key Z without modifiers switches Action to
            /// ZoomIn.
            /// </summary>
            public static System.Windows.Forms.Cursor ZoomIn
            {
                get
                {
                    if (sm_zoomInCur == null)
                    {
                        sm_zoomInCur = LoadActionCursor("ZoomIn");
                    }
                    return sm_zoomInCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_zoomInCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x10. Shortcut key X switches Action to ZoomOut.
            /// </summary>
            public static System.Windows.Forms.Cursor ZoomOut
            {
                get
                {
                    if (sm_zoomOutCur == null)
                    {
                        sm_zoomOutCur = LoadActionCursor("ZoomOut");
                    }
                    return sm_zoomOutCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_zoomOutCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x12, which is not the Select2 code.
            /// </summary>
            public static System.Windows.Forms.Cursor Select
            {
                get
                {
                    if (sm_selectCur == null)
                    {
                        sm_selectCur = LoadActionCursor("Select");
                    }
                    return sm_selectCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_selectCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x11. Shortcut key S and native accessibility code 0 both
            /// lead to the Select2 action.
            /// </summary>
            public static System.Windows.Forms.Cursor Select2
            {
                get
                {
                    if (sm_select2Cur == null)
                    {
                        sm_select2Cur = LoadActionCursor("Select2");
                    }
                    return sm_select2Cur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_select2Cur = value;
                }
            }

            /// <summary>
            /// Returned for native code 20 (0x14).
            /// </summary>
            public static System.Windows.Forms.Cursor SelectCircle
            {
                get
                {
                    if (sm_selectCircleCur == null)
                    {
                        sm_selectCircleCur = LoadActionCursor("SelectCircle");
                    }
                    return sm_selectCircleCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_selectCircleCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x15.
            /// </summary>
            public static System.Windows.Forms.Cursor SelectRegion
            {
                get
                {
                    if (sm_selectRegionCur == null)
                    {
                        sm_selectRegionCur = LoadActionCursor("SelectRegion");
                    }
                    return sm_selectRegionCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_selectRegionCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x13. It is loaded separately from CreateRectangle.
            /// </summary>
            public static System.Windows.Forms.Cursor SelectRectangle
            {
                get
                {
                    if (sm_selectRectangleCur == null)
                    {
                        sm_selectRectangleCur = LoadActionCursor("SelectRectangle");
                    }
                    return sm_selectRectangleCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_selectRectangleCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x16.
            /// </summary>
            public static System.Windows.Forms.Cursor SelectLine
            {
                get
                {
                    if (sm_selectLineCur == null)
                    {
                        sm_selectLineCur = LoadActionCursor("SelectLine");
                    }
                    return sm_selectLineCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_selectLineCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x17.
            /// </summary>
            public static System.Windows.Forms.Cursor CreatePoint
            {
                get
                {
                    if (sm_pointCur == null)
                    {
                        sm_pointCur = LoadActionCursor("CreatePoint");
                    }
                    return sm_pointCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_pointCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x18.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateLine
            {
                get
                {
                    if (sm_lineCur == null)
                    {
                        sm_lineCur = LoadActionCursor("CreateLine");
                    }
                    return sm_lineCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_lineCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x19.
            /// </summary>
            public static System.Windows.Forms.Cursor CreatePolyline
            {
                get
                {
                    if (sm_polyLineCur == null)
                    {
                        sm_polyLineCur = LoadActionCursor("CreatePolyline");
                    }
                    return sm_polyLineCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_polyLineCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x1a.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateEllipseArc
            {
                get
                {
                    if (sm_ellipseArcCur == null)
                    {
                        sm_ellipseArcCur = LoadActionCursor("CreateEllipseArc");
                    }
                    return sm_ellipseArcCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_ellipseArcCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x1b.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateArc3P
            {
                get
                {
                    if (sm_arc3PCur == null)
                    {
                        sm_arc3PCur = LoadActionCursor("CreateArc3P");
                    }
                    return sm_arc3PCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_arc3PCur = value;
                }
            }

            /// <summary>
            /// Returned for native codes 0x1c and 60, the only cursor in the switch reached from
            /// two separate labels besides CreateCardinal.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateCurve
            {
                get
                {
                    if (sm_curveCur == null)
                    {
                        sm_curveCur = LoadActionCursor("CreateCurve");
                    }
                    return sm_curveCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_curveCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x1d. CreateGeoLegend loads the same resource name into its
            /// own field.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateRectangle
            {
                get
                {
                    if (sm_rectCur == null)
                    {
                        sm_rectCur = LoadActionCursor("CreateRectangle");
                    }
                    return sm_rectCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_rectCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 30 (0x1e).
            /// </summary>
            public static System.Windows.Forms.Cursor CreateRoundRectangle
            {
                get
                {
                    if (sm_roundRectCur == null)
                    {
                        sm_roundRectCur = LoadActionCursor("CreateRoundRectangle");
                    }
                    return sm_roundRectCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_roundRectCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x1f.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateCircle
            {
                get
                {
                    if (sm_circleCur == null)
                    {
                        sm_circleCur = LoadActionCursor("CreateCircle");
                    }
                    return sm_circleCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_circleCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x21. Note that the 2P cursor's code follows the 3P one.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateCircle2P
            {
                get
                {
                    if (sm_circle2PCur == null)
                    {
                        sm_circle2PCur = LoadActionCursor("CreateCircle2P");
                    }
                    return sm_circle2PCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_circle2PCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x20.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateCircle3P
            {
                get
                {
                    if (sm_circle3PCur == null)
                    {
                        sm_circle3PCur = LoadActionCursor("CreateCircle3P");
                    }
                    return sm_circle3PCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_circle3PCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x22.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateEllipse
            {
                get
                {
                    if (sm_ellipseCur == null)
                    {
                        sm_ellipseCur = LoadActionCursor("CreateEllipse");
                    }
                    return sm_ellipseCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_ellipseCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x23.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateObliqueEllipse
            {
                get
                {
                    if (sm_obliqueEllipseCur == null)
                    {
                        sm_obliqueEllipseCur = LoadActionCursor("CreateObliqueEllipse");
                    }
                    return sm_obliqueEllipseCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_obliqueEllipseCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x24.
            /// </summary>
            public static System.Windows.Forms.Cursor CreatePolygon
            {
                get
                {
                    if (sm_polygonCur == null)
                    {
                        sm_polygonCur = LoadActionCursor("CreatePolygon");
                    }
                    return sm_polygonCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_polygonCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x25. While Action is CreateText, OnTracked does not raise
            /// Tracked.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateText
            {
                get
                {
                    if (sm_textCur == null)
                    {
                        sm_textCur = LoadActionCursor("CreateText");
                    }
                    return sm_textCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_textCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x26. As with CreateText, this action suppresses Tracked.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateAlongLineText
            {
                get
                {
                    if (sm_alongLineTextCur == null)
                    {
                        sm_alongLineTextCur = LoadActionCursor("CreateAlongLineText");
                    }
                    return sm_alongLineTextCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_alongLineTextCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x27.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateParallel
            {
                get
                {
                    if (sm_parallelCur == null)
                    {
                        sm_parallelCur = LoadActionCursor("CreateParallel");
                    }
                    return sm_parallelCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_parallelCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x37.
            /// </summary>
            public static System.Windows.Forms.Cursor CreatePie
            {
                get
                {
                    if (sm_pieCur == null)
                    {
                        sm_pieCur = LoadActionCursor("CreatePie");
                    }
                    return sm_pieCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_pieCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x38.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateParallelogram
            {
                get
                {
                    if (sm_parallelogramCur == null)
                    {
                        sm_parallelogramCur = LoadActionCursor("CreateParallelogram");
                    }
                    return sm_parallelogramCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_parallelogramCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x28.
            /// </summary>
            public static System.Windows.Forms.Cursor Cross
            {
                get
                {
                    if (sm_crossCur == null)
                    {
                        sm_crossCur = LoadActionCursor("Cross");
                    }
                    return sm_crossCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_crossCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x29.
            /// </summary>
            public static System.Windows.Forms.Cursor Rotation
            {
                get
                {
                    if (sm_rotationCur == null)
                    {
                        sm_rotationCur = LoadActionCursor("Rotation");
                    }
                    return sm_rotationCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_rotationCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x2a.
            /// </summary>
            public static System.Windows.Forms.Cursor Beam
            {
                get
                {
                    if (sm_beamCur == null)
                    {
                        sm_beamCur = LoadActionCursor("Beam");
                    }
                    return sm_beamCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_beamCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x2b.
            /// </summary>
            public static System.Windows.Forms.Cursor Move
            {
                get
                {
                    if (sm_moveCur == null)
                    {
                        sm_moveCur = LoadActionCursor("Move");
                    }
                    return sm_moveCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_moveCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x2c, the first of four resize-direction cursors.
            /// </summary>
            public static System.Windows.Forms.Cursor NorthSouth
            {
                get
                {
                    if (sm_northSouthCur == null)
                    {
                        sm_northSouthCur = LoadActionCursor("NorthSouth");
                    }
                    return sm_northSouthCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_northSouthCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x2d.
            /// </summary>
            public static System.Windows.Forms.Cursor WestEast
            {
                get
                {
                    if (sm_westEastCur == null)
                    {
                        sm_westEastCur = LoadActionCursor("WestEast");
                    }
                    return sm_westEastCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_westEastCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x2e.
            /// </summary>
            public static System.Windows.Forms.Cursor NorthwestSoutheast
            {
                get
                {
                    if (sm_northwestSoutheastCur == null)
                    {
                        sm_northwestSoutheastCur = LoadActionCursor("NorthwestSoutheast");
                    }
                    return sm_northwestSoutheastCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_northwestSoutheastCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x2f.
            /// </summary>
            public static System.Windows.Forms.Cursor NortheastSouthwest
            {
                get
                {
                    if (sm_northeastSouthwestCur == null)
                    {
                        sm_northeastSouthwestCur = LoadActionCursor("NortheastSouthwest");
                    }
                    return sm_northeastSouthwestCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_northeastSouthwestCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x30, the first of six snap cursors, which run through
            /// 0x35.
            /// </summary>
            public static System.Windows.Forms.Cursor SnapPoint
            {
                get
                {
                    if (sm_snapPointCur == null)
                    {
                        sm_snapPointCur = LoadActionCursor("SnapPoint");
                    }
                    return sm_snapPointCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_snapPointCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x31.
            /// </summary>
            public static System.Windows.Forms.Cursor SnapVertex
            {
                get
                {
                    if (sm_snapVertexCur == null)
                    {
                        sm_snapVertexCur = LoadActionCursor("SnapVertex");
                    }
                    return sm_snapVertexCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_snapVertexCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 50 (0x32).
            /// </summary>
            public static System.Windows.Forms.Cursor SnapMidpoint
            {
                get
                {
                    if (sm_snapMidpointCur == null)
                    {
                        sm_snapMidpointCur = LoadActionCursor("SnapMidpoint");
                    }
                    return sm_snapMidpointCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_snapMidpointCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x33.
            /// </summary>
            public static System.Windows.Forms.Cursor SnapLine
            {
                get
                {
                    if (sm_snapLineCur == null)
                    {
                        sm_snapLineCur = LoadActionCursor("SnapLine");
                    }
                    return sm_snapLineCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_snapLineCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x34.
            /// </summary>
            public static System.Windows.Forms.Cursor SnapVertical
            {
                get
                {
                    if (sm_snapVerticalCur == null)
                    {
                        sm_snapVerticalCur = LoadActionCursor("SnapVertical");
                    }
                    return sm_snapVerticalCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_snapVerticalCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x35.
            /// </summary>
            public static System.Windows.Forms.Cursor SnapParallel
            {
                get
                {
                    if (sm_snapParallelCur == null)
                    {
                        sm_snapParallelCur = LoadActionCursor("SnapParallel");
                    }
                    return sm_snapParallelCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_snapParallelCur = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x36.
            /// </summary>
            public static System.Windows.Forms.Cursor MoveRotationBase
            {
                get
                {
                    if (sm_moveRotationBaseCur == null)
                    {
                        sm_moveRotationBaseCur = LoadActionCursor("MoveRotationBase");
                    }
                    return sm_moveRotationBaseCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_moveRotationBaseCur = value;
                }
            }

            /// <summary>
            /// Loaded from the resource named CreateDirection, not one matching the property name.
            /// GetDefaultCursor returns it whenever Action is CreateNorthArrow, whatever the native
            /// code.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateNorthArrow
            {
                get
                {
                    if (sm_createNorthArrowCur == null)
                    {
                        sm_createNorthArrowCur = LoadActionCursor("CreateDirection");
                    }
                    return sm_createNorthArrowCur;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createNorthArrowCur = value;
                }
            }

            /// <summary>
            /// Loaded from the resource named CreateScale. It is chosen by Action CreateMapScale
            /// ahead of every other check in GetDefaultCursor's override stage.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateMapScale
            {
                get
                {
                    if (sm_createMapScale == null)
                    {
                        sm_createMapScale = LoadActionCursor("CreateScale");
                    }
                    return sm_createMapScale;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createMapScale = value;
                }
            }

            /// <summary>
            /// Loads the same resource name as CreateRectangle but caches it in its own field, so
            /// replacing CreateRectangle leaves this one unchanged. It is chosen when Action is
            /// CreateGeoLegend.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateGeoLegend
            {
                get
                {
                    if (sm_createGeoLegend == null)
                    {
                        sm_createGeoLegend = LoadActionCursor("CreateRectangle");
                    }
                    return sm_createGeoLegend;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createGeoLegend = value;
                }
            }

            /// <summary>
            /// Chosen by GetDefaultCursor when TrackMode is EditGeoMap, unless one of the three
            /// layout actions takes priority.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateMap
            {
                get
                {
                    if (sm_createMap == null)
                    {
                        sm_createMap = LoadActionCursor("CreateMap");
                    }
                    return sm_createMap;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createMap = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x3b.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateBSpline
            {
                get
                {
                    if (sm_createBSpline == null)
                    {
                        sm_createBSpline = LoadActionCursor("CreateBSpline");
                    }
                    return sm_createBSpline;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createBSpline = value;
                }
            }

            /// <summary>
            /// Returned for native codes 0x3e and 0x3f, and for the CreatePolygon2Cardinal and
            /// CreatePolyline2Cardinal actions, which override the native code.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateCardinal
            {
                get
                {
                    if (sm_createCardinal == null)
                    {
                        sm_createCardinal = LoadActionCursor("CreateCardinal");
                    }
                    return sm_createCardinal;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createCardinal = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x3d and for the two FreePolyline conversion actions.
            /// </summary>
            public static System.Windows.Forms.Cursor CreateFreePolyline
            {
                get
                {
                    if (sm_createFreePolyline == null)
                    {
                        sm_createFreePolyline = LoadActionCursor("CreateFreePolyline");
                    }
                    return sm_createFreePolyline;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_createFreePolyline = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x40, the first of six swipe cursors, which run through
            /// 0x45.
            /// </summary>
            public static System.Windows.Forms.Cursor SwipeLeft
            {
                get
                {
                    if (sm_swipeLeft == null)
                    {
                        sm_swipeLeft = LoadActionCursor("SwipeLeft");
                    }
                    return sm_swipeLeft;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_swipeLeft = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x41.
            /// </summary>
            public static System.Windows.Forms.Cursor SwipeTop
            {
                get
                {
                    if (sm_swipeTop == null)
                    {
                        sm_swipeTop = LoadActionCursor("SwipeTop");
                    }
                    return sm_swipeTop;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_swipeTop = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x42.
            /// </summary>
            public static System.Windows.Forms.Cursor SwipeRight
            {
                get
                {
                    if (sm_swipeRight == null)
                    {
                        sm_swipeRight = LoadActionCursor("SwipeRight");
                    }
                    return sm_swipeRight;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_swipeRight = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x43.
            /// </summary>
            public static System.Windows.Forms.Cursor SwipeBottom
            {
                get
                {
                    if (sm_swipeBottom == null)
                    {
                        sm_swipeBottom = LoadActionCursor("SwipeBottom");
                    }
                    return sm_swipeBottom;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_swipeBottom = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x44.
            /// </summary>
            public static System.Windows.Forms.Cursor SwipeHorizontal
            {
                get
                {
                    if (sm_swipeHorizontal == null)
                    {
                        sm_swipeHorizontal = LoadActionCursor("SwipeHorizontal");
                    }
                    return sm_swipeHorizontal;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_swipeHorizontal = value;
                }
            }

            /// <summary>
            /// Returned for native code 0x45, the highest code GetDefaultCursor maps. Higher codes
            /// fall to the default branch and keep the current cursor.
            /// </summary>
            public static System.Windows.Forms.Cursor SwipeVertical
            {
                get
                {
                    if (sm_swipeVertical == null)
                    {
                        sm_swipeVertical = LoadActionCursor("SwipeVertical");
                    }
                    return sm_swipeVertical;
                }
                set
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                    }
                    sm_swipeVertical = value;
                }
            }
        }
    }
}
