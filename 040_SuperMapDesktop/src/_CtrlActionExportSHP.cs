using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出shp矢量格式。
    /// </summary>
    internal class _CtrlActionExportSHP : _CtrlActionExport
    {
        /// <summary>
        /// 构造 _CtrlActionExportSHP 类的新实例。
        /// </summary>
        public _CtrlActionExportSHP()
            : base()
        {
            // Fixes the file type to SHP, so the shared export logic writes shapefile vector
            // output.
            this.m_fileType = FileType.SHP;
        }

        /// <summary>
        /// 构造 _CtrlActionExportSHP 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionExportSHP(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.SHP;
        }
    }
}
