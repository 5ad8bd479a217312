using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using UGC;
using SuperMap.Mapping;
using SuperMap.Layout;

namespace SuperMap.UI
{
	/// <summary>
	/// 编辑器 MapLayoutControl。
	/// </summary>
	[ToolboxBitmap(typeof(MapLayoutControl))]
	public partial class MapLayoutControl : System.Windows.Forms.UserControl
	{
		#region 变量区

		/// <summary>
		/// Native editor window behind the commands in this class. The guards in the properties and
		/// methods treat null as a disposed control and throw ObjectDisposedException before any
		/// native call. Code that reads the pointer directly, such as callers of ugcHandle, has to
		/// make the same check itself.
		/// </summary>
		private unsafe UGLayoutEditorWnd* m_pUGLayoutEditorWnd;
		/// <summary>
		/// Layout object that the MapLayout property hands out once the native pointer check
		/// passes. Combination and Split call Elements.Refresh on it after a successful native
		/// operation.
		/// </summary>
		private SuperMap.Layout.MapLayout m_mapLayout;
		private ElementsAlignment aliment;
		/// <summary>
		/// Backing value of TrackMode. GetDefaultCursor tests it for TrackMode.Map to pick the
		/// create-map cursor, but only after the three LayoutAction cases that take priority over
		/// it.
		/// </summary>
		private TrackMode m_trackMode;
		/// <summary>
		/// Separate Action fields for the map tool and the layout tool. ShortCutKey chooses between
		/// the MapAction and LayoutAction properties according to ActiveGeoMapID.
		/// </summary>
		private Action m_mapAction;
		private Action m_layoutAction;
		private Action m_actionBeforeMouseMButton;
		private SuperMap.Mapping.Map m_activeMap;
		/// <summary>
		/// Read through IsWaitCursorEnabled by SetActionCursor. When it is false, a request for the
		/// busy cursor returns without touching the current cursor, while requests that are not
		/// wait requests still go through.
		/// </summary>
		private bool m_isWaitCursorEnabled;
		/// <summary>
		/// Read through IsCursorCustomized by SetActionCursor. When it is true, SetActionCursor
		/// returns at once, so neither the busy cursor nor the state-derived cursor is applied and
		/// ActionCursorChanging is not raised.
		/// </summary>
		private bool m_isCursorCustomized;
		/// <summary>
		/// Style shown while objects are created interactively. The DefaultEditStyle setter calls
		/// Reset on this instance instead of replacing the field, so the getter keeps returning the
		/// same object. ClearHandle releases its handle and sets the field to null.
		/// </summary>
		private GeoStyle m_defaultEditStyle;
		private System.Runtime.InteropServices.GCHandle m_selfHandle;

		#endregion 变量区

		#region 控件区

		/// <summary>
		/// Designer container. DisposeManaged disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Both scroll bars are created and docked in InitializeComponent. HScrollBar_Scroll and
		/// VScrollBar_Scroll turn a change in their value into a shift of MapLayout.Center through
		/// DoScroll.
		/// </summary>
		private System.Windows.Forms.HScrollBar m_hSrollBar;
		private System.Windows.Forms.VScrollBar m_vSrollBar;

		#endregion 控件区

		#region ScrollBar

		private Rectangle2D paperBoundsRect;
		private Rectangle2D targetRect;
		private Rectangle2D expandRect;
		/// <summary>
		/// Number of scroll positions across the full range. GetScrollValue scales a position
		/// between a minimum and a maximum onto 0..scrollCount.
		/// </summary>
		private int scrollCount;
		private int oldValueH = 0; //用于记录新旧状态之间的变化值
		private int oldValueV = 0; //用于记录新旧状态之间的变化值

		#endregion ScrollBar

		#region 布局视图状态常量

		/// <summary>
		/// Values compared against GetLayoutViewAction in CheckAction. A match on one of the three
		/// creation values selects that layout tool directly. ViewActionDefault instead sends
		/// CheckAction on to the expand action check.
		/// </summary>
		private const int ViewActionDefault = 0;
		private const int ViewActionCreateMapScale = 2005;
		private const int ViewActionCreateNorthArrow = 2008;
		private const int ViewActionCreateGeoLegend = 2011;

		/// <summary>
		/// Results of GetExpandAction that CheckAction recognises while the view action is
		/// ViewActionDefault. Any other result leaves the action as it was.
		/// </summary>
		private const int ExpandActionCreatePie = 1;
		private const int ExpandActionCreateParallelogram = 2;

		/// <summary>
		/// Editing-state values that CheckAction reads for layout view actions 42 and 43 to choose
		/// between the continuous, free and curve variants of the same tool.
		/// </summary>
		private const int CreateStyleDefault = 24;
		private const int CreateStyleFree = 58;
		private const int CreateStyleCurve = 59;

		#endregion 布局视图状态常量

		#region Cursors

		/// <summary>
		/// 编辑器使用的各种鼠标样式所在的类。
		/// </summary>
		public static partial class Cursors
		{
			#region 编辑器公共操作时使用的鼠标样式

			/// <summary>
			/// Each cursor field starts null and is filled the first time its property is read,
			/// through LoadActionCursor with a resource name. The fields are static, so one loaded
			/// or assigned cursor is shared by every MapLayoutControl instance in the process.
			/// </summary>
			private static System.Windows.Forms.Cursor sm_busyCur = null;
			private static System.Windows.Forms.Cursor sm_arrowCur = null;

			// 用于在划屏的边缘进行划屏时使用的鼠标样式
			private static System.Windows.Forms.Cursor sm_leftCur = null;
			private static System.Windows.Forms.Cursor sm_rightCur = null;
			private static System.Windows.Forms.Cursor sm_topCur = null;
			private static System.Windows.Forms.Cursor sm_bottomCur = null;
			private static System.Windows.Forms.Cursor sm_topLeftCur = null;
			private static System.Windows.Forms.Cursor sm_topRightCur = null;
			private static System.Windows.Forms.Cursor sm_bottomRightCur = null;
			private static System.Windows.Forms.Cursor sm_bottomLeftCur = null;

			// 移动
			private static System.Windows.Forms.Cursor sm_panCur = null;
			// 移动(只指向手型，不带加号)
			private static System.Windows.Forms.Cursor sm_pan2Cur = null;
			// 放大
			private static System.Windows.Forms.Cursor sm_zoomInCur = null;
			// 缩小
			private static System.Windows.Forms.Cursor sm_zoomOutCur = null;
			// 选择器
			private static System.Windows.Forms.Cursor sm_selectCur = null;
			// 选择器（只指向箭头，不带小黑块）
			private static System.Windows.Forms.Cursor sm_select2Cur = null;
			#endregion

			#region 布局空间的选择工具

			// 圆选择
			private static System.Windows.Forms.Cursor sm_selectCircleCur = null;
			// 区选择
			private static System.Windows.Forms.Cursor sm_selectRegionCur = null;
			// 框选择
			private static System.Windows.Forms.Cursor sm_selectRectangleCur = null;
			// 线选择
			private static System.Windows.Forms.Cursor sm_selectLineCur = null;
			#endregion

			#region 布局空间的绘图工具

			// 创建点
			private static System.Windows.Forms.Cursor sm_pointCur = null;
			// 创建线
			private static System.Windows.Forms.Cursor sm_lineCur = null;
			// 创建矩形
			private static System.Windows.Forms.Cursor sm_rectCur = null;
			// 创建多边形
			private static System.Windows.Forms.Cursor sm_polygonCur = null;
			// 创建文本
			private static System.Windows.Forms.Cursor sm_textCur = null;

			#endregion

			#region 布局空间的编辑工具

			/// <summary>
			/// Editing cursors. GetDefaultCursor chooses them from the native UGC_EDIT_* states for
			/// move, rotate, beam, the drag directions and snapping.
			/// </summary>
			private static System.Windows.Forms.Cursor sm_crossCur = null;
			private static System.Windows.Forms.Cursor sm_rotationCur = null;
			private static System.Windows.Forms.Cursor sm_beamCur = null;
			// 移动
			private static System.Windows.Forms.Cursor sm_moveCur = null;
			private static System.Windows.Forms.Cursor sm_northSouthCur = null;
			private static System.Windows.Forms.Cursor sm_westEastCur = null;
			private static System.Windows.Forms.Cursor sm_northwestSoutheastCur = null;
			private static System.Windows.Forms.Cursor sm_northeastSouthwestCur = null;
			/// <summary>
			/// Snap cursors, one for each UGC_EDIT_SNAP_* state in GetDefaultCursor.
			/// </summary>
			private static System.Windows.Forms.Cursor sm_snapPointCur = null;
			private static System.Windows.Forms.Cursor sm_snapVertexCur = null;
			private static System.Windows.Forms.Cursor sm_snapMidpointCur = null;
			private static System.Windows.Forms.Cursor sm_snapLineCur = null;
			private static System.Windows.Forms.Cursor sm_snapVerticalCur = null;
			private static System.Windows.Forms.Cursor sm_snapParallelCur = null;

			#endregion

			#region 其他常用鼠标样式

			// 移动旋转基点
			private static System.Windows.Forms.Cursor sm_moveRotationBaseCur = null;
			// 创建指北针
			private static System.Windows.Forms.Cursor sm_createNorthArrowCur = null;

			// 创建比例尺
			private static System.Windows.Forms.Cursor sm_createMapScaleCur = null;

			// 创建图例
			private static System.Windows.Forms.Cursor sm_createGeoLegendCur = null;

			/// <summary>
			/// Ruler-line, map-creation and curve cursors. The curve cursors are picked both from
			/// native states and from the LayoutAction overrides at the end of GetDefaultCursor.
			/// </summary>
			private static System.Windows.Forms.Cursor sm_selectHorizontalRulerLine = null;
			private static System.Windows.Forms.Cursor sm_selectVerticalRulerLine = null;
			private static System.Windows.Forms.Cursor sm_createMap = null;

			/// <summary>
			/// Shared by two routes: the native-state switch and the final LayoutAction overrides
			/// in GetDefaultCursor.
			/// </summary>
			private static System.Windows.Forms.Cursor sm_createBSpline = null;
			private static System.Windows.Forms.Cursor sm_createCardinal = null;
			private static System.Windows.Forms.Cursor sm_createFreePolyline = null;

			// 创建平行四边形
			private static System.Windows.Forms.Cursor sm_parallelogramCur = null;

			// 创建平行线
			private static System.Windows.Forms.Cursor sm_parallelCur = null;

			// 创建扇形
			private static System.Windows.Forms.Cursor sm_pieCur = null;

			// 创建折线
			private static System.Windows.Forms.Cursor sm_polyLineCur = null;

			// 椭圆弧
			private static System.Windows.Forms.Cursor sm_ellipseArcCur = null;

			// 三点弧
			private static System.Windows.Forms.Cursor sm_arc3PCur = null;

			// 曲线
			private static System.Windows.Forms.Cursor sm_curveCur = null;

			//创建圆角矩形
			private static System.Windows.Forms.Cursor sm_roundRectCur = null;

			// 创建圆
			private static System.Windows.Forms.Cursor sm_circleCur = null;

			// 创建三点圆
			private static System.Windows.Forms.Cursor sm_circle3PCur = null;

			// 创建二点圆
			private static System.Windows.Forms.Cursor sm_circle2PCur = null;

			// 创建椭圆
			private static System.Windows.Forms.Cursor sm_ellipseCur = null;
			
			// 创建斜椭圆
			private static System.Windows.Forms.Cursor sm_obliqueEllipseCur = null;
			
			// 创建沿线文本
			private static System.Windows.Forms.Cursor sm_alongLineTextCur = null;

			#endregion

			#region 属性

			/// <summary>
			/// 编辑器忙碌时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor Busy
			{
				// Lazy load: the first read calls LoadActionCursor and caches the result in the
				// static field, and later reads return that cached object without loading again.
				// The same pattern repeats in every property of this class.
				get
				{
					if (sm_busyCur == null)
					{
						sm_busyCur = LoadActionCursor("Busy");
					}
					return sm_busyCur;
				}

				// Rejecting null keeps the setter from clearing the cache. Because the field is
				// static, an assigned cursor replaces this style for every control until it is set
				// again.
				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_busyCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用默认工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}

					sm_arrowCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在左边时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_leftCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在右边时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_rightCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在上边时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_topCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在下边时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_bottomCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在左上时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_topLeftCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在右上时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_topRightCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在右下时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_bottomRightCur = value;
				}
			}

			/// <summary>
			/// 指示划屏的方向在左下角时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_bottomLeftCur = value;
				}
			}

			/// <summary>
			/// 进行自由缩放时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor ZoomFree
			{
				// sm_zoomFreeCur is declared after this property. Field order within a class does
				// not affect access, and the field starts null like the others.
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_zoomFreeCur = value;
				}
			}
			//用于放大镜场景缩放UseGraphics中
			private static System.Windows.Forms.Cursor sm_zoomFreeCur = null;

            /// <summary>
            /// 用于放大镜场景缩放UseGraphics中
            /// </summary>
			public static System.Windows.Forms.Cursor ZoomFree2
			{
				// Returned by GetDefaultCursor for the UGC_ZOOMFREE2 state. It is kept separate
				// from ZoomFree so that each can be replaced on its own.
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_zoomFree2Cur = value;
				}
			}
			
			//用于放大镜场景缩放UseGraphics中
			private static System.Windows.Forms.Cursor sm_zoomFree2Cur = null;

			/// <summary>
			/// 编辑器使用平移工具时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_panCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用平移工具进行操作时指针处于左键被按下状态时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor Pan2
			{
				get
				{
					if (sm_pan2Cur == null)
					{
						// GetDefaultCursor returns Pan2 for UGC_PAN2 and Pan for UGC_PAN.
						sm_pan2Cur = LoadActionCursor("Pan2");
					}
					return sm_pan2Cur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_pan2Cur = value;
				}
			}

			/// <summary>
			/// 编辑器使用放大工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_zoomInCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用缩小工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_zoomOutCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用默认工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用默认工具进行操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor Select2
			{
				get
				{
					if (sm_select2Cur == null)
					{
						sm_select2Cur = LoadActionCursor("Select");
					}
					return sm_select2Cur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_select2Cur = value;
				}
			}

			/// <summary>
			/// 编辑器使用圆选择工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectCircleCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用区选择工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectRegionCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用框选择工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectRectangleCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用线选择工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectLineCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制点工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_pointCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制线工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_lineCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制折线工具进行操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreatePolyline
			{
				get
				{
					if (sm_polyLineCur == null)
					{
						// The resource name is CreatePolyline, while the backing field is
						// sm_polyLineCur. Names passed to LoadActionCursor must match the
						// resources, not the field names.
						sm_polyLineCur = LoadActionCursor("CreatePolyline");
					}
					return sm_polyLineCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_polyLineCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制椭圆弧工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_ellipseArcCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制三点弧工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_arc3PCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制曲线工具进行操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateCurve
			{
				get
				{
					if (sm_curveCur == null)
					{
						// GetDefaultCursor returns this cursor for both UGC_CREATE_CURVE and
						// UGC_CREATE_FREE_CURVE.
						sm_curveCur = LoadActionCursor("CreateCurve");
					}
					return sm_curveCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_curveCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制矩形工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_rectCur = value;
				}
			}

			/// <summary>
			/// 创建圆角矩形。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_roundRectCur = value;
				}
			}
			/// <summary>
			/// 编辑器使用交互式绘制圆工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_circleCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制二点圆工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_circle2PCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制三点圆工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_circle3PCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制椭圆工具进行操作时使用的鼠标样式。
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
					throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				sm_ellipseCur = value;
			}
		}
			
		/// <summary>
		/// 编辑器使用交互式绘制斜椭圆工具进行操作时使用的鼠标样式。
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
					throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				sm_obliqueEllipseCur = value;
			}
		}
			/// <summary>
			/// 编辑器使用交互式绘制多边形工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_polygonCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制文本工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_textCur = value;
				}
			}
			
			/// <summary>
			/// 编辑器使用交互式绘制沿线文本工具进行操作时使用的鼠标样式。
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
					throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				sm_alongLineTextCur = value;
			}
		}

			/// <summary>
			/// 编辑器使用交互式绘制平行线工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_parallelCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制扇形工具进行操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreatePie
			{
				get
				{
					if (sm_pieCur == null)
					{
						// GetDefaultCursor returns this for UGC_CREATE_PIE. CheckAction reaches
						// Action.CreatePie separately, through ExpandActionCreatePie.
						sm_pieCur = LoadActionCursor("CreatePie");
					}
					return sm_pieCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_pieCur = value;
				}
			}

			/// <summary>
			/// 编辑器使用交互式绘制平行四边形工具进行操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_parallelogramCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor Cross
			{
				get
				{
					if (sm_crossCur == null)
					{
						// Used for UGC_EDIT_MOVE_CROSS, whereas Move below serves UGC_EDIT_MOVE.
						sm_crossCur = LoadActionCursor("Cross");
					}
					return sm_crossCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_crossCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_rotationCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_beamCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_moveCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_northSouthCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_westEastCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_northwestSoutheastCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_northeastSouthwestCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_snapPointCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_snapVertexCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_snapMidpointCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_snapLineCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_snapVerticalCur = value;
				}
			}

			/// <summary>
			/// 编辑器默认交互状态下鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_snapParallelCur = value;
				}
			}

			/// <summary>
			/// 编辑器移动旋转基点时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_moveRotationBaseCur = value;
				}
			}

			/// <summary>
			/// 编辑器创建指北针工具操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateNorthArrow
			{
				get
				{
					if (sm_createNorthArrowCur == null)
					{
						// Loads the resource named CreateDirection rather than CreateNorthArrow.
						// GetDefaultCursor applies it whenever LayoutAction is
						// Action.CreateNorthArrow, whatever the native state.
						sm_createNorthArrowCur = LoadActionCursor("CreateDirection");
					}
					return sm_createNorthArrowCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createNorthArrowCur = value;
				}
			}

			/// <summary>
			/// 用于创建布局中比例尺。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateMapScale
			{
				get
				{
					if (sm_createMapScaleCur == null)
					{
						// The resource name is CreateScale. GetDefaultCursor applies this cursor
						// whenever LayoutAction is Action.CreateMapScale, ahead of every other
						// override.
						sm_createMapScaleCur = LoadActionCursor("CreateScale");
					}
					return sm_createMapScaleCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createMapScaleCur = value;
				}
			}

			/// <summary>
			/// 编辑器创建图例工具操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateGeoLegend
			{
				get
				{
					if (sm_createGeoLegendCur == null)
					{
						sm_createGeoLegendCur = LoadActionCursor("CreateGeoLegend");
					}
					return sm_createGeoLegendCur;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createGeoLegendCur = value;
				}
			}

			/// <summary>
			/// 编辑器选择水平标尺线时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor SelectHorizontalRulerLine
			{
				get
				{
					if (sm_selectHorizontalRulerLine == null)
					{
						// Chosen for UGC_LAYOUT_SELECT_HORIZONTAL_RULERLINE. The vertical variant
						// below serves the vertical ruler-line state.
						sm_selectHorizontalRulerLine = LoadActionCursor("SelectHorizontalRulerLine");
					}
					return sm_selectHorizontalRulerLine;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectHorizontalRulerLine = value;
				}
			}

			/// <summary>
			/// 编辑器选择垂直标尺线时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor SelectVerticalRulerLine
			{
				get
				{
					if (sm_selectVerticalRulerLine == null)
					{
						sm_selectVerticalRulerLine = LoadActionCursor("SelectVerticalRulerLine");
					}
					return sm_selectVerticalRulerLine;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_selectVerticalRulerLine = value;
				}
			}

			/// <summary>
			/// 编辑器创建地图工具操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateMap
			{
				get
				{
					if (sm_createMap == null)
					{
						// Applied by GetDefaultCursor whenever TrackMode is TrackMode.Map and none
						// of the three creation actions checked before it is active.
						sm_createMap = LoadActionCursor("CreateMap");
					}
					return sm_createMap;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createMap = value;
				}
			}

			/// <summary>
			/// 编辑器创建 B 样条曲线工具操作时使用的鼠标样式。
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
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createBSpline = value;
				}
			}

			/// <summary>
			/// 编辑器创建 Cardinal 曲线工具操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateCardinal
			{
				get
				{
					if (sm_createCardinal == null)
					{
						// Also used for Action.CreateBSpline by an override in GetDefaultCursor.
						// The CreateBSpline cursor therefore shows only for the native
						// UGC_CREATE_BSPLINE state while LayoutAction matches none of the
						// overrides.
						sm_createCardinal = LoadActionCursor("CreateCardinal");
					}
					return sm_createCardinal;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createCardinal = value;
				}
			}

			/// <summary>
			/// 编辑器创建自由折线工具操作时使用的鼠标样式。
			/// </summary>
			public static System.Windows.Forms.Cursor CreateFreePolyline
			{
				get
				{
					if (sm_createFreePolyline == null)
					{
						// Also returned for Action.CreateFreePolyline and Action.CreateParallel
						// through the last override in GetDefaultCursor.
						sm_createFreePolyline = LoadActionCursor("CreateFreePolyline");
					}
					return sm_createFreePolyline;
				}

				set
				{
					if (value == null)
					{
						throw new System.ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
					}
					sm_createFreePolyline = value;
				}
			}
			#endregion

		}

		#endregion Cursors

		#region Internal

		/// <summary>
		/// Raw native pointer for other code in the assembly. It is returned as is, with no
		/// disposed check, so it can be null.
		/// </summary>
		internal unsafe UGLayoutEditorWnd* ugcHandle
		{
			get
			{
				return m_pUGLayoutEditorWnd;
			}
		}

		/// <summary>
		/// Releases the native handle of the default edit style and drops the reference, so
		/// afterwards DefaultEditStyle returns null. Repeated calls do nothing once the field is
		/// null.
		/// </summary>
		internal void ClearHandle()
		{
			if (m_defaultEditStyle != null)
			{
				m_defaultEditStyle.ClearHandle();
				m_defaultEditStyle = null;
			}
		}

		internal double m_totalArea;
		internal double m_totalLength;
		internal double m_angle;

		internal double m_azimuth;

		internal EditHistory m_editHistory;

		internal bool m_isContinuingDraw;

		internal bool m_UnRefreshEnable = false;

		internal bool m_needPaint = false;

		/// <summary>
		/// Win32 SendNotifyMessage. For a window owned by another thread it returns without waiting
		/// for the message to be handled. For a window of the calling thread it runs the window
		/// procedure before returning.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		internal static extern unsafe bool SendNotifyMessageW(void* hWnd, int Msg, uint wParam, uint lParam);

		/// <summary>
		/// Win32 LoadCursorFromFile returns a cursor handle, or zero when the file cannot be
		/// loaded.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern System.IntPtr LoadCursorFromFile(string fileName);

		/// <summary>
		/// Builds the modifier flags for the native editor from the current keyboard state, and
		/// Control takes precedence. With Ctrl and Shift both held the result is 8, Shift alone
		/// gives 4, and no modifier, or Alt alone, gives 0.
		/// </summary>
		private static uint GetUGFlags()
		{
			uint flags = 0;

			if ((Control.ModifierKeys & Keys.Control) != 0)
			{
				flags = 8u;
			}
			else if ((Control.ModifierKeys & Keys.Shift) != 0)
			{
				flags = 4u;
			}

			return flags;
		}

		/// <summary>
		/// Maps the native editor's current state, read from GetFuncEventWhere, to a cursor in
		/// Cursors. States missing from the switch keep this.Cursor. The LayoutAction and TrackMode
		/// checks that follow can then replace whatever the switch picked.
		/// </summary>
		private unsafe System.Windows.Forms.Cursor GetDefaultCursor()
		{
			System.Windows.Forms.Cursor cursor;
			switch (UGC.UGLayoutEditorWnd.GetFuncEventWhere(m_pUGLayoutEditorWnd))
			{
				case UGLayoutEditorWnd.FuncEventWheres.UGC_BUSY:
					cursor = Cursors.Busy;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_ARROW:
					cursor = Cursors.Arrow;
					break;

				// The eight margin states map to the MarginPan* cursor of the matching direction.
				case UGLayoutEditorWnd.FuncEventWheres.UGC_LEFTPAN:
					cursor = Cursors.MarginPanLeft;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_RIGHTPAN:
					cursor = Cursors.MarginPanRight;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_UPPAN:
					cursor = Cursors.MarginPanTop;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_DOWNPAN:
					cursor = Cursors.MarginPanBottom;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_LEFTUPPAN:
					cursor = Cursors.MarginPanTopLeft;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_RIGHTUPPAN:
					cursor = Cursors.MarginPanTopRight;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_RIGHTDOWNPAN:
					cursor = Cursors.MarginPanBottomRight;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_LEFTDOWNPAN:
					cursor = Cursors.MarginPanBottomLeft;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_ZOOMFREE:
					cursor = Cursors.ZoomFree;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_ZOOMFREE2:
					cursor = Cursors.ZoomFree2;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_PAN:
					cursor = Cursors.Pan;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_PAN2:
					cursor = Cursors.Pan2;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_ZOOMIN:
					cursor = Cursors.ZoomIn;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_ZOOMOUT:
					cursor = Cursors.ZoomOut;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_SELECT2:
					cursor = Cursors.Select2;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_SELECT:
					cursor = Cursors.Select;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_SELECT_RECTANGLE:
					cursor = Cursors.SelectRectangle;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_SELECT_POLYGON:
					cursor = Cursors.SelectCircle;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_SELECT_CORRUGATION:
					cursor = Cursors.SelectRegion;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_SELECT_LINE:
					cursor = Cursors.SelectLine;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_POINT:
					cursor = Cursors.CreatePoint;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_LINE:
					cursor = Cursors.CreateLine;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_POLYLINE:
					cursor = Cursors.CreatePolyline;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_ELLIPSEARC:
					cursor = Cursors.CreateEllipseArc;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_ARC3P:
					cursor = Cursors.CreateArc3P;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_CURVE:
					cursor = Cursors.CreateCurve;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_RECTANGLE:
					cursor = Cursors.CreateRectangle;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_ROUNDRECTANGLE:
					cursor = Cursors.CreateRoundRectangle;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_CIRCLE:
					cursor = Cursors.CreateCircle;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_CIRCLE2P:
					cursor = Cursors.CreateCircle2P;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_CIRCLE3P:
					cursor = Cursors.CreateCircle3P;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_ELLIPSE:
					cursor = Cursors.CreateEllipse;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_OBLIQUEELLIPSE:
					cursor = Cursors.CreateObliqueEllipse;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_POLYGON:
					cursor = Cursors.CreatePolygon;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_TEXT:
					cursor = Cursors.CreateText;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_ALONGLINETEXT:
					cursor = Cursors.CreateAlongLineText;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_PARALLEL:
					cursor = Cursors.CreateParallel;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_MOVE_CROSS:
					cursor = Cursors.Cross;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_ROTATE:
					cursor = Cursors.Rotation;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_BEAM:
					cursor = Cursors.Beam;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_MOVE:
					cursor = Cursors.Move;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_DRAG_VERTICAL:
					cursor = Cursors.NorthSouth;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_DRAG_HORIZONTAL:
					cursor = Cursors.WestEast;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_DRAG_LINE:
					cursor = Cursors.NorthwestSoutheast;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_DRAG_ALL:
					cursor = Cursors.NortheastSouthwest;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_SNAP_POINT:
					cursor = Cursors.SnapPoint;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_SNAP_VERTEX:
					cursor = Cursors.SnapVertex;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_SNAP_MIDPOINT:
					cursor = Cursors.SnapMidpoint;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_SNAP_LINE:
					cursor = Cursors.SnapLine;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_SNAP_VERTICAL:
					cursor = Cursors.SnapVertical;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_SNAP_PARALLEL:
					cursor = Cursors.SnapParallel;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_EDIT_CHANGE_ROTATEPOINT:
					cursor = Cursors.MoveRotationBase;
					break;

				// Pie and parallelogram come after the editing states, but case order in a switch
				// has no effect on which case matches.
				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_PIE:
					cursor = Cursors.CreatePie;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_PARALLELOGARM:
					cursor = Cursors.CreateParallelogram;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_LAYOUT_SELECT_VERTICAL_RULERLINE:
					cursor = Cursors.SelectVerticalRulerLine;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_LAYOUT_SELECT_HORIZONTAL_RULERLINE:
					cursor = Cursors.SelectHorizontalRulerLine;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_BSPLINE:
					cursor = Cursors.CreateBSpline;
					break;

				// The free curve shares the CreateCurve cursor with UGC_CREATE_CURVE.
				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_FREE_CURVE:
					cursor = Cursors.CreateCurve;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_FREE_POLYLINE:
					cursor = Cursors.CreateFreePolyline;
					break;

				case UGLayoutEditorWnd.FuncEventWheres.UGC_CREATE_CARDINAL:
					cursor = Cursors.CreateCardinal;
					break;

				// An unlisted state keeps the current cursor. Unless an override below applies,
				// SetActionCursor then sees no change and raises no ActionCursorChanging event.
				default:
					cursor = this.Cursor;
					break;
			}

			// The overrides are checked in order and the first match wins. Example: with
			// TrackMode.Map and LayoutAction CreateMapScale the result is CreateMapScale, because
			// the TrackMode test is reached only when none of the three creation actions is
			// active.
			if (LayoutAction == Action.CreateMapScale)
			{
				cursor = Cursors.CreateMapScale;
			}
			else if (LayoutAction == Action.CreateNorthArrow)
			{
				cursor = Cursors.CreateNorthArrow;
			}
			else if (LayoutAction == Action.CreateGeoLegend)
			{
				cursor = Cursors.CreateGeoLegend;
			}
			else if (this.TrackMode == TrackMode.Map)
			{
				cursor = Cursors.CreateMap;
			}
			else if (LayoutAction == Action.CreateCardinal || LayoutAction == Action.CreateBSpline)
			{
				cursor = Cursors.CreateCardinal;
			}
			else if (LayoutAction == Action.CreateFreePolyline || LayoutAction == Action.CreateParallel)
			{
				cursor = Cursors.CreateFreePolyline;
			}

			return cursor;
		}

		#endregion Internal

		#region 构造函数

		/// <summary>
		/// If InitializeComponent or Initialize throws, the finally block calls base.Dispose(true)
		/// so the partly built control releases its window resources before the exception
		/// propagates. The successed flag avoids having to catch and rethrow. The base call skips
		/// this class's Dispose override, so DisposeInstance does not run on this path.
		/// </summary>
		public MapLayoutControl()
		{
			bool successed = false;
			try
			{
				InitializeComponent();
				Initialize();

				successed = true;
			}
			finally
			{
				if (!successed)
				{
					base.Dispose(true);
				}
			}
		}

		#endregion 构造函数

		#region 事件区

		#region ActionChangedEventHandler
		/// <summary>
		/// 编辑器工具的类型发生变化之后发生的事件。
		/// <seealso cref="SuperMap.UI.ActionChangedEventHandler"/>
		/// </summary>
		public event ActionChangedEventHandler LayoutActionChanged;

		/// <summary>
		/// 触发 LayoutActionChanged 的方法。
		/// <seealso cref="SuperMap.UI.ActionChangedEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnLayoutActionChanged(ActionChangedEventArgs args)
		{
			// Internal entry point that lets other code in the assembly raise the public event
			// with this control as sender.
			raise_LayoutActionChanged(this, args);
		}

		/// <summary>
		/// 引发 LayoutActionChanged 事件。
		/// </summary>
		protected void raise_LayoutActionChanged(object sender, ActionChangedEventArgs args)
		{
			// The local copy means an unsubscribe between the null test and the call cannot leave
			// a null delegate to invoke. With no subscribers nothing is raised.
			ActionChangedEventHandler handler = LayoutActionChanged;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ActionChanged

		#region ElementSelected
		/// <summary>
		/// 当用户在行动状态（ACTION） 下，选中对象或者所选对象发生变化的时候发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementSelectedEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementSelectedEventHandler ElementSelected;

		/// <summary>
		/// 触发 ElementSelected 的方法。
		/// <seealso cref="SuperMap.Layout.ElementSelectedEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementSelected(SuperMap.Layout.ElementSelectedEventArgs args)
		{
			raise_ElementSelected(this, args);
		}

		/// <summary>
		/// 引发 ElementSelected 事件。
		/// </summary>
		protected void raise_ElementSelected(object sender, SuperMap.Layout.ElementSelectedEventArgs args)
		{
			SuperMap.Layout.ElementSelectedEventHandler handler = ElementSelected;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementSelected

		#region ElementSelectChanged

		/// <summary>
		/// 当所选对象发生变化的时候发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementSelectChangedEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementSelectChangedEventHandler ElementSelectChanged;

		/// <summary>
		/// 触发 ElementSelectChanged 的方法。
		/// <seealso cref="SuperMap.Layout.ElementSelectChangedEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementSelectChanged(SuperMap.Layout.ElementSelectChangedEventArgs args)
		{
			raise_ElementSelectChanged(this, args);
		}

		/// <summary>
		/// 引发 ElementSelectChanged 事件。
		/// </summary>
		protected void raise_ElementSelectChanged(object sender, SuperMap.Layout.ElementSelectChangedEventArgs args)
		{
			SuperMap.Layout.ElementSelectChangedEventHandler handler = ElementSelectChanged;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementSelectChanged

		#region ElementDeleting

		/// <summary>
		/// 在删除对象之前发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementEventHandler ElementDeleting;

		/// <summary>
		/// 触发 ElementDeleting 的方法。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementDeleting(SuperMap.Layout.ElementEventArgs args)
		{
			raise_ElementDeleting(this, args);
		}

		/// <summary>
		/// 引发 ElementDeleting 事件。
		/// </summary>
		protected void raise_ElementDeleting(object sender, SuperMap.Layout.ElementEventArgs args)
		{
			SuperMap.Layout.ElementEventHandler handler = ElementDeleting;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementDeleting

		#region ElementDeleted

		/// <summary>
		/// 在删除对象之后发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementEventHandler ElementDeleted;

		/// <summary>
		/// 触发 ElementDeleted 的方法。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementDeleted(SuperMap.Layout.ElementEventArgs args)
		{
			raise_ElementDeleted(this, args);
		}

		/// <summary>
		/// 引发 ElementDeleted 事件。
		/// </summary>
		protected void raise_ElementDeleted(object sender, SuperMap.Layout.ElementEventArgs args)
		{
			SuperMap.Layout.ElementEventHandler handler = ElementDeleted;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementDeleted

		#region ElementAdded

		/// <summary>
		/// 在一个或者多个对象添加完毕之后发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementEventHandler ElementAdded;

		/// <summary>
		/// 触发 ElementAdded 的方法。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementAdded(SuperMap.Layout.ElementEventArgs args)
		{
			raise_ElementAdded(this, args);
		}

		/// <summary>
		/// 引发 ElementAdded 事件。
		/// </summary>
		protected void raise_ElementAdded(object sender, SuperMap.Layout.ElementEventArgs args)
		{
			SuperMap.Layout.ElementEventHandler handler = ElementAdded;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementAdded

		#region ElementModifying

		/// <summary>
		/// 在更新在此之前发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementEventHandler ElementModifying;

		/// <summary>
		/// 触发 ElementModifying 的方法。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementModifying(SuperMap.Layout.ElementEventArgs args)
		{
			raise_ElementModifying(this, args);
		}

		/// <summary>
		/// 引发 ElementModifying 事件。
		/// </summary>
		protected void raise_ElementModifying(object sender, SuperMap.Layout.ElementEventArgs args)
		{
			SuperMap.Layout.ElementEventHandler handler = ElementModifying;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementModifying

		#region ElementModified

		/// <summary>
		/// 在更新结束之后发生的事件。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		public event SuperMap.Layout.ElementEventHandler ElementModified;

		/// <summary>
		/// 触发 ElementModified 的方法。
		/// <seealso cref="SuperMap.Layout.ElementEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnElementModified(SuperMap.Layout.ElementEventArgs args)
		{
			raise_ElementModified(this, args);
		}

		/// <summary>
		/// 引发 ElementModified 事件。
		/// </summary>
		protected void raise_ElementModified(object sender, SuperMap.Layout.ElementEventArgs args)
		{
			SuperMap.Layout.ElementEventHandler handler = ElementModified;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ElementModified

		#region Tracking

		/// <summary>
		/// 在绘图过程中发生的事件。
		/// <seealso cref="SuperMap.UI.TrackingEventHandler"/>
		/// </summary>
		public event TrackingEventHandler Tracking;

		/// <summary>
		/// 触发 Tracking 的方法。
		/// <seealso cref="SuperMap.UI.TrackingEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnTracking(TrackingEventArgs args)
		{
			raise_Tracking(this, args);
		}

		/// <summary>
		/// 引发 Tracking 事件。
		/// </summary>
		protected void raise_Tracking(object sender, TrackingEventArgs args)
		{
			TrackingEventHandler handler = Tracking;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion Tracking

		#region Tracked

		/// <summary>
		/// 一次绘图完成之后发生的事件。
		/// <seealso cref="SuperMap.UI.TrackedEventHandler"/>
		/// </summary>
		public event TrackedEventHandler Tracked;

		/// <summary>
		/// 触发 Tracked 的方法。
		/// <seealso cref="SuperMap.UI.TrackedEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnTracked(TrackedEventArgs args)
		{
			// Tracked is not raised while LayoutAction is CreateFreeRegion or CreateFreeCurve. For
			// every other action, including CreateFreePolyline, the event goes out as usual.
			if (LayoutAction != Action.CreateFreeRegion && LayoutAction != Action.CreateFreeCurve) 
			{
				raise_Tracked(this, args);
			}
		}

		/// <summary>
		/// 引发 Tracked 事件。
		/// </summary>
		protected void raise_Tracked(object sender, TrackedEventArgs args)
		{
			TrackedEventHandler handler = Tracked;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion Tracked

		#region PointInputed

		/// <summary>
		/// 鼠标点输入发生的事件。
		/// <seealso cref="SuperMap.UI.PointInputEventHandler"/>
		/// </summary>
		public event PointInputEventHandler PointInputed;

		/// <summary>
		/// 触发 PointInputed 的方法。
		/// <seealso cref="SuperMap.UI.PointInputEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnPointInputed(PointInputEventArgs args)
		{
			raise_PointInputed(this, args);
		}

		/// <summary>
		/// 引发 PointInputed 事件。
		/// </summary>
		protected void raise_PointInputed(object sender, PointInputEventArgs args)
		{
			PointInputEventHandler handler = PointInputed;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion PointInputed

		#region ActionCursorChanging

		/// <summary>
		/// 当状态改变的时候，鼠标的样式将发生变化。
		/// <seealso cref="SuperMap.UI.ActionCursorChangingEventHandler"/>
		/// </summary>
		public event ActionCursorChangingEventHandler ActionCursorChanging;

		/// <summary>
		/// 触发 ActionCursorChanging 的方法。
		/// <seealso cref="SuperMap.UI.ActionCursorChangingEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnActionCursorChanging(ActionCursorChangingEventArgs args)
		{
			raise_ActionCursorChanging(this, args);
		}

		/// <summary>
		/// 引发 ActionCursorChanging 事件。
		/// </summary>
		protected void raise_ActionCursorChanging(object sender, ActionCursorChangingEventArgs args)
		{
			ActionCursorChangingEventHandler handler = ActionCursorChanging;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion ActionCursorChanging

		#region EditHandleMove

		/// <summary>
		/// 当鼠标拖动编辑点的时候发生的事件。
		/// <seealso cref="SuperMap.UI.EditHandleEventHandler"/>
		/// </summary>
		public event EditHandleEventHandler EditHandleMove;

		/// <summary>
		/// 触发 EditHandleMove 的方法。
		/// <seealso cref="SuperMap.UI.EditHandleEventHandler"/>
		/// </summary>
		/// <param name="args">文档事件附加的参数。</param>
		internal void OnEditHandleMove(EditHandleEventArgs args)
		{
			raise_EditHandleMove(this, args);
		}

		/// <summary>
		/// 引发 EditHandleMove 事件。
		/// </summary>
		protected void raise_EditHandleMove(object sender, EditHandleEventArgs args)
		{
			EditHandleEventHandler handler = EditHandleMove;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		#endregion EditHandleMove

		#endregion 事件区

		#region 重载

		/// <summary>
		/// Outside the designer the background is not painted, so the control does not erase its
		/// client area before drawing. In design mode the base implementation paints the normal
		/// background.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (this.DesignMode)
			{
				base.OnPaintBackground(pevent);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Base runs first on mouse down, so MouseDown subscribers see the press before
			// DoMouseDown. The other input overrides call their Do* handler first and raise the
			// base event afterwards.
			base.OnMouseDown(e);
			DoMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// DoMouseUp handles the release before MouseUp subscribers are notified.
			DoMouseUp(e);
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// DoMouseMove runs before MouseMove subscribers.
			DoMouseMove(e);
			base.OnMouseMove(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// DoKeyDown sees the key before KeyDown subscribers. Arrow keys arrive here only
			// because IsInputKey marks them as input keys.
			DoKeyDown(e);
			base.OnKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Wheel input reaches DoMouseWheel before MouseWheel subscribers.
			DoMouseWheel(e);
			base.OnMouseWheel(e);
		}

		/// <summary>
		/// 用于ScrollBar的Scroll事件 以及改变比例尺和中心点的状况
		/// </summary>
		/// <param name="e"></param>
		protected override void OnScroll(ScrollEventArgs e)
		{
			// Only one axis is offset per event. The horizontal change is the new value minus
			// oldValueH, and the vertical change is oldValueV minus the new value, so a larger
			// vertical value lowers the center's y. Example with both old values at 0: a vertical
			// NewValue of 10 offsets the center by (0, -10).
			int hDistance = 0;
			int vDistance = 0;
			if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				hDistance = e.NewValue - oldValueH;
			}
			else
			{
				vDistance = oldValueV - e.NewValue;
			}

			// The offset center is assigned back to Center, and Refresh then redraws the layout at
			// the new position.
			Point2D center = this.MapLayout.Center;
			center.Offset(hDistance, vDistance);
			this.MapLayout.Center = center;
			this.MapLayout.Refresh();
		}

		/// <summary>
		/// Arrow keys return true so that WinForms delivers them to OnKeyDown instead of using them
		/// to move focus. Every other key returns false without consulting the base implementation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			bool isInputKey = false;

			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					isInputKey = true;
					break;

				default:
					break;
			}

			return isInputKey;
		}

		#endregion

		/// <summary>
		/// Converts the native interaction state into an Action written through ref, and leaves the
		/// caller's value unchanged when no rule matches. User action values in the listed map
		/// ranges go straight through MappingConvertor.ToAction. Values 21 to 23 read the layout
		/// view action instead, which the cases below map, with the default view action and codes
		/// 42 and 43 refined by further native queries.
		/// </summary>
		private unsafe void CheckAction(ref Action action, UGMapEditorWnd* pMapEditorWnd)
		{
			UGC.UGDrawParamaters.UGMapUserAction userAction = (UGC.UGDrawParamaters.UGMapUserAction)UGMapEditorWnd.GetUserAction(pMapEditorWnd);
			int userActionValue = (int)userAction;

			// 地图窗口自身的交互状态直接转换
			bool isMapUserAction = (userActionValue >= 0 && userActionValue <= 9)
				|| userActionValue == 101
				|| userActionValue == 102
				|| (userActionValue >= 105 && userActionValue <= 107)
				|| userActionValue == 1005;

			if (isMapUserAction)
			{
				// Example: a user action of 3 lies in 0..9, so it is converted here and the method
				// returns before any layout query.
				action = MappingConvertor.ToAction(userAction);
				return;
			}

			// Any other value outside 21..23, such as 10 or 103, leaves action untouched.
			if (userActionValue < 21 || userActionValue > 23)
			{
				return;
			}

			// 布局窗口的交互状态
			int layoutAction = UGMapEditorWnd.GetLayoutViewAction(UGMapEditorWnd.GetLayoutEditorWnd(pMapEditorWnd));

			// Codes without a case, such as 33 or 36, fall through and leave action as it was.
			switch (layoutAction)
			{
				case ViewActionCreateMapScale:
					action = Action.CreateMapScale;
					break;

				case ViewActionCreateNorthArrow:
					action = Action.CreateNorthArrow;
					break;

				case ViewActionCreateGeoLegend:
					action = Action.CreateGeoLegend;
					break;

				// For the default view action the expand action decides. ExpandActionCreatePie
				// gives CreatePie, ExpandActionCreateParallelogram gives CreateParallelogram, and
				// any other value keeps the incoming action.
				case ViewActionDefault:
					int expandAction = (int)UGEditorControl.GetExpandAction(UGMapEditorWnd.GetLayoutEditorWnd(pMapEditorWnd));
					if (expandAction == ExpandActionCreatePie)
					{
						action = Action.CreatePie;
					}
					else if (expandAction == ExpandActionCreateParallelogram)
					{
						action = Action.CreateParallelogram;
					}
					break;

				// From here the layout view codes map one to one onto creation actions, with no
				// further native query.
				case 21:
					action = Action.CreatePoint;
					break;

				case 22:
					action = Action.CreateLine;
					break;

				case 23:
					action = Action.CreatePolyline;
					break;

				case 24:
					action = Action.CreateRectangle;
					break;

				case 25:
					action = Action.CreateRoundRectangle;
					break;

				case 26:
					action = Action.CreateCircle;
					break;

				case 27:
					action = Action.CreateCircle2P;
					break;

				case 28:
					action = Action.CreateCircle3P;
					break;

				case 29:
					action = Action.CreateEllipse;
					break;

				case 30:
					action = Action.CreateObliqueEllipse;
					break;

				case 31:
					action = Action.CreateArc3P;
					break;

				case 32:
					action = Action.CreateEllipseArc;
					break;

				case 34:
					action = Action.CreateFreeCurve;
					break;

				case 35:
					action = Action.CreateCurve;
					break;

				case 37:
					action = Action.CreateFreeRegion;
					break;

				// Code 42 depends on the layout editor's editing state. CreateStyleDefault gives
				// CreatePolylineContinuously, CreateStyleFree gives CreateParallel and
				// CreateStyleCurve gives CreateBSpline; any other state keeps the incoming action.
				case 42:
					switch (UGMapEditorWnd.GetEditingState(UGMapEditorWnd.GetLayoutEditorWnd(pMapEditorWnd)))
					{
						case CreateStyleDefault:
							action = Action.CreatePolylineContinuously;
							break;

						case CreateStyleFree:
							action = Action.CreateParallel;
							break;

						case CreateStyleCurve:
							action = Action.CreateBSpline;
							break;
					}
					break;

				// Same three-way split as code 42: the continuous polygon, the free polyline or
				// the cardinal curve, with other states keeping the incoming action.
				case 43:
					switch (UGMapEditorWnd.GetEditingState(UGMapEditorWnd.GetLayoutEditorWnd(pMapEditorWnd)))
					{
						case CreateStyleDefault:
							action = Action.CreatePolygonContinuously;
							break;

						case CreateStyleFree:
							action = Action.CreateFreePolyline;
							break;

						case CreateStyleCurve:
							action = Action.CreateCardinal;
							break;
					}
					break;

				case 44:
					action = Action.CreatePolygon;
					break;

				case 45:
					action = Action.CreateText;
					break;

				case 46:
					action = Action.CreateAlongLineText;
					break;

				case 47:
					action = Action.CreateRegularPolygon;
					break;

				case 48:
					action = Action.CreateChord;
					break;

				// Cases 58 and 59 here compare layout view codes and are separate from
				// CreateStyleFree and CreateStyleCurve, which have the same numbers but are
				// compared against the editing state inside cases 42 and 43.
				case 55:
					action = Action.CreateArc;
					break;

				case 56:
					action = Action.CreateSector;
					break;

				case 57:
					action = Action.CreateTriangle;
					break;

				case 58:
					action = Action.CreateStar;
					break;

				case 59:
					action = Action.CreateArrow;
					break;

				// Code 70 maps to Action.CreateMap. GetDefaultCursor picks the CreateMap cursor
				// from TrackMode, not from this action.
				case 70:
					action = Action.CreateMap;
					break;
			}
		}

		/// <summary>
		/// Throws InvalidOperationException when the layout has no workspace. Reading MapLayout
		/// first can itself throw ObjectDisposedException once the native pointer is null.
		/// </summary>
		private void CheckWorkspace()
		{
			if (MapLayout.Workspace == null)
			{
				throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.Workspace_Must_Exist));
			}
		}

		#region Scrollbar Classes
		/// <summary>
		/// A horizontal scroll passes the new value minus the old one, so moving right by 5 steps
		/// shifts the center x by +5.
		/// </summary>
		private void HScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			DoScroll(e.NewValue - e.OldValue, 0);
		}

		/// <summary>
		/// A vertical scroll passes the old value minus the new one, so moving the thumb from 20 to
		/// 30 shifts the center y by -10.
		/// </summary>
		private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			DoScroll(0, e.OldValue - e.NewValue);
		}

		/// <summary>
		/// Scroll steps are used directly as offsets in the center's coordinate units, with no
		/// scaling, and the layout is then refreshed so the view follows.
		/// </summary>
		private void DoScroll(int hDistance, int vDistance)
		{
			Point2D center = this.MapLayout.Center;
			center.Offset(hDistance, vDistance);
			this.MapLayout.Center = center;
			this.MapLayout.Refresh();
		}

		/// <summary>
		/// Maps value linearly from [min, max] onto [0, scrollCount], truncating toward zero.
		/// Example: scrollCount 100, min 0, max 200 and value 50 give 100 / 200 * 50 = 25. max has
		/// to differ from min, since their difference is the divisor.
		/// </summary>
		private int GetScrollValue(double min, double max, double value)
		{
			return (int)(scrollCount / (max - min) * (value - min));
		}
		#endregion

		#region ShortCut
		/// <summary>
		/// Handles single-key tool shortcuts and reports whether the key was consumed. isMap is
		/// true whenever ActiveGeoMapID is not -1, and in that case the letter keys set MapAction
		/// instead of LayoutAction. Only F6, Ctrl+Y and Ctrl+Z return true; the letter keys and F5
		/// act but still return false.
		/// </summary>
		private bool ShortCutKey(KeyEventArgs e)
		{
			bool control = true;
			bool isMap = ActiveGeoMapID == -1 ? false : true;

			bool isKeyCode = false;
			// The first branch is skipped only when Shift, Alt or Control is held on its own. No
			// modifier, or a combination such as Ctrl+Shift, enters it.
			if (e.Modifiers != Keys.Shift && e.Modifiers != Keys.Alt && e.Modifiers != Keys.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.A:
						if (isMap)
						{
							MapAction = Action.Select;
						}
						else
						{
							LayoutAction = Action.Select;
						}
						break;

					case Keys.C:
						if (isMap)
						{
							MapAction = Action.ZoomFree;
						}
						else
						{
							LayoutAction = Action.ZoomFree;
						}
						break;

					case Keys.S:
						if (isMap)
						{
							MapAction = Action.Select2;
						}
						else
						{
							LayoutAction = Action.Select2;
						}
						break;

					case Keys.X:
						if (isMap)
						{
							MapAction = Action.ZoomOut;
						}
						else
						{
							LayoutAction = Action.ZoomOut;
						}
						break;

					case Keys.Z:
						if (isMap)
						{
							MapAction = Action.ZoomIn;
						}
						else
						{
							LayoutAction = Action.ZoomIn;
						}
						break;

					// F5 redraws the layout whatever isMap says.
					case Keys.F5:
						MapLayout.Refresh();
						break;

					case Keys.F6:
						if (isMap)
						{
							// With a map active, F6 shows the whole map; otherwise the layout
							// zooms to its paper.
							ActiveMap.ViewEntire();
						}
						else
						{
							MapLayout.ZoomToPaper();
						}
						isKeyCode = true;

						break;
				}
			}
			else if (e.Control == control)
			{
				// Ctrl+Y and Ctrl+Z are only reported as handled here. This method makes no undo
				// or redo call.
				if (e.KeyCode == Keys.Y || e.KeyCode == Keys.Z)
				{
					isKeyCode = true;
				}
			}

			return isKeyCode;
		}
		#endregion

		#region Property

		/// <summary>
		/// 获取地图布局对象。
		/// <seealso cref="SuperMap.Layout.MapLayout"/>
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public SuperMap.Layout.MapLayout MapLayout
		{
			// The guard comes first: a null native pointer counts as disposed, so the layout
			// object is not handed out even though the field still holds it.
			get
			{
				unsafe
				{
					if (m_pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
				}

				return m_mapLayout;
			}
		}

		/// <summary>
		/// 编辑器当前的布局编辑跟踪模式。
		/// </summary>
		public TrackMode TrackMode
		{
			// The getter checks the native pointer, but the setter stores the value without any
			// check.
			get
			{
				unsafe
				{
					if (m_pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}

					return m_trackMode;
				}
			}
			set { m_trackMode = value; }
		}

		/// <summary>
		/// 是否显示水平滚动条。
		/// </summary>
		public unsafe bool IsHorizontalScrollbarVisible
		{
			get
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				// Reports Visible only; the setter keeps Enabled and Visible equal.
				return m_hSrollBar.Visible;
			}
			set
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				// Enabled and Visible are set together, so a hidden bar also stops responding.
				m_hSrollBar.Enabled = value;
				m_hSrollBar.Visible = value;
			}
		}

		/// <summary>
		/// 是否显示垂直滚动条。
		/// </summary>
		public unsafe bool IsVerticalScrollbarVisible
		{
			get
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				return m_vSrollBar.Visible;
			}
			set
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				m_vSrollBar.Visible = value;
				m_vSrollBar.Enabled = value;
			}
		}

		/// <summary>
		/// 重新执行一步被撤消的操作：如果先前的编辑操作被撤消了，该方法将重新执行编辑操作；如果先前没有执行过撤消编辑操作，该方法则忽略此次的撤消请求。
		/// </summary>
		/// <returns>重做是否成功。</returns>
		public bool Redo()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				// The pointer is copied to a local before the null test, and that same local is
				// passed to the native call.
				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// The native call returns an int, and any nonzero value counts as success.
				return UGLayoutEditorWnd.Redo(pUGLayoutEditorWnd, 0) != 0;
			}
		}

		/// <summary>
		/// 撤消一步编辑操作：如果没有任何编辑操作或者先前执行了撤消命令，该方法则忽略此次的撤消请求。
		/// </summary>
		/// <returns>撤销是否成功。</returns>
		public bool Undo()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGLayoutEditorWnd.Undo(pUGLayoutEditorWnd, 0) != 0;
			}
		}

		/// <summary>
		/// 获取编辑器是否可以重做一步操作。
		/// </summary>
		/// <returns>编辑器是否可以重做一步操作。</returns>
		[System.ComponentModel.Browsable(false)]
		public bool CanRedo
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					// A nonzero result from GetEnableRedo means a redo is possible. The native
					// editor holds this state, so it is queried on every read.
					return UGLayoutEditorWnd.GetEnableRedo(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 获取编辑器是否可以撤消一步操作。
		/// </summary>
		/// <returns>编辑器是否可以撤消一步操作。</returns>
		[System.ComponentModel.Browsable(false)]
		public bool CanUndo
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					return UGLayoutEditorWnd.GetEnableUndo(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 获取编辑器是否可以将选中的对象剪切到剪贴板上。
		/// </summary>
		/// <returns>编辑器是否可以剪切选中对象。</returns>
		[System.ComponentModel.Browsable(false)]
		public bool CanCut
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					// CanDelete below reuses this result.
					return UGLayoutEditorWnd.GetEnableCut(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 获取编辑器是否可以将选中的对象复制到剪贴板上。
		/// </summary>
		/// <returns>编辑器是否可以复制选中对象。</returns>
		[System.ComponentModel.Browsable(false)]
		public bool CanCopy
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					return UGLayoutEditorWnd.GetEnableCopy(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 获取编辑器是否可以将剪贴板上的对象粘贴到编辑器上。
		/// </summary>
		/// <returns>编辑器是否可以粘贴选中对象。</returns>
		[System.ComponentModel.Browsable(false)]
		public bool CanPaste
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					return UGLayoutEditorWnd.GetEnablePaste(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 获取编辑器是否可以删除选中的对象。
		/// </summary>
		/// <returns>编辑器是否可以删除选中对象。</returns>
		[System.ComponentModel.Browsable(false)]
		public bool CanDelete
		{
			get
			{
				unsafe
				{
					if (m_pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
				}
				// Delete availability is reported as cut availability; no separate native query is
				// made for deletion.
				return CanCut;
			}
		}

		/// <summary>
		/// 判断编辑器是否可以对选中的图层集对象进行合并。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool CanCombination
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}

					return UGLayoutEditorWnd.GetEnableCombination(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 判断编辑器是否可以对选中的图层集对象进行拆分。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool CanSplit
		{
			get
			{
				unsafe
				{
					UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

					if (pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}

					return UGLayoutEditorWnd.GetEnableSplit(pUGLayoutEditorWnd) != 0;
				}
			}
		}

		/// <summary>
		/// 构图器交互式操作创建对象时 需要设置一个中间的预览效果 这个属性用来设置这个预览的地理样式
		/// </summary>
		public GeoStyle DefaultEditStyle
		{
			get
			{
				unsafe
				{
					if (m_pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
				}

				return m_defaultEditStyle;
			}

			set
			{
				unsafe
				{
					if (m_pUGLayoutEditorWnd == null)
					{
						throw new ObjectDisposedException("MapControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
				}

				// The incoming style is passed to Reset on the existing m_defaultEditStyle, and
				// the field keeps its own object.
				m_defaultEditStyle.Reset(value);
			}
		}

		/// <summary>
		/// 将编辑器的选中对象复制到剪贴板。
		/// </summary>
		/// <returns>复制是否成功。</returns>
		public bool Copy()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// A nonzero result from DoCopy means the copy succeeded.
				return UGLayoutEditorWnd.DoCopy(pUGLayoutEditorWnd, 0) != 0;
			}
		}

		/// <summary>
		/// 将编辑器的选中对象剪切到剪贴板。
		/// </summary>
		/// <returns>剪切是否成功。</returns>
		public bool Cut()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGLayoutEditorWnd.DoCut(pUGLayoutEditorWnd, 0) != 0;
			}
		}

		/// <summary>
		/// 将剪贴板上的对象粘贴到编辑器。
		/// </summary>
		/// <returns>粘贴是否成功。</returns>
		public bool Paste()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGLayoutEditorWnd.DoPaste(pUGLayoutEditorWnd, 0) != 0;
			}
		}

		/// <summary>
		/// 删除编辑器中选中的对象。
		/// </summary>
		/// <returns>删除是否成功。</returns>
		public bool Delete()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Forwards straight to DoDelete without consulting CanDelete first.
				return UGLayoutEditorWnd.DoDelete(pUGLayoutEditorWnd, 0) != 0;
			}
		}

		/// <summary>
		/// 合并编辑器中选中的图层集对象。
		/// </summary>
		/// <returns>合并是否成功。</returns>
		public bool Combination()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				// A zero native result returns false and leaves the element list untouched. Only
				// on success is m_mapLayout.Elements refreshed, so the element collection is
				// refreshed after the native change.
				if (UGLayoutEditorWnd.DoCombination(pUGLayoutEditorWnd, 0) == 0)
				{
					return false;
				}
				m_mapLayout.Elements.Refresh();

				return true;
			}
		}

		/// <summary>
		/// 拆分编辑器中选中的图层集对象。
		/// </summary>
		/// <returns>拆分是否成功。</returns>
		public bool Split()
		{
			unsafe
			{
				UGLayoutEditorWnd* pUGLayoutEditorWnd = m_pUGLayoutEditorWnd;

				if (pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				// Same sequence as Combination: Elements is refreshed only when DoSplit reports
				// success.
				if (UGLayoutEditorWnd.DoSplit(pUGLayoutEditorWnd, 0) == 0)
				{
					return false;
				}
				m_mapLayout.Elements.Refresh();

				return true;
			}
		}

		/// <summary>
		/// 获取或设置是否允许鼠标样式为忙碌鼠标样式。如果为真，将允许鼠标进入正在处理阶段的时候鼠标样式为忙碌鼠标样式。为假的时候，将禁止鼠标进入正在处理阶段的时候鼠标样式为忙碌鼠标样式。
		/// </summary>
		public unsafe bool IsWaitCursorEnabled
		{
			get
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				return m_isWaitCursorEnabled;
			}

			set
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				m_isWaitCursorEnabled = value;
			}
		}

		/// <summary>
		/// 获取或设置是否允许用户自定义系统在各个阶段下使用的鼠标样式。如果为真，将允许用户在系统的各个阶段下自定义鼠标样式，否则，系统始终使用内置的鼠标样式。
		/// </summary>
		public unsafe bool IsCursorCustomized
		{
			get
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				return m_isCursorCustomized;
			}

			set
			{
				if (m_pUGLayoutEditorWnd == null)
				{
					throw new ObjectDisposedException("MapLayoutControl", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}

				m_isCursorCustomized = value;
			}
		}

		/// <summary>
		/// Applies the cursor for the current state. Nothing happens when IsCursorCustomized is
		/// true, or when wait is requested while IsWaitCursorEnabled is false. Otherwise the
		/// candidate is Busy for wait or the result of GetDefaultCursor. When it differs from the
		/// current cursor, ActionCursorChanging subscribers may replace it through FollowingCursor
		/// before it is assigned.
		/// </summary>
		internal void SetActionCursor(bool wait)
		{
			// These are the guarded properties, not their fields, so calling this method after the
			// native pointer is null throws ObjectDisposedException.
			if (!IsCursorCustomized)
			{
				if (wait && !IsWaitCursorEnabled)
				{
					return;
				}
				Cursor cursorOld = this.Cursor;
				Cursor cursorNew;
				if (wait)
				{
					cursorNew = Cursors.Busy;
				}
				else
				{
					cursorNew = GetDefaultCursor();
				}

				// The event is raised only when the candidate differs from the current cursor. The
				// cursor then comes from args.FollowingCursor after the subscribers have run,
				// whatever they left there.
				if (cursorNew != cursorOld)
				{
					ActionCursorChangingEventArgs args = new ActionCursorChangingEventArgs(cursorOld, cursorNew);
					raise_ActionCursorChanging(this, args);
					cursorNew = args.FollowingCursor;
				}

				// Assigned even when unchanged; in that case no event was raised beforehand.
				this.Cursor = cursorNew;
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Sets size, border and colour, then creates both scroll bars docked to the bottom and
		/// right. SuspendLayout and ResumeLayout(false) keep these changes from each triggering a
		/// layout pass, and layout happens on the next pass instead.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = SystemColors.ButtonHighlight;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Size = new System.Drawing.Size(200, 200);

			this.m_hSrollBar = new System.Windows.Forms.HScrollBar();
			this.m_hSrollBar.Enabled = true;
			this.m_hSrollBar.Visible = true;
			this.m_hSrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;

			this.m_vSrollBar = new System.Windows.Forms.VScrollBar();
			this.m_vSrollBar.Enabled = true;
			this.m_vSrollBar.Visible = true;
			this.m_vSrollBar.Dock = System.Windows.Forms.DockStyle.Right;

			this.Controls.Add(this.m_hSrollBar);
			this.Controls.Add(this.m_vSrollBar);

			ResumeLayout(false);
		}

		/// <summary>
		/// 释放实例及设计器组件。
		/// </summary>
		private void DisposeManaged()
		{
			// Releases the native instance first, then the designer components.
			DisposeInstance();
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// On Dispose() the managed path runs DisposeManaged. On the finalizer path only
			// DisposeInstance runs, since other managed objects may already be finalized. Each
			// path's finally calls base.Dispose with the matching flag even if the release throws.
			// The attribute lets this method see corrupted-state exceptions, such as access
			// violations, raised during native release.
			if (disposing)
			{
				try
				{
					DisposeManaged();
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
					DisposeInstance();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion
	}
}
