using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到 Vector 文件时的参数设置类。
    /// </summary>
    public class ExportSettingTEMSBuildingVector : ExportSetting
    {
        /// <summary>
        /// This list backs both SourceData (index 0) and SourceDatas.
        /// </summary>
        private List<object> m_sourceDatas;

        /// <summary>
        /// 初始化 ExportSettingTEMSBuildingVector 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingTEMSBuildingVector 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceDatas">源数据数组，每个元素对象必须是数据集或者数据集集合。</param>
        /// <param name="targetFilePath">Vector文件路径。</param>
        public ExportSettingTEMSBuildingVector(object[] sourceDatas, string targetFilePath)
            : base(null, targetFilePath, FileType.TEMSVector)
        {
            // The list is created before SourceDatas is assigned, because that setter clears and
            // refills it.
            this.m_sourceDatas = new List<object>();
            // Null elements are skipped, so the stored count can be smaller than the array length.
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSBuildingVector 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingTEMSBuildingVector 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。请求 System.Object。</param>
        /// <param name="targetFilePath">Vector文件路径。</param>
        public ExportSettingTEMSBuildingVector(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.TEMSBuildingVector)
        {
            // The list must exist before the overridden SourceData setter runs.
            this.m_sourceDatas = new List<object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSBuildingVector 类的新实例。
        /// </summary>
        /// <param name="exportSettingTEMSBuildingVector">一个已知的 ExportSettingTEMSBuildingVector 对象，使用此对象来初始化 ExportSettingTEMSBuildingVector 类的新实例。</param>
        public ExportSettingTEMSBuildingVector(ExportSettingTEMSBuildingVector exportSettingTEMSBuildingVector)
            : base(exportSettingTEMSBuildingVector)
        {
            this.m_sourceDatas = new List<object>(exportSettingTEMSBuildingVector.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSBuildingVector 类的新实例。
        /// </summary>
        public ExportSettingTEMSBuildingVector()
        {
            // Starts empty, so SourceData returns null until something is set.
            this.m_sourceDatas = new List<object>();
        }

        /// <summary>
        /// 获取或设置导出数据源。
        /// </summary>
        /// <value>
        /// 该属性支持的源数据类型可以是：数据集（Dataset）。其它对象都将导致导出失败。
        /// 这个属性不能够和 SourceDatas 共存，使用此属性会是 SourceDatas 属性失去作用，
        /// 反之当使用 SourceDatas 属性是该属性失去作用。
        /// </value>
        public override object SourceData
        {
            // An empty list gives null; otherwise the first entry is returned.
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }
                return this.m_sourceDatas[0];
            }
            // Overwrites index 0 and keeps the later entries, or appends when the list is empty. A
            // null value is stored.
            set
            {
                if (this.m_sourceDatas.Count > 0)
                {
                    this.m_sourceDatas[0] = value;
                }
                else
                {
                    this.m_sourceDatas.Add(value);
                }
            }
        }

        /// <summary>
        /// 获取或设置导出数据源数组。
        /// </summary>
        /// <value>
        /// 该属性支持的源数据类型：在此类中此属性仅支持 Dataset。其它
        /// 对象都将导致导出失败。这个属性不能够和 <see cref="SourceData" /> 共存，使用此
        /// 属性会是 <see cref="SourceData" /> 失去作用。反之当使用 <see cref="SourceData" />
        /// 属性是该属性失去作用。数组元素必须是数据集（Dataset）或数据集集合（DatasetVector）。
        /// </value>
        public object[] SourceDatas
        {
            get
            {
                // Returns a new array, so callers cannot change the list through it.
                return this.m_sourceDatas.ToArray();
            }
            // Clears the list and then adds the non-null elements in their original order. A null
            // array throws when its Length is read.
            set
            {
                m_sourceDatas.Clear();
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] != null)
                    {
                        m_sourceDatas.Add(value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 设置目标拓扑文件的类型。
        /// <para>
        /// 在 ExportSettingTEMSBuildingVector 类中此属性只能为 FileType.TEMSBuildingVector。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Only FileType.TEMSBuildingVector is accepted, and it is a no-op; other values
                // throw InvalidOperationException.
                if (value != FileType.TEMSBuildingVector)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports TEMSBuildingVector.
                return FileType.TEMSBuildingVector;
            }
        }
    }
}
