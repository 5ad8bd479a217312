using System;

namespace SuperMap.Data.Conversion
{
    public partial class ExportSetting
    {
        /// <summary>
        /// The target file types the engine can export the source data to, as its native exchange lists them.
        /// </summary>
        public FileType[] GetSupportedFileType()
        {
            int[] types = Module1.GetSupportedExportFileTypes(m_sourceData);
            FileType[] result = new FileType[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                result[i] = (FileType)types[i];
            }
            return result;
        }
    }
}
