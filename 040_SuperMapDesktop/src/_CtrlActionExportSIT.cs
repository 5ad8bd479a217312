/*
 * An export action fixed to SIT output: both constructors let the base export action initialize
 * first, then set m_fileType to FileType.SIT.
 */
using SuperMap.Data.Conversion;
using SuperMap.Desktop.FormMap;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionExportSIT : _CtrlActionExport
    {
        public _CtrlActionExportSIT()
            :
            base()
        {
            m_fileType = FileType.SIT;
        }

        public _CtrlActionExportSIT(IBaseItem caller, IForm formClass)
            : 
            base(caller, formClass)
        {
            m_fileType = FileType.SIT;
        }
    }
}
