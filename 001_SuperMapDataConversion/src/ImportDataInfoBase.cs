using System;
using System.Collections.Generic;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// What one dataset of a source file will become: the base of the vector data infos, which read
    /// their fields from the native feature class definition and keep the target names, order,
    /// types and import states of those fields, and of the raster data infos, which keep the size,
    /// pixel format and resolution that the native reader reported.
    /// </summary>
    public abstract class ImportDataInfo
    {
        internal unsafe UGC.UGFeatureClassDefn* m_pUGFeatureClassDefn;

        // Source fields, and per source field name: target name, excluded state, changed type.
        internal List<FieldInfo> m_fieldInfos = new List<FieldInfo>();
        internal Dictionary<string, string> m_targetFieldNames = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> m_excludedFields = new Dictionary<string, bool>();
        private readonly Dictionary<string, FieldType> m_targetFieldTypes = new Dictionary<string, FieldType>();
        // Source field names in target order.
        private readonly List<string> m_targetFieldOrder = new List<string>();

        internal bool m_rasterHasDisposed;
        internal int m_width;
        internal int m_height;
        internal PixelFormat m_pixelFormat;
        internal double m_resolution;
        internal int m_bandCount;
        internal string m_sourceFile = string.Empty;
        private string m_targetName = string.Empty;

        internal ImportDataInfo()
        {
        }

        internal unsafe ImportDataInfo(UGC.RasterInfo* pUGRasterInfo)
        {
            ReadRasterInfo(pUGRasterInfo);
        }

        internal unsafe ImportDataInfo(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
        {
            m_pUGFeatureClassDefn = pUGFeatureClassDefn;
            Init();
        }

        public virtual Rectangle2D Bounds
        {
            get { return new Rectangle2D(0.0, 0.0, 0.0, 0.0); }
        }

        public virtual string SourceFile
        {
            get { return m_sourceFile; }
        }

        public virtual string TargetName
        {
            get { return m_targetName; }
            set { m_targetName = value ?? string.Empty; }
        }

        /// <summary>
        /// Reads the fields from the native definition again; every field starts under its own
        /// name, in source order, to be imported.
        /// </summary>
        internal unsafe void Init()
        {
            m_fieldInfos.Clear();
            m_targetFieldNames.Clear();
            m_excludedFields.Clear();
            m_targetFieldTypes.Clear();
            m_targetFieldOrder.Clear();
            if (m_pUGFeatureClassDefn == null)
            {
                return;
            }
            int count = Module1.GetFieldCount(m_pUGFeatureClassDefn);
            for (int i = 0; i < count; i++)
            {
                FieldInfo fieldInfo = Module1.GetFieldInfo(m_pUGFeatureClassDefn, i);
                m_fieldInfos.Add(fieldInfo);
                m_targetFieldNames[fieldInfo.Name] = fieldInfo.Name;
                m_excludedFields[fieldInfo.Name] = false;
                m_targetFieldOrder.Add(fieldInfo.Name);
            }
        }

        internal FieldInfo[] GetSourceFieldInfos_base()
        {
            return m_fieldInfos.ConvertAll(f => f.Clone()).ToArray();
        }

        /// <summary>
        /// The fields as they will be written: in target order, renamed and retyped, without the
        /// excluded ones.
        /// </summary>
        internal FieldInfo[] GetTargetFieldInfos_base()
        {
            List<FieldInfo> result = new List<FieldInfo>();
            foreach (string name in m_targetFieldOrder)
            {
                if (m_excludedFields[name])
                {
                    continue;
                }
                FieldInfo fieldInfo = m_fieldInfos.Find(f => f.Name == name).Clone();
                fieldInfo.Name = m_targetFieldNames[name];
                FieldType type;
                if (m_targetFieldTypes.TryGetValue(name, out type))
                {
                    fieldInfo.Type = type;
                }
                result.Add(fieldInfo);
            }
            return result.ToArray();
        }

        internal bool ChangeFieldName_base(string sourceFieldName, string targetFieldName)
        {
            if (sourceFieldName == null || !m_targetFieldNames.ContainsKey(sourceFieldName) || string.IsNullOrEmpty(targetFieldName))
            {
                return false;
            }
            m_targetFieldNames[sourceFieldName] = targetFieldName;
            return true;
        }

        internal bool ChangeFieldType_base(string sourceFieldName, FieldType targetFieldType)
        {
            if (sourceFieldName == null || !m_targetFieldNames.ContainsKey(sourceFieldName))
            {
                return false;
            }
            m_targetFieldTypes[sourceFieldName] = targetFieldType;
            return true;
        }

        internal bool SetImportFieldState_base(string fieldName, bool excludeField)
        {
            if (fieldName == null || !m_excludedFields.ContainsKey(fieldName))
            {
                return false;
            }
            m_excludedFields[fieldName] = excludeField;
            return true;
        }

        internal bool GetImportFieldState_base(string fieldName)
        {
            bool excluded;
            return fieldName != null && m_excludedFields.TryGetValue(fieldName, out excluded) && excluded;
        }

        internal bool ExchangeFieldOrder_base(string fieldName1, string fieldName2)
        {
            int index1 = m_targetFieldOrder.IndexOf(fieldName1);
            int index2 = m_targetFieldOrder.IndexOf(fieldName2);
            if (index1 < 0 || index2 < 0)
            {
                return false;
            }
            m_targetFieldOrder[index1] = fieldName2;
            m_targetFieldOrder[index2] = fieldName1;
            return true;
        }

        /// <summary>
        /// Fills the dictionary with the native list of names, each name mapped to itself.
        /// </summary>
        internal unsafe void UGArrayToDictionary(Dictionary<string, string> dictionary, OGDC.ao* names)
        {
            int count = Module1.GetNameCount(names);
            for (int i = 0; i < count; i++)
            {
                string name = Module1.GetNameAt(names, i);
                dictionary[name] = name;
            }
        }

        /// <summary>
        /// The raster data info of the given format, holding what the native reader reported;
        /// null for a format that is not a raster.
        /// </summary>
        internal static unsafe ImportDataInfo CreateUGCManagedInstance(UGC.RasterInfo* pRasterInfo, string sourceFile, FileType dataInfoType, string targetName, string targetNamePrefix)
        {
            ImportDataInfo info;
            switch (dataInfoType)
            {
                case FileType.TIF: info = new ImportDataInfoTIF(); info.ReadRasterInfo(pRasterInfo); break;
                case FileType.IMG: info = new ImportDataInfoIMG(); info.ReadRasterInfo(pRasterInfo); break;
                case FileType.BMP: info = new ImportDataInfoBMP(pRasterInfo); break;
                case FileType.JPG: info = new ImportDataInfoJPG(pRasterInfo); break;
                case FileType.PNG: info = new ImportDataInfoPNG(pRasterInfo); break;
                case FileType.GIF: info = new ImportDataInfoGIF(pRasterInfo); break;
                case FileType.GRD: info = new ImportDataInfoGRD(pRasterInfo); break;
                case FileType.RAW: info = new ImportDataInfoRAW(pRasterInfo); break;
                case FileType.SIT: info = new ImportDataInfoSIT(pRasterInfo); break;
                case FileType.GBDEM: info = new ImportDataInfoGBDEM(pRasterInfo); break;
                case FileType.USGSDEM: info = new ImportDataInfoUSGSDEM(pRasterInfo); break;
                case FileType.TEMSClutter: info = new ImportDataInfoTEMSClutter(pRasterInfo); break;
                case FileType.BIL: info = new ImportDataInfoBIL(pRasterInfo); break;
                case FileType.BIP: info = new ImportDataInfoBIP(pRasterInfo); break;
                case FileType.BSQ: info = new ImportDataInfoBSQ(pRasterInfo); break;
                case FileType.ArcInfoBinGrid: info = new ImportDataInfoAiBinGrid(pRasterInfo); break;
                case FileType.MrSID: info = new ImportDataInfoMrSID(pRasterInfo); break;
                case FileType.ECW: info = new ImportDataInfoECW(pRasterInfo); break;
                case FileType.JP2: info = new ImportDataInfoJP2(pRasterInfo); break;
                default: return null;
            }
            info.m_sourceFile = sourceFile ?? string.Empty;
            info.m_targetName = string.IsNullOrEmpty(targetName) ? (targetNamePrefix ?? string.Empty) : targetName;
            return info;
        }

        private unsafe void ReadRasterInfo(UGC.RasterInfo* pRasterInfo)
        {
            if (pRasterInfo != null)
            {
                m_width = Module1.GetRasterWidth(pRasterInfo);
                m_height = Module1.GetRasterHeight(pRasterInfo);
                m_pixelFormat = PixelFormatConvertor.ToPixelFormat(Module1.GetRasterPixelFormat(pRasterInfo));
                m_resolution = Module1.GetRasterResolution(pRasterInfo);
            }
        }
    }
}
