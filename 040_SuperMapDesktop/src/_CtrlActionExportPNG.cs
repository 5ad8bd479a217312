using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出png栅格格式。
    /// </summary>
    internal class _CtrlActionExportPNG : _CtrlActionExport
    {

        /// <summary>
        /// 构造 _CtrlActionExportPNG 类的新实例。
        /// </summary>
        public _CtrlActionExportPNG()
            : base()
        {
            // Fixes the file type to PNG, so the shared export logic writes PNG raster output.
            this.m_fileType = FileType.PNG;
        }

        /// <summary>
        /// 构造 _CtrlActionExportPNG 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionExportPNG(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.PNG;
        }
    }
}
