/*
 * Holds import options for IMG files in a native parameter block behind the inherited
 * m_pUGImportParams pointer. It maps managed bools and enums onto native mode codes and flags.
 * Initialize sets the import mode to AsDataset through the ImportingAsGrid property. Reset copies
 * another IMG setting's native fields and then defers to the base class with the same source.
 * MultiBandImportMode is kept as a composition flag and a split flag, and here all three modes can
 * be set without any license check. Each accessor throws when the native pointer is null.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using UGC;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>${ConversionPG.ImportSettingIMG.ImportSettingIMG_D}</para>
    /// </summary>
    public partial class ImportSettingIMG : ImportSetting
    {
        /// <summary>
        /// Going through the property writes AsDataset into the native block, and it throws if the
        /// block is already null.
        /// </summary>
        private void Initialize()
        {
            ImportingAsGrid = false;
        }

        /// <summary>
        /// The casts assume both native blocks were created as IMG parameter blocks. Neither
        /// pointer is checked, so both settings must be live. The format fields are copied before
        /// base.Reset runs on the same source.
        /// </summary>
        internal unsafe void Reset(ImportSettingIMG importSettingIMG)
        {
            CopyUGErdasImagineImportParams((UGErdasImagineImportParams*)this.m_pUGImportParams,
                (UGErdasImagineImportParams*)importSettingIMG.m_pUGImportParams);

            base.Reset(importSettingIMG);
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingIMG.ImportingAsGrid_D}</para>
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingIMG", RS.GetString(RS.HasDisposed));
                }

                // Only AsGrid reads as true. AsDataset and any other code read as false.
                return ((UGImportParams.ImportMode)UGImportParams.GetImportMode(pUGImportParams) == UGImportParams.ImportMode.AsGrid) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingIMG", RS.GetString(RS.HasDisposed));
                }
                // false stores AsDataset and true stores AsGrid, so assigning false replaces any
                // other stored mode.
                UGImportParams.ImportMode importMode = UGImportParams.ImportMode.AsDataset;
                importMode = value ? UGImportParams.ImportMode.AsGrid : importMode;

                UGImportParams.SetImportMode(pUGImportParams, (int)importMode);
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingIMG.IsPyramidBuilt_D}</para>
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingIMG", RS.GetString(RS.HasDisposed));
                }
                // The flag is a byte read through the raster view: 0 is false and any nonzero
                // value is true. The setter writes only 0 or 1.
                byte isPyramidBuilt = UGRasterImportParams.GetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams);
                return (isPyramidBuilt == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ArgumentException("ImportSettingIMG", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams.SetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// <para>${ConversionPG.ImportSettingIMG.MultiBandImportMode_D}</para>
        /// </summary>
        public unsafe MultiBandImportMode MultiBandImportMode
        {
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingIMG", RS.GetString(RS.HasDisposed));
                }

                MultiBandImportMode multiBandImportNodel;
                // Composition is tested first. If it is nonzero the result is Composite, and the
                // split flag is ignored.
                if (UGRasterImportParams.IsComposition((UGRasterImportParams*)pUGImportParams) == 0)
                {
                    // The split byte is reduced to 0 or 1 and cast to the enum. SingleBand and
                    // MultiBand must therefore be 0 and 1 for a value set below to read back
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
                    throw new ObjectDisposedException("ImportSettingIMG", RS.GetString(RS.HasDisposed));
                }
                // There is no license check here, so SingleBand and MultiBand are accepted as
                // readily as Composite. The local pointer and the field hold the same address, so
                // the mixed use writes to one block.
                switch (value) 
                {
                    // Both non-composite modes clear composition first, because a set composition
                    // flag would make the getter report Composite whatever split holds.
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
                    // Split is cleared as well, so after this case only the composition flag is
                    // set.
                    case MultiBandImportMode.Composite:
                        {
                            UGRasterImportParams.SetIsSplit((UGRasterImportParams*)pUGImportParams, (byte)0);
                            UGRasterImportParams.SetIsComposition((UGRasterImportParams*)m_pUGImportParams, (byte)1);
                        }
                        break;
                    // An undefined value reaches this branch and leaves both flags unchanged,
                    // without throwing.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingIMG.IgnoreMode_D}</para>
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
                // IgnoreValue1 reads as IgnoreSignal and IgnoreBorderValue reads as IgnoreBorder.
                // NotIgnore or any unrecognised code reads as IgnoreNone.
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
                // This is the reverse of the getter. An undefined value throws
                // InvalidEnumArgumentException with its number, and nothing is written.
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
