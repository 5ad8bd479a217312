using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 比较类型选择下拉列表（no file held it; written after ComboBoxCommonStatisticType for _FormCommmonStatistics）
    /// </summary>
    internal class ComboboxStatisticsCompareType : UIComboBox
    {
        private static readonly string[] s_texts = { "<", "<=", "=", ">=", ">" };

        public ComboboxStatisticsCompareType()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (StatisticsCompareType value in Enum.GetValues(typeof(StatisticsCompareType)))
            {
                Items.Add(new ComboBoxItem(value, s_texts[(int)value]));
            }
        }

        /// <summary>
        /// 获取选中的比较类型；未选时为 Less。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public StatisticsCompareType SelectedStatisticsCompareType
        {
            get
            {
                ComboBoxItem item = SelectedItem as ComboBoxItem;
                return item == null ? StatisticsCompareType.Less : (StatisticsCompareType)item.Data;
            }
        }
    }
}
