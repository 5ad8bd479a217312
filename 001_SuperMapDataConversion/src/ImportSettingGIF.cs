/*
 * Keeps GIF import options in a native parameter block behind the inherited m_pUGImportParams
 * pointer and exposes them as managed properties. Each accessor treats a null pointer as a
 * released block and throws ObjectDisposedException before touching native memory. The grid flag
 * is kept in the general import mode, while the pyramid flag and ignore style are read through the
 * raster parameter view of the same block. Reset copies another GIF setting's native fields into
 * this one and then hands the same source to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using UGC;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>${ConversionPG.ImportSettingGIF.ImportSettingGIF_D}</para>
    /// </summary>
    public partial class ImportSettingGIF : ImportSetting
    {
        /// <summary>
        /// Copies the GIF-specific native fields first and then calls base.Reset with the same
        /// source. Neither pointer is checked here, so both instances must still hold a live native
        /// block.
        /// </summary>
        internal unsafe void Reset(ImportSettingGIF importSettingGIF)
        {
            // Both casts assume the blocks were created as GIF parameter blocks.
            CopyUGGifImportParams((UGGifImportParams*)this.m_pUGImportParams,
                (UGGifImportParams*)importSettingGIF.m_pUGImportParams);

            base.Reset(importSettingGIF);
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingGIF.ImportingAsGrid_D}</para>
        /// </summary>
        public unsafe bool ImportingAsGrid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGIF", RS.GetString(RS.HasDisposed));
                }

                // Reads true only for AsGrid. AsDataset and any other native mode code read as
                // false.
                return ((UGImportParams.ImportMode)UGImportParams.GetImportMode(pUGImportParams) == UGImportParams.ImportMode.AsGrid) ? true : false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGIF", RS.GetString(RS.HasDisposed));
                }
                // true stores AsGrid and false stores AsDataset, so a false assignment overwrites
                // any previously stored mode.
                UGImportParams.ImportMode importMode = UGImportParams.ImportMode.AsDataset;
                importMode = value ? UGImportParams.ImportMode.AsGrid : importMode;

                UGImportParams.SetImportMode(pUGImportParams, (int)importMode);
            }
        }

        /// <summary>
        /// <para>${ConversionPG.ImportSettingGIF.IsPyramidBuilt_D}</para>
        /// </summary>
        public unsafe bool IsPyramidBuilt
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGIF", RS.GetString(RS.HasDisposed));
                }
                // 0 maps to false and any nonzero byte maps to true. The setter writes only 0 or
                // 1, so a set value reads back unchanged.
                byte isPyramidBuilt = UGRasterImportParams.GetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams);
                return (isPyramidBuilt == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGImportParams* pUGImportParams = this.m_pUGImportParams;
                if (pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGIF", RS.GetString(RS.HasDisposed));
                }

                UGRasterImportParams.SetIsPyramidBuilt((UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
            }
        }
        
        /// <summary>
        /// <para>${ConversionPG.ImportSettingGIF.IgnoreMode_D}</para>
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
                // Two native styles have managed counterparts. NotIgnore and any unrecognised
                // native code both read as IgnoreNone.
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
                // Each defined managed mode maps to exactly one native style. An undefined value
                // throws InvalidEnumArgumentException with its numeric value, before anything is
                // written.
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
