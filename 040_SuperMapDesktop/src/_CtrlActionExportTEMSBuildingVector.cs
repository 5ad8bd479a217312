/*
 * An export command that reuses the shared export action with the target file type fixed to
 * TEMSBuildingVector.
 */
using System.Windows.Forms;

using SuperMap.Desktop.UI;

using SuperMap.Desktop.UI.Conversion;

using SuperMap.Data.Conversion;

using SuperMap.Desktop.Controls.Commontypes;



namespace SuperMap.Desktop

{
    internal class _CtrlActionExportTEMSBuildingVector:_CtrlActionExport

    {

        public _CtrlActionExportTEMSBuildingVector()

        {

            m_fileType = FileType.TEMSBuildingVector;

        }



        public _CtrlActionExportTEMSBuildingVector(IBaseItem caller, IForm formClass)

            : base(caller, formClass)

        {

            // The caller and form are handed to the base first, and then the file type is fixed.
            m_fileType = FileType.TEMSBuildingVector;

        }

    }

}
