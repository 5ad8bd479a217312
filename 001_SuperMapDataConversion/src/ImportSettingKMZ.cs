/*
 * Exposes the options for importing KMZ data through properties that read and write the native
 * parameter block at m_pUGImportParams. Each accessor throws ObjectDisposedException when that
 * pointer is zero. Boolean flags are sent as the bytes 1 or 0 and read back as zero or nonzero.
 * Reset copies another KMZ setting's native values and then runs the base reset.
 */
using System;

namespace SuperMap.Data.Conversion
{
	/// <summary>
	/// 导入KMZ数据的设置类。
	/// </summary>
	public partial class ImportSettingKMZ : ImportSetting
	{
        /// <summary>
        /// Writes mode C into the native block. Because ImportingAsCAD reads C as true, the setting
        /// imports as CAD after this call until the property is set again.
        /// </summary>
        private unsafe void SetDefaultValue()
        {
            UGCImportSettingKMZNative.UGC_SetUGCImportParamsImportMode(m_pUGImportParams, (int)UGCImportParams.ImportMode.C);
        }

        /// <summary>
        /// Copies the KMZ-specific native parameters from importSettingKMZ over this object's block
        /// and then calls base.Reset for the state ImportSetting keeps. Neither pointer is checked,
        /// so both objects must still hold native blocks.
        /// </summary>
        internal unsafe void Reset(ImportSettingKMZ importSettingKMZ)
        {
            //重置新属性
            //Reset(ImportSetting)中调用的是ImportSetting的方法，重置派生类的属性应该重写该方法，具体情况下见导出类
            IntPtr pSource = (IntPtr)importSettingKMZ.m_pUGImportParams;
            IntPtr pDestination = (IntPtr)m_pUGImportParams;
            UGCImportSettingKMZNative.UGC_CopyImportSettingKMZ(pDestination, pSource);
            base.Reset(importSettingKMZ);
        }

        /// <summary>
        /// Forwards to the base with nothing added, so the handle is cleared just as ImportSetting
        /// clears it.
        /// </summary>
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
                    throw new ObjectDisposedException("ImportSettingKMZ", RS.GetString(RS.HasDisposed));
                }
                // Compares the stored mode with C only, so V or any other mode gives false.
                return (UGCImportSettingKMLNative.UGC_GetUGCImportParamsImportMode(p) == (int)UGCImportParams.ImportMode.C);
            }
            set
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingKMZ", RS.GetString(RS.HasDisposed));
                }
                // Maps true to C and false to V, and any earlier mode is overwritten either way.
                UGCImportParams.ImportMode mode = value ? UGCImportParams.ImportMode.C : UGCImportParams.ImportMode.V;
                UGCImportSettingKMLNative.UGC_SetUGCImportParamsImportMode(p, (int)mode);
            }
        }
        /// <summary>
        /// 设置或获取在导入数据时，是否导入KLM文件中不可见的对象。true为忽略；false为不忽略。
        /// </summary>
        public unsafe bool UnvisibleObjectIgnored
        {
            get
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingKMZ", RS.GetString(RS.HasDisposed));
                }
                // Returns true when the native flag is nonzero.
                return UGCImportSettingKMZNative.UGC_isUnVisibleObjIgnored_UGCKMZImportParams(p) != 0;
            }
            set
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingKMZ", RS.GetString(RS.HasDisposed));
                }
                // Writes 1 for true and 0 for false, matching the getter, so a value that is set
                // reads back unchanged.
                byte isIgnore = value ? (byte)1 : (byte)0;
                UGCImportSettingKMZNative.UGC_setUnVisibleObjIgnored_UGCKMZImportParams(p, isIgnore);
            }
        }

        /// <summary>
        /// 设置或获取是否导入空的数据集
        /// </summary>
        public unsafe bool IsImportEmptyDataset
        {
            get
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingKMZ", RS.GetString(RS.HasDisposed));
                }
                // Normalises the native value so that every nonzero value, not just 1, reads as
                // true.
                byte importEmptyDataset = UGCImportSettingKMZNative.UGC_isEmptyDataset(p) == 0 ? (byte)0 : (byte)1;
                return importEmptyDataset != 0;
            }
            set
            {
                IntPtr p = (IntPtr)m_pUGImportParams;
                if (p == IntPtr.Zero)
                {
                    throw new ObjectDisposedException("ImportSettingKMZ", RS.GetString(RS.HasDisposed));
                }
                // Writes 1 for true and 0 for false.
                UGCImportSettingKMZNative.UGC_setEmptyDataset(p, value ? (byte)1 : (byte)0);
            }
        }
	}
}
