/*
 * An import command that reuses the shared import action with the source file type fixed to
 * TEMSVector.
 */
using System.Windows.Forms;

using SuperMap.Desktop.UI;

using SuperMap.Desktop.UI.Conversion;

using SuperMap.Data.Conversion;

using SuperMap.Desktop.Controls.Commontypes;



namespace SuperMap.Desktop

{
    internal class _CtrlActionImportTEMSVector:_CtrlActionImport

    {



        public _CtrlActionImportTEMSVector()

        {

            m_fileType = FileType.TEMSVector;

        }



        public _CtrlActionImportTEMSVector(IBaseItem caller, IForm formClass)

            : base(caller, formClass)

        {

            // The caller and form go to the base first, and then the file type is fixed.
            m_fileType = FileType.TEMSVector;

        }



    }

}
