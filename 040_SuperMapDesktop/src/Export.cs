/*
 * Carries extra options for one export alongside an ExportSetting, and supplies an ExportSetting
 * subclass that forwards a target file type to the base setting only when that type is in its
 * supported list. The tag's constructor fills in the defaults for the option fields.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;
using SuperMap.UI.Controls.ThemeEditors;
using SuperMap.Desktop.Framework;

namespace SuperMap.Desktop
{
    internal class _ExportSettingTag
    {
        public ExportSetting ExportSetting;
        public bool ExportingGeoTransformFile;
        public string WorldFilePath;
        public int Compression;
        public CADVersion CADVersion;
        public bool ExportingExternalData;
        public bool ExportingXRecord;
        public string Password;

        public _ExportSettingTag()
        {
            this.ExportingGeoTransformFile = true;
            this.WorldFilePath = string.Empty;
            // Default compression is 75; the field is a plain int with no range check here.
            this.Compression = 75;
            this.CADVersion = CADVersion.CAD2007;
            this.ExportingExternalData = false;
            this.Password = string.Empty;
        }
    }

    internal class ExportSettinginfo : ExportSetting
    {
        private FileType m_fieldType;

        /// <summary>
        /// 目标文件类型。
        /// </summary>
        public override FileType TargetFileType
        {
            get
            {
                return m_fieldType;
            }
            // The requested type is always stored, even when unsupported. The getter then returns
            // it while base.TargetFileType keeps its previous value. When the supported list is
            // null or has no match, nothing is forwarded.
            set
            {
                m_fieldType = value;
                FileType[] fileDype = GetSupportedFileType();
                if (fileDype!=null)
                {
                    for (int i = 0; i < fileDype.Length; i++)
                    {
                        if (fileDype[i] == m_fieldType)
                        {
                            base.TargetFileType = m_fieldType;
                            return;
                        }
                    }
                }
            }
        }
    }
}
