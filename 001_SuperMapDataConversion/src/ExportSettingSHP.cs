/*
 * Holds the settings for exporting data as SHP: an optional array of field modification infos and
 * a multipoint field name, on top of the base export setting. Each constructor fixes the file type
 * to SHP, either directly or by copying. The TargetFileType override rejects any other type, while
 * reading the type is left to the base class.
 */
namespace SuperMap.Data.Conversion
{
    using System;

    /// <summary>
    /// 类用来描述输出SHP数据集的各种参数。
    /// 如输出SHP数据集名称、转换数据源（数据类型、路径）、转换数据集（数据集类型、名称）等。
    /// </summary>
    public class ExportSettingSHP : ExportSetting
    {
        /// <summary>
        /// Null means no field modifications were given; both the first and the parameterless
        /// constructors start with null.
        /// </summary>
        private ExportFieldModifyInfo[] m_arrModifyFieldInfos;
        private string m_strMultiPointField;

        public ExportSettingSHP(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.SHP)
        {
            m_arrModifyFieldInfos = null;
            m_strMultiPointField = string.Empty;
        }

        /// <summary>
        /// 描述：输出SHP参数信息类的构造函数。        
        /// </summary>
        /// <param name="exportSettingSHP">输出SHP文件的数据源信息类ExportSettingSHP。</param>
        public ExportSettingSHP(ExportSettingSHP exportSettingSHP)
            : base(exportSettingSHP)
        {
            // The array reference is shared, not copied, so changing an element through one
            // setting shows up in the other.
            m_arrModifyFieldInfos = exportSettingSHP.m_arrModifyFieldInfos;
            m_strMultiPointField = exportSettingSHP.m_strMultiPointField;
        }

        /// <summary>
        /// <para>描述：输出Shape参数信息类的构造函数。</para>
        /// <para>备注：FileType为文件类型，该类型为Shape文件类型。</para>
        /// </summary> 
        public ExportSettingSHP()
        {
            // Goes through the override, which accepts this value.
            TargetFileType = FileType.SHP;
            m_arrModifyFieldInfos = null;
            m_strMultiPointField = string.Empty;
        }

        /// <summary> 
        /// 描述：获取或设置待输出文件的类型枚举类型。
        /// 备注：由于该类型为shp类型，应该为SHP,否则会抛出异常。
        /// </summary>           
        public override FileType TargetFileType
        {
            set
            {
                // Any other type throws InvalidOperationException, so an SHP setting cannot be
                // switched to another format.
                if (value != FileType.SHP)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
                base.TargetFileType = FileType.SHP;
            }
        }

        /// <summary>
        /// 描述：获取或设置输出SHP时要修改字段类型或大小的字段名。
        /// </summary>
        public ExportFieldModifyInfo[] ModifyFieldInfos
        {
            get
            {
                // Returns the stored array itself, so edits to its elements change this setting
                // directly.
                return m_arrModifyFieldInfos;
            }
            set
            {
                m_arrModifyFieldInfos = value;
            }
        }

        /// <summary>
        /// <para>描述：获取或设置MultiPoint最小外接矩形框的字段名。</para>
        /// <para>备注：当转换数据集是点数据集时，返回为点字段名；</para>
        /// <para>当转换数据集是线面字段名时，返回为中心点字段名。</para>
        /// </summary>
        public string MultiPointField
        {
            get
            {
                return m_strMultiPointField;
            }
            set
            {
                // Stored as given, with no check; the constructors start it as an empty string.
                m_strMultiPointField = value;
            }
        }

    }
}
