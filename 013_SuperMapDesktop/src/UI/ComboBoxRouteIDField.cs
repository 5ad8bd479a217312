/*
 * A drop-down list of the field names in a vector dataset that can serve as a route identifier.
 * Setting SourceDataset rebuilds the items: system fields are skipped except SmID, and only
 * integer, text and character fields are kept. With AutoSetSelectedItem on, the first field whose
 * name contains "routeid" is preselected, otherwise the first listed field. SelectedRouteIDField
 * then returns the chosen name or an empty string.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 绑定数据集中的可以作为线路标识字段的字段
    /// </summary>
    class ComboBoxRouteIDField : UIComboBox
    {
        private DatasetVector m_dataset;
        /// <summary>
        /// When false, RefreshItems leaves nothing selected after rebuilding, so
        /// SelectedRouteIDField yields an empty string until the user picks a field.
        /// </summary>
        private bool m_autoSetSelectedItem = true;

        public bool AutoSetSelectedItem
        {
            get
            {
                return m_autoSetSelectedItem;
            }
            set
            {
                m_autoSetSelectedItem = value;
            }
        }
        /// <summary>
        /// 以此数据集中的可以作为线路标识字段的字段刷新下拉项
        /// </summary>
        public DatasetVector SourceDataset
        {
            set
            {
                // A null dataset empties the list but keeps the previously stored dataset, so the
                // getter still returns it.
                if (value != null)
                {
                    m_dataset = value;
                    RefreshItems(m_dataset);
                }
                else
                {
                    this.Items.Clear();
                    this.Items.Add(string.Empty);
                    this.Items.Clear();
                }

            }
            get
            {
                return m_dataset;
            }
        }

        /// <summary>
        /// 当前选中的线路标识字段
        /// </summary>
        public string SelectedRouteIDField
        {
            get
            {
                string routeIDField = string.Empty;
                // Guards against an empty list or no selection, in which case SelectedItem would
                // be null.
                if (Items.Count > 0 && SelectedIndex >= 0)
                {
                    routeIDField = SelectedItem.ToString();
                }
                return routeIDField;
            }

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxRouteIDField()
        {
            m_dataset = null;
            // DropDownList stops the user from typing a name, so the text always matches a listed
            // field.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #region 私有方法
        /// <summary>
        /// 使用给出的数据集中的字段来刷新item
        /// </summary>
        /// <param name="dataset">要绑定的数据集</param>
        private void RefreshItems(DatasetVector dataset)
        {
            try
            {
                this.Items.Clear();

                // Index 0 doubles as the fallback choice. Example: Int32 SmID plus text fields
                // Name and Road_RouteID give items SmID, Name, Road_RouteID and select index 2;
                // without a "routeid" match, SmID at index 0 is selected.
                int itemSelected = 0;
                FieldInfos fieldInfos = dataset.FieldInfos;

                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    FieldInfo tempField = fieldInfos[i];
                    if (tempField.IsSystemField)
                    {
                        // The name is lowercased, so SmID matches in any letter case; all other
                        // system fields are left out.
                        if (!tempField.Name.ToLower().Equals("smid"))
                            continue;
                    }
                    if (IsFieldSupportRouteID(tempField.Type))
                    {
                        string fieldName = tempField.Name.ToLower();
                        int itemIndex = this.Items.Add(tempField.Name);

                        if (itemSelected == 0 && fieldName.Contains("routeid"))
                            itemSelected = itemIndex;
                    }
                }

                if (this.Items.Count > 0 && AutoSetSelectedItem)
                    this.SelectedIndex = itemSelected;
            }
            catch (Exception exp)
            {
                // Any failure is written as a stack trace to the application output instead of
                // being thrown to the caller.
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 判断给定类型的字段是否可以作为线路标识字段
        /// </summary>
        private bool IsFieldSupportRouteID(FieldType type)
        {
            bool returnValue = false;
            try
            {
                switch (type)
                {
                    // Integer and text-like types qualify; every other field type falls to the
                    // default branch and is rejected.
                    case FieldType.Int16:
                    case FieldType.Int32:
                    case FieldType.Int64:
                    case FieldType.Text:
                    case FieldType.WText:
                    case FieldType.Char:
                        {
                            returnValue = true;
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }

            return returnValue;
        }
        #endregion
    }
}
