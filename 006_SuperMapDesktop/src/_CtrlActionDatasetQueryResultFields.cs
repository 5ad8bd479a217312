/*
 * Provides a drop-down button that lists the fields of the current query dataset and lets the user
 * add them to the result-fields text box. The constructor builds a two-column list view hosted in
 * a custom drop-down and hooks the button's DropDown event. Opening the drop-down fills the list
 * and pops it up at the cursor. Each selection appends the chosen "dataset.field" name,
 * comma-separated, to the text box that the execute action later splits. Run does nothing, because
 * all the work happens in these event handlers.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetQueryResultFields : CtrlAction
    {
        #region 字段
        /// <summary>
        /// The popup, its host and the list are created once in the constructor and reused every
        /// time the drop-down opens.
        /// </summary>
        private _CustomizeToolStripDropDown m_dropDown;
        private ToolStripControlHost m_controlHost;
        private ListView m_listViewFieldInfo;
        #endregion 字段

        public _CtrlActionDatasetQueryResultFields(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                // Expects the ribbon item to be a drop-down button. Otherwise the cast gives null,
                // the subscription throws, and the exception goes to the output window before the
                // list is created.
                IButtonDropDown button = base.Caller as IButtonDropDown;
                button.DropDown += new EventHandler(ResultFieldsButton_DropDown);
                m_listViewFieldInfo = new ListView();
                m_listViewFieldInfo.View = View.Details;
                m_listViewFieldInfo.GridLines = true;
                m_listViewFieldInfo.SelectedIndexChanged += new EventHandler(ListViewFieldInfo_SelectedIndexChanged);
                m_listViewFieldInfo.Size = new System.Drawing.Size(177, 109);

                ColumnHeader header = new ColumnHeader();
                header.Text = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldName;
                // Each column takes half of the 177-pixel width, which is 88 pixels after integer
                // division.
                header.Width = m_listViewFieldInfo.Width / 2;
                m_listViewFieldInfo.Columns.Add(header);
                header = new ColumnHeader();
                header.Text = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldType;
                header.Width = m_listViewFieldInfo.Width / 2;
                m_listViewFieldInfo.Columns.Add(header);
                m_controlHost = new ToolStripControlHost(m_listViewFieldInfo);
                m_dropDown = new _CustomizeToolStripDropDown();
                m_dropDown.Items.Add(m_controlHost);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override void Run()
        {
        }
       
        #region DropDown
        private void ResultFieldsButton_DropDown(object sender, EventArgs e)
        {
            try
            {
                //获取Action对象
                IFormMain formMain = Application.ActiveApplication.MainForm;
                IBaseItem item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset actionQueryQuerycDataset = item.CtrlAction as _CtrlActionDatasetQueryQueryDataset;
                DatasetVector datasetVector = actionQueryQuerycDataset.QueryDataset;
                if (datasetVector != null)
                {
                    Dataset[] datasets = new Dataset[] { datasetVector };
                    this.SetListViewFieldInfo(datasets);
                    // Shown 8 pixels below the cursor, and only when a query dataset exists.
                    // Otherwise, opening the button does nothing.
                    m_dropDown.Show(Cursor.Position.X, Cursor.Position.Y + 8);
                    m_listViewFieldInfo.Focus();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 打开DropDown后设置字段属性值
        /// </summary>
        private void SetListViewFieldInfo(Dataset[] datasets)
        {
            try
            {
                // Cleared first, so the list shows only the fields of the datasets passed this
                // time.
                m_listViewFieldInfo.Items.Clear();
                for (int i = 0; i < datasets.Length; i++)
                {
                    DatasetVector datasetVector = datasets[i] as DatasetVector;
                    if (datasetVector != null)
                    {
                        for (int j = 0; j < datasetVector.FieldCount; j++)
                        {
                            // Each row reads "dataset.field", for example "Roads.SmID", with the
                            // display name of the field type in the second column.
                            string name = datasetVector.Name;
                            string type = string.Empty;
                            FieldType fieldType = datasetVector.FieldInfos[j].Type;
                            type = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldType);
                            name = name + "." + datasetVector.FieldInfos[j].Name;
                            m_listViewFieldInfo.Items.Add(name);
                            // Indexes the item by field position. With the single dataset the
                            // drop-down handler passes, j matches the index of the row just added.
                            m_listViewFieldInfo.Items[j].SubItems.Add(type);
                        }
                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// 选中ListView item的值后，赋到相应的TextBox中
        /// </summary>
        private void ListViewFieldInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The event also fires when the selection is cleared, and this check ignores that
                // case.
                if (m_listViewFieldInfo.SelectedItems.Count != 0)
                {

                    //获取Action对象
                    IFormMain formMain = Application.ActiveApplication.MainForm;
                    IBaseItem item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryResultFieldsText)];
                    _CtrlActionDatasetQueryResultFieldsText actionResultFieldsText = item.CtrlAction as _CtrlActionDatasetQueryResultFieldsText;
                    ITextBox textBox = actionResultFieldsText.Caller as ITextBox;
                    // Example: an empty box becomes "Roads.SmID", and picking "Roads.Name" next
                    // gives "Roads.SmID,Roads.Name".
                    if (textBox.Text.Equals(String.Empty))
                    {
                        textBox.Text = m_listViewFieldInfo.SelectedItems[0].Text;
                    }
                    else
                    {
                        textBox.Text = textBox.Text + "," + m_listViewFieldInfo.SelectedItems[0].Text;
                    }
                }
            }
            catch { }
        }

        #endregion DropDown
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                //获取Action对象               
                IFormMain formMain = Application.ActiveApplication.MainForm;
                IBaseItem item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset actionQueryQuerycDataset = item.CtrlAction as _CtrlActionDatasetQueryQueryDataset;
                // Follows the same rule as the execute action: enabled only when a query dataset
                // is set, and disabled if the lookup fails.
                enable = actionQueryQuerycDataset.QueryDataset != null;

            }
            catch
            {

            }
            return enable;
        }

    }
}
