/*
 * Controls a native contour-map analysis, held in m_pUGContourMap, that shades or draws contours
 * over terrain inside a coverage region. Most properties test the pointer for null and throw
 * ObjectDisposedException if it is null. They then forward to UGC get and set calls, so the native
 * object keeps the state. CoverageRegion differs: its last non-null value is also cached in
 * m_coverageRegion, and the getter reads it from there. Enum values cross the native boundary by
 * numeric cast, and bool values cross as a one-byte flag.
 */
using System;
using System.Text;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	<para>等高线地图可视分析类。</para>
	/// 	</summary>
	public partial class ContourMap : IDisposable
	{
		private Scene m_scene;
		//<para>UGContourMap</para>
		private unsafe UGC.UGContourMap* m_pUGContourMap;
		private static SuperMap.Data.License sm_license;
		/// 		<summary>
		/// 		等高线高程值间隔。
		/// 		</summary>
		/// 		<value>等高线的高程值间隔</value>
		public unsafe double Interval
		{
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGContourMap_getInterval(ugPointer);
			}
			set
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				UGC.UGContourMap_setInterval(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		等高线分析的范围。
		/// 		</summary>
		/// 		<value>等高线分析范围</value>
		SuperMap.Data.Geometry m_coverageRegion;
		/// <summary>
		/// The getter reads only the managed cache, m_coverageRegion, and unlike the other
		/// accessors it does not test for disposal.
		/// </summary>
		public unsafe SuperMap.Data.Geometry CoverageRegion
		{
			get { return m_coverageRegion; }
			set
			{
				if (m_pUGContourMap == null)
				{
					throw new System.ObjectDisposedException("ContourMap", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// A null region is ignored, so neither the native region nor the cache changes.
				// Otherwise the geometry is converted with UGCollisionAnalysis_convert2Geometry
				// and passed to UGContourMap_setRegion, and only then cached. If the native call
				// throws, the cache keeps its earlier value.
				if (value != null)
				{
					UGC.UGGeometry* pGeometry = UGC.UGCollisionAnalysis_convert2Geometry((UGC.UGGeometry*)value.ugcHandle);
					UGC.UGContourMap_setRegion(m_pUGContourMap, pGeometry);
					m_coverageRegion = value;
				}
			}
		}
		/// 		<summary>
		/// 		等高线地图的透明度。
		/// 		</summary>
		/// 		<value>等高线地图的透明度</value>
		public unsafe double Opacity
		{
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGContourMap_getOpacity(ugPointer);
			}
			set
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				UGC.UGContourMap_setOpacity(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		等高线的显示方式。
		/// 		</summary>
		/// 		<value>等高线的显示方式</value>
		public unsafe ContourMap.DisplayMode DisplayStyle
		{
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				// The native style value is cast to DisplayMode by number, so a native 3 reads as
				// Face_And_Line, which FaceAndLine also equals.
				return (ContourMap.DisplayMode)UGC.UGContourMap_getDisplayStyle(ugPointer);
			}
			set
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				// The cast back is also by number, so the DisplayMode values must stay aligned
				// with the native enum for the right style to reach the map.
				UGC.UGContourMap_setDisplayStyle(ugPointer, (UGC.UGContourMap.DisplayMode)value);
			}
		}
		/// 		<summary>
		/// 		根据距离设置的等高线可见的最小高度
		/// 		</summary>
		/// 		<value>根据距离设置的等高线可见的最小高度</value>
		public unsafe double MinVisibleAltitude
		{
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGContourMap_getMinVisibleAltitude(ugPointer);
			}
			set
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				UGC.UGContourMap_setMinVisibleAltitude(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		根据距离设置的等高线的最大可见高度。
		/// 		</summary>
		/// 		<value>等高线的最大可见高度</value>
		public unsafe double MaxVisibleAltitude
		{
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGContourMap_getMaxVisibleAltitude(ugPointer);
			}
			set
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				UGC.UGContourMap_setMaxVisibleAltitude(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		等高线图的颜色字典。
		/// 		</summary>
		/// 		<value>等高线图的颜色字典。</value>
		public unsafe ColorDictionary ColorDictTable
		{
			set
			{
				if (m_pUGContourMap == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				// value.ugcHandle is read without a null test, so assigning null throws
				// NullReferenceException before the native setter is reached.
				UGC.UGContourMap_setClrDictTable(m_pUGContourMap, (OGDC.OgdcColorDictTable*)value.ugcHandle);
			}
			get
			{
				if (m_pUGContourMap == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				// Each read calls CreateObjectsManagedInstance and fills the result from the map's
				// table through OgdcColorDictTable_assign. It returns that managed object, not a
				// wrapper around the map's own table.
				ColorDictionary clrDictTable = ColorDictionary.CreateObjectsManagedInstance();
				UGC.OgdcColorDictTable_assign((OGDC.OgdcColorDictTable*)clrDictTable.ugcHandle, UGC.UGContourMap_getClrDictTable(m_pUGContourMap));
				return clrDictTable;
			}
		}
		/// 		<summary>
		/// 		进行等高线图分析时，是否显示边界线
		/// 		</summary>
		public unsafe bool BorderVisible
		{
			// Marshalled as one byte. The native flag is compared with zero, so any nonzero value
			// reads as visible, not only 1. The setter writes exactly 1 or 0.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGContourMap_isLineVisible(ugPointer) != 0;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				UGC.UGContourMap_setLineVisible(ugPointer, value ? (byte)1 : (byte)0);
			}
		}
		/// 		<summary>
		/// 		边界线的颜色。
		/// 		</summary>
		/// 		<value>边界线的颜色。</value>
		public unsafe System.Drawing.Color BorderColor
		{
			get
			{
				UGC.UGContourMap* ugPointer = m_pUGContourMap;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
				}
				// Read-only. It dereferences the color pointer that UGContourMap_getLineClr
				// returns and converts the value with SpaceConvertor.ToSystemColor.
				return SuperMap.Realspace.SpatialAnalyst.SpaceConvertor.ToSystemColor(*UGC.UGContourMap_getLineClr(ugPointer));
			}
		}
		static ContourMap()
		{
		}
		/// 		<summary>
		/// 		释放所占用的非托管资源。
		/// 		</summary>
		protected virtual void Dispose(bool disposing)
		{
			// Only the disposing path calls DisposeObjects; Dispose(false) does nothing in this
			// method.
			if (disposing)
			{
				this.DisposeObjects();
			}
		}
		/// 		<summary>
		/// 		释放所占用的非托管资源。
		/// 		</summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// 		<summary>
		/// 		<para>等高线可视分析显示模式的枚举。</para>
		/// 		</summary>
		public enum DisplayMode: int
		{
			/// <summary> <para>平面显示。</para> </summary>
			Face = 1,
			/// <summary> <para>线显示。</para> </summary>
			Line,
			/// <summary> <para>面与线组合显示。</para> </summary>
			Face_And_Line,
			/// <summary>
			/// Alias with the same value as Face_And_Line (3), so the two names compare equal, and
			/// ToString may print either one.
			/// </summary>
			FaceAndLine = Face_And_Line,
			/// <summary>
			/// Numbered on from Face_And_Line, so Color is 4 and COVERAGE is 5. The DisplayStyle
			/// casts pass these numbers to the native side unchanged.
			/// </summary>
			Color,
			COVERAGE
		}
	}
}
