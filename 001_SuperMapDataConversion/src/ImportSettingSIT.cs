/*
 * Exposes three options for importing SIT data as properties over the native parameter block at
 * m_pUGImportParams: the ignored-value mode, whether to import as a grid, and how multi-band data
 * is laid out. Each accessor throws ObjectDisposedException when the pointer is zero. The
 * multi-band option is stored as two native fields, an RGB flag and a dataset mode. The setter
 * always writes both fields together, and the getter decodes them with the RGB flag taking
 * priority. Reset copies another SIT setting's native block before the base reset runs.
 */
using System;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入SIT数据的设置类。
	/// </summary>
	public partial class ImportSettingSIT : ImportSetting
	{
        /// <summary>
        /// Copies the SIT-specific native parameters from importSettingSIT over this object's
        /// block, then calls base.Reset for ImportSetting's own state. Both pointers are used
        /// without a zero check, so both objects must still hold native blocks.
        /// </summary>
        internal unsafe void Reset(ImportSettingSIT importSettingSIT)
        {
            //重置新属性，因为Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类

            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            IntPtr pSource = (IntPtr)importSettingSIT.m_pUGImportParams;
            UGCImportSettingSITNative.UGC_CopyImportSettingSIT(pDestination, pSource);
            base.Reset(importSettingSIT);

        }
	    /// <summary>
        /// 获取或设置导入后栅格数据集中忽略的值类型。
	    /// </summary>
        public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                IgnoreMode ignoreMode;
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                var nativeIgnoreMode = UGCImportSettingSITNative.UGC_GetUGCRasterImportParams_IgnoreMode(t);
                // IgnoreSignal and IgnoreBorder map back directly; IgnoreNone and any unknown
                // native code both read as IgnoreNone.
                switch (nativeIgnoreMode)
                {
                    case (int)UGCImportParams.IgnoreMode.IgnoreSignal:
                        ignoreMode = IgnoreMode.IgnoreSignal;
                        break;
                    case (int)UGCImportParams.IgnoreMode.IgnoreBorder:
                        ignoreMode = IgnoreMode.IgnoreBorder;
                        break;
                    default:
                        ignoreMode = IgnoreMode.IgnoreNone;
                        break;
                }
                return ignoreMode;
            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                IntPtr pSetting = t;//引擎接口需要的是它父类的指针
                // Values other than the three handled members throw InvalidEnumArgumentException
                // and leave the native mode unchanged.
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        UGCImportSettingSITNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreNone);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGCImportSettingSITNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreSignal);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGCImportSettingSITNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreBorder);
                        break;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }

        /// <summary>
        /// 设置或获取是否将数据作为栅格数据导入。
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            get
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // Only mode G reads as true; any other stored mode reads as false.
                return UGCImportParamsNative.UGC_GetUGCImportParamsImportMode(t) == (int)UGCImportParams.ImportMode.G;
            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // false always writes mode D, so the mode held before true was set is not
                // restored.
                UGCImportParams.ImportMode iModel = UGCImportParams.ImportMode.D;
                if (value)
                {
                    iModel = UGCImportParams.ImportMode.G;
                }
                UGCImportParamsNative.UGC_SetUGCImportParamsImportMode(t, (int)(iModel));
            }
        }

        /// <summary>
        /// 获取或设置多通道数据的导入方式。
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }
                // Both native flags are collapsed to 0 or 1 before deciding, so any nonzero value
                // counts as set.
                byte isRGB = (UGCImportSettingSITNative.UGC_GetUGCTifImportParams_isTifToRGB(t) == 0) ? (byte)0 : (byte)1;
                byte isMultiBand = (UGCImportSettingSITNative.UGC_GetUGCTifImportParams_modeTifToDataset(m_pUGImportParams) == 0) ? (byte)0 : (byte)1;
                // RGB is checked first: with it set, the result is Composite even if the dataset
                // mode is also nonzero. Otherwise dataset mode 0 gives SingleBand and 1 gives
                // MultiBand.
                if (isRGB != 0)
                {
                    return MultiBandImportMode.Composite;
                }
                return (isMultiBand == 0) ? MultiBandImportMode.SingleBand : MultiBandImportMode.MultiBand;

            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("importSettingTIF", RS.GetString(RS.HasDisposed));
                }                
                IntPtr pSetting = t;//引擎接口需要的是它父类的指针
                // No license check is made here. Each handled case writes both fields: RGB 0 and
                // mode 0 for SingleBand, RGB 0 and mode 1 for MultiBand, and mode 0 with RGB 1 for
                // Composite. Any other value throws InvalidEnumArgumentException.
                switch (value)
                {
                    case MultiBandImportMode.SingleBand:
                        UGCImportSettingSITNative.UGC_SetUGCTifImportParams_isTifToRGB(pSetting, 0);
                        UGCImportSettingSITNative.UGC_SetUGCTifImportParams_modeTifToDataset(pSetting, 0);
                        break;
                    case MultiBandImportMode.MultiBand:
                        UGCImportSettingSITNative.UGC_SetUGCTifImportParams_isTifToRGB(pSetting, 0);
                        UGCImportSettingSITNative.UGC_SetUGCTifImportParams_modeTifToDataset(pSetting, 1);
                        break;
                    case MultiBandImportMode.Composite:
                        UGCImportSettingSITNative.UGC_SetUGCTifImportParams_modeTifToDataset(pSetting, 0);
                        UGCImportSettingSITNative.UGC_SetUGCTifImportParams_isTifToRGB(pSetting, 1);
                        break;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(MultiBandImportMode));
                }
            }
        }
	}
}
