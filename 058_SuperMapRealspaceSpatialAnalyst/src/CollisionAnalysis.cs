/*
 * Wraps a native collision-analysis object, held in m_pUGCollisionAnalysis, that checks whether a
 * given model collides with the three-dimensional scene. Every property first tests that pointer
 * for null and throws ObjectDisposedException if it is null. It then forwards to a matching UGC
 * getter or setter, so the native object, not this class, holds the settings. The model goes in as
 * a converted geometry, and opacity, direction and pitch control how the result is shown and
 * viewed. Dispose() goes through Dispose(true) to DisposeObjects and then suppresses finalization.
 */
using System;
using System.Text;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	<para>碰撞分析类，用于在三维场景中检测给定模型是否与场景发生了碰撞。</para>
	/// 	</summary>
	public partial class CollisionAnalysis : IDisposable
	{
		private Scene m_scene;
		//<para>UGCollisionAnalysis</para>
		private unsafe UGC.UGCollisionAnalysis* m_pUGCollisionAnalysis;
		private static SuperMap.Data.License sm_license;
		/// 		<summary>
		/// 		设置碰撞分析的模型。
		/// 		</summary>
		/// 		<value>碰撞分析的模型</value>
		public unsafe GeoModel3D CollisionModel
		{
			set
			{
				if (m_pUGCollisionAnalysis == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", RS.GetString(RS.HasDisposed));
				}
				// A null model is ignored, and any earlier model stays in place. A non-null
				// model's handle first goes through UGCollisionAnalysis_convert2Geometry. The
				// returned geometry pointer is then cast to UGGeoModelPro before the analysis
				// receives it.
				if (value != null)
				{
					UGC.UGGeometry* pGeometry = UGC.UGCollisionAnalysis_convert2Geometry((UGC.UGGeometry*)value.ugcHandle);
					UGC.UGCollisionAnalysis_setModel(m_pUGCollisionAnalysis, (UGC.UGGeoModelPro*)pGeometry);
				}
			}
		}
		/// 		<summary>
		/// 		碰撞分析结果模型的透明度。
		/// 		</summary>
		/// 		<value>碰撞分析结果模型的透明度</value>
		public unsafe double Opacity
		{
			get
			{
				// The pointer is read into a local once, so the null test and the native call use
				// the same value.
				UGC.UGCollisionAnalysis* ugPointer = m_pUGCollisionAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", SuperMap.Data.RS.GetString(RS.HasDisposed));
				}
				return UGC.UGCollisionAnalysis_getOpacity(ugPointer);
			}
			set
			{
				UGC.UGCollisionAnalysis* ugPointer = m_pUGCollisionAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				UGC.UGCollisionAnalysis_setOpacity(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		碰撞分析观察方向。
		/// 		</summary>
		/// 		<value>观察方向</value>
		public unsafe double Direction
		{
			get
			{
				UGC.UGCollisionAnalysis* ugPointer = m_pUGCollisionAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGC.UGCollisionAnalysis_getDirection(ugPointer);
			}
			set
			{
				UGC.UGCollisionAnalysis* ugPointer = m_pUGCollisionAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				UGC.UGCollisionAnalysis_setDirection(ugPointer, value);
			}
		}
		/// 		<summary>
		/// 		碰撞分析观察倾角。
		/// 		</summary>
		/// 		<value>观察倾角</value>
		public unsafe double Pitch
		{
			get
			{
				UGC.UGCollisionAnalysis* ugPointer = m_pUGCollisionAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGC.UGCollisionAnalysis_getPitch(ugPointer);
			}
			set
			{
				UGC.UGCollisionAnalysis* ugPointer = m_pUGCollisionAnalysis;
				if (ugPointer == null)
				{
					throw new ObjectDisposedException("CollisionAnalysis", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				UGC.UGCollisionAnalysis_setPitch(ugPointer, value);
			}
		}
		static CollisionAnalysis()
		{
		}
		/// 		<summary>
		/// 		释放所占用的非托管资源。
		/// 		</summary>
		protected virtual void Dispose(bool disposing)
		{
			// Only the disposing path releases anything here; Dispose(false) does nothing in this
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
			// Runs after Dispose(true), so finalization is skipped for an object whose resources
			// are already released.
			GC.SuppressFinalize(this);
		}
	}
}
