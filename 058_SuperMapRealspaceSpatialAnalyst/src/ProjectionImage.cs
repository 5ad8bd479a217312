/*
 * Drives a native image-projection object in a scene through the pointer m_pUGProjectionImage.
 * Properties read or write the camera angles, fields of view, hint-line display, video mode,
 * homonymy-point use and globe rendering. Methods set the image, the clip mode and the clip
 * regions, or move the view to the shooting position. Every member except SetHomonymyPoints first
 * checks that pointer and throws ObjectDisposedException when it is null. Homonymy point pairs are
 * kept in sm_dicData, and the native flag is turned on only when at least three pairs are
 * supplied.
 */
namespace SuperMap.Realspace.SpatialAnalyst
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Security;

	using SuperMap.Data;

	/// <summary>
	/// 贴影像
	/// <para />
	/// 场景中的贴影像分析工具。贴影像工具，在三维场景的数据集图层中，帮助客户对三维场景数据进行投影分析。
	/// 要实现三维场景的投影分析，需要知道摄影仪所在的空间位置和摄影角度，因此除了设置图层高程模型 DEM 基本信
	/// 息外，还需要设置投影分析的摄影仪位置信息、摄影角度、同名像点对和裁剪区域。
	/// <para />
	/// ProjectionImage 类中包含贴影像工具中所有的设置信息。
	/// </summary>
	public partial class ProjectionImage : IDisposable
	{
		Scene m_scene;
		/// <summary>
		/// The native object every member acts on. Null means the instance can no longer be used.
		/// </summary>
		private unsafe UGC.UGProjectionImage* m_pUGProjectionImage;
		System.Runtime.InteropServices.GCHandle m_selfHandle;

		/// <summary>
		/// Image-point to scene-point pairs stored by SetHomonymyPoints. The dictionary is keyed by
		/// the 2D point, so each image point maps to exactly one 3D point.
		/// </summary>
		private Dictionary<Point2D, Point3D> sm_dicData;

		/// <summary>
		/// Static, so one license object is shared by all instances.
		/// </summary>
		static SuperMap.Data.License sm_license;


		/// <summary>
		/// 获取贴影像偏转角。
		/// </summary>
		public unsafe double Heading
		{
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}
				// The native getter returns a pointer to the value, and it is dereferenced here.
				// Pitch and the two field-of-view getters work the same way.
				return *UGProjectionImageNative.UGC__UGProjectionImage_GetHeading(pUGProjectionImage);
			}
		}

		/// <summary>
		/// 获取贴影像倾斜角。
		/// </summary>
		public unsafe double Pitch
		{
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}
				return *UGProjectionImageNative.UGC__UGProjectionImage_GetPitch(pUGProjectionImage);
			}
		}

		/// <summary>
		/// 获取贴影像水平视角
		/// </summary>
		public unsafe double HorizontalFov
		{
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}
				return *UGProjectionImageNative.UGC__UGProjectionImage_GetHorizontalFov(pUGProjectionImage);
			}
		}

		/// <summary>
		/// 获取贴影像垂直视角。
		/// </summary>
		public unsafe double VerticalFov
		{
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}
				return *UGProjectionImageNative.UGC__UGProjectionImage_GetVerticalFov(pUGProjectionImage);
			}
		}

		/// <summary>
		/// 设置或获取是否显示提示线
		/// </summary>
		public unsafe bool HintLineVisible
		{
			// Marshals the bool parameter as one byte, matching the byte form the native setter
			// takes.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				// true is sent as 1 and false as 0.
				UGProjectionImageNative.UGC__UGProjectionImage_SetShowHintLine(pUGProjectionImage, value ? (byte)1 : (byte)0);
			}

			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				byte showHintLine;
				// Any nonzero native byte is folded to 1 and reported as true, so a returned 2
				// reads as true. Only 0 reads as false.
				if (UGProjectionImageNative.UGC__UGProjectionImage_GetShowHintLine(pUGProjectionImage) == 0)
				{
					showHintLine = (byte)'\0';
				}
				else
				{
					showHintLine = (byte)'\x0001';
				}
				return (showHintLine != '\0');
			}
		}

		/// <summary>
		/// 设置或获取提示线高度
		/// </summary>
		public unsafe double HintLineLength
		{
			set
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				UGProjectionImageNative.UGC__UGProjectionImage_SetHintLineLength(pUGProjectionImage, value);
			}
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				// The value comes straight from native code with no dereference, unlike the angle
				// getters.
				return UGProjectionImageNative.UGC__UGProjectionImage_GetHintLineLength(pUGProjectionImage);
			}
		}

		/// <summary>
		/// 设置或获取是否是视频
		/// </summary>
		public unsafe bool IsVideo
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				// Only stores the flag. SetImage passes the image the same way whether the flag is
				// on or off.
				UGProjectionImageNative.UGC__UGProjectionImage_SetIsVideo(pUGProjectionImage, value ? (byte)1 : (byte)0);
			}

			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				byte isVideo;
				if (UGProjectionImageNative.UGC__UGProjectionImage_GetIsVideo(pUGProjectionImage) == 0)
				{
					isVideo = (byte)'\0';
				}
				else
				{
					isVideo = (byte)'\x0001';
				}
				return (isVideo != '\0');
			}
		}

		/// <summary>
		/// 设置或获取是否有同步点
		/// </summary>
		public unsafe bool IsHomonymyPoints
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}
				UGProjectionImageNative.UGC__UGProjectionImage_SetHasHomonymyPoint(pUGProjectionImage, value ? (byte)1 : (byte)0);
			}

			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				byte hasHomonymyPoint;
				if (UGProjectionImageNative.UGC__UGProjectionImage_GetHasHomonymyPoint(pUGProjectionImage) == 0)
				{
					hasHomonymyPoint = (byte)'\0';
				}
				else
				{
					hasHomonymyPoint = (byte)'\x0001';
				}
				return (hasHomonymyPoint != '\0');
			}
		}


		/// <summary>
		/// 设置或获取是否渲染到Globe上
		/// </summary>
		public unsafe bool RenderToGlobe
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				UGProjectionImageNative.UGC__UGProjectionImage_SetRenderToGlobe(pUGProjectionImage, value ? (byte)1 : (byte)0);
			}

			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
				if (null == pUGProjectionImage)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
				}

				byte renderToGlobe;
				if (UGProjectionImageNative.UGC__UGProjectionImage_GetRenderToGlobe(pUGProjectionImage) == 0)
				{
					renderToGlobe = (byte)'\0';
				}
				else
				{
					renderToGlobe = (byte)'\x0001';
				}
				return (renderToGlobe != '\0');
			}
		}

		/// <summary>
		/// 清除所有裁剪区域
		/// </summary>
		public unsafe void ClearClipRegions()
		{
			UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
			if (null == pUGProjectionImage)
			{
				// 抛出异常。
				throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
			}

			UGProjectionImageNative.UGC__UGProjectionImage_ClearClipRegions(pUGProjectionImage);
		}

		/// <summary>
		/// 设置图片
		/// </summary>
		/// <param name="pImage"> Bitmap 图片对象。</param>
		public unsafe void SetImage(Bitmap pImage)
		{
			UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
			if (null == pUGProjectionImage)
			{
				// 抛出异常。
				throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
			}

			if (UGProjectionImageNative.UGC__UGProjectionImage_GetIsVideo(pUGProjectionImage) != 0)
			{
				// The Bitmap is converted by ConvertorToUGImageData before it is handed to the
				// native object.
				UGProjectionImageNative.UGC__UGProjectionImage_SetImage(m_pUGProjectionImage, ConvertorToUGImageData(pImage));
			}
			else
			{
				UGProjectionImageNative.UGC__UGProjectionImage_SetImage(m_pUGProjectionImage, ConvertorToUGImageData(pImage));
			}
		}

		/// <summary>
		/// 设置视角为拍摄点
		/// </summary>
		public unsafe void LocateToShootingPosition()
		{
			UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
			if (null == pUGProjectionImage)
			{
				// 抛出异常。
				throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
			}

			// The move itself is done entirely by native code, using whatever shooting position
			// that object holds.
			UGProjectionImageNative.UGC__UGProjectionImage_LocateToShootingPosition(pUGProjectionImage);
		}

		/// <summary>
		/// 同步点集合属性。
		/// </summary>
		public unsafe void SetHomonymyPoints(Dictionary<Point2D, Point3D> value)
		{
			// Requires a scene, a live native object and at least three pairs. Two pairs, or a
			// missing scene, throw ObjectDisposedException.
			if (m_scene != null && m_pUGProjectionImage != null && value.Count >= 3)
			{
				// The dictionary is stored by reference, so later changes the caller makes to it
				// are also seen through sm_dicData.
				this.sm_dicData = value;
				// After a successful call, IsHomonymyPoints reads true because this sets the
				// native flag.
				UGProjectionImageNative.UGC__UGProjectionImage_SetHasHomonymyPoint(m_pUGProjectionImage, 1);
			}
			else
			{
				// 抛出异常。
				throw new System.ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
			}
		}

		/// <summary>
		/// 设置裁剪模式
		/// </summary>
		public unsafe void SetClipMode(ClippingType mode)
		{
			UGC.UGProjectionImage* pUGProjectionImage = this.m_pUGProjectionImage;
			if (null == pUGProjectionImage)
			{
				// 抛出异常。
				throw new System.ObjectDisposedException("Projector", RS.GetString(RS.HasDisposed));
			}

			// The cast is by numeric value, so ClippingType members must line up with the native
			// keep types.
			UGProjectionImageNative.UGC__UGProjectionImage_SetClipMode(pUGProjectionImage, (UGC.UGKeepType)mode);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Native cleanup is left to DisposeHandle. The public Dispose also suppresses
				// finalization.
				this.DisposeHandle();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
