/*
 * An export action whose two constructors both set m_fileType to KMZ, so Run opens the export
 * dialog preset to KMZ.
 */
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    internal class _CtrlActionExportKMZ : _CtrlActionExport
    {
        public _CtrlActionExportKMZ()
        {
            this.m_fileType = FileType.KMZ;
        }

        public _CtrlActionExportKMZ(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_fileType = FileType.KMZ;
        }
    }
}
