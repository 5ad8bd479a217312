/*
 * An export command that reuses the shared export action with the target file type fixed to JPG.
 */
using System.Windows.Forms;

using SuperMap.Desktop.UI;

using SuperMap.Desktop.UI.Conversion;

using SuperMap.Data.Conversion;

using SuperMap.Desktop.Controls.Commontypes;



namespace SuperMap.Desktop

{
    /// <summary>

    /// 导出jpg格式的数据

    /// </summary>

    internal class _CtrlActionExportJPG : _CtrlActionExport

    {

        public _CtrlActionExportJPG()

        {

            // Each constructor sets m_fileType itself, so the type is JPG whichever constructor is
            // used.
            m_fileType = FileType.JPG;

        }



        public _CtrlActionExportJPG(IBaseItem caller, IForm formClass)

            : base(caller, formClass)

        {

            m_fileType = FileType.JPG;

        }

    }

}
