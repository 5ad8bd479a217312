/*
 * Maps GRIB raster import options onto a native params block held by ImportSetting. The same
 * pointer is treated as UGImportParams for the import mode and as UGRasterImportParams for the
 * raster options. Each accessor translates managed bools and enums to and from native flags and
 * enum values, and no managed copy is kept. Each accessor throws ObjectDisposedException when the
 * pointer is null. Reset copies the GRIB-specific native fields before the shared ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace SuperMap.Data.Conversion
{    // ImportSettingGRIB
	/// <summary>  
	/// <para>GRIB 栅格数据集导入设置信息类，主要用于获取 GRIB 栅格数据集导入的设置信息。该类不能创建新对象，只能通过 ImporterGRIB.GetImportSetting 方法获取已有对象。</para>  
	/// </summary>  
	/// <seealso cref="ImporterGRIB"/>  
	/// <seealso cref="ImportSetting"/>  
	
	public partial class ImportSettingGRIB : ImportSetting
	{
		
		#region 方法
		
		internal unsafe void Reset(ImportSettingGRIB importSettingGRIB)
		{
			// Neither pointer is checked here, so the source setting must be live.
			Module1.dtp((UGC.UGGRIBImportParams*)m_pUGImportParams, (UGC.UGGRIBImportParams*)importSettingGRIB.m_pUGImportParams);
			base.Reset(importSettingGRIB);
		}
		#endregion
		
		#region 属性
		
		/// <summary>  
		/// <para>返回或设置是否按照栅格数据集的方式进行导入。</para>  
		/// </summary>  
		public unsafe bool ImportingAsGrid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				// True only when dpr returns 3; every other mode reads false.
				byte isGrid = (((3 == Module1.dpr(ptr))) ? ((byte)1) : ((byte)0));
				return (isGrid != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams.ImportMode mode;
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				// Setting false writes ModeIMG, which replaces whatever mode was stored rather
				// than restoring an earlier one.
				mode = UGC.UGImportParams.ImportMode.ModeIMG;
				UGC.UGImportParams.ImportMode selectedMode;
				if (value) {
					selectedMode = UGC.UGImportParams.ImportMode.ModeGrid;
				} else {
					selectedMode = mode;
				}
				mode = selectedMode;
				Module1.dpq(ptr, (int)mode);
			}
		}
		
		/// <summary>  
		/// <para>返回或设置影像金字塔是否生成。</para>  
		/// </summary>  
		public unsafe bool IsPyramidBuilt
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				
				// Zero reads as false, and any other value as true.
				byte isBuilt = (((0 == Module1.dpk((UGC.UGRasterImportParams*)ptr))) ? ((byte)0) : ((byte)1));
				return (isBuilt != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				
				Module1.dpj((UGC.UGRasterImportParams*)ptr, ((value ? ((byte)1) : ((byte)0))));
			}
		}
		
		/// <summary>  
		/// <para>返回或设置多波段数据的导入方式（单波段、多波段转换成单波段、生成波段合成）。</para>  
		/// </summary>  
		public unsafe MultiBandImportMode MultiBandImportMode
		{
			get
			{
				MultiBandImportMode mode;
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				// dpz is checked first, so a nonzero dpz gives Composite whatever dqb holds. With
				// dpz at 0, a dqb of 1 gives MultiBand and a dqb of 0 gives SingleBand.
				if ((0 == Module1.dpz((UGC.UGRasterImportParams*)ptr)))
				{
					if ((0 != Module1.dqb((UGC.UGRasterImportParams*)m_pUGImportParams)))
					{
						mode = MultiBandImportMode.MultiBand;
					}
					else
					{
						mode = MultiBandImportMode.SingleBand;
					}
				}
				else
				{
					mode = MultiBandImportMode.Composite;
				}
				return mode;
			}
			set
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				UGC.UGRasterImportParams* rasterParams = (UGC.UGRasterImportParams*)ptr;
				// Each case writes both flags, so at most one is set afterwards; for example,
				// Composite clears dqa to 0 and sets dpy to 1. A value outside the three cases
				// matches nothing and leaves both flags as they were, unlike the IgnoreMode
				// setter, which throws.
				switch (value)
				{
					case MultiBandImportMode.SingleBand:
						Module1.dpy(rasterParams, 0);
						Module1.dqa(rasterParams, 0);
						break;
					case MultiBandImportMode.MultiBand:
						Module1.dpy(rasterParams, 0);
						Module1.dqa(rasterParams, 1);
						break;
					case MultiBandImportMode.Composite:
						Module1.dqa(rasterParams, 0);
						Module1.dpy(rasterParams, 1);
						break;
				}
			}
		}
		
		/// <summary>  
		/// <para>返回或设置导入时忽略源栅格图像数据的方式。</para>  
		/// </summary>  
		public unsafe IgnoreMode IgnoreMode
		{
			get
			{
				IgnoreMode mode;
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				UGC.UGRasterImportParams.IgnoreMode nativeMode = Module1.dpo((UGC.UGRasterImportParams*)ptr);
				// IgnoreSignal is tested first, then IgnoreBorder. Any other native value maps to
				// IgnoreNone.
				if ((UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal != nativeMode))
				{
					if ((UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder == nativeMode))
					{
						mode = IgnoreMode.IgnoreBorder;
					}
					else
					{
						mode = IgnoreMode.IgnoreNone;
					}
				}
				else
				{
					mode = IgnoreMode.IgnoreSignal;
				}
				return mode;
			}
			set
			{
				UGC.UGRasterImportParams* ptr;
				UGC.UGImportParams* pImportParams = m_pUGImportParams;
				if (pImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGRIB", RS.GetString(RS.HasDisposed));
				}
				
				// The same block is viewed as raster params; the pointer is not copied.
				ptr = (UGC.UGRasterImportParams*)pImportParams;
				switch (value)
				{
					case IgnoreMode.IgnoreNone:
						Module1.dpn(ptr, UGC.UGRasterImportParams.IgnoreMode.IgnoreNone);
						break;
					case IgnoreMode.IgnoreSignal:
						Module1.dpn(ptr, UGC.UGRasterImportParams.IgnoreMode.IgnoreSignal);
						break;
					case IgnoreMode.IgnoreBorder:
						Module1.dpn(ptr, UGC.UGRasterImportParams.IgnoreMode.IgnoreBorder);
						break;
					// An undefined enum value throws InvalidEnumArgumentException before any
					// native call.
					default:
						throw new InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
				}
			}
		}
		#endregion
	}
}
