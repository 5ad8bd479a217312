/*
 * Builds and caches a shared table that maps each supported import FileType to a localized display
 * name, and describes one import format per instance. GetFileTypeDescription and
 * GetFileTypeByDescription look up that table in both directions, and the FileType setter uses it
 * to fill the instance's description. Every constructor refills the table before setting FileType.
 * Each instance also carries per-format import settings: extension, caption, import function, name
 * type, category, setting type and a parameter panel. The panel is created lazily by reflection
 * from ParamPanelType and released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 内部类型：数据文件类型信息
    /// </summary>
    public class DataFileTypeInfo : IDisposable
    {
        /// <summary>
        /// It is added to the name table first in FillFileTypeNames, so both lookup methods treat
        /// it the same as the named FileType members.
        /// </summary>
        public const FileType ExcelType = (FileType)65; //定义Excel文件类型变量


        /// <summary>
        /// 数据格式名称
        /// </summary>
        private static Dictionary<FileType, string> m_fileTypeNames;

        /// <summary>
        /// 数据格式名称
        /// </summary>
        public static Dictionary<FileType, string> FileTypeNames
        {
            get
            {
                // This lazy fill covers callers that reach the static lookup methods before any
                // instance has been constructed.
                if (m_fileTypeNames == null)
                {
                    FillFileTypeNames();
                }
                return m_fileTypeNames;
            }
        }

        /// <summary>
        /// 填充文件格式的名称字典
        /// </summary>
        private static void FillFileTypeNames()
        {
            try
            {
                if (m_fileTypeNames == null)
                {
                    m_fileTypeNames = new Dictionary<FileType, string>();
                }
                // The table is static and is refilled on every construction, so it must be emptied
                // first; without this, Dictionary.Add would throw ArgumentException on the first
                // key already present.
                m_fileTypeNames.Clear();

                // 矢量
                m_fileTypeNames.Add(ExcelType, ConversionResources.String_FileTypeExcel);
                // Add throws on a duplicate key, so each FileType may be registered only once; a
                // throw jumps to the catch and leaves only the entries added before it.
                m_fileTypeNames.Add(FileType.DWG, ConversionResources.String_FileTypeDWG);
                m_fileTypeNames.Add(FileType.DXF, ConversionResources.String_FileTypeDXF);
                m_fileTypeNames.Add(FileType.E00, ConversionResources.String_FileTypeE00);
                m_fileTypeNames.Add(FileType.SHP, ConversionResources.String_FileTypeSHP);
                m_fileTypeNames.Add(FileType.TAB, ConversionResources.String_FileTypeTAB);
                m_fileTypeNames.Add(FileType.MIF, ConversionResources.String_FileTypeMIF);
                m_fileTypeNames.Add(FileType.WOR, ConversionResources.String_FileTypeWOR);
                m_fileTypeNames.Add(FileType.LIDAR, ConversionResources.String_FileTypeLIDAR);
                m_fileTypeNames.Add(FileType.TEMSVector, ConversionResources.String_FileTypeTEMSVector);
                m_fileTypeNames.Add(FileType.TEMSBuildingVector, ConversionResources.String_FileTypeTEMSBuildingVector);
                m_fileTypeNames.Add(FileType.KML, ConversionResources.String_FileTypeKML);
                m_fileTypeNames.Add(FileType.KMZ, ConversionResources.String_FileTypeKMZ);
                m_fileTypeNames.Add(FileType.SCV, ConversionResources.String_FileTypeSCV);
                m_fileTypeNames.Add(FileType.CSV, ConversionResources.String_FileTypeCSV);

                // 影像
                m_fileTypeNames.Add(FileType.IMG, ConversionResources.String_FileTypeIMG);
                m_fileTypeNames.Add(FileType.MrSID, ConversionResources.String_FileTypeSID);
                m_fileTypeNames.Add(FileType.TIF, ConversionResources.String_FileTypeTIF);
                m_fileTypeNames.Add(FileType.BMP, ConversionResources.String_FileTypeBMP);
                m_fileTypeNames.Add(FileType.JPG, ConversionResources.String_FileTypeJPG);
                m_fileTypeNames.Add(FileType.PNG, ConversionResources.String_FileTypePNG);
                m_fileTypeNames.Add(FileType.GIF, ConversionResources.String_FileTypeGIF);
                m_fileTypeNames.Add(FileType.BIL, ConversionResources.String_FileTypeBIL);
                m_fileTypeNames.Add(FileType.BIP, ConversionResources.String_FileTypeBIP);
                m_fileTypeNames.Add(FileType.ArcInfoBinGrid, ConversionResources.String_FileTypeGRID);
                m_fileTypeNames.Add(FileType.GBDEM, ConversionResources.String_FileTypeGBDEM);
                m_fileTypeNames.Add(FileType.USGSDEM, ConversionResources.String_FileTypeUSGSDEM);
                m_fileTypeNames.Add(FileType.TEMSClutter, ConversionResources.String_FileTypeTEMSClutter);
                m_fileTypeNames.Add(FileType.BSQ, ConversionResources.String_FileTypeBSQ);
                m_fileTypeNames.Add(FileType.RAM, ConversionResources.String_FileTypeRAM);
                m_fileTypeNames.Add(FileType.SIT, ConversionResources.String_FileTypeSIT);

                // 模型
                m_fileTypeNames.Add(FileType.Model3DS, ConversionResources.String_FileTypeModel3DS);
                m_fileTypeNames.Add(FileType.ModelX, ConversionResources.String_FileTypeModelX);
                m_fileTypeNames.Add(FileType.ModelOSG, ConversionResources.String_FileTypeOSGB);
                m_fileTypeNames.Add(FileType.ModelDXF, ConversionResources.String_FileTypeModelDXF);
                m_fileTypeNames.Add(FileType.ModelFBX, ConversionResources.String_FileTypeModelFBX);
                m_fileTypeNames.Add(FileType.ModelOpenFlight, ConversionResources.String_FileTypeModelFLT);
            }
            catch (Exception ex)
            {
                // The failure is only logged, so callers continue with whatever part of the table
                // was filled.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 数据格式的描述字符串
        /// </summary>
        protected string m_dataTypeDescription;
        /// <summary>
        /// 数据格式的值
        /// </summary>
        protected FileType m_fileType;
        /// <summary>
        /// 要导入的数据库文件的后缀名。从数据库文件构建后，后缀名就确定了
        /// </summary>
        protected string m_fileExt;

        public DataFileTypeInfo(FileType fileType)
        {
            // 要先填充文件类型信息，否则属性FileTypeDescription中会出错
            FillFileTypeNames();

            // This goes through the property rather than the field, so the description is looked
            // up immediately from the table filled on the line above.
            this.FileType = fileType;
        }

        public DataFileTypeInfo()
        {
            // 要先填充文件类型信息，否则属性FileTypeDescription中会出错
            FillFileTypeNames();
            // None has no entry in the table, so FileTypeDescription falls back to the enum name,
            // "None".
            this.FileType = FileType.None;
        }

        /// <summary>
        /// 数据格式的值
        /// </summary>
        public FileType FileType
        {
            get
            {
                return m_fileType;
            }
            set
            {
                // Every assignment overwrites any text set earlier through FileTypeDescription, so
                // a custom description must be set after FileType.
                m_fileType = value;

                // 设置类型后，初始化类型的描述字符串
                m_dataTypeDescription = GetFileTypeDescription(m_fileType);
            }
        }

        /// <summary>
        /// 数据格式的描述字符串
        /// </summary>
        public string FileTypeDescription
        {
            // For example, FileType.SHP returns the resource text registered in FillFileTypeNames,
            // while an unregistered value such as None returns its enum name, because the lookup
            // stored null.
            get
            {
                // 先设置为值的描述
                string typeDescription = this.FileType.ToString();

                // 如果存在具体的描述，则使用这个描述
                if (!String.IsNullOrEmpty(this.m_dataTypeDescription))
                {
                    typeDescription = this.m_dataTypeDescription;
                }
                return typeDescription;
            }
            set
            {
                // Setting null or an empty string brings back the fallback to the enum name in the
                // getter.
                m_dataTypeDescription = value;
            }
        }

        /// <summary>
        /// 要导入的数据库文件的后缀名。从数据库文件构建后，后缀名就确定了
        /// </summary>
        public string FileExt
        {
            get
            {
                return m_fileExt;
            }
            set
            {
                m_fileExt = value;
            }
        }

        /// <summary>
        /// 要导入的数据集的名称。如果为空，则根据数据库文件名来命名。
        /// 导入的时候，要创建具体的构建类
        /// </summary>
        public string FileCaption { get; set; }

        private DataImportFunction m_func;
        /// <summary>
        /// 导入函数接口
        /// </summary>
        public DataImportFunction ImportFunction
        {
            get { return m_func; }
            set { m_func = value; }
        }

        private FileNameType m_fileNameType;
        /// <summary>
        /// 要导入对象的名称类型
        /// 不同的类型，在确定固定数据名称的时候，会为导入对象的名称加上前缀。
        /// </summary>
        public FileNameType NameType
        {
            get { return m_fileNameType; }
            set { m_fileNameType = value; }
        }

        private ImportSettingPanelBase m_paramsPanel;
        /// <summary>
        /// 要导入的数据集的导入参数面板
        /// 如果为null,则不显示导入参考的设置面板
        /// </summary>
        public ImportSettingPanelBase ParamPanel
        {
            get
            {
                // The panel is built only on first access and only when a panel type is known; a
                // panel assigned through the setter is returned as is and stops any reflection
                // build.
                if (m_paramsPanel == null && m_paramPanelType != null)
                {
                    BuildParamsPanel();
                }
                return m_paramsPanel;
            }
            set { m_paramsPanel = value; }
        }

        private Type m_paramPanelType;
        /// <summary>
        /// 获取数据库类型所使用的参数面板类型
        /// </summary>
        internal Type ParamPanelType
        {
            get
            {
                return m_paramPanelType;
            }
            set
            {
                m_paramPanelType = value;
            }
        }

        /// <summary>
        /// 根据类型，构建参数面板
        /// </summary>
        private void BuildParamsPanel()
        {
            try
            {
                // GetConstructor returns null when the type has no public parameterless
                // constructor, and Invoke on null then throws; the empty catch swallows this,
                // leaves the panel null, and the build is tried again on every later get. The
                // as-cast also yields null for a type that is not an ImportSettingPanelBase.
                ConstructorInfo constructor = m_paramPanelType.GetConstructor(Type.EmptyTypes);
                m_paramsPanel = constructor.Invoke(null) as ImportSettingPanelBase;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导入文件的种类，矢量、影像、模型等
        /// </summary>
        private FileCategory m_fileCategory;
        /// <summary>
        /// 导入文件的种类，矢量、影像、模型等
        /// </summary>
        public FileCategory Category
        {
            get
            {
                return m_fileCategory;
            }
            set
            {
                m_fileCategory = value;
            }
        }

        private Type m_importSettingType;
        /// <summary>
        /// 参数类型
        /// </summary>
        public Type ImportSettingType
        {
            get
            {
                return m_importSettingType;
            }
            set
            {
                m_importSettingType = value;
            }
        }

        /// <summary>
        /// 根据格式的类型，获取格式的描述字符串
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static string GetFileTypeDescription(FileType fileType)
        {
            // 设置类型后，初始化类型的描述字符串
            string description = String.Empty;

            try
            {
                // TryGetValue sets its out argument to null when the key is missing, so an
                // unregistered type returns null rather than String.Empty.
                FileTypeNames.TryGetValue(fileType, out description);
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return description;
        }

        public static FileType GetFileTypeByDescription(string description)
        {
            FileType fileType = FileType.None;
            try
            {
                // 设置类型后，初始化类型的描述字符串
                foreach (KeyValuePair<FileType, string> kvp in FileTypeNames)
                {
                    // The match uses the current culture and ignores case. The loop stops at the
                    // first matching entry, and the method returns None when no entry matches or
                    // when description is null.
                    if (kvp.Value.Equals(description, StringComparison.CurrentCultureIgnoreCase))
                    {
                        fileType = kvp.Key;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fileType;
        }

        /// <summary>
        /// 清理当前对象
        /// </summary>
        public void Dispose()
        {
            // Only an existing panel that is not yet disposed is released. Clearing the field lets
            // ParamPanel build a fresh panel later if ParamPanelType is still set. The shared name
            // table is not touched.
            if (m_paramsPanel != null && !m_paramsPanel.IsDisposed)
            {
                m_paramsPanel.Dispose();
                m_paramsPanel = null;
            }
        }
    }
}
