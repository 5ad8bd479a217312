/*
 * Import action for CSV files. Each constructor defers to _CtrlActionImport and then sets the
 * inherited file type to CSV.
 */
using System.Windows.Forms;
using SuperMap.Data.Conversion;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 导入CSV文件类
	/// </summary>
	class _CtrlActionImportCSV : _CtrlActionImport
	{
        public _CtrlActionImportCSV()
            : base()
		{
            m_fileType = FileType.CSV;
		}

        public _CtrlActionImportCSV(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
			m_fileType = FileType.CSV;
		}
	}
}
