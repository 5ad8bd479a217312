/*
 * Holds the TEMS clutter import options. The one option here, pyramid building, is read and
 * written in the native parameter block at m_pUGImportParams, and Reset copies that block from
 * another clutter setting before the base reset.
 */
using System;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入TEMS（Third Generation Electronic Map System）地物地貌图数据的设置类。
	/// </summary>
	public partial class ImportSettingTEMSClutter : ImportSetting
	{
        /// <summary>
        /// Empty: this class sets no defaults of its own.
        /// </summary>
        private void SetDefaultValue()
        {
        }

        internal unsafe void Reset(ImportSettingTEMSClutter importSettingTEMSClutter)
        {
            //重置新属性，因为Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类
            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            IntPtr pSource = (IntPtr)importSettingTEMSClutter.m_pUGImportParams;
            // Both pointers are used without a zero check, so both objects must still hold native
            // blocks. The copy runs before base.Reset.
            UGCImportSettingTEMSClutterNative.UGC_CopyImportSettingTEMSClutter(pDestination, pSource);
            base.Reset(importSettingTEMSClutter);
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
                    throw new ObjectDisposedException("ImportSettingTEMSClutter", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native value collapses to 1, so it reads as true.
                byte isPyramid = (UGCImportSettingTEMSBuildingVectorNative.UGC_GetUGCRasterImportParams_isBuiltPyramid(t) == 0) ? (byte)0 : (byte)1;
                return (isPyramid != 0);
            }
            set
            {
                IntPtr t = (IntPtr)m_pUGImportParams;
                if (t == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingTEMSClutter", RS.GetString(RS.HasDisposed));
                }
                UGCImportSettingTEMSBuildingVectorNative.UGC_SetUGCRasterImportParams_isBuiltPyramid(t, value ? (byte)1 : (byte)0);
            }
        }
	}
}
