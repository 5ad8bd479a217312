/*
 * Lets the user pick field names from a source and an overlay vector dataset. The caller hands
 * over both datasets through UpdateListView, which rebuilds a list only when a different dataset
 * instance arrives; each list shows every non-system field plus the system field marked as ID,
 * with its position and name. Check marks become the name lists only when OK is pressed, and
 * SelectedSourceFields and SelectedOverlayFields return those lists as arrays. Select-all and
 * invert act only on the check boxes; Cancel leaves the name lists as they were after the last OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 字段设置窗体
    /// </summary>
    internal partial class _FormOverlayAnalystFieldsSetting : UIForm
    {
        /// <summary>
        /// 源数据集
        /// </summary>
        private DatasetVector m_sourceDataset;

        /// <summary>
        /// 叠加数据集
        /// </summary>
        private DatasetVector m_overlayDataset;

        /// <summary>
        /// 被选中的源数据集的字段名列表
        /// </summary>
        private List<string> m_selectedSourceFields;

        /// <summary>
        /// 被选中的叠加数据集的字段名列表
        /// </summary>
        private List<string> m_selectedOverlayFields;

        public _FormOverlayAnalystFieldsSetting()
        {
            InitializeComponent();
            InitializeResource();
            // Both lists start empty, so the properties return empty arrays until OK has been
            // pressed once.
            m_selectedSourceFields = new List<string>();
            m_selectedOverlayFields = new List<string>();
        }

        /// <summary>
        /// 初始化本地化资源
        /// </summary>
        private void InitializeResource()
        {
            // A missing resource is swallowed, leaving the designer's default texts.
            try
            {
                this.Text = SpatialAnalystResources.String_Form_FieldsSetting;
                m_labelSourceDatasetFields.Text = SpatialAnalystResources.String_Label_SourceDatasetFields;
                m_labelOverlayDatasetFields.Text = SpatialAnalystResources.String_Label_OverlayDatasetFields;
                // The two lists share the same column header strings.
                m_columnHeaderSourceFieldIndexes.Text = ControlsResources.String_ColumnHeader_FieldIndexes;
                m_columnHeaderOverlayFieldIndexes.Text = ControlsResources.String_ColumnHeader_FieldIndexes;
                m_columnHeaderSourceFieldNames.Text = ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
                m_columnHeaderOverlayFieldNames.Text = ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
                m_buttonCheckAllSourceDatasetFields.Text = Resources.String_ToolBar_SelectAll;
                m_buttonCheckReverseSourceDatasetFields.Text = Resources.String_ToolBar_SelectInverse;
                m_buttonCheckAllOverlayDatasetFields.Text = Resources.String_ToolBar_SelectAll;
                m_buttonCheckReverseOverlayDatasetFields.Text = Resources.String_ToolBar_SelectInverse;
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch
            { }
        }

        /// <summary>
        /// 更新列表，如果是新的数据集，会将列表中的字段列表重新初始化为新的数据集的字段
        /// </summary>
        /// <param name="sourceDataset"></param>
        /// <param name="overlayDataset"></param>
        public void UpdateListView(DatasetVector sourceDataset, DatasetVector overlayDataset)
        {
            try
            {
                // Compares instances, not contents: passing the same object keeps its rows and
                // check marks, while a different object, even for the same data, clears the
                // selection and rebuilds. With null the list is emptied and reading FieldInfos
                // throws, which InitializeListView logs; the null is still stored, so a second
                // null call does nothing.
                if (!object.ReferenceEquals(m_sourceDataset, sourceDataset))
                {
                    m_selectedSourceFields.Clear();
                    m_sourceDataset = sourceDataset;
                    InitializeListView(m_sourceDataset, m_listViewSourceDatasetFields);
                }
                if (!object.ReferenceEquals(m_overlayDataset, overlayDataset))
                {
                    m_selectedOverlayFields.Clear();
                    m_overlayDataset = overlayDataset;
                    InitializeListView(m_overlayDataset, m_listViewOverlayDatasetFields);
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="listView"></param>
        private void InitializeListView(DatasetVector dataset, ListView listView)
        {
            try
            {
                // Cleared first so a rebuilt list holds only this dataset's fields.
                listView.Items.Clear();
                FieldInfos fieldInfos = dataset.FieldInfos;
                int fieldCount = fieldInfos.Count;
                ListViewItem item = null;
                for (int i = 0; i < fieldCount; i++)
                {
                    // Keeps each non-system field, and a system field only when its name matches,
                    // ignoring case under the current culture, the name GetFieldNameBySign gives
                    // for FieldSign.ID. For fields at indexes 0 (ID system field), 1 (other system
                    // field) and 2 (ordinary field), rows "0" and "2" appear, so gaps in the index
                    // column mark skipped system fields.
                    if (!fieldInfos[i].IsSystemField || (fieldInfos[i].IsSystemField && fieldInfos[i].Name.Equals(fieldInfos.GetFieldNameBySign(FieldSign.ID), StringComparison.CurrentCultureIgnoreCase)))
                    {
                        item = new ListViewItem(i.ToString(CultureInfo.CurrentCulture));
                        // New rows start unchecked, so a rebuilt list has no selection.
                        item.Checked = false;
                        item.SubItems.Add(fieldInfos[i].Name);
                        listView.Items.Add(item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中的源数据集字段数组
        /// </summary>
        public string[] SelectedSourceFields
        {
            get
            {
                // Holds the names taken at the last OK, not the current check marks.
                return m_selectedSourceFields.ToArray();
            }
        }

        /// <summary>
        /// 选中的叠加数据集字段数组
        /// </summary>
        public string[] SelectedOverlayFields
        {
            get
            {
                return m_selectedOverlayFields.ToArray();
            }
        }

        /// <summary>
        /// 取消按钮Click事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
           this.DialogResult = DialogResult.Cancel;
           this.Close();
        }

        /// <summary>
        /// 确定按钮Click事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The name lists are refilled only here; checking rows and then cancelling never
            // reaches the properties.
            ChangeSelectedResult(m_selectedSourceFields, m_listViewSourceDatasetFields);
            ChangeSelectedResult(m_selectedOverlayFields, m_listViewOverlayDatasetFields);
            
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 根据选中情况更新选中的结果
        /// </summary>
        /// <param name="selectedFieldNames"></param>
        /// <param name="listView"></param>
        private void ChangeSelectedResult(List<string> selectedFieldNames, ListView listView)
        {
            try
            {
                // Cleared and refilled, so the result is exactly the checked rows in list order,
                // with nothing carried over from an earlier OK.
                selectedFieldNames.Clear();

                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Checked)
                    {
                        // SubItems[1] is the name column added in InitializeListView; the item's
                        // own text is the field index.
                        selectedFieldNames.Add(item.SubItems[1].Text);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 源数据集字段全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCheckAllSourceDatasetFields_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list leaves nothing to check.
                foreach (ListViewItem item in m_listViewSourceDatasetFields.Items)
                {
                    item.Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// 叠加数据集字段全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCheckAllOverlayDatasetFields_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in m_listViewOverlayDatasetFields.Items)
                {
                    item.Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// 源数据集反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCheckReverseSourceDatasetFields_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in m_listViewSourceDatasetFields.Items)
                {
                    // Flips each row on its own: with A checked and B unchecked, A ends unchecked
                    // and B checked.
                    item.Checked = !item.Checked;
                }
            }
            catch { }
        }

        /// <summary>
        /// 叠加数据集反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCheckReverseOverlayDatasetFields_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in m_listViewOverlayDatasetFields.Items)
                {
                    // Same flip as for the source list, applied to the overlay list only.
                    item.Checked = !item.Checked;
                }
            }
            catch { }
        }
    }
}
