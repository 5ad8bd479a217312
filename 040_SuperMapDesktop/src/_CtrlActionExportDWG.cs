using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出为 DWG 格式
    /// </summary>
    class _CtrlActionExportDWG : _CtrlActionExport
    {
        /// <summary>
        ///构造函数
        /// </summary>
        public _CtrlActionExportDWG()
        {
            // Set in both constructors because either may be used to create the action.
            this.m_fileType = FileType.DWG;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">调用该Action的Form类</param>
        public _CtrlActionExportDWG(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same type as the parameterless constructor, set after the base constructor runs.
            this.m_fileType = FileType.DWG;
        }
    }
}
