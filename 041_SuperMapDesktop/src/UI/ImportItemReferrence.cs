/*
 * Describes how one dataset is imported: its new name and type, whether it is imported at all,
 * and, for each field, the source name, target name and import flag. TargetFieldNames[i] and
 * FieldImportState[i] are read together by position, and the tile index control relies on this
 * when it lists fields. FieldInfos carries target field details for the conversion, and
 * IsFieldInfosAvailable states whether it holds usable values.
 */
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 此类用于指示导入数据集时的设置及配置情况
    /// </summary>
    internal class ImportItemReferrence
    {
        #region 要导入的数据Referrence
        public ImportItemReferrence()
        { }

        /// <summary>
        /// 根据已有的导入项引用对象构造新实例
        /// </summary>
        public ImportItemReferrence(ImportItemReferrence importItemReferrence)
        {
            // Copies a referrence so that the copy's field arrays can be edited without touching
            // the source. Each non-null array is cloned, which for strings and bools gives
            // independent contents.
            try
            {
                // A null array in the source stays null in the copy. A null source throws on this
                // first access, and the catch returns an instance with default values.
                if (importItemReferrence.SourceFieldNames != null)
                {
                    this.SourceFieldNames = (string[])importItemReferrence.SourceFieldNames.Clone();
                }
                if (importItemReferrence.TargetFieldNames != null)
                {
                    this.TargetFieldNames = (string[])importItemReferrence.TargetFieldNames.Clone();
                }
                if (importItemReferrence.FieldImportState != null)
                {
                    this.FieldImportState = (bool[])importItemReferrence.FieldImportState.Clone();
                }
                // FieldInfos and IsFieldInfosAvailable are not copied, so the new instance starts
                // with null and false for them.
                this.DatasetName = importItemReferrence.DatasetName;
                this.DatasetImportState = importItemReferrence.DatasetImportState;
                this.DatasetType = importItemReferrence.DatasetType;
            }
            catch
            { }
        }

        private string[] m_sourceFieldNames;
        private string[] m_targetFieldNames;
        private bool[] m_fieldImportState;
        private string m_datasetName;
        /// <summary>
        /// Only datasets with this flag set contribute target fields to the tile field list.
        /// </summary>
        private bool m_datasetImportState;
        private DatasetType m_datasetType;
        private FieldInfos m_fieldInfos;
        private bool m_isFieldInfosAvailable;

        /// <summary>
        /// 获取/设置数据集的源字段名数组
        /// </summary>
        public string[] SourceFieldNames
        {
            get
            {
                return m_sourceFieldNames;
            }
            set
            {
                m_sourceFieldNames = value;
            }
        }

        /// <summary>
        /// 获取/设置数据集导入到目标数据源后的目标字段名数组
        /// </summary>
        public string[] TargetFieldNames
        {
            get
            {
                return m_targetFieldNames;
            }
            set
            {
                m_targetFieldNames = value;
            }
        }

        /// <summary>
        /// 获取/设置字段的导入状态
        /// </summary>
        public bool[] FieldImportState
        {
            get
            {
                return m_fieldImportState;
            }
            set
            {
                m_fieldImportState = value;
            }
        }

        /// <summary>
        /// 获取/设置数据集导入到目标数据源后的新名称
        /// </summary>
        public string DatasetName
        {
            get
            {
                return m_datasetName;
            }
            set
            {
                m_datasetName = value;
            }
        }

        /// <summary>
        /// 获取/设置数据集是否导入
        /// </summary>
        public bool DatasetImportState
        {
            get
            {
                return m_datasetImportState;
            }
            set
            {
                m_datasetImportState = value;
            }
        }

        /// <summary>
        /// 获取/设置数据集类型
        /// </summary>
        public DatasetType DatasetType
        {
            get
            {
                return m_datasetType;
            }
            set
            {
                m_datasetType = value;
            }
        }

        /// <summary>
        /// 获取/设置用于在转换时设置字段类型、字段最大长度等目标字段信息的FieldInfos
        /// </summary>
        public FieldInfos FieldInfos
        {
            get
            {
                return m_fieldInfos;
            }
            set
            {
                m_fieldInfos = value;
            }
        }

        /// <summary>
        /// 获取/设置FieldInfos是否为可用状态
        /// </summary>
        public bool IsFieldInfosAvailable
        {
            get
            {
                return m_isFieldInfosAvailable;
            }
            set
            {
                m_isFieldInfosAvailable = value;
            }
        }
        #endregion
    }
}
