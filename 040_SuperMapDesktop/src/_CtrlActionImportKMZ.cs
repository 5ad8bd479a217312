/*
 * Import action that runs the generic import flow with KMZ as its file type, which both
 * constructors set the same way.
 */
namespace SuperMap.Desktop
{
    class _CtrlActionImportKMZ : _CtrlActionImport
    {
        public _CtrlActionImportKMZ()
        {
            this.m_fileType = SuperMap.Data.Conversion.FileType.KMZ;
        }
        public _CtrlActionImportKMZ(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_fileType = SuperMap.Data.Conversion.FileType.KMZ;
        }
    }
}
