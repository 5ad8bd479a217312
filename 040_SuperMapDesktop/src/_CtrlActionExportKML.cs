using System;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出kml矢量格式。
    /// </summary>
    internal class _CtrlActionExportKML : _CtrlActionExport
    {
        public _CtrlActionExportKML()
            : base()
        {
            // Fixes the file type to KML, so the shared export logic writes KML vector output.
            this.m_fileType = FileType.KML;
        }

        /// <summary>
        /// 构造 _CtrlActionExportKML 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionExportKML(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.KML;
        }
    }
}
