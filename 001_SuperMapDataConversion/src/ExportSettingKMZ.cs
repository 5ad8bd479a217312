using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 由ExportSetting类派生，封装导出KMZ文件必需的参数（如导出文件夹、目标KMZ文件名称等）
    /// </summary>
    /// <remarks>KMZ是包含所有本地及网络链接文件内容的KML文件压缩格式。</remarks>
    /// <versionadded>7.0</versionadded>
    public class ExportSettingKMZ : ExportSetting
    {
        /// <summary>
        /// One list backs both SourceData (element 0) and SourceDatas.
        /// </summary>
        private List<object> m_sourceDatas;

        /// <summary>
        /// 初始化 ExportSettingKMZ 类的新实例。
        /// </summary>
        /// <overloads>
        /// 初始化 ExportSettingKMZ 类的新实例。
        /// </overloads>
        /// <param name="sourceDatas">导出的数据源。</param>
        /// <param name="targetFilePath">目标文件路径。</param>
        public ExportSettingKMZ(object[] sourceDatas, string targetFilePath)
            : base(null, targetFilePath, FileType.KMZ)
        {
            // The list is created before SourceDatas is assigned, because that setter clears and
            // refills it.
            this.m_sourceDatas = new List<object>();
            // Null entries are dropped, so the stored count can be smaller than the array length.
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 初始化 ExportSettingKMZ 类的新实例。
        /// </summary>
        /// <overloads>
        /// 初始化 ExportSettingKMZ 类的新实例。
        /// </overloads>
        /// <param name="sourceData">导出数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        public ExportSettingKMZ(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.KMZ)
        {
            // The list must exist before the overridden SourceData setter runs.
            this.m_sourceDatas = new List<object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 初始化 ExportSettingKMZ 类的新实例。
        /// </summary>
        /// <param name="ExportSettingKMZ">一个已知的 ExportSettingKMZ 对象，使用此对象来初始化 ExportSettingKMZ 类的新实例。</param>
        public ExportSettingKMZ(ExportSettingKMZ ExportSettingKMZ)
            : base(ExportSettingKMZ)
        {
            this.m_sourceDatas = new List<object>(ExportSettingKMZ.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingKMZ 类的新实例。
        /// </summary>
        public ExportSettingKMZ()
        {
            this.m_sourceDatas = new List<object>();
            // Goes through the setter, which accepts only KMZ and forwards it to the base.
            this.TargetFileType = FileType.KMZ;
        }

        /// <summary>
        /// 获取或设置导出数据源<para>在此类中此属性仅支持 Dataset，其它对象都将导致导出
        /// 失败。这个属性不能够和 SourceDatas 共存，使用此属性会是 SourceDatas 属性失去作用。
        /// 反之当使用 <see cref="SourceDatas" /> 属性是该属性失去作用。</para>
        /// </summary>
        public override object SourceData
        {
            // Returns null for an empty list and the first source otherwise.
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }

                return this.m_sourceDatas[0];
            }
            // Overwrites only the first entry when sources exist; otherwise it adds one. A null
            // value is kept.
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
        /// 获取或设置导出数据源数组<para>
        /// 在此类中此属性仅支持Dataset对象（包含 CAD 数据集）。其它对象都将导致导出失败。
        /// 任何设置目标类型的操作都将导致异常。这个属性不能够和 <see cref="SourceData" /> 共存，
        /// 使用此属性会是 <see cref="SourceData" /> 失去作用。反之当使用 <see cref="SourceData" />
        /// 属性是该属性失去作用。</para>
        /// </summary>
        public object[] SourceDatas
        {
            get
            {
                // Returns a copy, so edits to the returned array do not reach the list.
                return this.m_sourceDatas.ToArray();
            }
            // Clears everything first, then adds the non-null elements in order. For example,
            // {null, a} leaves {a}.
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
        /// 设置目标数据文件的类型。请参阅 <see cref="FileType" />。
        /// <para>
        /// 在 ExportSettingKMZ 类中此属性只为 FileType.KMZ。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Any value other than KMZ throws InvalidOperationException; KMZ is stored in the
                // base.
                if (value != FileType.KMZ)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
                base.TargetFileType = FileType.KMZ;
            }
        }
    }
}
