/*
 * Holds PNG import options in a native parameter block behind the inherited m_pUGImportParams
 * pointer and exposes them as managed properties. Each accessor checks the pointer for null and
 * throws before any native call. It then maps between managed bools or enums and native mode
 * codes, flag bytes and ignore styles. Reset copies another PNG setting's native fields and then
 * gives the same source to the base class. MultiBandImportMode is stored as composition and split
 * flags. Setting a mode other than Composite requires HasFMELicense to return true.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using UGC;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>${ConversionPG.ImportSettingPNG.ImportSettingPNG_D}</para>
    /// </summary>
    public partial class ImportSettingPNG : ImportSetting
    {
        /// <summary>
        /// The casts assume both blocks were created as PNG parameter blocks. Neither pointer is
        /// checked, so both settings must be live. base.Reset receives the same source after the
        /// format fields are copied.
        /// </summary>
        internal unsafe void Reset(ImportSettingPNG importSettingPNG)
        {
            CopyUGPngImportParams((UGPngImportParams*)this.m_pUGImportParams, 
                (UGPngImportParams*)importSettingPNG.m_pUGImportParams);

            base.Reset(importSettingPNG);
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingPNG.ImportingAsGrid_D}</para>
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingPNG", RS.GetString(RS.HasDisposed));
                }

                // AsGrid reads as true. AsDataset or any other stored code reads as false.
                return ((UGImportParams.ImportMode)UGImportParams.GetImportMode(pUGImportParams) == UGImportParams.ImportMode.AsGrid) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingPNG", RS.GetString(RS.HasDisposed));
                }
                // true writes AsGrid and false writes AsDataset, so assigning false overwrites any
                // stored mode, not only AsGrid.
                UGImportParams.ImportMode importMode = UGImportParams.ImportMode.AsDataset;
                importMode = value ? UGImportParams.ImportMode.AsGrid : importMode;

                UGImportParams.SetImportMode(pUGImportParams, (int)importMode);
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingPNG.IsPyramidBuilt_D}</para>
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingPNG", RS.GetString(RS.HasDisposed));
                }
                // The raster view of the block holds the flag as a byte. 0 means false and
                // anything else, for example 1 or 200, means true.
                byte isPyramidBuilt = UGRasterImportParams.GetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams);
                return (isPyramidBuilt == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingPNG", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams.SetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// <para>${ConversionPG.ImportSettingPNG.MultiBandImportMode_D}</para>
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ArgumentException("ImportSettingPNG", RS.GetString(RS.HasDisposed));
                }

                MultiBandImportMode multiBandImportNodel;
                // Composition takes precedence. When its byte is nonzero the result is Composite,
                // whatever split holds.
                if (UGRasterImportParams.IsComposition((UGRasterImportParams*)pUGImportParams) == 0)
                {
                    // The split byte becomes 0 or 1 and is cast to the enum. SingleBand and
                    // MultiBand must have those values for the setter's choices to read back
                    // unchanged.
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
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ArgumentException("ImportSettingPNG", RS.GetString(RS.HasDisposed));
                }

                // Without the license, SingleBand, MultiBand and any undefined value throw here,
                // before either flag changes. Composite is always accepted.
                if (value != MultiBandImportMode.Composite && !HasFMELicense())
                {
                    throw new ArgumentException("ImportSettingPNG", RS.GetString(RS.OnlySupportCOMPOSITEByNotHasFME));
                }

                switch (value) 
                {
                    // Both non-composite modes clear composition, because the getter checks that
                    // flag first. They differ only in the split byte, 0 for SingleBand and 1 for
                    // MultiBand.
                    case MultiBandImportMode.SingleBand:
                        {
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)m_pUGImportParams, (byte)0);
                        }
                        break;
                    case MultiBandImportMode.MultiBand:
                        {
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)m_pUGImportParams, (byte)1);
                        }
                        break;
                    // Clearing split here means this setter never leaves both flags set at once.
                    case MultiBandImportMode.Composite:
                        {
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)m_pUGImportParams, (byte)1);
                        }
                        break;
                    // An undefined value gets this far only when the license check passes, and it
                    // then changes neither flag.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingPNG.IgnoreMode_D}</para>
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
                // IgnoreValue1 maps to IgnoreSignal and IgnoreBorderValue maps to IgnoreBorder.
                // NotIgnore and any other native code give IgnoreNone.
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
                // Each defined managed mode writes one native style. An undefined value such as
                // (IgnoreMode)9 throws InvalidEnumArgumentException with 9, and the stored style
                // is left unchanged.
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
