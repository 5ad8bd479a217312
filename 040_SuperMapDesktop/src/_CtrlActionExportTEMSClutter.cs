/*
 * Menu action for exporting to the TEMS Clutter file type. Both constructors pass their arguments
 * to _CtrlActionExport and then set m_fileType, leaving the rest of the export to the base class.
 */
using SuperMap.Desktop.UI;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出到TEMS Clutter 格式的菜单。
    /// </summary>
    class _CtrlActionExportTEMSClutter : _CtrlActionExport
    {
        /// <summary>
        /// 构造方法。
        /// </summary>
        public _CtrlActionExportTEMSClutter()
            : base()
        {
            this.m_fileType = FileType.TEMSClutter;
        }

        public _CtrlActionExportTEMSClutter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_fileType = FileType.TEMSClutter;
        }

    }
}
