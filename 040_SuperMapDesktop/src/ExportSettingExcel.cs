/*
 * Keeps the target file type of an Excel export setting as a plain stored value that callers set
 * and read back.
 */
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	class ExportSettingExcel : ExportSetting
	{
        private FileType m_fieldType;

        public override FileType TargetFileType
        {
            get { return m_fieldType; }
            set { m_fieldType = value; }
        }
		public ExportSettingExcel()
		{

		}
	}
}
