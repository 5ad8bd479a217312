/*
 * Keeps BMP import options in a native parameter block, reached through the inherited
 * m_pUGImportParams pointer, and exposes them as managed properties. Each accessor first checks
 * that pointer for null and throws ObjectDisposedException if it is null. It then reads or writes
 * one or two native fields, converting between managed bools or enums and native codes. Reset
 * copies another BMP setting's native block into this one and then passes the same source to the
 * base class. MultiBandImportMode is stored as two native flags, composition and split, and modes
 * other than Composite are accepted only when HasFMELicense returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using UGC;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>${ConversionPG.ImportSettingBMP.ImportSettingBMP_D}</para>
    /// </summary>
    public partial class ImportSettingBMP : ImportSetting
    {
        /// <summary>
        /// Copies the BMP-specific native fields from importSettingBMP into this instance, then
        /// calls base.Reset with the same source. Neither pointer is checked here, so both
        /// instances must still hold a live native block.
        /// </summary>
        internal unsafe void Reset(ImportSettingBMP importSettingBMP)
        {
            // The casts assume both blocks were created as BMP parameter blocks, because
            // m_pUGImportParams is typed only as the general parameter type.
            CopyUGBmpImportParams((UGBmpImportParams*)this.m_pUGImportParams,
                (UGBmpImportParams*)importSettingBMP.m_pUGImportParams);

            base.Reset(importSettingBMP);
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingBMP.ImportingAsGrid_D}</para>
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingBMP", RS.GetString(RS.HasDisposed));
                }

                // Only AsGrid reads as true. AsDataset, or any other native mode code, reads as
                // false.
                return ((UGImportParams.ImportMode)UGImportParams.GetImportMode(pUGImportParams) == UGImportParams.ImportMode.AsGrid) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingBMP", RS.GetString(RS.HasDisposed));
                }
                // false writes AsDataset and true writes AsGrid. Setting false therefore replaces
                // whatever mode was stored, not just AsGrid.
                UGImportParams.ImportMode importMode = UGImportParams.ImportMode.AsDataset;
                importMode = value ? UGImportParams.ImportMode.AsGrid : importMode;

                UGImportParams.SetImportMode(pUGImportParams, (int)importMode);
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingBMP.IsPyramidBuilt_D}</para>
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingBMP", RS.GetString(RS.HasDisposed));
                }
                // The same block is read through the raster parameter view. The flag is a byte in
                // which 0 means false and any nonzero value, such as 1 or 255, means true.
                byte isPyramidBuilt = UGRasterImportParams.GetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams);
                return (isPyramidBuilt == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingBMP", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams.SetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// <para>${ConversionPG.ImportSettingBMP.MultiBandImportMode_D}</para>
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingBMP", RS.GetString(RS.HasDisposed));
                }

                MultiBandImportMode multiBandImportNodel;
                // The composition flag is checked first and takes precedence: if it is nonzero,
                // the mode is Composite whatever the split flag holds.
                if (UGRasterImportParams.IsComposition((UGRasterImportParams*)pUGImportParams) == 0)
                {
                    // The split byte is folded to 0 or 1 and cast straight to the enum. For the
                    // setter's SingleBand (split 0) and MultiBand (split 1) to read back
                    // unchanged, those members must have the values 0 and 1.
                    int splitStyle = UGRasterImportParams.GetIsSplit((UGRasterImportParams*)m_pUGImportParams) == 0 ? 0 : 1;
                    multiBandImportNodel = (MultiBandImportMode)splitStyle;
                }
                else
                {
                    multiBandImportNodel = MultiBandImportMode.Composite;
                }
                return multiBandImportNodel;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingBMP", RS.GetString(RS.HasDisposed));
                }

                // Without the license only Composite passes. SingleBand or MultiBand throws here
                // before either native flag is touched, so the stored mode stays as it was.
                if (value != MultiBandImportMode.Composite && !HasFMELicense())
                {
                    throw new ArgumentException("ImportSettingBMP", RS.GetString(RS.OnlySupportCOMPOSITEByNotHasFME));
                }

                switch (value) 
                {
                    // SingleBand and MultiBand both clear composition, because otherwise the
                    // getter would report Composite. They differ only in the split byte.
                    case MultiBandImportMode.SingleBand:
                        {
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)this.m_pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)this.m_pUGImportParams, (byte)0);
                        }
                        break;
                    case MultiBandImportMode.MultiBand:
                        {
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)this.m_pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)this.m_pUGImportParams, (byte)1);
                        }
                        break;
                    // Composite also clears split, so this setter never leaves both flags set.
                    case MultiBandImportMode.Composite:
                        {
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)this.m_pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)this.m_pUGImportParams, (byte)1);
                        }
                        break;
                    // An undefined value is not Composite, so it reaches this branch only when the
                    // license check passes. It then leaves both flags unchanged.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingBMP.IgnoreMode_D}</para>
        /// </summary>
        public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }

                IgnoreMode m;
                // Native IgnoreValue1 maps to IgnoreSignal and IgnoreBorderValue maps to
                // IgnoreBorder. NotIgnore and any other native code fall through to IgnoreNone.
                UGRasterImportParams.IgnoreMode ignoreMode = UGRasterImportParams.GetIgnoreStyle((UGRasterImportParams*)pUGImportParams);
                if (ignoreMode == UGRasterImportParams.IgnoreMode.IgnoreValue1)
                {
                    m = IgnoreMode.IgnoreSignal;
                }
                else if (ignoreMode == UGRasterImportParams.IgnoreMode.IgnoreBorderValue)
                {
                    m = IgnoreMode.IgnoreBorder;
                }
                else
                {
                    m = IgnoreMode.IgnoreNone;
                }

                return m;
            }
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGRasterImportParams* pUGRasterImportParams = (UGRasterImportParams*)pUGImportParams;
                // This is the inverse of the getter. An undefined value such as (IgnoreMode)7
                // throws InvalidEnumArgumentException carrying 7 and leaves the stored style
                // unchanged.
                switch (value)
                {
                    case IgnoreMode.IgnoreNone:
                        UGRasterImportParams.SetIgnoreStyle(pUGRasterImportParams, UGRasterImportParams.IgnoreMode.NotIgnore);
                        break;
                    case IgnoreMode.IgnoreSignal:
                        UGRasterImportParams.SetIgnoreStyle(pUGRasterImportParams, UGRasterImportParams.IgnoreMode.IgnoreValue1);
                        break;
                    case IgnoreMode.IgnoreBorder:
                        UGRasterImportParams.SetIgnoreStyle(pUGRasterImportParams, UGRasterImportParams.IgnoreMode.IgnoreBorderValue);
                        break;
                    default:
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(IgnoreMode));
                }
            }
        }
    }
}
