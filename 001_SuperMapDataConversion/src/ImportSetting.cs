/*
 * Holds the native import parameters behind an unmanaged UGImportParams pointer and exposes them
 * as checked managed properties, shared by the format-specific import settings. A static
 * constructor verifies four FME license groups once and stores result codes, which the Has and
 * Verify helpers later compare against zero. Every public accessor first checks that the native
 * pointer is set and throws ObjectDisposedException when it is null. The target datasource, its
 * connection info and the coordinate system are kept as managed fields beside the pointer, and the
 * datasource and connection info setters clear each other. CreateInstanse and Reset copy a
 * setting, with CreateInstanse dispatching on SourceFileType to the matching subclass.
 */
namespace SuperMap.Data.Conversion
{
    using SuperMap.Data;
    using System;
    using System.ComponentModel;
    using License = SuperMap.Data.License;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

 public abstract partial class ImportSetting : IDisposable
    {
        /// <summary>
        /// 保存导入参数的指针
        /// </summary>
        protected unsafe UGC.UGImportParams* m_pUGImportParams;
        /// <summary>
        /// Owned connection info instance. It is null when none is set or after a non-null target
        /// datasource was assigned, because the two targets exclude each other.
        /// </summary>
        protected DatasourceConnectionInfo m_datasourceConnectionInfo;
        /// <summary>
        /// Holds the caller's datasource reference as given. The TargetDatasourceConnectionInfo
        /// setter resets it to null whenever connection info is applied.
        /// </summary>
        protected Datasource m_targetDatasource;
        /// <summary>
        /// Owned coordinate system instance, created on first use by the TargetPrjCoordSys setter
        /// and filled from the handles of values passed to it.
        /// </summary>
        protected PrjCoordSys m_prjCoordSys;
        /// <summary>
        /// Decides how disposal behaves: when false, Dispose(true) throws and the finalizer leaves
        /// the handle alone. The base constructor sets it to true.
        /// </summary>
        protected bool m_isDisposable;

        /// <summary>
        /// Result codes for the four license groups. Each starts at -1 until the static constructor
        /// assigns it; 0 means the group verified, and any other value is an error code that
        /// License.GetErrorMessage turns into text.
        /// </summary>
        static internal int licFMEVectorCode = -1;
        static internal int licFMEEsriCode = -1;
        static internal int licFMERasterCode = -1;
        static internal int licFMEOtherCode = -1;

        /// <summary>
        /// SHP passes with either the vector or the Esri group, and RAW with either the Esri or the
        /// raster group. Every other file type yields false, so DWG returns false even when all
        /// four codes are 0.
        /// </summary>
        private bool HasLicenseBySpecificType(FileType filetype)
        {
            if (filetype == FileType.SHP)
            {
                if (HasVerifyFMEVectorLicense() || HasVerifyFMEEsriLicense())
                {
                    return true;
                }
                return false;
            }
            if (filetype == FileType.RAW)
            {
                if (HasVerifyFMEEsriLicense() || HasVerifyFMERasterLicense())
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// These four helpers only read the cached codes, so no license call is made here.
        /// </summary>
        private bool HasVerifyFMEVectorLicense()
        {
            return (licFMEVectorCode == 0);
        }
        private bool HasVerifyFMEEsriLicense()
        {
            return (licFMEEsriCode == 0);
        }
        private bool HasVerifyFMERasterLicense()
        {
            return (licFMERasterCode == 0);
        }
        private bool HasVerifyFMEOtherLicense()
        {
            return (licFMEOtherCode == 0);
        }

        /// <summary>
        /// Gives the raw native pointer to other classes in the assembly. It is returned without a
        /// disposed check, so callers can receive null.
        /// </summary>
        internal unsafe UGC.UGImportParams* ugcHandle
        {
            get
            {
                return m_pUGImportParams;
            }
        }

        /// <summary>
        /// Runs once, before the type is first used. Each Has and Verify check reads the four codes
        /// it stores here.
        /// </summary>
        static ImportSetting()
        {
            //在静态构造函数中验证各种许可类型。
            License license = new License();
            licFMEVectorCode = license.VerifyLicenses(Toolkit.GetFMEVectorLicenses());
            licFMEEsriCode = license.VerifyLicenses(Toolkit.GetFMEEsriLicenses());
            licFMERasterCode = license.VerifyLicenses(Toolkit.GetFMERasterLicenses());
            licFMEOtherCode = license.VerifyLicenses(Toolkit.GetFMEOtherLicenses());
        }
        /// <summary>
        /// Leaves m_pUGImportParams unassigned, so every checked accessor throws
        /// ObjectDisposedException until the pointer is set. Instances start out disposable.
        /// </summary>
        internal ImportSetting()
        {
            m_datasourceConnectionInfo = null;
            m_prjCoordSys = null;
            m_isDisposable = true;
        }

        /// <summary>
        /// Finalizer path. Dispose(false) clears the handle only when m_isDisposable is true, and
        /// it never throws.
        /// </summary>
        ~ImportSetting()
        {
            Dispose(false);
        }

        /// <summary>
        /// Copies the native parameters first, then the managed fields through their setters.
        /// Connection info is assigned last: if the source has one, its setter copies it and nulls
        /// the datasource that was just set. If the source's connection info is null, the setter
        /// drops any local copy and the datasource stays.
        /// </summary>
        internal unsafe void Reset(ImportSetting importSetting)
        {
            UGC.UGImportParams.Reset(m_pUGImportParams, importSetting.m_pUGImportParams);
            TargetDatasource = importSetting.TargetDatasource;
            SourceFileCharset = importSetting.SourceFileCharset;
            TargetPrjCoordSys = importSetting.TargetPrjCoordSys;
            TargetDatasourceConnectionInfo = importSetting.TargetDatasourceConnectionInfo;
        }
        /// <summary>
        /// Builds a new subclass instance by switching on importSetting's SourceFileType and
        /// casting the argument with as. Every constructor receives false as its second argument,
        /// and a file type with no case returns null.
        /// </summary>
        internal static ImportSetting CreateInstanse(ImportSetting importSetting)
        {
            ImportSetting setting = null;
            switch (importSetting.SourceFileType)
            {
                case FileType.DWG:
                    setting = new ImportSettingDWG(importSetting as ImportSettingDWG, false);
                    break;

                case FileType.DXF:
                    setting = new ImportSettingDXF(importSetting as ImportSettingDXF, false);
                    break;

                case FileType.COVERAGE:
                    setting = new ImportSettingCoverage(importSetting as ImportSettingCoverage, false);
                    break;

                case FileType.E00:
                    setting = new ImportSettingE00(importSetting as ImportSettingE00, false);
                    break;

                case FileType.SHP:
                    setting = new ImportSettingSHP(importSetting as ImportSettingSHP, false);
                    break;

                case FileType.TAB:
                    setting = new ImportSettingTAB(importSetting as ImportSettingTAB, false);
                    break;

                case FileType.MIF:
                    setting = new ImportSettingMIF(importSetting as ImportSettingMIF, false);
                    break;
                case FileType.WOR:
                    setting = new ImportSettingWOR(importSetting as ImportSettingWOR, false);
                    break;
                case FileType.DGN:
                    setting = new ImportSettingDGN(importSetting as ImportSettingDGN, false);
                    break;
                case FileType.LIDAR:
                    setting = new ImportSettingLIDAR(importSetting as ImportSettingLIDAR, false);
                    break;
                case FileType.VCT:
                    setting = new ImportSettingVCT(importSetting as ImportSettingVCT, false);
                    break;
                case FileType.ENCS57:
                    setting = new ImportSettingENCS57(importSetting as ImportSettingENCS57, false);
                    break;
                case FileType.TEMSVector:
                    setting = new ImportSettingTEMSVector(importSetting as ImportSettingTEMSVector, false);
                    break;
                case FileType.TEMSBuildingVector:
                    setting = new ImportSettingTEMSBuildingVector(importSetting as ImportSettingTEMSBuildingVector, false);
                    break;
                case FileType.TEMSTEXT:
                    setting = new ImportSettingTEMSTextLabels(importSetting as ImportSettingTEMSTextLabels, false);
                    break;
                case FileType.GML:
                    setting = new ImportSettingGML(importSetting as ImportSettingGML, false);
                    break;
                case FileType.KML:
                    setting = new ImportSettingKML(importSetting as ImportSettingKML, false);
                    break;
                case FileType.KMZ:
                    setting = new ImportSettingKMZ(importSetting as ImportSettingKMZ, false);
                    break;
                case FileType.MAPGIS:
                    setting = new ImportSettingMAPGIS(importSetting as ImportSettingMAPGIS, false);
                    break;
                case FileType.DBF:
                    setting = new ImportSettingDBF(importSetting as ImportSettingDBF, false);
                    break;
                case FileType.SCV:
                    setting = new ImportSettingSCV(importSetting as ImportSettingSCV, false);
                    break;
                case FileType.CSV:
                    setting = new ImportSettingCSV(importSetting as ImportSettingCSV, false);
                    break;
                case FileType.SDEVector:
                    setting = new ImportSettingSDEVector(importSetting as ImportSettingSDEVector, false);
                    break;
                case FileType.FileGDBVector:
                    setting = new ImportSettingFileGDBVector(importSetting as ImportSettingFileGDBVector, false);
                    break;
                case FileType.IMG:
                    setting = new ImportSettingIMG(importSetting as ImportSettingIMG, false);
                    break;
                case FileType.MrSID:
                    setting = new ImportSettingMrSID(importSetting as ImportSettingMrSID, false);
                    break;
                case FileType.TIF:
                    setting = new ImportSettingTIF(importSetting as ImportSettingTIF, false);
                    break;
                case FileType.ECW:
                    setting = new ImportSettingECW(importSetting as ImportSettingECW, false);
                    break;
                case FileType.BMP:
                    setting = new ImportSettingBMP(importSetting as ImportSettingBMP, false);
                    break;
                case FileType.JPG:
                    setting = new ImportSettingJPG(importSetting as ImportSettingJPG, false);
                    break;
                case FileType.PNG:
                    setting = new ImportSettingPNG(importSetting as ImportSettingPNG, false);
                    break;
                case FileType.GIF:
                    setting = new ImportSettingGIF(importSetting as ImportSettingGIF, false);
                    break;
                case FileType.BIL:
                    setting = new ImportSettingBIL(importSetting as ImportSettingBIL, false);
                    break;
                case FileType.GRD:
                    setting = new ImportSettingGRD(importSetting as ImportSettingGRD, false);
                    break;
                case FileType.GBDEM:
                    setting = new ImportSettingGBDEM(importSetting as ImportSettingGBDEM, false);
                    break;
                case FileType.USGSDEM:
                    setting = new ImportSettingUSGSDEM(importSetting as ImportSettingUSGSDEM, false);
                    break;
                case FileType.ArcInfoBinGrid:
                    setting = new ImportSettingAiBinGrid(importSetting as ImportSettingAiBinGrid, false);
                    break;
                case FileType.TEMSClutter:
                    setting = new ImportSettingTEMSClutter(importSetting as ImportSettingTEMSClutter, false);
                    break;
                case FileType.BIP:
                    setting = new ImportSettingBIP(importSetting as ImportSettingBIP, false);
                    break;
                case FileType.BSQ:
                    setting = new ImportSettingBSQ(importSetting as ImportSettingBSQ, false);
                    break;
                case FileType.JP2:
                    setting = new ImportSettingJP2(importSetting as ImportSettingJP2, false);
                    break;
                case FileType.RAW:
                    setting = new ImportSettingRAW(importSetting as ImportSettingRAW, false);
                    break;
                case FileType.SIT:
                    setting = new ImportSettingSIT(importSetting as ImportSettingSIT, false);
                    break;
                case FileType.Model3DS:
                    setting = new ImportSettingModel3DS(importSetting as ImportSettingModel3DS, false);
                    break;
                case FileType.ModelX:
                    setting = new ImportSettingModelX(importSetting as ImportSettingModelX, false);
                    break;
                case FileType.ModelOSG:
                    setting = new ImportSettingModelOSG(importSetting as ImportSettingModelOSG, false);
                    break;
                case FileType.ModelDXF:
                    setting = new ImportSettingModelDXF(importSetting as ImportSettingModelDXF, false);
                    break;
                case FileType.ModelFBX:
                    setting = new ImportSettingModelFBX(importSetting as ImportSettingModelFBX, false);
                    break;
                case FileType.ModelOpenFlight:
                    setting = new ImportSettingModelFLT(importSetting as ImportSettingModelFLT, false);
                    break;
            }
            return setting;
        }
        /// <summary>
        /// ToXML and FromXML both throw ObjectDisposedException when the native pointer is null.
        /// </summary>
        internal unsafe string ToXML()
        {
            if (m_pUGImportParams == null)
            {
                throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
            }
            return null;
        }
        internal unsafe bool FromXML(string xml)
        {
            if (m_pUGImportParams == null)
            {

                throw new ObjectDisposedException("ImportSetting", RS.GetString(RS.HasDisposed));
            }
            return false;
        }

        /// <summary>
        /// Turns a nonzero cached vector code into a LicenseException carrying the text from
        /// License.GetErrorMessage, and returns quietly when the code is 0. The three Verify
        /// methods below follow the same pattern, each for its own code.
        /// </summary>
        internal void VerifyFMEVectorLicense()
        {
            if (licFMEVectorCode != 0)
            {
                string strErrorCode = License.GetErrorMessage(licFMEVectorCode);
                throw new LicenseException(typeof(License), null, strErrorCode);
            }
        }
        internal void VerifyFMEEsriLicense()
        {
            if (licFMEEsriCode != 0)
            {
                string strErrorCode = License.GetErrorMessage(licFMEEsriCode);
                throw new LicenseException(typeof(License), null, strErrorCode);
            }
        }
        internal void VerifyFMERasterLicense()
        {
            if (licFMERasterCode != 0)
            {
                string strErrorCode = License.GetErrorMessage(licFMERasterCode);
                throw new LicenseException(typeof(License), null, strErrorCode);
            }
        }
        internal void VerifyFMEOtherLicense()
        {
            if (licFMEOtherCode != 0)
            {
                string strErrorCode = License.GetErrorMessage(licFMEOtherCode);
                throw new LicenseException(typeof(License), null, strErrorCode);
            }
        }

        internal bool HasFMELicense()
        {
            return false;
        }

        /// <summary>
        /// Accepts the listed types and throws InvalidOperationException for any other, so it never
        /// returns false. For example, COVERAGE, GML and SDEVector have cases in CreateInstanse but
        /// are not listed here, so they throw.
        /// </summary>
        internal bool IsUnFMESupported()
        {
            switch (this.SourceFileType)
            {
                case FileType.DWG:
                case FileType.DXF:
                case FileType.E00:
                case FileType.SHP:
                case FileType.TAB:
                case FileType.MIF:
                case FileType.WOR:
                case FileType.DGN:
                case FileType.LIDAR:
                case FileType.VCT:
                case FileType.ENCS57:
                case FileType.TEMSVector:
                case FileType.TEMSBuildingVector:
                case FileType.TEMSTEXT:
                case FileType.KML:
                case FileType.KMZ:
                case FileType.MAPGIS:
                case FileType.DBF:
                case FileType.SCV:
                case FileType.CSV:
                case FileType.FileGDBVector:
                case FileType.IMG:
                case FileType.MrSID:
                case FileType.TIF:
                case FileType.ECW:
                case FileType.BMP:
                case FileType.JPG:
                case FileType.PNG:
                case FileType.GIF:
                case FileType.BIL:
                case FileType.GRD:
                case FileType.GBDEM:
                case FileType.USGSDEM:
                case FileType.ArcInfoBinGrid:
                case FileType.TEMSClutter:
                case FileType.BIP:
                case FileType.BSQ:
                case FileType.JP2:
                case FileType.RAW:
                case FileType.SIT:
                case FileType.Model3DS:
                case FileType.ModelX:
                case FileType.ModelOSG:
                case FileType.ModelDXF:
                case FileType.ModelFBX:
                case FileType.ModelOpenFlight:
                    break;
                default:
                    throw new InvalidOperationException(RS.GetString(RS.UnFme_UnSupportedFileType));
            }
            return true;
        }

        /// <summary>
        /// Reading IsUseFME throws ObjectDisposedException when the pointer is null. When FME is
        /// off, IsUnFMESupported throws for a source type outside its list.
        /// </summary>
        internal void CheckFMELicense()
        {
            if (IsUseFME)
            {
                bool hasLicense = HasFMELicense();
            }
            else
            {
                bool unFMESupported = IsUnFMESupported();
            }
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer. The two paths differ only
        /// in whether a non-disposable instance throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CheckCanBeDisposed();
            }
            else
            {
                AssertGCCanDispose();
            }
        }

        /// <summary>
        /// When m_isDisposable is false, explicit disposal throws InvalidOperationException before
        /// ClearHandle runs, so the handle stays in place.
        /// </summary>
        private void CheckCanBeDisposed()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.ClearHandle();
        }
        /// <summary>
        /// A finalizer must not throw, so a non-disposable instance is skipped silently here.
        /// </summary>
        private void AssertGCCanDispose()
        {
            if (this.m_isDisposable)
            {
                this.ClearHandle();
            }
        }

        /// <summary>
        /// 指示转换是否通过 FME 转发方式。
        /// </summary>
        public unsafe bool IsUseFME
        {
            // Marshalled as a one-byte bool. The native flag is written as 1 or 0, and any nonzero
            // value reads back as true.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                return (UGC.UGImportParams.GetIsUseFME(m_pUGImportParams) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetIsUseFME(m_pUGImportParams, value ? (byte)1: (byte)0);
            }
        }

        /// <summary>
        /// Converts in both directions between the managed Charset enum and the native charset
        /// value through Convertor.
        /// </summary>
        public unsafe Charset SourceFileCharset
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                return Convertor.ToCharset(UGC.UGImportParams.GetSourceFileCharset(m_pUGImportParams));
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetSourceFileCharset(m_pUGImportParams , Convertor.ToUGCCharset(value));
            }
        }

        /// <summary>
        /// Maps the value to and from the native codec type through EncodeTypeConvertor.
        /// GetTargetDataInfos sets this property before it computes target infos.
        /// </summary>
        public unsafe EncodeType TargetEncodeType
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                return EncodeTypeConvertor.ToEncodeType(UGC.UGImportParams.GetCodecType(m_pUGImportParams));
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                UGC.UGImportParams.SetCodecType(m_pUGImportParams , 
                                                 EncodeTypeConvertor.ToCodecType(value));
            }
        }

        /// <summary>
        /// Returns the owned instance rather than the object that was passed to the setter.
        /// </summary>
        public unsafe DatasourceConnectionInfo TargetDatasourceConnectionInfo   
        {
            get 
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                return m_datasourceConnectionInfo;
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                // Null clears the owned instance and returns early, leaving m_targetDatasource
                // untouched.
                if (value == null)
                {
                    if (m_datasourceConnectionInfo != null)
                    {
                        m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                        m_datasourceConnectionInfo = null;
                    }
                    return;
                }
                // A value whose native handle is already null counts as disposed, and the
                // exception names the parameter rather than this object.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value",
                                                      RS.GetString(RS.HasDisposed));
                }
                // The owned instance is created once and reused. Each later assignment passes
                // value to its Reset instead of storing the caller's reference.
                if (m_datasourceConnectionInfo == null)
                {
                    m_datasourceConnectionInfo = DatasourceConnectionInfo.CreateObjectsManagedInstance(true);
                }
                m_datasourceConnectionInfo.Reset(value);
                
                // Applying connection info drops any target datasource, so the two targets never
                // coexist after this setter runs.
                m_targetDatasource = null;
            }
        }

        public unsafe Datasource TargetDatasource
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                return m_targetDatasource;
            }
            // Stores the reference as is. A non-null datasource discards the owned connection
            // info; null clears only the datasource and leaves any connection info in place.
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                m_targetDatasource = value;
                if (value != null)
                {
                    if (m_datasourceConnectionInfo != null)
                    {
                        m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                        m_datasourceConnectionInfo = null;
                    }
                }
            }
        }

        public unsafe PrjCoordSys TargetPrjCoordSys
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                return m_prjCoordSys;
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                // Null clears the owned coordinate system and returns. A value with a null native
                // handle throws ObjectDisposedException instead.
                if (value == null)
                {
                    if (m_prjCoordSys != null)
                    {
                        m_prjCoordSys.ClearObjectsManagedHandle();
                        m_prjCoordSys = null;
                    }
                    return;
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value",
                                                      RS.GetString(RS.HasDisposed));
                }
                // Creates the owned instance on the first non-null assignment. SetPrjCoordSys then
                // fills its native handle from value's handle, so the caller's object itself is
                // not kept.
                if (m_prjCoordSys == null)
                {
                    m_prjCoordSys = PrjCoordSys.CreateObjectsManagedInstance();
                }
                PrjCoordSys.SetPrjCoordSys(m_prjCoordSys.ugcHandle, value.ugcHandle);
            }
        }
        public unsafe ImportMode ImportMode
        {
            get
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                // The two native flags combine into a mode. Overlay 1 with truncate 0 gives
                // Append, overlay 0 with truncate 1 gives Overwrite, and both 0 gives None. Both 1
                // also gives None, since neither branch assigns a mode in that case.
                bool bShouldOverLayFeature = (UGC.UGImportParams.GetShouldOverlayFeature(m_pUGImportParams) != 0 ? true : false);
                bool bShouldTruncateFeature = (UGC.UGImportParams.GetIsTruncateFeature(m_pUGImportParams) != 0 ? true : false);
                ImportMode mode = ImportMode.None;
                if (bShouldOverLayFeature)
                {
                    if (!bShouldTruncateFeature)
                    {
                        mode = ImportMode.Append;
                    }
                }
                else
                {
                    mode = (bShouldTruncateFeature ? ImportMode.Overwrite : mode);
                }
                return mode;
            }
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSetting",
                                                      RS.GetString(RS.HasDisposed));
                }
                // Each mode writes both flags, so no flag keeps a value from an earlier mode. A
                // value outside the three modes throws InvalidEnumArgumentException before either
                // flag changes.
                switch (value)
                {
                    case ImportMode.None:
                        UGC.UGImportParams.SetShouldOverlayFeature(m_pUGImportParams , (byte)0);
                        UGC.UGImportParams.SetIsTruncateFeature(m_pUGImportParams , (byte)0);
                        break;

                    case ImportMode.Overwrite:
                        UGC.UGImportParams.SetShouldOverlayFeature(m_pUGImportParams , (byte)0);
                        UGC.UGImportParams.SetIsTruncateFeature(m_pUGImportParams ,(byte)1);
                        break;

                    case ImportMode.Append:
                        UGC.UGImportParams.SetShouldOverlayFeature(m_pUGImportParams , (byte)1);
                        UGC.UGImportParams.SetIsTruncateFeature(m_pUGImportParams , (byte)0);
                        break;

                    default:
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(ImportMode));
                }
            }
        }

        /// <summary>
        /// Applies the encode type and coordinate system through their setters, so a null
        /// targetPrjCoordSys clears the stored one. It then calls the one-argument overload, which
        /// sees the updated state.
        /// </summary>
        public unsafe ImportDataInfos GetTargetDataInfos(string targetNamePrefix , EncodeType targetEncodeType , PrjCoordSys targetPrjCoordSys)
        {
            if (m_pUGImportParams == null)
            {
                throw new ObjectDisposedException("ImportSetting", 
                                                  RS.GetString(RS.HasDisposed));
            }
            this.TargetEncodeType = targetEncodeType;
            this.TargetPrjCoordSys = targetPrjCoordSys;
            return this.GetTargetDataInfos(targetNamePrefix);
        }


        #region IDisposable 成员

        /// <summary>
        /// SuppressFinalize keeps the finalizer from running Dispose(false) again after explicit
        /// disposal. If Dispose(true) throws for a non-disposable instance, that call is not
        /// reached and finalization stays registered.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
		    GC.SuppressFinalize(this);
        }

        #endregion
    }
}
