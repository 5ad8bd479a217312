/*
 * A drop-down of grid statistics modes where each entry is a ComboBoxItem whose Data is the
 * GridStatisticsMode value and whose Name is the localized label from GetGridStatisticsModeName.
 * Items come in through AddItem, AddItemRange or the SupportedGridStatisticsModes setter, which
 * replaces both the supported list and the items. Every lookup scans the items in order and casts
 * Data back to the enum. When the handle is created, Initialize fills in every enum value only if
 * both the items and the supported list are empty, then selects Sum or falls back to index 0. Most
 * members swallow exceptions and return a default such as -1, false, null or Sum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 栅格统计方式下拉列表
    /// </summary>
    internal class ComboBoxGridStatisticsMode : UIComboBox
    {
        /// <summary>
        /// Snapshot of the base DropDownWidth, taken when the control is constructed.
        /// </summary>
        private int m_dropDownWidth;
        private List<float> m_itemsWidth;
        /// <summary>
        /// Restricting set of modes; when it is empty, IsSupportGridStatisticsModeType treats every
        /// mode as supported and Initialize may auto-fill all enum values.
        /// </summary>
        private List<GridStatisticsMode> m_supportedGridStatisticsModes;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxGridStatisticsMode()
            : base()
        {
            // Must exist before the handle is created, because CreateHandle calls Initialize,
            // which reads its Count.
            m_supportedGridStatisticsModes = new List<GridStatisticsMode>();
            m_dropDownWidth = this.DropDownWidth;
            m_itemsWidth = new List<float>();
        }

        /// <summary>
        /// 创建控件句柄并初始化
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            // Filling and selecting happen after the base handle exists; Initialize itself does
            // nothing in design mode.
            this.Initialize();
        }

        /// <summary>
        /// 移除Item
        /// </summary>
        public void RemoveItem(string name)
        {
            try
            {
                // Matches on the item's Name with a case-sensitive String.Equals and removes only
                // the first match.
                foreach (ComboBoxItem item in this.Items)
                {
                    if (item.Name.Equals(name))
                    {
                        this.Items.Remove(item);
                        // Stopping right after Remove is required, since moving on over a modified
                        // collection would throw.
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 移除Item
        /// </summary>
        public void RemoveItem(GridStatisticsMode item)
        {
            try
            {
                // Finds the first item whose Data equals the mode; any exception from the lookup
                // or removal is swallowed.
                this.Items.Remove(GridStatisticsModeToItemObject(item));
            }
            catch { }
        }

        /// <summary>
        /// 增加Item
        /// </summary>
        public int AddItem(GridStatisticsMode item)
        {
            int index = -1;
            try
            {
                // Duplicates are not checked, so adding a mode twice gives two items and lookups
                // return the first. The result stays -1 if Add throws.
                index = this.Items.Add(BuildItemObject(item));
            }
            catch { }

            return index;
        }

        /// <summary>
        /// 增加系列item
        /// </summary>
        public void AddItemRange(GridStatisticsMode[] items)
        {
            try
            {
                // All items are built first and added in one AddRange, so an exception while
                // building adds none of them.
                List<ComboBoxItem> comboBoxItems = new List<ComboBoxItem>();
                foreach (GridStatisticsMode item in items)
                {
                    comboBoxItems.Add(BuildItemObject(item));
                }

                this.Items.AddRange(comboBoxItems.ToArray());
            }
            catch { }
        }

        /// <summary>
        /// 是否包含指定Item
        /// </summary>
        public bool ContainsItem(GridStatisticsMode item)
        {
            bool containsItem = false;
            try
            {
                // Only checks the current items, not m_supportedGridStatisticsModes.
                ComboBoxItem tempItem = GridStatisticsModeToItemObject(item);
                containsItem = tempItem != null;
            }
            catch { }

            return containsItem;
        }

        /// <summary>
        /// 更新某一指定的Item
        /// </summary>
        public void UpDataComboBoxItem(GridStatisticsMode item)
        {
            ComboBoxItem tempItem = null;
            try
            {
                // Re-reads the localized name and writes it onto the existing item, then
                // Invalidate repaints the control with the new text.
                tempItem = GridStatisticsModeToItemObject(item);
                if (tempItem != null)
                {
                    //更新ComboBoxItem
                    tempItem.Name = GetGridStatisticsModeName(item);
                    this.Invalidate();
                }
            }
            catch { }
        }

        /// <summary>
        /// 获取或设置各个栅格统计方式
        /// </summary>
        public GridStatisticsMode[] SupportedGridStatisticsModes
        {
            get
            {
                return m_supportedGridStatisticsModes.ToArray();
            }
            set
            {
                // Ignored in the designer, so design-time values never populate the list.
                if (!this.DesignMode)
                {
                    m_supportedGridStatisticsModes.Clear();
                    // Both collections are cleared first. A null value leaves them empty, which
                    // makes every mode count as supported while no items are shown.
                    this.Items.Clear();

                    if (value != null)
                    {
                        m_supportedGridStatisticsModes.AddRange(value);

                        // Items keep the order of value, and duplicates in value become duplicate
                        // items.
                        this.AddItemRange(value);                       
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, because the value depends
        /// on runtime items.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GridStatisticsMode SelectedStatisticsMode
        {
            get
            {
                GridStatisticsMode gridStatisticsMode = GridStatisticsMode.Sum;
                try
                {
                    // With no selection, SelectedItem is null, so the conversion fails and yields
                    // Sum; reading Sum cannot tell "Sum selected" from "nothing selected".
                    gridStatisticsMode = ItemObjectToPixelFormat(this.SelectedItem as ComboBoxItem);
                }
                catch { }

                return gridStatisticsMode;
            }
            set
            {
                try
                {
                    // If the mode is not in the list, the lookup returns null, and assigning null
                    // to SelectedItem clears the selection.
                    this.SelectedItem = GridStatisticsModeToItemObject(value);
                }
                catch { }
            }
        }

        /// <summary>
        /// 将格网统计方式转为ComboBoxItem
        /// </summary>
        /// <param name="gridStatisticsMode">格网统计方式</param>
        /// <returns>对应的ComboBoxItem</returns>
        public ComboBoxItem GridStatisticsModeToItemObject(GridStatisticsMode gridStatisticsMode)
        {
            ComboBoxItem itemObject = null;
            try
            {
                // Linear scan where the first match wins. An item whose Data cannot be cast reads
                // as Sum, so a Sum lookup may return such an item.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ComboBoxItem objItem = this.Items[i] as ComboBoxItem;

                    GridStatisticsMode statistics = ItemObjectToPixelFormat(objItem);
                    if (statistics == gridStatisticsMode)
                    {
                        itemObject = objItem;
                        break;
                    }
                } 
            }
            catch { }

            return itemObject;
        }

        /// <summary>
        /// 获取指定格网统计方式是否得到支持
        /// </summary>
        protected bool IsSupportGridStatisticsModeType(GridStatisticsMode item)
        {
            bool isSupport = false;
            try
            {
                // Example: with supported {Min, Max}, Mean gives false and Max gives true; with an
                // empty list, Mean gives true.
                if (m_supportedGridStatisticsModes.Count > 0)
                {
                    foreach (GridStatisticsMode formatItem in m_supportedGridStatisticsModes)
                    {
                        if (formatItem == item)
                        {
                            isSupport = true;
                            break;
                        }
                    }
                }
                else
                {
                    isSupport = true;
                }
            }
            catch { }
 
            return isSupport;
        }

        /// <summary>
        /// 初始化栅格统计方式下拉列表
        /// </summary>
        protected bool Initialize()
        {
            try
            {
                if (!DesignMode)
                {
                    // Auto-filling only when both are empty keeps a caller-set supported list or
                    // items added earlier.
                    if (this.Items.Count == 0 && m_supportedGridStatisticsModes.Count == 0)
                    {
                        Array statisticsModes = Enum.GetValues(typeof(GridStatisticsMode));

                        foreach (GridStatisticsMode item in statisticsModes)
                        {
                            this.AddItem(item);
                        }
                    }

                    // Prefers Sum. Otherwise it takes the first item, and on an empty list that
                    // assignment throws and the exception is swallowed.
                    if (this.ContainsItem(GridStatisticsMode.Sum))
                    {
                        this.SelectedStatisticsMode = GridStatisticsMode.Sum;
                    }
                    else
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch { }

            // Returns true whatever happened, including a swallowed exception.
            return true;
        }

        private string GetGridStatisticsModeName(GridStatisticsMode gridStatisticsMode)
        {
            string name = string.Empty;
            // Enum values not listed fall to default and get an empty name.
            switch (gridStatisticsMode)
            {
                case GridStatisticsMode.Min:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Min;
                    break;
                case GridStatisticsMode.Max:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Max;
                    break;
                case GridStatisticsMode.Mean:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Mean;
                    break;
                case GridStatisticsMode.Stdev:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Stdev;
                    break;
                case GridStatisticsMode.Sum:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Sum;
                    break;
                case GridStatisticsMode.Variety:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Variety;
                    break;
                case GridStatisticsMode.Range:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Range;
                    break;
                case GridStatisticsMode.Majority:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Majority;
                    break;
                case GridStatisticsMode.Minority:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Minority;
                    break;
                case GridStatisticsMode.Median:
                    name = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GridStatisticsMode_Median;
                    break;
                default:
                    break;
            }

            return name;
        }

        private GridStatisticsMode ItemObjectToPixelFormat(ComboBoxItem itemObject)
        {
            GridStatisticsMode gridStatisticsMode = GridStatisticsMode.Sum;
            try
            {
                // Unboxes Data. A null item or Data of another type throws here, and the default
                // Sum is returned.
                gridStatisticsMode = (GridStatisticsMode)itemObject.Data;
            }
            catch { }

            return gridStatisticsMode;
        }

        private void FillListItemsWidth(ref List<float> itemsWidth, Graphics graphics)
        {
            try
            {
                // Rebuilds the list from scratch. Each width is the text width plus ItemHeight
                // plus 25, for example a 60px text with ItemHeight 16 gives 101.
                itemsWidth.Clear();
                if (this.Items.Count > 0)
                {
                    //计算每个统计方式名称的宽度
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        // Measures each item's ToString text in the control's font.
                        SizeF size = (SizeF)(graphics.MeasureString(this.Items[i].ToString(), this.Font));
                        //添加空间，是为了空出图例宽度
                        if (!itemsWidth.Contains(size.Width + this.ItemHeight + 25))
                            itemsWidth.Add(size.Width + +this.ItemHeight + 25);
                    }
                    // Equal widths are kept once, and sorting ascending leaves the widest at the
                    // end.
                    itemsWidth.Sort();
                }
            }
            catch (System.Exception ex)
            {
                // Logs the stack trace, and the list may be left partly filled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }     
        }

        private ComboBoxItem BuildItemObject(GridStatisticsMode item)
        {
            // Data carries the enum value used by every lookup, and Name carries the display text.
            return new ComboBoxItem(item, GetGridStatisticsModeName(item));
        }
    }
}
