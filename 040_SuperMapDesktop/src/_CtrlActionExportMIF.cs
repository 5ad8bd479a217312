using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出mif/mid矢量格式。
    /// </summary>
    internal class _CtrlActionExportMIF : _CtrlActionExport
    {

        /// <summary>
        /// 构造 _CtrlActionExportMIF 类的新实例。
        /// </summary>
        public _CtrlActionExportMIF()
            : base()
        {
            // Fixes the file type to MIF, so the shared export logic writes MIF/MID vector output.
            this.m_fileType = FileType.MIF;
        }

        /// <summary>
        /// 构造 _CtrlActionExportMIF 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionExportMIF(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.MIF;
        }
    }
}
