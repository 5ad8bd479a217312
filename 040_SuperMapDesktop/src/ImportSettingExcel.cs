/*
 * Holds Excel import options on top of the inherited CSV import settings as three independent
 * boolean flags. Each flag is a plain field behind a get/set property with no checks, and each
 * starts false.
 */
using SuperMap.Data;
using SuperMap.Data.Conversion;
namespace SuperMap.Desktop
{
    /// <summary>
    /// Excel 导入参数类
    /// </summary>
    internal class ImportSettingExcel : ImportSettingCSV
    {
        #region 字段变量
        private bool m_isFirstRowField;
        public bool IsFirstRowField
        {
            get { return m_isFirstRowField; }
            set { m_isFirstRowField = value; }
        }

        //导入没有映射到数据集属性表字段的，是否输出
        private bool isOutPutFaild;
        public bool IsOutPutFaild
        {
            get
            {
                return isOutPutFaild;
            }
            set
            {
                isOutPutFaild = value;
            }
        }

        private bool m_createFieldIndex;
        public bool CreateFieldIndex
        {
            get
            {
                return m_createFieldIndex;
            }
            set
            {
                m_createFieldIndex = value;
            }
        }

        #endregion

        /// <summary>
        /// Adds no setup of its own, so the inherited settings keep whatever the CSV base
        /// constructor sets.
        /// </summary>
        public ImportSettingExcel()
            : base()
        {

        }
    }
}
