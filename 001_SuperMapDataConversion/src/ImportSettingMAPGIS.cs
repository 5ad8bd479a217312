/*
 * Exposes whether MAPGIS data imports as CAD, stored as a mode in the native parameter block at
 * m_pUGImportParams. Reset copies that block from another MAPGIS setting before the base reset.
 */
using System;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入MAPGIS数据的设置类。
	/// </summary>
	public partial class ImportSettingMAPGIS : ImportSetting
	{
        /// <summary>
        /// Stores mode C, which ImportingAsCAD reads as true.
        /// </summary>
        private unsafe void SetDefaultValue()
        {
            UGCImportSettingMAPGISNative.UGC_SetUGCImportParamsImportMode(m_pUGImportParams, (int)UGCImportParams.ImportMode.C);
        }

        /// <summary>
        /// Copies the native MAPGIS parameters from the source first and then calls base.Reset.
        /// Both pointers are used unchecked, so both objects must still hold their native blocks.
        /// </summary>
        internal unsafe void Reset(ImportSettingMAPGIS importSettingMAPGIS)
        {
            //重置新属性
            //Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类
            IntPtr pSource = (IntPtr)importSettingMAPGIS.m_pUGImportParams;
            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            UGCImportSettingMAPGISNative.UGC_CopyImportSettingMAPGIS(pDestination, pSource);
            base.Reset(importSettingMAPGIS);
        }

        internal override void ClearHandle()
        {
            base.ClearHandle();
        }

        /// <summary>
        /// 设置或获取是否将数据作为CAD数据导入。
        /// </summary>
        public unsafe bool ImportingAsCAD
        {
            get
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingMAPGIS", RS.GetString(RS.HasDisposed));
                }
                // Only mode C gives true; V and any other mode give false.
                return (UGCImportSettingMAPGISNative.UGC_GetUGCImportParamsImportMode(p) == (int)UGCImportParams.ImportMode.C);
            }
            set
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingMAPGIS", RS.GetString(RS.HasDisposed));
                }
                // true writes C and false writes V.
                UGCImportParams.ImportMode mode = value ? UGCImportParams.ImportMode.C : UGCImportParams.ImportMode.V;
                UGCImportSettingMAPGISNative.UGC_SetUGCImportParamsImportMode(p, (int)mode);
            }
        }
	}
}
