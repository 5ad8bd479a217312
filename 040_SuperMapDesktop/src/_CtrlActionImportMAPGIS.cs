using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导入mapgis矢量格式。
    /// </summary>
    internal class _CtrlActionImportMAPGIS : _CtrlActionImport
    {
        public _CtrlActionImportMAPGIS()
            : base()
        {
            // Fixes the file type to MAPGIS, so the shared import logic reads MAPGIS vector data.
            this.m_fileType = FileType.MAPGIS;
        }

        /// <summary>
        /// 构造 _CtrlActionImportMAPGIS 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionImportMAPGIS(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.MAPGIS;
        }
    }
}
