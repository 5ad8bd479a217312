using System;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// How DataImport.Run records each setting's outcome.
    /// </summary>
    public partial class ImportResult
    {
        internal void AddSetting(ImportSetting importSetting, bool isSucceed, String[] datasetNames, String[] mapNames)
        {
            if (isSucceed)
            {
                m_succeedSettings.Add(importSetting);
                m_ArrSucDtNames.Add(datasetNames);
                m_ArrSucMapNames.Add(mapNames);
            }
            else
            {
                m_failedSettings.Add(importSetting);
            }
        }
    }
}
