/*
 * Holds FileGDB vector export settings that can carry several source objects instead of one. The
 * sources live in a private list: SourceData reads and writes its first slot, while SourceDatas
 * replaces or copies out the whole list. The target type is fixed to FileGDBVector by a getter
 * that ignores the base and a setter that rejects anything else.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// FileGDB 转出参数设置类
    /// </summary>
    public class ExportSettingFileGDBVector : ExportSetting
    {
        /// <summary>
        /// Slot 0 is what SourceData exposes. The array constructor fills the list with nulls
        /// removed, while the SourceData setter can store a null.
        /// </summary>
        private List<Object> m_sourceDatas;

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingFileGDBVector 类的新实例
        /// </summary>
        /// <param name="sourceDatas">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 FileGDB 文件的保存路径</param>
        public ExportSettingFileGDBVector(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.FileGDBVector)
        {
            this.m_sourceDatas = new List<Object>();
            // Nulls are dropped here, so [a, null, b] becomes the list [a, b]. A null array throws
            // NullReferenceException inside the setter.
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingFileGDBVector 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 FileGDB 文件的保存路径</param>
        public ExportSettingFileGDBVector(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.FileGDBVector)
        {
            this.m_sourceDatas = new List<Object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 用指定的 ExportSettingFileGDBVector 类的对象初始化 ExportSettingFileGDBVector 类的新实例
        /// </summary>
        /// <param name="setting">ExportSettingFileGDBVector</param>
        public ExportSettingFileGDBVector(ExportSettingFileGDBVector setting)
            : base(setting)
        {
            // The copy gets its own source list.
            this.m_sourceDatas = new List<Object>(setting.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingFileGDBVector 类的新实例
        /// </summary>
        public ExportSettingFileGDBVector()
        {
            this.m_sourceDatas = new List<Object>();
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        public override Object SourceData
        {
            get
            {
                // An empty list yields null rather than an index error.
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }

                return this.m_sourceDatas[0];
            }
            set
            {
                // Replaces only the first element and keeps the rest: with [a, b], setting c gives
                // [c, b]. SourceDatas, by contrast, clears the list first.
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
        /// 获取或设置 FileGDB 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                // Returns a new array, so changing the returned array does not change the stored
                // sources.
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                this.m_sourceDatas.Clear();
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] != null)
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
            get
            {
                // Always returns FileGDBVector, whatever the base holds.
                return FileType.FileGDBVector;
            }
            set
            {
                // Any other value throws. An accepted value is not stored anywhere, because the
                // getter is fixed.
                if (value != FileType.FileGDBVector)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
        }
    }
}
