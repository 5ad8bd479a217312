/*
 * Drop-down list offering every TerrainStatisticType value under a localized name. Items are built
 * lazily: OnCreateControl calls Initialize once the control is created. The
 * SelectedTerrainStatisticType setter also calls it while the list is empty, so a value can be set
 * before the control is shown. The typed getter and setter map between enum values and
 * ComboBoxItem.Data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class ComboBoxTerrainStatisticType : UIComboBox
    {
        public ComboBoxTerrainStatisticType()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                this.DropDownStyle = ComboBoxStyle.DropDownList;

                // Building is skipped in the designer and when items already exist, so repeated
                // calls from OnCreateControl and the setter do not duplicate entries.
                if (!this.DesignMode && this.Items.Count <= 0)
                {
                    this.Items.Clear();
                    // Enum.GetValues returns every defined member, and the list is sized to that
                    // count.
                    Array result = Enum.GetValues(typeof(TerrainStatisticType));
                    List<ComboBoxItem> items = new List<ComboBoxItem>(result.Length);
                    foreach (TerrainStatisticType type in result)
                    {
                        items.Add(new ComboBoxItem(type, GetTerrainStatisticTypeName(type)));
                    }
                    this.Items.AddRange(items.ToArray());
                    if (this.Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
            // Runs outside the try, so sorting is turned on even when the items were not built
            // here.
            this.Sorted = true;
        }

        private string GetTerrainStatisticTypeName(TerrainStatisticType value)
        {
            // Any value without a branch below maps to an empty string, so its item shows no text.
            string result = string.Empty;
            try
            {
                if (value == TerrainStatisticType.Majority)
                {
                    result = DataProcessResources.String_TerrainStatisticType_Majority;
                }
                else if (value == TerrainStatisticType.Max)
                {
                    result = DataProcessResources.String_TerrainStatisticType_Max;
                }
                else if (value == TerrainStatisticType.Mean)
                {
                    // Mean uses the shared statistic-type string rather than a terrain-specific
                    // one.
                    result = DataProcessResources.String_StatisticType_Mean;
                }

                else if (value == TerrainStatisticType.Median)
                {
                    result = DataProcessResources.String_TerrainStatisticType_Median;
                }
                else if (value == TerrainStatisticType.Min)
                {
                    result = DataProcessResources.String_TerrainStatisticType_Min;
                }
                else if (value == TerrainStatisticType.Unique)
                {
                    result = DataProcessResources.String_TerrainStatisticType_Unique;
                }
            }
            catch (Exception ex)
            {
                // A failed resource lookup is written to the application output as an exception,
                // and the name falls back to empty.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public TerrainStatisticType SelectedTerrainStatisticType
        {
            get
            {
                // Majority is returned when nothing is selected, because the cast on a null item
                // throws and the catch keeps this value.
                TerrainStatisticType result = TerrainStatisticType.Majority;
                try
                {
                    result = (TerrainStatisticType)((this.SelectedItem as ComboBoxItem).Data);
                }
                catch
                {
                }
                return result;
            }
            set
            {
                bool hasFind = false;
                try
                {
                    // Builds the items if the control has not been created yet, so the value can
                    // be matched before OnCreateControl runs.
                    if (this.Items.Count == 0)
                    {
                        Initialize();
                    }
                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((TerrainStatisticType)item.Data == value)
                        {
                            hasFind = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }
                // An unmatched value, or a failure while matching, clears the selection instead of
                // keeping the old one.
                if (!hasFind)
                {
                    this.SelectedItem = null;
                }
            }
        }
    }
}
