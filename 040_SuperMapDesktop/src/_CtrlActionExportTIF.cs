/*
 * An export command that reuses the shared export action with the target file type fixed to TIF.
 */
using System.Windows.Forms;

using SuperMap.Desktop.UI;

using SuperMap.Desktop.UI.Conversion;

using SuperMap.Data.Conversion;

using SuperMap.Desktop.Controls.Commontypes;



namespace SuperMap.Desktop

{
    internal class _CtrlActionExportTIF : _CtrlActionExport

    {

        public _CtrlActionExportTIF()

        {

            // Set here because this constructor passes nothing to the base class.
            m_fileType = FileType.TIF;

        }



        public _CtrlActionExportTIF(IBaseItem caller, IForm formClass)

            : base(caller, formClass)

        {

            m_fileType = FileType.TIF;

        }

    }

}
