/*
 * Wraps a native dam-break analysis, held in m_pUGDamAnalysis, that works over a coverage region
 * up to a target water altitude. Each property tests the pointer for null and throws
 * ObjectDisposedException if it is null. It then forwards to a UGC getter or setter, so the native
 * object holds the settings. Quality crosses to the native precision enum by numeric cast. The
 * constant and slope-scale polygon offsets pass through as floats. SetTerrainDataset only records
 * a grid dataset on the managed side.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	溃坝分析类。
	/// 	</summary>
	/// 	<seealso cref="SuperMap.Realspace.SpatialAnalyst.AnalysisQuality" />
	public partial class DamBreakAnalysis : IDisposable
	{
		private Scene m_scene;
		//<para>UGDamBreakAnalysis</para>
		private unsafe UGC.UGDamBreakAnalysis* m_pUGDamAnalysis;
		/// <summary>
		/// Terrain grid recorded by SetTerrainDataset; nothing shown here passes it to the native
		/// analysis.
		/// </summary>
		private SuperMap.Data.DatasetGrid m_Dataset;
		private static SuperMap.Data.License sm_license;
		/// 		<summary>
		/// 		淹没分析范围。
		/// 		</summary>
		/// 		<value>淹没分析范围</value>
		public unsafe SuperMap.Data.Geometry CoverageRegion
		{
			set
			{
				if (m_pUGDamAnalysis == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				// Write-only, and a null region is ignored, so any earlier region stays. A
				// non-null geometry is converted with UGCollisionAnalysis_convert2Geometry before
				// UGDamBreakAnalysis_setRegion receives it.
				if (value != null)
				{
					UGC.UGGeometry* pGeometry = UGC.UGCollisionAnalysis_convert2Geometry((UGC.UGGeometry*)value.ugcHandle);
					UGC.UGDamBreakAnalysis_setRegion(m_pUGDamAnalysis, pGeometry);
				}
			}
		}
		/// 		<summary>
		/// 		目标水位高程。
		/// 		</summary>
		/// 		<value>目标水位高程</value>
		public unsafe double Altitude
		{
			get
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGDamBreakAnalysis_getAltitude(ugPointer);
			}
			set
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				UGC.UGDamBreakAnalysis_setAltitude(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		淹没分析精度。
		/// 		</summary>
		/// 		<returns>返回分析精度</returns>
		public unsafe AnalysisQuality Quality
		{
			get
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				// AnalysisQuality and the native precision value are converted by numeric cast in
				// both directions, so the two enums must keep the same numbering.
				return (AnalysisQuality)UGC.UGDamBreakAnalysis_getPrecision(ugPointer);
			}
			set
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				UGC.UGDamBreakAnalysis_setPrecision(ugPointer, (UGC.UGRenderObject.AnalysisQuality)value);
			}
		}
		/// 		<summary>
		/// 		多边形偏移常数。
		/// 		</summary>
		/// 		<value>多边形偏移常数</value>
		public unsafe float ConstantPolygonOffset
		{
			get
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGDamBreakAnalysis_getPolygonConstantOffset(ugPointer);
			}
			set
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				UGC.UGDamBreakAnalysis_setPolygonConstantOffset(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		多边形偏移的斜率缩放因子。
		/// 		</summary>
		/// 		<value>多边形偏移的斜率缩放因子</value>
		public unsafe float SlopeScalePolygonOffset
		{
			get
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				return UGC.UGDamBreakAnalysis_getPolygonSlopeScaleOffset(ugPointer);
			}
			set
			{
				UGC.UGDamBreakAnalysis* ugPointer = m_pUGDamAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("DamAnalysis", RS.GetString(RS.HasDisposed));
				}
				UGC.UGDamBreakAnalysis_setPolygonSlopeScaleOffset(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		设置淹没分析的地形数据集。
		/// 		</summary>
		/// 		<param name="sourceDataset">源地形数据集。</param>
		public void SetTerrainDataset(SuperMap.Data.DatasetGrid sourceDataset)
		{
			// Stores the reference as given. There is no null test, no disposal test and no native
			// call, and a later call replaces the earlier dataset.
			m_Dataset = sourceDataset;
		}
		static DamBreakAnalysis()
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
	}
}
