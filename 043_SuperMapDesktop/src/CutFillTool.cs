/*
 * Builds a color ramp for a cut-and-fill grid and fills a dataset picker with grid datasets.
 * GetColorTable reads the grid's minimum and maximum values and returns colors matched by index to
 * altitude breakpoints placed symmetrically around zero, so negative, zero and positive values
 * each get their own color. ResetComboBoxDataset lists a datasource's grid datasets and preselects
 * one, preferring a grid among the application's active datasets. Both methods report exceptions
 * to the application output instead of rethrowing them.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    internal class CutFillTool
    {
        /// <summary>
        /// Returns colors whose positions match altitudeTable entry by entry; both sides of the
        /// ramp use the larger absolute extreme, so zero stays in the middle when values of both
        /// signs occur.
        /// </summary>
        internal static Colors GetColorTable(DatasetGrid dataset, out List<double> altitudeTable)
        {
            Colors colors = new Colors();
            altitudeTable = new List<double>();
            try
            {
                double maxValue = dataset.MaxValue;
                double minValue = dataset.MinValue;
                // For a max of 30 and a min of -50 this gives 50, and the mixed-sign branch below
                // yields breakpoints -50, 0, 50.
                double maxAbsValue = (Math.Abs(maxValue) > Math.Abs(minValue)) ? Math.Abs(maxValue) : Math.Abs(minValue);
                if (maxAbsValue == 0.0)
                {
                    altitudeTable.Add(0.0);
                    colors.Add(Color.FromArgb(0xff, 0xff, 0xfe));
                    return colors;
                }
                // This branch is reached only with a nonzero extreme, so every value here is at
                // most zero and the ramp runs from -maxAbs up to zero.
                if (maxValue <= 0.0)
                {
                    altitudeTable.Add(maxAbsValue * -1.0);
                    colors.Add(Color.FromArgb(0x68, 0x81, 0x35));
                    altitudeTable.Add(0.0);
                    colors.Add(Color.FromArgb(0xff, 0xff, 0xfe));
                    return colors;
                }
                if ((maxValue > 0.0) && (minValue < 0.0))
                {
                    altitudeTable.Add(maxAbsValue * -1.0);
                    colors.Add(Color.FromArgb(0x68, 0x81, 0x35));
                    altitudeTable.Add(0.0);
                    colors.Add(Color.FromArgb(0xff, 0xff, 0xfe));
                    altitudeTable.Add(maxAbsValue);
                    colors.Add(Color.FromArgb(0xaf, 0x53, 8));
                    return colors;
                }
                // In the remaining case all values are at least zero, and maxAbs equals the
                // maximum, so the ramp runs from zero to that maximum.
                if (minValue >= 0.0)
                {
                    altitudeTable.Add(0.0);
                    colors.Add(Color.FromArgb(0xff, 0xff, 0xfe));
                    altitudeTable.Add(maxAbsValue);
                    colors.Add(Color.FromArgb(0xaf, 0x53, 8));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // After an exception, colors and altitudeTable hold whatever was added before it,
            // possibly nothing.
            return colors;
        }

        /// <summary>
        /// The combo box is cleared even when datasource is null, which leaves it empty in that
        /// case.
        /// </summary>
        internal static void ResetComboBoxDataset(SuperMap.Data.Datasource datasource, ComboBoxDataset comboBox)
        {
            try
            {
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    List<SuperMap.Data.Dataset> gridDatasets = new List<SuperMap.Data.Dataset>();
                    for (int i = 0; i < datasource.Datasets.Count; i++)
                    {
                        SuperMap.Data.Dataset dataset = datasource.Datasets[i];
                        if (dataset.Type == DatasetType.Grid)
                        {
                            gridDatasets.Add(dataset);
                        }
                    }
                    comboBox.AddRange(gridDatasets.ToArray());
                    // The first grid is the default; it is replaced below only when the first
                    // active dataset comes from a datasource with the same alias and some active
                    // dataset is a grid.
                    if (gridDatasets.Count > 0)
                    {
                        comboBox.SelectedDataset = gridDatasets[0];
                        if ((Application.ActiveDatasets.Length > 0) && (Application.ActiveDatasets[0].Datasource.Alias == datasource.Alias))
                        {
                            int index = 0;
                            while (index < Application.ActiveDatasets.Length)
                            {
                                if (Application.ActiveDatasets[index].Type == DatasetType.Grid)
                                {
                                    comboBox.SelectedDataset = Application.ActiveDatasets[index];
                                    break;
                                }
                                index++;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
