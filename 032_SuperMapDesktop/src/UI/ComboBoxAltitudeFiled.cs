/*
 * Fills a drop-down list with the numeric, non-system fields of a vector dataset and preselects
 * the field most likely to hold heights. Assigning SourceDataset rebuilds the list through
 * RefreshItems, which filters fields with IsFieldSupportAltitude and picks a default by field
 * name. SelectedAltitudeField then reads back the chosen name. The list always starts with an
 * empty entry, so index 0 means no field is chosen.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 设置采样字段控件
	/// </summary>
	internal class ComboBoxAltitudeFiled : UIComboBox
	{
		#region 构造函数

		public ComboBoxAltitudeFiled()
		{
			m_dataset = null;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		#endregion

		#region 属性

		SuperMap.Data.DatasetVector m_dataset;
		/// <summary>
		/// 得到或设置当前数据集对象
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DatasetVector SourceDataset
		{
			get
			{
				return m_dataset;
			}
			set
			{
				// Assigning the dataset that is already set does nothing, so the current selection
				// is kept; assigning null resets the list to the single empty entry.
				if (value != null && m_dataset != value)
				{
					m_dataset = value;
					RefreshItems(m_dataset);
				}
				else if (value == null)
				{
					m_dataset = null;
					this.Items.Clear();
					this.Items.Add(String.Empty);
				}
			}
		}
        public string SelectedAltitudeField
        {
            get
            {
                string selectedField = string.Empty;
                // Returns an empty string both when nothing is selected and when the leading empty
                // entry is chosen.
                if (Items.Count > 0 && SelectedIndex >= 0)
                {
                    selectedField = SelectedItem.ToString();
                }
                return selectedField;
            }
        }
        #endregion

		#region 方法
		/// <summary>
		///  根据数据集对象，刷新字段下拉列表
		/// </summary>
		/// <param name="dataset">数据集</param>
		private void RefreshItems(DatasetVector dataset)
		{
			try
			{
				Items.Clear();                
                // Zero marks these as unset, because index 0 is always the empty entry and any
                // real field lands at 1 or higher.
                int altitudeIndex = 0;
                int valueIndex = 0;
				this.Items.Add(string.Empty);
				FieldInfos fieldInfos = dataset.FieldInfos;
				for (int i = 0; i < fieldInfos.Count; i++)
				{
					FieldInfo fi = fieldInfos[i];
					//首先将非系统字段添加到下拉列表中
					if (!fi.IsSystemField && IsFieldSupportAltitude(fi.Type))
					{
						string fieldName = fi.Name.ToLower();
                        int index = this.Items.Add(fi.Name);
						//检查没有指定一个高程字段，并且该字段包含altitude\elevation\elev中的一个
						//指定其为默认的高程字段
						if (altitudeIndex == 0 && fieldName.Contains("altitude"))
						{
							altitudeIndex = index;
						}
						if (altitudeIndex == 0 && fieldName.Contains("elevation"))
						{
							altitudeIndex = index;
						}
						if (altitudeIndex == 0 && fieldName.Contains("elev"))
						{
							altitudeIndex = index;
						}
						//检查没有指定一个值字段，并且该字段的名称包含value
						if (valueIndex == 0 && fieldName.Contains("value"))
						{
							valueIndex = index;
						}
					}
				}
                // Name matches win over value matches. With fields Height, Value and Altitude, the
                // items are empty, Height, Value and Altitude, so altitudeIndex is 3 and Altitude
                // is chosen. Without Altitude, altitudeIndex stays 0 and the selection falls back
                // to Value at index 2.
                if (Items.Count > 0)
                {
                    //根据字段名称的情况，指定高程字段
                    this.SelectedIndex = altitudeIndex;
                    //如果没有高程字段，但有值字段，那么指定值字段为高程字段
                    if (this.SelectedIndex == 0 && valueIndex > 0)
                    {
                        this.SelectedIndex = valueIndex;
                    }
                }                
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 该类型的字段是否支持采样值（可以将支持采样值的字段添加到下拉列表中，以便选择）
		/// </summary>
		/// <param name="type">字段类型</param>
		/// <returns>是否支持采样值</returns>
		private bool IsFieldSupportAltitude(FieldType type)
		{
			bool supportSampleValue = false;
			try
			{
				// Only these integer and floating-point types are accepted, so text, date and
				// other field types never reach the list.
				if (type == FieldType.Double ||
										type == FieldType.Int16 ||
										type == FieldType.Int32 ||
										type == FieldType.Int64 ||
										type == FieldType.Single ||
										type == FieldType.Byte)
				{
					supportSampleValue = true;
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return supportSampleValue;
		}
		#endregion
	}
}
