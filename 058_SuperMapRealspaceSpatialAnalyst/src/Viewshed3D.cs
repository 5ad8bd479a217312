/*
 * Wraps a native viewshed object that shows which parts of a scene are visible from one viewpoint.
 * Each property forwards to UGViewShed3DNative through m_pUGViewShed3D. Colors are converted
 * between System.Drawing.Color and native 32-bit ARGB values, and enums are cast by numeric value.
 * Getters, and most setters, throw ObjectDisposedException when the native pointer is null.
 * Dispose(true) hands cleanup to DisposeImp.
 */
namespace SuperMap.Realspace.SpatialAnalyst
{
	using System;
	using System.Drawing;

	using SuperMap.Data;
	using System.Security;

	using System.ComponentModel;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 视域分析类
	/// <para />
	/// Viewshed3D 类用来在 <link SuperMap.Realspace.SpatialAnalyst.Viewshed3D, 场景>
	/// 实现视域分析。视域分析的基本思想是通过单视点（视点坐标、视线方位角和俯仰角）
	/// 判断三维地形中哪些部分是可见的，哪些部分是不可见的。可以用于使用场景来设置
	/// 不同视域角度、显示方位或观察从特定方向可以看到或不可以看到的区域。可以对模型
	/// 对象进行可视性分析，也可对地形进行分析。分析的结果通过不同的颜色区分可见区域
	/// 和不可见区域，并可以指定分析结果相交到指定的图层或模型。
	/// </summary>
	public partial class Viewshed3D : IDisposable
	{
		Scene m_scene;
		/// <summary>
		/// The native object behind every property. Null means the analysis can no longer be used.
		/// </summary>
		private unsafe UGC.UGViewShed3D* m_pUGViewShed3D;

	
		
		/// <summary>
		/// Gives code in the same assembly the raw native pointer, without the null check that the
		/// public properties make.
		/// </summary>
		internal unsafe UGC.UGViewShed3D* ugcHandle
		{
			get{ return this.m_pUGViewShed3D; }
		}

		static SuperMap.Data.License sm_license;

		/// <summary>
		/// 获取可见区域颜色。
		/// </summary>
		public unsafe Color VisibleAreaColor
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}

				// The native color value is turned into a System.Drawing.Color by
				// SpaceConvertor.ToSystemColor.
				return SpaceConvertor.ToSystemColor(UGViewShed3DNative.UGC__UGViewShed3D_GetVisibleAreaColor(pUGViewShed3D));
			}
			// ToArgb packs alpha, red, green and blue into one 32-bit value, and the cast keeps
			// those bits. For example, opaque red (255,255,0,0) becomes 0xFFFF0000.
			set { UGViewShed3DNative.UGC__UGViewShed3D_SetVisibleAreaColor(m_pUGViewShed3D, (uint)value.ToArgb()); }
		}

		/// <summary>
		/// 获取不可见区域颜色
		/// </summary>
		public unsafe Color HiddenAreaColor
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}

				return SpaceConvertor.ToSystemColor(UGViewShed3DNative.UGC__UGViewShed3D_GetHiddenAreaColor(pUGViewShed3D));
			}
			// Packed the same way as the visible color. A half-transparent black (128,0,0,0)
			// becomes 0x80000000.
			set { UGViewShed3DNative.UGC__UGViewShed3D_SetHiddenAreaColor(m_pUGViewShed3D, (uint)value.ToArgb()); }
		}

		/// <summary>
		/// 视线方位角属性。视线方位角是视线的旋转偏移角，沿Z轴方向（竖直方向）逆时针方向?-180°,180°]。
		/// </summary>
		public unsafe double Direction
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}

				return UGViewShed3DNative.UGC__UGViewShed3D_GetDirection(pUGViewShed3D);

			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				// The managed side applies no range check, so the angle goes to native code
				// exactly as given. Pitch, both fields of view and Distance are set the same way.
				UGViewShed3DNative.UGC__UGViewShed3D_SetDirection(pUGViewShed3D, value);
			}
		}

		/// <summary>
		/// 视线的俯仰角属性。视线的俯仰角代表以经Z轴垂直方向的线为基准，向上偏角的绝对值不能超过90°,沿x轴方向向上偏，
		/// 则角度范围在[-90°，0°)；沿y轴方向向上偏角度范围在[0°，90°)。
		/// </summary>
		public unsafe double Pitch
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}

				return UGViewShed3DNative.UGC__UGViewShed3D_GetPitch(pUGViewShed3D);
			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				UGViewShed3DNative.UGC__UGViewShed3D_SetPitch(pUGViewShed3D, value);
			}
		}

		/// <summary>
		/// 水平视角 (FOV) 属性。视线的水平视角为视线以自身为轴，呈圆锥形范围的视角。 取值范围（-360°〜360°，且不等于0° ）。
		/// </summary>
		public unsafe double HorizontalFov
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				return UGViewShed3DNative.UGC__UGViewShed3D_GetHorizontalFov(pUGViewShed3D);
			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				UGViewShed3DNative.UGC__UGViewShed3D_SetHorizontalFov(pUGViewShed3D, value);
			}
		}


		/// <summary>
		/// 垂直视角 (FOV) 属性。视线的垂直视角为视线以自身为轴，垂直方向成扇形范围的视角。取值范围（-180°〜180°）。
		/// </summary>
		public unsafe double VerticalFov
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				return UGViewShed3DNative.UGC__UGViewShed3D_GetVerticalFov(pUGViewShed3D);
			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				UGViewShed3DNative.UGC__UGViewShed3D_SetVerticalFov(pUGViewShed3D, value);
			}
		}

		/// <summary>
		/// 获取视域分析的可视距离。
		/// <para />
		/// 距离视源点这个距离后，都认为是不可见的。视域可视距离注意不要超出事先给定的相机远近裁剪 面的范围。
		/// </summary>
		public unsafe double Distance
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				// The value read here is the distance beyond which the analysis treats everything
				// as not visible.
				return UGViewShed3DNative.UGC__UGViewShed3D_GetDistance(pUGViewShed3D);
			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				UGViewShed3DNative.UGC__UGViewShed3D_SetDistance(pUGViewShed3D, value);
			}
		}

		/// <summary>
		/// 获取或设置视域分析的质量。
		/// </summary>
		public unsafe AnalysisQuality Quality
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				// The native quality is cast to AnalysisQuality by numeric value, and the setter
				// casts the other way. The two enums must therefore keep matching numbers.
				return (AnalysisQuality)UGViewShed3DNative.UGC__UGViewShed3D_GetQuality(pUGViewShed3D);
			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}				
				UGViewShed3DNative.UGC__UGViewShed3D_SetQuality(pUGViewShed3D, (UGC.UGRenderObject.AnalysisQuality)value);
			}
		}


		/// <summary>
		/// 获取视线提示线颜色
		/// </summary>
		public unsafe Color HintLineColor
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				return SpaceConvertor.ToSystemColor(UGViewShed3DNative.UGC__UGViewShed3D_GetHintLineColor(pUGViewShed3D));
			}
			set { UGViewShed3DNative.UGC__UGViewShed3D_SetHintLineColor(m_pUGViewShed3D, (uint)value.ToArgb()); }
		}

		/// <summary>
		/// 获取视域分析是不是在可视范围内
		/// </summary>
		public unsafe short InViewport
		{
			get
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				// Returned as a short, straight from native code, not converted to a bool.
				return UGViewShed3DNative.UGC__UGViewShed3D_GetInViewport(pUGViewShed3D);
			}
			set
			{
				UGC.UGViewShed3D* pUGViewShed3D = this.m_pUGViewShed3D;
				if (null == pUGViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Viewshed3D", RS.GetString(RS.HasDisposed));
				}
				UGViewShed3DNative.UGC__UGViewShed3D_SetInViewport(pUGViewShed3D, value);
			}
		}


		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// DisposeImp does the cleanup. The public Dispose then suppresses finalization.
				this.DisposeImp();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
