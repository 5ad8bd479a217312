/*
 * Exposes two options for importing RAW data, pyramid building and the ignored-value mode, as
 * properties over the native parameter block at m_pUGImportParams. Every accessor throws
 * ObjectDisposedException when the pointer is zero. The pyramid flag is stored as the byte 1 or 0.
 * IgnoreMode is translated case by case between the managed enum and the native integer codes.
 * Reset copies another RAW setting's native block before the base reset runs.
 */
using System;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入RAW数据的设置类。
	/// </summary>
	public partial class ImportSettingRAW : ImportSetting
	{
        /// <summary>
        /// Takes over importSettingRAW's settings: the native call copies the RAW-specific
        /// parameters into this block, then base.Reset handles ImportSetting's share. Neither
        /// pointer is tested for zero, so both objects must still hold their native blocks.
        /// </summary>
        internal unsafe void Reset(ImportSettingRAW importSettingRAW)
        {
            //重置新属性，因为Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类

            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            IntPtr pSource = (IntPtr)importSettingRAW.m_pUGImportParams;
            UGCImportSettingRAWNative.UGC_CopyImportSettingRAW(pDestination, pSource);
            base.Reset(importSettingRAW);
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
                    throw new ObjectDisposedException("ImportSettingRAW", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native value collapses to 1, so for example a stored 2 reads as
                // true.
                byte isPyramid = (UGCImportSettingRAWNative.UGC_GetUGCRasterImportParams_isBuiltPyramid(t) == 0) ? (byte)0 : (byte)1;
                return (isPyramid != 0);
            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingRAW", RS.GetString(RS.HasDisposed));
                }
                // Writes 1 for true and 0 for false, which the getter reads back unchanged.
                UGCImportSettingRAWNative.UGC_SetUGCRasterImportParams_isBuiltPyramid(t, value ? (byte)1 : (byte)0);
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
                // Translates native codes back to the enum. IgnoreNone and any code not matched
                // below both come out as IgnoreNone.
                var nativeIgnoreMode = UGCImportSettingRAWNative.UGC_GetUGCRasterImportParams_IgnoreMode(t);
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
                // Each named member maps to its native code. Any other value throws
                // InvalidEnumArgumentException before the native block is written.
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        UGCImportSettingRAWNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreNone);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGCImportSettingRAWNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreSignal);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGCImportSettingRAWNative.UGC_SetUGCRasterImportParams_IgnoreMode(pSetting, (int)UGCImportParams.IgnoreMode.IgnoreBorder);
                        break;
                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }
	}
}
