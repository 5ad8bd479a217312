/*
 * Import command for TAB files that reuses _CtrlActionImport and only fixes the file type it works
 * with.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 导入TAB数据文件(*.tab)子项
    /// </summary>
    internal class _CtrlActionImportTAB : _CtrlActionImport
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionImportTAB()
            : base()
        {
            // Assigned after the base constructor has run, so FileType.TAB overrides any value the
            // base set.
            m_fileType = SuperMap.Data.Conversion.FileType.TAB;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">父类对象</param>
        /// <param name="formClass">父窗体对象</param>
        public _CtrlActionImportTAB(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = SuperMap.Data.Conversion.FileType.TAB;
        }

    }
}
