/*
 * Builds a dialog that collects barrier-import settings: a barrier geometry type, an attribute
 * filter over the network dataset, and an optional link to a field of another dataset. The
 * constructor lays out the controls, swaps in localized text, creates the query parameter object
 * and wires the type combo box. Selecting a type stores it for BarrierType, and the filter button
 * edits the filter text through an SQL expression dialog. UpdateParameter copies the filter and
 * link controls into the shared QueryParameter object that callers read back.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 障碍导入窗口。
    /// </summary>
    internal partial class _FormImportBarrier : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 无参数构造函数。
        /// </summary>
        public _FormImportBarrier()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the placeholder
            // captions the designer assigns.
            InitializeResources();

            // UpdateParameter writes into this object and does nothing if it is null, so a caller
            // replacing it through QueryParameter must not pass null.
            this.m_queryParameter = new SuperMap.Data.QueryParameter();

            // Matches the link combo boxes to the check box's state at construction.
            this.SetLinkControlEnabled();

            this.RegisterEvents();
        }

        private void InitializeResources()
        {
            this.m_groupBoxSourceData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_SourceData;
            this.m_labelBarrierType.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_BarrierType;
            this.m_labelFilter.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_Filter;
            this.m_checkBoxLinkQuery.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_CheckBox_LinkQuery;
            this.m_labelLinkDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_labelLinkDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            this.m_labelLinkField.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_LinkField;
            this.m_labelSourceField.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_SourceField;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }

        #region   // 属性
        /// <summary>
        /// 网络数据集。
        /// </summary>
        public SuperMap.Data.DatasetVector NetworkDataset
        {
            get
            {
                return this.m_networkDataset;
            }
            set
            {
                this.m_networkDataset = value;
            }
        }

        /// <summary>
        /// 查询参数对象。
        /// </summary>
        public SuperMap.Data.QueryParameter QueryParameter
        {
            get
            {
                return this.m_queryParameter;
            }
            set
            {
                this.m_queryParameter = value;
            }
        }

        /// <summary>
        /// 障碍类型。
        /// </summary>
        public SuperMap.Desktop.NeededGeometryType BarrierType
        {
            get
            {
                return this.m_barrierType;
            }
        }
        #endregion

        #region   // 事件
        private void m_comboBoxBarrierType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The cast yields null for anything other than a ComboBoxItem, and m_barrierType then
            // keeps its previous value.
            SuperMap.Desktop.UI.ComboBoxItem item = this.m_comboBoxBarrierType.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
            if (item != null)
            {
                this.m_barrierType = (SuperMap.Desktop.NeededGeometryType)item.Data;
            }
        }

        private void m_buttonFilter_Click(object sender, System.EventArgs e)
        {
            // The expression dialog is built over the single network dataset, so NetworkDataset
            // should be set before the button is used.
            SuperMap.Desktop.UI.SQLExpressionForm frmSQLExpression = new SuperMap.Desktop.UI.SQLExpressionForm(new SuperMap.Data.Dataset[] { this.NetworkDataset });
            // The dialog starts with the current filter text so the user edits it rather than
            // starting over.
            frmSQLExpression.SQLSentence = this.m_textBoxFilter.Text;

            // Any result other than OK leaves the filter text unchanged.
            if (frmSQLExpression.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.m_textBoxFilter.Text = frmSQLExpression.SQLSentence;
            }
        }
        #endregion

        // 注册事件
        private void RegisterEvents()
        {
            this.m_comboBoxBarrierType.SelectedIndexChanged += new System.EventHandler(m_comboBoxBarrierType_SelectedIndexChanged);
        }

        // 将Link数据集相关控件态
        private void SetLinkControlEnabled()
        {
            // One flag drives the three link combo boxes together; the source field text box keeps
            // its own Enabled state.
            bool isLink = this.m_checkBoxLinkQuery.Checked;

            this.m_comboBoxLinkDatasource.Enabled = isLink;
            this.m_comboBoxLinkDataset.Enabled = isLink;
            this.m_comboBoxLinkField.Enabled = isLink;
        }

        // 更新参数对象
        private void UpdateParameter()
        {
            if (this.m_queryParameter != null)
            {
                // Clearing first means each call rebuilds the link list from the controls instead
                // of appending to it.
                this.m_queryParameter.LinkItems.Clear();
                // The filter text is copied whether or not link query is checked.
                this.m_queryParameter.AttributeFilter = this.m_textBoxFilter.Text;

                if (this.m_checkBoxLinkQuery.Checked)
                {
                    SuperMap.Data.LinkItem item = new SuperMap.Data.LinkItem();

                    SuperMap.Data.Dataset dt = this.m_comboBoxLinkDataset.SelectedDataset;
                    // Each link property is set only when its control has a value, so with dataset
                    // "Roads", link field "ID" and an empty source field, only ForeignTable and
                    // ForeignKeys are filled.
                    if (dt != null)
                    {
                        item.ForeignTable = dt.Name;
                    }

                    if (!string.IsNullOrEmpty(this.m_comboBoxLinkField.Text))
                    {
                        item.ForeignKeys = new string[] { this.m_comboBoxLinkField.Text };
                    }

                    if (!string.IsNullOrEmpty(this.m_textBoxSourceField.Text))
                    {
                        item.PrimaryKeys = new string[] { this.m_textBoxSourceField.Text };
                    }

                    // Together with the Clear above, this keeps the parameter at one link item at
                    // most.
                    if (this.m_queryParameter.LinkItems.Count == 0)
                    {
                        this.m_queryParameter.LinkItems.Add(item);
                    }
                }
            }
        }
    }
}
