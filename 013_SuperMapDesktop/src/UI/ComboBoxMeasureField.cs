/*
 * Lists the non-system fields of a vector dataset whose type is text or numeric, so one can be
 * picked as a measure field. Setting SourceDataset rebuilds the list and selects the first field.
 * DefaultMeasureField then preselects the first field whose name contains a given text, ignoring
 * case, and SelectedMeasureField reports the chosen name. DefaultMeasureField does nothing while
 * the list is empty, so SourceDataset has to be set first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    internal class ComboBoxMeasureField : UIComboBox
    {
        private DatasetVector m_dataset;
        private string m_defaultMeasureField;

        /// <summary>
        /// 设置源数据集
        /// </summary>
        public DatasetVector SourceDataset
        {
            get
            {
                return m_dataset;
            }
            set
            {
                if (value != null)
                {
                    this.m_dataset = value;
                    this.RefreshItems(this.m_dataset);
                }
                else
                {
                    // The net effect leaves the list empty; m_dataset is not reset, so the getter
                    // still returns the previous dataset.
                    this.Items.Clear();
                    this.Items.Add(string.Empty);
                    this.Items.Clear();
                }
            }
        }

        /// <summary>
        /// 默认的量测字段名
        /// </summary>
        public string DefaultMeasureField
        {
            get
            {
                return m_defaultMeasureField;
            }
            set
            {
                // On an empty list the stored default is left unchanged; with items present the
                // value must not be null, because ToLower is called on it.
                if (Items.Count > 0)
                {
                    string strValue = value.ToLower();
                    // Falls back to the first listed field name when no item matches, without
                    // changing the selection.
                    m_defaultMeasureField = Items[0].ToString();
                    foreach (string item in Items)
                    {
                        // Substring match: with items "ID" and "Measure", the value "mea" selects
                        // "Measure" and stores "mea" itself, not the item name; an empty value
                        // matches the first item.
                        if (item.ToLower().Contains(strValue))
                        {
                            SelectedItem = item;
                            m_defaultMeasureField = value;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当前选中的量测字段
        /// </summary>
        public string SelectedMeasureField
        {
            get
            {
                string name = string.Empty;
                // Returns an empty string when nothing is selected or the list is empty.
                if (Items.Count > 0 && SelectedIndex >= 0)
                {
                    name = SelectedItem.ToString();
                }
                return name;
            }
        }

        public ComboBoxMeasureField()
        {
            this.m_dataset = null;
            // DropDownList restricts the user to the listed field names.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 刷新Items
        /// </summary>
        private void RefreshItems(DatasetVector dataset)
        {
            try
            {
                // Clears the old fields first; if reading field information throws, the error is
                // logged and the items added so far remain.
                this.Items.Clear();
                FieldInfos fieldInfos = dataset.FieldInfos;
                for (int index = 0; index < fieldInfos.Count; index++)
                {
                    FieldInfo field = fieldInfos[index];
                    if (!field.IsSystemField)
                    {
                        if (IsFieldSupportMeasure(field.Type))
                        {
                            this.Items.Add(field.Name);
                        }
                    }
                }

                if (this.Items.Count > 0)
                {
                    // The first qualifying field becomes the initial selection.
                    this.SelectedIndex = 0;
                }
            }
            catch (System.Exception exe)
            {
                Application.ActiveApplication.Output.Output(exe.StackTrace, SuperMap.Desktop.InfoType.Error);
            }
        }

        /// <summary>
        /// 是否是量测字段类型
        /// </summary>
        private bool IsFieldSupportMeasure(FieldType type)
        {
            bool result = false;
            try
            {
                // Char, WText, Text, Double, Int16, Int32, Int64 and Single return true; any other
                // field type leaves the result false.
                switch (type)
                {
                    case FieldType.Char:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.WText:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.Text:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.Double:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.Int16:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.Int32:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.Int64:
                        {
                            result = true;
                            break;
                        }
                    case FieldType.Single:
                        {
                            result = true;
                            break;
                        }
                }
            }
            catch (System.Exception exe)
            {
                Application.ActiveApplication.Output.Output(exe.StackTrace, SuperMap.Desktop.InfoType.Error);
            }

            return result;
        }
    }
}
