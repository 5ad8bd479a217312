using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导入工作空间。
    /// </summary>
    internal class _CtrlActionImportWOR : _CtrlActionImport
    {
        public _CtrlActionImportWOR()
            : base()
        {
            // Fixes the file type to WOR, so the shared import logic treats the chosen file as a
            // workspace.
            this.m_fileType = FileType.WOR;
        }
		/// <summary>
        /// 构造 _CtrlActionImportWOR 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionImportWOR(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.WOR;
        }
    }
}
