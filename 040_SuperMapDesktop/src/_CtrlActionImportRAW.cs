/*
 * Import action that sets the inherited file type to RAW after either base constructor runs.
 */
using System.Windows.Forms;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
	class _CtrlActionImportRAW : _CtrlActionImport
	{
		public _CtrlActionImportRAW()
			: base()
		{
			m_fileType = FileType.RAW;
		}

		public _CtrlActionImportRAW(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			m_fileType = FileType.RAW;
		}
	}
}
