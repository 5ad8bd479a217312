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
    /// Orders datasets by type value: descending normally, with text datasets placed after all
    /// other datasets.
    /// </summary>
    class _DatasetTypeCompare : IComparer<Dataset>
    {
        public int Compare(Dataset x, Dataset y)
        {
            int value = 0;
            try
            {
                // A text dataset sorts after any non-text dataset; two text datasets are equal.
                if (y.Type == DatasetType.Text || x.Type == DatasetType.Text)
                {
                    value = (x.Type == DatasetType.Text ? 1 : 0) - (y.Type == DatasetType.Text ? 1 : 0);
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
