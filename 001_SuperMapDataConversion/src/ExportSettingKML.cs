using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到 KML 文件时的参数设置类。
    /// </summary>
    /// <remarks> KML (Keyhole Markup Language)是用于表示基于上或下的地理数据，如在Google Maps上显示的那些。</remarks>
    public class ExportSettingKML : ExportSetting
    {
        /// <summary>
        /// Holds every source. SourceData is element 0 of this list, so the single-source and
        /// multi-source properties share one store.
        /// </summary>
        private List<object> m_sourceDatas;

        /// <summary>
        /// 初始化 ExportSettingKML 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingKML 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceDatas">源数据数组，每个元素对象必须是数据集或者数据集集合。</param>
        /// <param name="targetFilePath">KML文件路径。</param>
        public ExportSettingKML(object[] sourceDatas, string targetFilePath)
            : base(null, targetFilePath, FileType.KML)
        {
            // The list must exist before SourceDatas is assigned, because its setter clears and
            // fills this list.
            this.m_sourceDatas = new List<object>();
            // The base receives null; the sources are kept here instead, with null elements
            // dropped.
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 初始化 ExportSettingKML 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingKML 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出的数据源。</param>
        /// <param name="targetFilePath">KML文件路径。</param>
        public ExportSettingKML(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.KML)
        {
            // The list is created first, because the overridden SourceData setter writes into it.
            this.m_sourceDatas = new List<object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 初始化 ExportSettingKML 类的新实例。
        /// </summary>
        /// <param name="ExportSettingKML">一个已知的 ExportSettingKML 对象，使用此对象来初始化 ExportSettingKML 类的新实例。</param>
        public ExportSettingKML(ExportSettingKML ExportSettingKML)
            : base(ExportSettingKML)
        {
            this.m_sourceDatas = new List<object>(ExportSettingKML.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingKML 类的新实例。
        /// </summary>
        public ExportSettingKML()
        {
            // The list is created first, then the target type is set through the setter, which
            // accepts KML.
            this.m_sourceDatas = new List<object>();
            this.TargetFileType = FileType.KML;
        }

        /// <summary>
        /// 获取或设置导出数据源，支持 Dataset。<para>在此类中此属性仅支持 Dataset。其它对象都将导致导出
        /// 失败。这个属性不能够和 SourceDatas 共存，使用此属性会是 SourceDatas 属性失去作用。
        /// 反之当使用 <see cref="SourceDatas" /> 属性是该属性失去作用。</para>
        /// </summary>
        public override object SourceData
        {
            // Returns null when the list is empty. Otherwise it returns the first element, even
            // after several sources were set.
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }

                return this.m_sourceDatas[0];
            }
            // Replaces element 0 when the list has entries and keeps any others; on an empty list
            // it appends. Null is stored as given.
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
        /// 获取或设置导出数据源数组，支持 Dataset和 DatasetVector对象（包含 CAD 数据集）。<para>
        /// 在此类中此属性仅支持 Dataset和DatasetVector对象（包含 CAD 数据集）。其它对象都将导致导出失败。
        /// 任何设置目标类型的操作都将导致异常。这个属性不能够和 <see cref="SourceData" /> 共存，
        /// 使用此属性会是 <see cref="SourceData" /> 失去作用。反之当使用 <see cref="SourceData" />
        /// 属性是该属性失去作用。</para>
        /// </summary>
        public object[] SourceDatas
        {
            get
            {
                // Returns a new array, so changing it does not change the stored sources.
                return this.m_sourceDatas.ToArray();
            }
            // Replaces all sources and skips null elements. For example, {a, null, b} is stored as
            // {a, b}. A null array throws when its Length is read.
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
        /// 在 ExportSettingKML 类中此属性只为 FileType.KML。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // Only FileType.KML is accepted and is passed on to the base; any other value throws
            // InvalidOperationException. The getter is inherited.
            set
            {
                if (value != FileType.KML)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
                base.TargetFileType = FileType.KML;
            }
        }
    }
}
