using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 用于导出 S57 格式数据的设置类。
    /// </summary>
    internal class ExportSettingENCS57 : ExportSetting
    {
        /// <summary>
        /// SourceData and SourceDatas share this list, and SourceData maps to index 0.
        /// </summary>
        private List<object> m_sourceDatas;

        /// <summary>
        /// 初始化 ExportSettingENCS57 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingENCS57 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceDatas">
        /// 导出数据源。请参阅 System.Object类，每个元素对象必须是数据集（Dataset）或数据集集合（DatasetVector）。
        /// </param>
        /// <param name="targetFilePath">目标数据文件路径。</param>
        public ExportSettingENCS57(object[] sourceDatas, string targetFilePath)
            : base(null, targetFilePath, FileType.ENCS57)
        {
            // The list is created first, because the SourceDatas setter relies on it.
            this.m_sourceDatas = new List<object>();
            // Null elements are skipped while the list is filled.
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 初始化 ExportSettingENCS57 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingENCS57 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。请参阅 System.Object。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        public ExportSettingENCS57(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.ENCS57)
        {
            // The list is created first, because the overridden SourceData setter writes into it.
            this.m_sourceDatas = new List<object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 初始化 ExportSettingENCS57 类的新实例。
        /// </summary>
        /// <param name="exportSettingENCS57">一个已知的 ExportSettingENCS57 对象，使用此对象来初始化 ExportSettingENCS57 类的新实例。</param>
        public ExportSettingENCS57(ExportSettingENCS57 exportSettingENCS57)
            : base(exportSettingENCS57)
        {
            this.m_sourceDatas = new List<object>(exportSettingENCS57.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingENCS57 类的新实例。
        /// </summary>
        public ExportSettingENCS57()
        {
            // Starts with an empty list, so SourceData returns null until a source is set.
            this.m_sourceDatas = new List<object>();
        }

        /// <summary>
        /// 获取或设置导出数据源。
        /// </summary>
        /// <value>
        /// 该属性支持的源数据类型：<para>
        /// 数据集（Dataset）；空间查询（SpatialQuerier）对象。其它对象都将导致导出失败。
        /// 这个属性不能够和 SourceDatas 共存，使用此属性会是 SourceDatas 属性失去作用，
        /// 反之当使用 SourceDatas 属性是该属性失去作用。</para>
        /// </value>
        public override object SourceData
        {
            // An empty list yields null; otherwise the first entry is returned.
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }

                return this.m_sourceDatas[0];
            }
            // Replaces index 0 and keeps the later entries, or appends to an empty list. A null
            // value is stored.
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
        /// 该属性支持的源数据类型：<para>在此类中此属性仅支持Dataset及SpatialQuerier对象。其它
        /// 对象都将导致导出失败。这个属性不能够和 <see cref="SourceData" /> 共存，使用此
        /// 属性会是 <see cref="SourceData" /> 失去作用。反之当使用 <see cref="SourceData" />
        /// 属性是该属性失去作用。</para> 数组元素必须是数据集（Dataset）或数据集集合（DatasetVector）。
        /// </value>
        public object[] SourceDatas
        {
            get
            {
                // Returns a fresh array snapshot.
                return this.m_sourceDatas.ToArray();
            }
            // Clears the list and then adds the non-null elements, keeping their order. Passing a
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
        /// 获取目标数据文件的类型。
        /// <para>
        /// 在ExportSettingENCS57中类此属性始终为 FileType.ENCS57。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Only FileType.ENCS57 is accepted, and it is a no-op; other values throw
                // InvalidOperationException.
                if (value != FileType.ENCS57)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports ENCS57.
                return FileType.ENCS57;
            }
        }
    }
}
