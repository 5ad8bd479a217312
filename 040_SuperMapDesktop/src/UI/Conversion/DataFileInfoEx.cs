/*
 * Extends DataFileInfo with a file path string that is stored and returned exactly as assigned,
 * with no checks.
 */
namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 带有文件路径的 DataFileInfo
    /// </summary>
    class DataFileInfoEx : DataFileInfo
    {
        #region Field
        /// <summary>
        /// Stays null until FilePath is set, because the parameterless constructor leaves it
        /// unassigned.
        /// </summary>
        private string m_filePath;
        #endregion
       
        #region Constructor
        public DataFileInfoEx()
        { }
        #endregion

        #region Property
        public string FilePath
        {
            get
            {
                return this.m_filePath;
            }
            set
            {
                this.m_filePath = value;
            }
        }
        #endregion
    }
}
