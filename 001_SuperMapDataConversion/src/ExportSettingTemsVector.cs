using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到 Vector 文件时的参数设置类。
    /// </summary>
    public class ExportSettingTEMSVector : ExportSetting
    {
        /// <summary>
        /// This list backs both SourceData (index 0) and SourceDatas.
        /// </summary>
        private List<object> m_sourceDatas;

        /// <summary>
        /// 初始化 ExportSettingTEMSVector 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingTEMSVector 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceDatas">源数据数组，每个元素对象必须是数据集或者数据集集合。</param>
        /// <param name="targetFilePath">Vector文件路径。</param>
        public ExportSettingTEMSVector(object[] sourceDatas, string targetFilePath)
            : base(null, targetFilePath, FileType.TEMSVector)
        {
            // The list must be created before SourceDatas is assigned.
            this.m_sourceDatas = new List<object>();
            // The base gets null; the non-null array elements are stored here instead.
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSVector 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingTEMSVector 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。请求 System.Object。</param>
        /// <param name="targetFilePath">Vector文件路径。</param>
        public ExportSettingTEMSVector(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.TEMSVector)
        {
            // The list is created first, because the overridden SourceData setter uses it.
            this.m_sourceDatas = new List<object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSVector 类的新实例。
        /// </summary>
        /// <param name="exportSettingTEMSVector">一个已知的 ExportSettingTEMSVector 对象，使用此对象来初始化 ExportSettingTEMSVector 类的新实例。</param>
        public ExportSettingTEMSVector(ExportSettingTEMSVector exportSettingTEMSVector)
            : base(exportSettingTEMSVector)
        {
            this.m_sourceDatas = new List<object>(exportSettingTEMSVector.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSVector 类的新实例。
        /// </summary>
        public ExportSettingTEMSVector()
        {
            // An empty list means SourceData returns null.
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
            // Returns null when no source is stored, otherwise the first one.
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }
                return this.m_sourceDatas[0];
            }
            // Replaces the first entry and keeps the rest, or adds one to an empty list. Null is
            // stored as given.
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
                // Returns a copy of the stored sources.
                return this.m_sourceDatas.ToArray();
            }
            // Replaces the contents and drops null elements. For example, {a, null} becomes {a}. A
            // null array throws.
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
        /// 在 ExportSettingTEMSVector 类中此属性只能为 FileType.TEMSVector。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Only FileType.TEMSVector is accepted, and it is a no-op; other values throw
                // InvalidOperationException.
                if (value != FileType.TEMSVector)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports TEMSVector.
                return FileType.TEMSVector;
            }
        }

    }
}
