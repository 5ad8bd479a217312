using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出grd栅格格式。
    /// </summary>
    internal class _CtrlActionExportGRD : _CtrlActionExport
    {
        public _CtrlActionExportGRD()
            : base()
        {
            // Fixes the file type to GRD, so the shared export logic writes GRD raster output.
            this.m_fileType = FileType.GRD;
        }

        /// <summary>
        /// 构造 _CtrlActionExportGRD 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionExportGRD(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.GRD;
        }
    }
}
