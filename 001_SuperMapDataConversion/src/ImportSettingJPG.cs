/*
 * Exposes the options for importing JPG data as properties that read and write a native
 * import-parameter block, reached through the m_pUGImportParams pointer. Each accessor first
 * converts that pointer and throws ObjectDisposedException when it is zero, so the properties work
 * only while the native block is held. Boolean options go to native code as the bytes 1 and 0 and
 * come back as zero or nonzero. The enum options are translated case by case between the managed
 * enums and the native integer codes. Reset copies a whole native block from another JPG setting
 * before the base class resets its share.
 */
using System;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入JPG数据的设置类。
	/// </summary>
	public partial class ImportSettingJPG : ImportSetting
	{
        /// <summary>
        /// Makes this object a copy of importSettingJPG: the native call copies the JPG-specific
        /// parameters from the source block into this one, then base.Reset handles the state
        /// ImportSetting keeps. Neither pointer is tested for zero here, so both objects must still
        /// hold their native blocks when this is called.
        /// </summary>
        internal unsafe void Reset(ImportSettingJPG importSettingJPG)
        {
            //重置新属性，因为Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类

            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            IntPtr pSource = (IntPtr)importSettingJPG.m_pUGImportParams;
            UGCImportSettingJPGNative.UGC_CopyImportSettingJPG(pDestination, pSource);
            // Runs after the native copy, so if base.Reset also writes into the same native block,
            // its values are the ones that remain.
            base.Reset(importSettingJPG);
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
	                throw new ObjectDisposedException("ImportSettingJPG", RS.GetString(RS.HasDisposed));
	            }
                // Only mode G reads as true; D and every other stored mode read as false.
                return UGCImportParamsNative.UGC_GetUGCImportParamsImportMode(t) == (int)UGCImportParams.ImportMode.G;
	        }
            set
	        {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingJPG", RS.GetString(RS.HasDisposed));
                }
                // false always writes mode D, whatever mode was stored before, so switching to
                // true and then back to false ends on D rather than on the earlier mode.
                UGCImportParams.ImportMode iModel = UGCImportParams.ImportMode.D;
                if (value)
                {
                    iModel = UGCImportParams.ImportMode.G;
                }
                UGCImportParamsNative.UGC_SetUGCImportParamsImportMode(t, (int)(iModel));
	        }
	    }

        /// <summary>
        /// 设置或获取导入时是否同时生成金字塔。
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            get
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingJPG", RS.GetString(RS.HasDisposed));
                }
                // Collapses any nonzero native value to 1, so a stored 2 reads back as true, the
                // same as 1.
                byte isPyramid = (UGCImportSettingJPGNative.UGC_GetUGCRasterImportParams_isBuiltPyramid(t) == 0) ? (byte)0 : (byte)1;
                return (isPyramid != 0);
            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingJPG", RS.GetString(RS.HasDisposed));
                }
                UGCImportSettingJPGNative.UGC_SetUGCRasterImportParams_isBuiltPyramid(t, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 获取或设置多通道数据的导入方式。
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                MultiBandImportMode multiBandImportMode;
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingJPG", RS.GetString(RS.HasDisposed));
                }
                // The RGB flag is checked first and wins: when it is nonzero the result is
                // Composite whatever the dataset mode holds, and only when it is zero does the
                // dataset mode decide, with 0 giving SingleBand and any other value MultiBand.
                if (UGCImportSettingJPGNative.UGC_GetUGCJpgImportParams_isJpgToRGB(t) == 0)
                {
                    multiBandImportMode = (UGCImportSettingJPGNative.UGC_GetUGCJpgImportParams_modeJpgToDataset(m_pUGImportParams) == 0) ? MultiBandImportMode.SingleBand : MultiBandImportMode.MultiBand;
                }
                else
                {
                    multiBandImportMode = MultiBandImportMode.Composite;
                }
                return multiBandImportMode;
            }
            set
            {
                if ((IntPtr)m_pUGImportParams == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingJPG", RS.GetString(RS.HasDisposed));
                }
                // Unless HasFMELicense returns true, only Composite is accepted, and SingleBand or
                // MultiBand throw ArgumentException before any native field is touched.
                if (value != MultiBandImportMode.Composite && !HasFMELicense())
                {
                    throw new ArgumentException("ImportSettingJPG", RS.GetString(RS.OnlySupportCOMPOSITEByNotHasFME));
                }
                // Each case writes both native fields, so the stored pair matches what the getter
                // decodes: SingleBand is RGB 0 with mode 0, MultiBand is RGB 0 with mode 1, and
                // Composite is mode 0 with RGB 1.
                switch (value)
                {
                    case MultiBandImportMode.SingleBand:
                        UGCImportSettingJPGNative.UGC_SetUGCJpgImportParams_isJpgToRGB(m_pUGImportParams, 0);
                        UGCImportSettingJPGNative.UGC_SetUGCJpgImportParams_modeJpgToDataset(m_pUGImportParams, 0);
                        break;
                    case MultiBandImportMode.MultiBand:
                        UGCImportSettingJPGNative.UGC_SetUGCJpgImportParams_isJpgToRGB(m_pUGImportParams, 0);
                        UGCImportSettingJPGNative.UGC_SetUGCJpgImportParams_modeJpgToDataset(m_pUGImportParams, 1);
                        break;
                    case MultiBandImportMode.Composite:
                        UGCImportSettingJPGNative.UGC_SetUGCJpgImportParams_modeJpgToDataset(m_pUGImportParams, 0);
                        UGCImportSettingJPGNative.UGC_SetUGCJpgImportParams_isJpgToRGB(m_pUGImportParams, 1);
                        break;
                }
            }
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
                var nativeIgnoreMode = UGCImportSettingJPGNative.UGC_GetUGCRasterImportParams_IgnoreMode(t);
                // Native codes other than IgnoreSignal and IgnoreBorder fall to the default and
                // read as IgnoreNone, and this includes IgnoreNone itself and any unknown code.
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
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        UGCImportSettingJPGNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreNone);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGCImportSettingJPGNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreSignal);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGCImportSettingJPGNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreBorder);
                        break;
                    default:
                        // A value outside the three handled members, such as an integer cast to
                        // IgnoreMode, throws InvalidEnumArgumentException without writing to the
                        // native block.
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }
	}
}
