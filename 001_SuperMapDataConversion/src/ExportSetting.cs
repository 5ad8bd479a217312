/*
 * Describes one export job: source object, target path, target file type, charset, overwrite flag
 * and field names to skip. Per-format subclasses extend it, and CloneExportSetting picks the copy
 * constructor that matches an instance's exact runtime type, so collections and results can store
 * independent copies. AddExtension appends the extension for a file type when the path lacks it.
 * The constructors assign fields directly, while the TargetFileType setter validates its value.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;

namespace SuperMap.Data.Conversion
{
    public partial class ExportSetting
    {
        #region Fields
        private object m_sourceData;
        private String m_targetFilePath;
        private Boolean m_isOverwrite;
        private FileType m_targetFileType;
        private Charset m_targetFileCharset;      
        private String[] m_arrIgnoreFieldNames;
        #endregion
        #region Non-public Methods

        /// <summary>
        /// Matching uses exact type equality, not inheritance, so each listed type reaches its own
        /// copy constructor; any other runtime type, such as a subclass not listed here, leaves the
        /// result null. A null argument throws NullReferenceException at GetType.
        /// </summary>
        internal static ExportSetting CloneExportSetting(ExportSetting exportSetting)
        {
            ExportSetting exportSettingResult = null;
            Type exportSettingType = exportSetting.GetType();

            // At most one branch can match, because the runtime type equals only one of these
            // types, so later checks never overwrite an earlier result.
            if (exportSettingType == typeof(ExportSetting))
            {
                exportSettingResult = new ExportSetting(exportSetting);
            }
            // The as cast cannot yield null here because the exact type was just checked.
            if (exportSettingType == typeof(ExportSettingENCS57))
            {
                exportSettingResult = new ExportSettingENCS57(exportSetting as ExportSettingENCS57);
            }
            if (exportSettingType == typeof(ExportSettingTEMSVector))
            {
                exportSettingResult = new ExportSettingTEMSVector(exportSetting as ExportSettingTEMSVector);
            }
            if (exportSettingType == typeof(ExportSettingTEMSClutter))
            {
                exportSettingResult = new ExportSettingTEMSClutter(exportSetting as ExportSettingTEMSClutter);
            }
            if (exportSettingType == typeof(ExportSettingTEMSBuildingVector))
            {
                exportSettingResult = new ExportSettingTEMSBuildingVector(exportSetting as ExportSettingTEMSBuildingVector);
            }
            if (exportSettingType == typeof(ExportSettingDWG))
            {
                exportSettingResult = new ExportSettingDWG(exportSetting as ExportSettingDWG);
            }
            if (exportSettingType == typeof(ExportSettingDXF))
            {
                exportSettingResult = new ExportSettingDXF(exportSetting as ExportSettingDXF);
            }
            if (exportSettingType == typeof(ExportSettingPNG))
            {
                exportSettingResult = new ExportSettingPNG(exportSetting as ExportSettingPNG);
            }
            if (exportSettingType == typeof(ExportSettingTIF))
            {
                exportSettingResult = new ExportSettingTIF(exportSetting as ExportSettingTIF);
            }
            if (exportSettingType == typeof(ExportSettingBMP))
            {
                exportSettingResult = new ExportSettingBMP(exportSetting as ExportSettingBMP);
            }
            if (exportSettingType == typeof(ExportSettingGIF))
            {
                exportSettingResult = new ExportSettingGIF(exportSetting as ExportSettingGIF);
            }
            if (exportSettingType == typeof(ExportSettingJPG))
            {
                exportSettingResult = new ExportSettingJPG(exportSetting as ExportSettingJPG);
            }
            if (exportSettingType == typeof(ExportSettingKML))
            {
                exportSettingResult = new ExportSettingKML(exportSetting as ExportSettingKML);
            }
            if (exportSettingType == typeof(ExportSettingKMZ))
            {
                exportSettingResult = new ExportSettingKMZ(exportSetting as ExportSettingKMZ);
            }
            if (exportSettingType == typeof(ExportSettingModelX))
            {
                exportSettingResult = new ExportSettingModelX(exportSetting as ExportSettingModelX);
            }
            if (exportSettingType == typeof(ExportSettingSIT))
            {
                exportSettingResult = new ExportSettingSIT(exportSetting as ExportSettingSIT);
            }

            if (exportSettingType == typeof(ExportSettingE00))
            {
                exportSettingResult = new ExportSettingE00(exportSetting as ExportSettingE00);
            }


            return exportSettingResult;
        }

        internal String AddExtension(String filePath, FileType fileType)
        {
            String extension;
      
            // The extension is lower-cased before comparing, so "Roads.SHP" with FileType.SHP is
            // returned unchanged, while a different extension gets one added: "roads.txt" becomes
            // "roads.txt.shp".
            String pathExtension = Path.GetExtension(filePath).ToLower();

            extension = String.Empty;
            // File types without a case, such as None, leave extension empty, and the path is
            // returned as given.
            switch (fileType)
            {
                case FileType.DWG:
                    if (pathExtension != ".dwg") extension = ".dwg";        break;

                case FileType.DXF:                 
                    if (pathExtension != ".dxf") extension = ".dxf";        break;

                case FileType.E00:                 
                    if (pathExtension != ".e00") extension = ".e00";        break;

                case FileType.SHP:
                    if (pathExtension != ".shp") extension = ".shp";        break;

                case FileType.MIF:
                    if (pathExtension != ".mif") extension = ".mif";        break;

                case FileType.TAB:
                    if (pathExtension != ".tab") extension = ".tab";        break;

                case FileType.ENCS57:                 
                    // The ENCS57 target takes ".000", so "chart" becomes "chart.000" and
                    // "chart.000" stays unchanged.
                    if (pathExtension != ".000") extension = ".000";        break;

                case FileType.KML:                 
                    if (pathExtension != ".kml") extension = ".kml";        break;

                case FileType.KMZ:                 
                    if (pathExtension != ".kmz") extension = ".kmz";        break;

                case FileType.DBF:
                    if (pathExtension != ".dbf") extension = ".dbf";        break;

                case FileType.IMG:
                    if (pathExtension != ".img") extension = ".img";        break;

                case FileType.TIF:
                    if (pathExtension != ".tif") extension = ".tif";        break;

                case FileType.BMP:
                    if (pathExtension != ".bmp") extension = ".bmp";        break;

                case FileType.JPG:
                    if (pathExtension != ".jpg") extension = ".jpg";        break;

                case FileType.PNG:
                    if (pathExtension != ".png") extension = ".png";        break;

                case FileType.GIF:
                    if (pathExtension != ".gif") extension = ".gif";        break;


                case FileType.GRD:
                    if (pathExtension != ".grd") extension = ".grd";        break;

                case FileType.SIT:
                    if (pathExtension != ".sit") extension = ".sit"; break;

                case FileType.ModelX:
                    // ModelX takes the one-letter ".x", so "tree.X" is left as it is after
                    // lower-casing and "tree" becomes "tree.x".
                    if (pathExtension != ".x") extension = ".x"; break;
            }
            return filePath + extension;
        }
        #endregion
       
        #region constructor dispose function
        /// <summary>
        /// Overwrite starts off, the charset is Charset.Default and no field names are ignored;
        /// targetFileType is stored without the setter's check, so values the setter rejects are
        /// accepted here.
        /// </summary>
        public ExportSetting(object sourceData, String targetFilePath, FileType targetFileType)

        {
            m_sourceData = sourceData;
            m_targetFilePath = targetFilePath;
            m_isOverwrite = false;
            m_targetFileType = targetFileType;
            m_targetFileCharset = Charset.Default;
        }

        /// <summary>
        /// SourceData and TargetFileType are read through their virtual properties, so a subclass
        /// override decides the values taken, while the other fields are read directly. The
        /// ignore-field array is assigned by reference, so copy and original share one array and
        /// element changes show in both. A null argument throws NullReferenceException.
        /// </summary>
        public ExportSetting(ExportSetting exportSetting)
        {
            m_sourceData = exportSetting.SourceData;//copy dataset object
            m_targetFilePath = exportSetting.m_targetFilePath;
            m_isOverwrite = exportSetting.m_isOverwrite;
            m_targetFileType = exportSetting.TargetFileType;
            m_targetFileCharset = exportSetting.m_targetFileCharset;
            m_arrIgnoreFieldNames = exportSetting.m_arrIgnoreFieldNames;        
        }

        /// <summary>
        /// Leaves the target type as FileType.None, for which AddExtension adds nothing, and the
        /// path as an empty string.
        /// </summary>
        public ExportSetting()
        {
            m_sourceData = null;
            m_targetFilePath = String.Empty;
            m_isOverwrite = false;
            m_targetFileType = FileType.None;
            m_targetFileCharset = Charset.Default;
            m_arrIgnoreFieldNames = null;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// 获取或设置需要转换的源数据对象
        /// </summary>
        public virtual object SourceData
        {
            get
            {
                return m_sourceData;
            }
            set
            {
                m_sourceData = value;
            }
        }

        /// <summary>
        /// 获取或设置目标数据的保存路径。
        /// </summary>
        public String TargetFilePath
        {
            get
            {
                return m_targetFilePath;
            }
            set
            {
                m_targetFilePath = value;
            }
        }

        /// <summary>
        /// 获取或设置是否直接覆盖目标文件
        /// </summary>
        public Boolean IsOverwrite
        {
            get
            {
                return m_isOverwrite;
            }
            set
            {
                m_isOverwrite = value;
            }
        }

        /// <summary>
        /// 获取或设置目标文件的字符集
        /// </summary>
        public Charset TargetFileCharset
        {
            get
            {
                return m_targetFileCharset;
            }
            set
            {
                m_targetFileCharset = value;
            }
        }

        /// <summary>
        /// 获取或设置目标文件类型。
        /// </summary>
        public virtual FileType TargetFileType
        {
            get
            {
                return m_targetFileType;
            }
            set
            {
                // Only values defined in FileType pass, and WOR and RAW are rejected even though
                // defined; for example, an integer cast outside the enum throws ArgumentException
                // naming "value", and the stored type stays unchanged.
                if (Enum.IsDefined(typeof(FileType),value) && value != FileType.WOR && value != FileType.RAW)
                {
                    m_targetFileType = value;
                }
                else
                {
                    throw new ArgumentException(RS.GetString(RS.SpecifiedFileTypeIsInvalid),"value");
                }
            }
        }

        /// <summary>
        /// 获取或设置需要忽略的数据域名称数组。
        /// </summary>
        public String[] IgnoreFieldNames
        {
            get
            {
                // The stored array itself is returned, not a copy, so a caller that changes its
                // elements changes this setting.
                return m_arrIgnoreFieldNames;
            }
            set
            {
                m_arrIgnoreFieldNames = value;
            }
        }
        #endregion
    }
}
