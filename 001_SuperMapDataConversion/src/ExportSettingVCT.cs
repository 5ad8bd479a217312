using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{	
    /// <summary>
    /// VCT 转出参数设置类
    /// </summary>
    public class ExportSettingVCT : ExportSetting
    {
        private VCTVersion m_version;
        /// <summary>
        /// Stores every source object. SourceData simply exposes the first element of this list.
        /// </summary>
        private List<Object> m_sourceDatas;
        private String m_strVCTConfigFile;

        /// <summary>
        /// 根据指定的目标文件路径和目标文件类型初始化 ExportSettingVCT 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 VCT 文件的保存路径</param>
        public ExportSettingVCT(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.VCT)
        {
            // The list must exist before the SourceDatas setter runs, because that setter clears
            // the list and fills it. Passing a null array throws on value.Length.
            this.m_sourceDatas = new List<Object>();
            this.m_strVCTConfigFile = String.Empty;
            this.m_version = VCTVersion.LANDUSE_VCT;
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的目标文件路径和目标文件类型初始化 ExportSettingVCT 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 VCT 文件的保存路径</param>
        public ExportSettingVCT(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.VCT)
        {
            this.m_sourceDatas = new List<Object>();
            this.m_strVCTConfigFile = String.Empty;
            this.m_version = VCTVersion.LANDUSE_VCT;
            // Replaces the list contents with the single source, even when that source is null. In
            // that case SourceData reads back null while the count is 1.
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 用指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingVCT 类的新实例
        /// </summary> 
        /// <param name="exportSettingVCT">ExportSettingVCT</param>
        public ExportSettingVCT(ExportSettingVCT exportSettingVCT)
            : base(exportSettingVCT)
        {			
            // The source list is copied rather than shared, so changing the sources on the copy
            // leaves the original alone.
            this.m_sourceDatas = new List<Object>(exportSettingVCT.m_sourceDatas);
            this.m_strVCTConfigFile = exportSettingVCT.m_strVCTConfigFile;
            this.m_version = exportSettingVCT.m_version;
        }
		
        /// <summary>
        /// 初始化 ExportSettingVCT 类的新实例
        /// </summary>
        public ExportSettingVCT()
        {
            this.m_sourceDatas = new List<Object>();
            this.m_strVCTConfigFile = String.Empty;
            this.m_version = VCTVersion.LANDUSE_VCT;
            this.TargetFileType = FileType.VCT;
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        /// 转出为 VCT 矢量电子交换格式的数据对象可以是:
        ///  <p>
        /// 1. Datasource
        ///  </p>
        ///  <p>
        /// 2. Dataset
        ///  </p>
        /// 要将某个数据集或数据集组成的数组转出为 VCT 数据，可以调用该类的构造函数
        /// ExportSettingVCT(Object[] sourceDatas, String targetFilePath) 来实现:其中 sourceDatas 指的是除CAD数据集以外的其他普
        /// 通数据集或数据集组成的数组。
        public override object SourceData
        {
            // With no sources this returns null. With several sources it returns only the first.
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }

                return this.m_sourceDatas[0];
            }
            set
            {
                // Clears and adds one element, so setting this property discards any array that
                // was set earlier through SourceDatas.
                this.m_sourceDatas.Clear();
                this.m_sourceDatas.Add(value);
            }
        }
        
        /// <summary>
        /// 获取或设置 VCT 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                // ToArray returns a snapshot. Editing the returned array does not change the
                // stored sources.
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                // Null entries are dropped. For example, {a, null, b} is stored as {a, b}.
                this.m_sourceDatas.Clear();
                for(int i=0;i<value.Length;i++)
                {
                    if(value[i] != null)
                    {
                        this.m_sourceDatas.Add(value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置目标文件类型
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Any value other than VCT throws. Writing VCT is accepted and stored again.
                if(value != FileType.VCT)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.VCT;
            }
        }

        /// <summary>
        /// 获取或设置 VCT 配置文件路径（扩展名必须为.ini）
        /// </summary>
        public String ConfigFilePath
        {
            get
            {
                return this.m_strVCTConfigFile;
            }
            set
            {
                this.m_strVCTConfigFile = value;
            }
        }

        /// <summary>
        /// 获取或设置转出的 VCT 的版本号枚举
        /// </summary>
        public VCTVersion Version
        {
            get
            {
                return this.m_version;
            }
            set
            {
                this.m_version = value;
            }
        }
    }
}
