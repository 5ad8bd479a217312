/*
 * Fills a drop-down list with one entry per value of a nested statistic-type enum, pairing each
 * value with its resource text, and exposes the chosen value as a typed property. The list is
 * filled when the control is created, or earlier if the property is set while the list is still
 * empty. Filling is skipped in design mode and when items already exist. Errors are written to the
 * application's output as stack traces rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 统计值类型选择下拉列表组件。
    /// </summary>
    internal class ComboBoxCommonStatisticType : UIComboBox
    {
        public ComboBoxCommonStatisticType()
        {
        }

        /// <summary>
        /// Filling is done here rather than in the constructor because DesignMode depends on the
        /// control's site, which is assigned after construction.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                if (!DesignMode)
                {
                    this.DropDownStyle = ComboBoxStyle.DropDownList;

                    // This guard prevents duplicate entries, since Initialize can run both from
                    // OnCreateControl and from the property setter.
                    if (Items.Count <= 0)
                    {
                        Items.Clear();
                        // With two enum values, two items are built: Single with its resource text
                        // and Mulity with its resource text.
                        Array values = Enum.GetValues(typeof(CommonStatisticType));

                        List<ComboBoxItem> comboBoxItems = new List<ComboBoxItem>(values.Length);
                        foreach (CommonStatisticType value in values)
                        {
                            comboBoxItems.Add(new ComboBoxItem(value, GetCommonStatisticType(value)));
                        }
                        this.Items.AddRange(comboBoxItems.ToArray());

                        if (Items.Count > 0)
                        {
                            // Selecting the first item gives the getter a value from the start.
                            this.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // This is outside the try, so items are sorted by display text even in design mode or
            // after an exception.
            this.Sorted = true;
        }

        /// <summary>
        /// Any value other than the two listed yields an empty string.
        /// </summary>
        private string GetCommonStatisticType(CommonStatisticType value)
        {
            string statisticType = string.Empty;

            try
            {
                if (value.Equals(CommonStatisticType.Single))
                {
                    statisticType = SpatialAnalystResources.String_CommonStatisticType_Single;
                }
                else if (value.Equals(CommonStatisticType.Mulity))
                {
                    statisticType = SpatialAnalystResources.String_CommonStatisticType_Mulity;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return statisticType;
        }

        /// <summary>
        /// 统计值类型枚举。
        /// </summary>
        internal enum CommonStatisticType
        {
            Single,

            Mulity
        }

        /// <summary>
        /// 获取或设置统计值类型。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CommonStatisticType SelectedCommonStatisticType
        {
            get
            {
                // Single is returned when SelectedItem is null or not a ComboBoxItem, because the
                // cast throws and the empty catch keeps this default.
                CommonStatisticType type = CommonStatisticType.Single;
                try
                {
                    type = (CommonStatisticType)((ComboBoxItem)SelectedItem).Data;
                }
                catch
                {
                }
                return type;
            }
            set
            {
                bool find = true;
                try
                {
                    if (Items.Count == 0)
                    {
                        // Outside design mode, the list is filled first so the search below has
                        // items to match.
                        Initialize();
                    }
                    foreach (ComboBoxItem item in this.Items)
                    {

                        // Matching on Data rather than position still works after Sorted has
                        // reordered the items.
                        if ((CommonStatisticType)item.Data == value)
                        {
                            find = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }

                if (!find)
                {
                    this.SelectedItem = null;
                }
            }
        }
    }
}
