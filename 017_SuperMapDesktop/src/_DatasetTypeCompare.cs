using System;
using System.Collections.Generic;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Orders datasets by type value: descending normally, ascending whenever either side is a text
    /// dataset.
    /// </summary>
    class _DatasetTypeCompare : IComparer<Dataset>
    {
        public int Compare(Dataset x, Dataset y)
        {
            int value = 0;
            try
            {
                // With x text and y not, the type difference is taken in the opposite direction to
                // the other pairs, so text order depends on the two type values.
                if (y.Type == DatasetType.Text || x.Type == DatasetType.Text)
                {
                    value = (int)(x.Type) - (int)(y.Type);
                }
                else
                {
                    value = (int)(y.Type) - (int)(x.Type);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return value;
        }
    }
}
