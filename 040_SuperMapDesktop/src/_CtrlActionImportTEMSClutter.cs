/*
 * An import command that reuses the shared import action with the source file type fixed to
 * TEMSClutter.
 */
using System.Windows.Forms;

using SuperMap.Desktop.UI;

using SuperMap.Desktop.UI.Conversion;

using SuperMap.Data.Conversion;

using SuperMap.Desktop.Controls.Commontypes;



namespace SuperMap.Desktop

{
    internal class _CtrlActionImportTEMSClutter:_CtrlActionImport

    {



        public _CtrlActionImportTEMSClutter()

        {

            m_fileType = FileType.TEMSClutter;

        }



        public _CtrlActionImportTEMSClutter(IBaseItem caller, IForm formClass)

            : base(caller, formClass)

        {

            // Both constructors assign the same type, so callers get TEMSClutter either way.
            m_fileType = FileType.TEMSClutter;

        }



    }

}
