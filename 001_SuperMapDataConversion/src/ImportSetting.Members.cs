namespace SuperMap.Data.Conversion
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The members of ImportSetting that its other half and the format settings use: the native
    /// parameter block's life, the source file and its format, the target dataset name. Like the
    /// other parameters, the path and the dataset name live in the native block, so a copy of the
    /// block (Reset) carries them.
    /// </summary>
    public abstract partial class ImportSetting
    {
        // Room for the largest native import parameter block.
        private const ulong ImportParamsSize = 0x400;

        // The format that each setting class imports.
        private static readonly Dictionary<Type, FileType> s_fileTypes = new Dictionary<Type, FileType>
        {
            { typeof(ImportSettingAiBinGrid), FileType.ArcInfoBinGrid },
            { typeof(ImportSettingBIL), FileType.BIL },
            { typeof(ImportSettingBIP), FileType.BIP },
            { typeof(ImportSettingBMP), FileType.BMP },
            { typeof(ImportSettingBSQ), FileType.BSQ },
            { typeof(ImportSettingCSV), FileType.CSV },
            { typeof(ImportSettingCoverage), FileType.COVERAGE },
            { typeof(ImportSettingDBF), FileType.DBF },
            { typeof(ImportSettingDGN), FileType.DGN },
            { typeof(ImportSettingDWG), FileType.DWG },
            { typeof(ImportSettingDXF), FileType.DXF },
            { typeof(ImportSettingE00), FileType.E00 },
            { typeof(ImportSettingECW), FileType.ECW },
            { typeof(ImportSettingENCS57), FileType.ENCS57 },
            { typeof(ImportSettingFileGDBRaster), FileType.FileGDBRaster },
            { typeof(ImportSettingFileGDBVector), FileType.FileGDBVector },
            { typeof(ImportSettingGBDEM), FileType.GBDEM },
            { typeof(ImportSettingGIF), FileType.GIF },
            { typeof(ImportSettingGML), FileType.GML },
            { typeof(ImportSettingGRD), FileType.GRD },
            { typeof(ImportSettingIMG), FileType.IMG },
            { typeof(ImportSettingJP2), FileType.JP2 },
            { typeof(ImportSettingJPG), FileType.JPG },
            { typeof(ImportSettingKML), FileType.KML },
            { typeof(ImportSettingKMZ), FileType.KMZ },
            { typeof(ImportSettingLIDAR), FileType.LIDAR },
            { typeof(ImportSettingMAPGIS), FileType.MAPGIS },
            { typeof(ImportSettingMIF), FileType.MIF },
            { typeof(ImportSettingModel3DS), FileType.Model3DS },
            { typeof(ImportSettingModelDXF), FileType.ModelDXF },
            { typeof(ImportSettingModelFBX), FileType.ModelFBX },
            { typeof(ImportSettingModelFLT), FileType.ModelOpenFlight },
            { typeof(ImportSettingModelOSG), FileType.ModelOSG },
            { typeof(ImportSettingModelX), FileType.ModelX },
            { typeof(ImportSettingMrSID), FileType.MrSID },
            { typeof(ImportSettingPNG), FileType.PNG },
            { typeof(ImportSettingRAW), FileType.RAW },
            { typeof(ImportSettingSCV), FileType.SCV },
            { typeof(ImportSettingSDERaster), FileType.SDERaster },
            { typeof(ImportSettingSDEVector), FileType.SDEVector },
            { typeof(ImportSettingSHP), FileType.SHP },
            { typeof(ImportSettingSIT), FileType.SIT },
            { typeof(ImportSettingTAB), FileType.TAB },
            { typeof(ImportSettingTEMSBuildingVector), FileType.TEMSBuildingVector },
            { typeof(ImportSettingTEMSClutter), FileType.TEMSClutter },
            { typeof(ImportSettingTEMSTextLabels), FileType.TEMSTEXT },
            { typeof(ImportSettingTEMSVector), FileType.TEMSVector },
            { typeof(ImportSettingTIF), FileType.TIF },
            { typeof(ImportSettingUSGSDEM), FileType.USGSDEM },
            { typeof(ImportSettingVCT), FileType.VCT },
            { typeof(ImportSettingWOR), FileType.WOR },
        };

        /// <summary>
        /// Allocates the native parameter block once; the constructors call it before any setter.
        /// </summary>
        internal unsafe void Initialize()
        {
            if (m_pUGImportParams == null)
            {
                m_pUGImportParams = (UGC.UGImportParams*)Module1.@new(ImportParamsSize);
            }
        }

        /// <summary>
        /// Releases the native parameter block and the owned copies; afterwards every member
        /// reports the setting as disposed.
        /// </summary>
        internal virtual unsafe void ClearHandle()
        {
            if (m_datasourceConnectionInfo != null)
            {
                m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                m_datasourceConnectionInfo = null;
            }
            if (m_prjCoordSys != null)
            {
                m_prjCoordSys.ClearObjectsManagedHandle();
                m_prjCoordSys = null;
            }
            m_targetDatasource = null;
            if (m_pUGImportParams != null)
            {
                Module1.delete((void*)m_pUGImportParams);
                m_pUGImportParams = null;
            }
        }

        /// <summary>
        /// The format that this setting imports.
        /// </summary>
        public unsafe FileType SourceFileType
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                // A class derived from a setting (the desktop's own settings) imports its base's format.
                FileType fileType = FileType.None;
                for (Type type = GetType(); type != null && !s_fileTypes.TryGetValue(type, out fileType); type = type.BaseType) { }
                return fileType;
            }
        }

        public unsafe string SourceFilePath
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGImportParams.GetSourceFilePath(m_pUGImportParams) ?? string.Empty;
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetSourceFilePath(m_pUGImportParams, value ?? string.Empty);
            }
        }

        public unsafe string TargetDatasetName
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGImportParams.GetTargetDatasetName(m_pUGImportParams) ?? string.Empty;
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetTargetDatasetName(m_pUGImportParams, value ?? string.Empty);
            }
        }

        /// <summary>
        /// An import through FME needs an FME licence: the general one, or one that serves its
        /// format (HasLicenseBySpecificType); else the licence of its kind is verified, which
        /// throws LicenseException when refused. Shapefiles need the vector licence, RAW files
        /// the raster licence, the other formats the FME licence for other formats.
        /// </summary>
        internal void VerifyFMEImportLicense()
        {
            if (!IsUseFME || HasFMELicense() || HasLicenseBySpecificType(SourceFileType))
            {
                return;
            }
            switch (SourceFileType)
            {
                case FileType.SHP:
                    VerifyFMEVectorLicense();
                    break;
                case FileType.RAW:
                    VerifyFMERasterLicense();
                    break;
                default:
                    VerifyFMEOtherLicense();
                    break;
            }
        }

        /// <summary>
        /// The datasets and rasters that the source file holds, as the native reader lists them;
        /// null when it lists none.
        /// </summary>
        public unsafe ImportDataInfos GetTargetDataInfos(string targetNamePrefix)
        {
            if (m_pUGImportParams == null)
            {
                throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
            }
            UGC.RasterInfo* pRasterInfo = Module1.ReadRasterInfo(m_pUGImportParams, SourceFilePath);
            if (pRasterInfo == null)
            {
                return null;
            }
            return new ImportDataInfos(pRasterInfo, SourceFilePath, SourceFileType, TargetDatasetName, targetNamePrefix);
        }
    
        // The coordinate system that the source file names; no native reader opens the file here, so none is found.
        public unsafe PrjCoordSys GetSourcePrjCoordSys()
        {
            if (m_pUGImportParams == null)
            {
                throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
            }
            return null;
        }
    }
}
