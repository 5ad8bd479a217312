/*
 * A modal dialog for choosing the node source of a network import: a point dataset (Point3D when
 * built for a 3D network), an optional SQL filter, an optional Int32 relate field and an optional
 * Int32 node-type field. The constructor picks a default dataset and limits which dataset types
 * the combo offers. OnLoad fills captions, pushes the stored state into the controls and then
 * attaches the handlers. From then on, a datasource or dataset change rebuilds both field combos,
 * and those rebuilds reset the stored field names. OK queries the chosen dataset into a static
 * recordset, which the caller reads through RelateRecordset together with IsSetRelateField,
 * RelateField and NodeTypeField. Every handler catches exceptions and writes the stack trace to
 * the application output instead of rethrowing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    ///  根据节结点数据集导入节点
    /// </summary>
    internal class _FormImportPoints : UIForm
    {
        /// <summary>
        /// Current datasource. It starts as the constructor argument and is replaced whenever the
        /// user picks another one in the datasource combo.
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// Chosen dataset, read by OK as a DatasetVector. RefreshControlsValue overwrites the
        /// constructor's default with the dataset combo's selection, and it may be null when no
        /// dataset of the allowed type exists.
        /// </summary>
        private Dataset m_dataset;
        /// <summary>
        /// SQL filter text kept in sync with the filter box. A null or empty value makes OK read
        /// the whole dataset.
        /// </summary>
        private String m_filterString;
        /// <summary>
        /// Name of the Int32 relate field. UpdateComboBoxRelateField resets it to "NodeID" on every
        /// rebuild, and an empty value blocks OK while the relate checkbox is checked.
        /// </summary>
        private String m_relateField;
        /// <summary>
        /// Node-type field name, or empty for none.
        /// </summary>
        private String m_nodeTypeField;
        /// <summary>
        /// Set once the handlers are attached, so RegisterEvents never subscribes them twice.
        /// </summary>
        private Boolean m_isRegisterEvents;
        /// <summary>
        /// When true, only Point3D datasets are offered and picked by default; otherwise only Point
        /// datasets are.
        /// </summary>
        private Boolean m_isNetwork3D;
        /// <summary>
        /// Recordset built by OK. It stays null until a query in the OK handler succeeds.
        /// </summary>
        private Recordset m_relateRecordset;

        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxSetRelateField;
        private UIComboBox m_comboBoxRelateField;
        private UILabel m_labelRelateField;
        private UICheckBox m_checkBoxSetRelateField;
        private UIGroupBox m_groupBoxSourceData;
        private UIButton m_buttonSetFilter;
        private UITextBox m_textBoxFilter;
        private UILabel m_labelFilter;
        private UILabel m_labelDataset;
        private ComboBoxDataset m_comboBoxDataset;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDatasource;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UILabel m_labelNodeTypeField;
        private UIComboBox m_comboBoxNodeTypeField;

        /// <summary>
        /// 获取关联属性表中记录的Recordset
        /// </summary>
        public Recordset RelateRecordset
        {
            // Null unless OK ran a successful query. The dialog still returns OK when that query
            // throws, so callers check for null.
            get { return m_relateRecordset; }
        }
        /// <summary>
        /// 是否根据NodeID关联
        /// </summary>
        public Boolean IsSetRelateField
        {
            // Read live from the checkbox, so it reflects the state at the moment the dialog
            // closed.
            get { return this.m_checkBoxSetRelateField.Checked; }
        }

        /// <summary>
        /// 获取节点类型字段
        /// </summary>
        public String NodeTypeField
        {
            // Holds the selected item's text, the literal lowercase "nodetype" when auto-detected,
            // or empty when no node-type field is chosen.
            get { return m_nodeTypeField; }
        }

        /// <summary>
        /// 获取关联字段(NodeID)
        /// </summary>
        public String RelateField
        {
            get { return m_relateField; }
        }
        /// <summary>
        /// Needs a non-null datasource, because its Datasets are enumerated straight away to find
        /// the first dataset of the allowed type.
        /// </summary>
        public _FormImportPoints(Datasource datasource, Boolean isNetwork3D)
        {
            InitializeComponent();
            m_datasource = datasource;
            m_isNetwork3D = isNetwork3D;
            //设置默认值
            foreach (Dataset dataset in m_datasource.Datasets)
            {
                // Takes the first Point dataset in 2D mode or the first Point3D dataset in 3D
                // mode; break keeps the earliest match. If nothing matches, m_dataset stays null.
                if (dataset.Type == DatasetType.Point && !m_isNetwork3D)
                {
                    m_dataset = dataset;
                    break;
                }
                else if (m_isNetwork3D && dataset.Type == DatasetType.Point3D)
                {
                    m_dataset = dataset;
                    break;
                }
            }
            m_filterString = string.Empty;
            m_relateField = "NodeID";
            m_nodeTypeField = string.Empty;
            m_isRegisterEvents = false;
            // The checkbox starts unchecked, so the relate combo starts disabled and OK needs only
            // a dataset.
            this.m_checkBoxSetRelateField.Checked = false;

            // Restricts the dataset combo to the same single type the default search used, so the
            // user cannot pick a dataset of another type.
            if (this.m_isNetwork3D)
            {
                this.m_comboBoxDataset.DatasetTypes = new DatasetType[1] { DatasetType.Point3D };
            }
            else
            {
                this.m_comboBoxDataset.DatasetTypes = new DatasetType[1] { DatasetType.Point };
            }         
        }

        /// <summary>
        /// 窗体加载时增加一些初始化
        /// </summary>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // Handlers are attached last, so setting the combos and text box in
            // RefreshControlsValue does not fire them and they do not overwrite the state set
            // here.
            base.OnLoad(e);
            this.InitializeResources();
            this.RefreshControlsValue();
            this.SetButtonOKEnable();
            this.RegisterEvents();
        }

        /// <summary>
        /// 显示窗体资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder captions with localized resource strings.
                this.Text = NetworkAnalystResources.String_ImportNodes;
                this.m_groupBoxSourceData.Text = CoreResources.String_SrcData;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_labelFilter.Text = NetworkAnalystResources.String_Filter;
                this.m_checkBoxSetRelateField.Text = NetworkAnalystResources.String_CheckBox_ImportByNodeID;
                this.m_labelRelateField.Text = NetworkAnalystResources.String_Label_NodeIDField;
                this.m_labelNodeTypeField.Text = NetworkAnalystResources.String_BuildFacility_NodeTypeField;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                // If a resource lookup throws, the remaining controls keep their designer captions
                // and loading continues.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 事件的注册
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // Without this guard a second call would subscribe every handler again, and each
                // event would then run its handler twice.
                if (!m_isRegisterEvents)
                {
                    this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
                    this.m_comboBoxDataset.SelectedIndexChanged += new EventHandler(m_comboBoxDataset_SelectedIndexChanged);
                    this.m_buttonSetFilter.Click += new EventHandler(m_buttonSetFilter_Click);
                    this.m_textBoxFilter.TextChanged += new EventHandler(m_textBoxFilter_TextChanged);
                    this.m_checkBoxSetRelateField.CheckedChanged += new EventHandler(m_checkBoxSetRelateField_CheckedChanged);
                    this.m_comboBoxRelateField.SelectedIndexChanged += new EventHandler(m_comboBoxRelateField_SelectedIndexChanged);
                    this.m_comboBoxNodeTypeField.SelectedIndexChanged += new EventHandler(m_comboBoxNodeTypeField_SelectedIndexChanged);
                    this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
                    this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
                    m_isRegisterEvents = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the dialog returns
            // Cancel and RelateRecordset keeps its previous value.
            this.Close();
        }

        /// <summary>
        /// 获得NodeType字段
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_comboBoxNodeTypeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The blank first item yields an empty string, which clears the node-type field. A
                // null SelectedItem throws inside the try, and the exception is only logged.
                m_nodeTypeField = this.m_comboBoxNodeTypeField.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 更新节点类型combox
        /// </summary>
        /// <param name="datasetVector"></param>
        private void UpdateComboBoxNodeType(DatasetVector datasetVector)
        {
            try
            {
                // The blank entry goes in first (index 0) so that "no node-type field" can always
                // be selected.
                this.m_comboBoxNodeTypeField.Items.Clear();
                Int32 emptyIndex = this.m_comboBoxNodeTypeField.Items.Add(string.Empty);
                Int32 nodeTypeIndex = -1;
                // With a null dataset, the combo holds only the blank item, nothing is selected
                // and m_nodeTypeField keeps its old value.
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        // Only Int32 fields are offered as node-type fields.
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            int index = this.m_comboBoxNodeTypeField.Items.Add(fieldInfo.Name);
                            // The match ignores case, so a field named "NodeType" is detected.
                            if (fieldInfo.Name.ToLower() == "nodetype")
                            {
                                nodeTypeIndex = index;
                            }
                        }
                    }

                    if (nodeTypeIndex > -1)
                    {
                        // Once handlers are attached, this selection can fire the change handler,
                        // which stores the item text (e.g. "NodeType"). The next line then
                        // overwrites it with the lowercase literal.
                        this.m_comboBoxNodeTypeField.SelectedIndex = nodeTypeIndex;
                        this.m_nodeTypeField = "nodetype";
                    }
                    else
                    {
                        this.m_comboBoxNodeTypeField.SelectedIndex = emptyIndex;
                        this.m_nodeTypeField = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            Recordset recordset = null;
            try
            {
                // A filter such as "SmID > 10" goes through Query; an empty filter reads every
                // record. Both use a static cursor.
                if (m_filterString != null && m_filterString != string.Empty)
                {
                    // m_dataset is non-null here only because SetButtonOKEnable keeps OK disabled
                    // without a dataset.
                    m_relateRecordset = (m_dataset as DatasetVector).Query(m_filterString, CursorType.Static);
                }
                else
                {
                    m_relateRecordset = (m_dataset as DatasetVector).GetRecordset(false, CursorType.Static);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // This runs in finally, so the dialog closes with OK even when the query threw.
                this.DialogResult = DialogResult.OK;
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// 关联字段下拉框中所选项发生变化时响应的方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_comboBoxRelateField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen field and rechecks OK, since an empty relate field blocks OK
                // while the checkbox is checked.
                m_relateField = this.m_comboBoxRelateField.SelectedItem.ToString();
                SetButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置关联属性的 checkbox 发生变化时响应的方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_checkBoxSetRelateField_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The relate combo is usable only while relating by field is switched on. OK is
                // recomputed because the relate-field condition applies only when checked.
                this.m_comboBoxRelateField.Enabled = this.m_checkBoxSetRelateField.Checked;
                SetButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输入Filter值的文本框文本内容发生变化时响应的方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_textBoxFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // OK reads this field, not the text box, so every edit is copied here.
                m_filterString = this.m_textBoxFilter.Text;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击SQL表达式按钮方法，打开SQL表达式窗体
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_buttonSetFilter_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSQLExpression();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集下拉框指定的项发生变化时响应的方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedDataset is null when the datasource has no dataset of the allowed type.
                // The filter button is then disabled, because the SQL form needs a dataset.
                m_dataset = this.m_comboBoxDataset.SelectedDataset;
                if (m_dataset == null)
                {
                    this.m_buttonSetFilter.Enabled = false;
                }
                else
                {
                    this.m_buttonSetFilter.Enabled = true;
                }
                // Both field combos are rebuilt for the new dataset before OK is rechecked,
                // because SetButtonOKEnable reads the reset m_relateField.
                UpdateComboBoxRelateField();
                UpdateComboBoxNodeType(m_dataset as DatasetVector);
                this.SetButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源下拉框指定的项发生变化时响应的方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">一个包含事件数据的 EventArgs</param>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_datasource = this.m_comboBoxDatasource.SelectedDatasource;
                // Repoints the dataset combo, then calls the dataset handler directly to refresh
                // dependent state. The handler ignores sender and e, so passing nulls works.
                this.m_comboBoxDataset.Datasource = m_datasource;
                m_comboBoxDataset_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示SQL表达式窗体
        /// </summary>
        private void ShowSQLExpression()
        {
            try
            {
                // Opens the SQL builder on the currently selected dataset, prefilled with the
                // current filter text.
                SQLExpressionForm dlg = new SQLExpressionForm(new Dataset[] { this.m_comboBoxDataset.SelectedDataset });
                dlg.SQLSentence = this.m_textBoxFilter.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling the SQL form leaves the filter unchanged. Setting the text box
                    // afterwards also raises TextChanged, which stores the same value again.
                    this.m_filterString = dlg.SQLSentence;
                    this.m_textBoxFilter.Text = this.m_filterString;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新控件的值
        /// </summary>
        private void RefreshControlsValue()
        {
            try
            {
                // Pushes the constructor state into the controls before any handler is attached.
                // m_dataset is then taken from whatever the dataset combo selects.
                this.m_comboBoxDatasource.SelectedDatasource = m_datasource;
                this.m_comboBoxDataset.Datasource = m_datasource;
                this.m_dataset = this.m_comboBoxDataset.SelectedDataset;
                this.m_textBoxFilter.Text = m_filterString;
                this.m_comboBoxRelateField.Enabled = this.m_checkBoxSetRelateField.Checked;
                UpdateComboBoxNodeType(m_dataset as DatasetVector);
                UpdateComboBoxRelateField();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 更新关联字段下拉框
        /// </summary>
        private void UpdateComboBoxRelateField()
        {
            try
            {
                // Resetting to "NodeID" on every rebuild discards a previous choice, so each new
                // dataset starts from the default name.
                this.m_relateField = "NodeID";
                int relateIndex = -1;
                this.m_comboBoxRelateField.Items.Clear();
                if (this.m_dataset != null)
                {
                    foreach (FieldInfo fieldInfo in (m_dataset as DatasetVector).FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Int32)
                        {
                            int index = this.m_comboBoxRelateField.Items.Add(fieldInfo.Name);
                            // The comparison ignores case, so a field named "nodeid" or "NODEID"
                            // is preselected.
                            if (fieldInfo.Name.ToLower().Equals(this.m_relateField.ToLower()))
                            {
                                relateIndex = index;
                            }
                        }
                    }

                    if (relateIndex > -1)
                    {
                        // On a match, the stored name stays "NodeID" unless an attached change
                        // handler copies the item's exact text.
                        this.m_comboBoxRelateField.SelectedIndex = relateIndex;
                    }
                    else if (this.m_comboBoxRelateField.Items.Count > 0)
                    {
                        this.m_comboBoxRelateField.SelectedIndex = 0;
                        this.m_relateField = this.m_comboBoxRelateField.SelectedItem.ToString();
                    }
                    else
                    {
                        // With no Int32 field, the name is emptied, and OK then stays disabled
                        // while the checkbox is checked.
                        this.m_relateField = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置OK的enable条件
        /// </summary>
        private void SetButtonOKEnable()
        {
            try
            {
                this.m_buttonOK.Enabled = false;
                // && binds tighter than ||, so OK is enabled when a dataset exists and either the
                // checkbox is unchecked or a non-empty relate field is set. A dataset with no
                // Int32 field and the box checked leaves OK disabled.
                if (this.m_dataset != null && !this.m_checkBoxSetRelateField.Checked ||
                    this.m_dataset != null && this.m_checkBoxSetRelateField.Checked && m_relateField != null && m_relateField != string.Empty)
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only when managed disposal is requested
            // and the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSetRelateField = new UIGroupBox();
            this.m_comboBoxRelateField = new UIComboBox();
            this.m_labelRelateField = new UILabel();
            this.m_checkBoxSetRelateField = new UICheckBox();
            this.m_groupBoxSourceData = new UIGroupBox();
            this.m_labelNodeTypeField = new UILabel();
            this.m_comboBoxNodeTypeField = new UIComboBox();
            this.m_buttonSetFilter = new UIButton();
            this.m_textBoxFilter = new UITextBox();
            this.m_labelFilter = new UILabel();
            this.m_labelDataset = new UILabel();
            this.m_comboBoxDataset = new ComboBoxDataset();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDatasource = new UILabel();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_groupBoxSetRelateField.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSetRelateField
            // 
            this.m_groupBoxSetRelateField.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetRelateField.Controls.Add(this.m_comboBoxRelateField);
            this.m_groupBoxSetRelateField.Controls.Add(this.m_labelRelateField);
            this.m_groupBoxSetRelateField.Location = new System.Drawing.Point(12, 144);
            this.m_groupBoxSetRelateField.Name = "m_groupBoxSetRelateField";
            this.m_groupBoxSetRelateField.Size = new System.Drawing.Size(345, 55);
            this.m_groupBoxSetRelateField.TabIndex = 3;
            this.m_groupBoxSetRelateField.TabStop = false;
            // 
            // m_comboBoxRelateField
            // 
            this.m_comboBoxRelateField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRelateField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRelateField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRelateField.Enabled = false;
            this.m_comboBoxRelateField.FormattingEnabled = true;
            this.m_comboBoxRelateField.Location = new System.Drawing.Point(118, 26);
            this.m_comboBoxRelateField.Name = "m_comboBoxRelateField";
            this.m_comboBoxRelateField.Size = new System.Drawing.Size(221, 20);
            this.m_comboBoxRelateField.TabIndex = 1;
            // 
            // m_labelRelateField
            // 
            this.m_labelRelateField.AutoSize = true;
            this.m_labelRelateField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRelateField.Location = new System.Drawing.Point(6, 30);
            this.m_labelRelateField.Name = "m_labelRelateField";
            this.m_labelRelateField.Size = new System.Drawing.Size(77, 12);
            this.m_labelRelateField.TabIndex = 1;
            this.m_labelRelateField.Text = "RelateField:";
            // 
            // m_checkBoxSetRelateField
            // 
            this.m_checkBoxSetRelateField.AutoSize = true;
            this.m_checkBoxSetRelateField.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSetRelateField.Location = new System.Drawing.Point(18, 144);
            this.m_checkBoxSetRelateField.Name = "m_checkBoxSetRelateField";
            this.m_checkBoxSetRelateField.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxSetRelateField.TabIndex = 2;
            this.m_checkBoxSetRelateField.Text = "SetRelateField";
            this.m_checkBoxSetRelateField.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelNodeTypeField);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxNodeTypeField);
            this.m_groupBoxSourceData.Controls.Add(this.m_buttonSetFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_textBoxFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(345, 126);
            this.m_groupBoxSourceData.TabIndex = 1;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_labelNodeTypeField
            // 
            this.m_labelNodeTypeField.AutoSize = true;
            this.m_labelNodeTypeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeTypeField.Location = new System.Drawing.Point(6, 74);
            this.m_labelNodeTypeField.Name = "m_labelNodeTypeField";
            this.m_labelNodeTypeField.Size = new System.Drawing.Size(89, 12);
            this.m_labelNodeTypeField.TabIndex = 6;
            this.m_labelNodeTypeField.Text = "NodeTypeField:";
            // 
            // m_comboBoxNodeTypeField
            // 
            this.m_comboBoxNodeTypeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxNodeTypeField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxNodeTypeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeTypeField.FormattingEnabled = true;
            this.m_comboBoxNodeTypeField.Location = new System.Drawing.Point(118, 71);
            this.m_comboBoxNodeTypeField.Name = "m_comboBoxNodeTypeField";
            this.m_comboBoxNodeTypeField.Size = new System.Drawing.Size(221, 20);
            this.m_comboBoxNodeTypeField.TabIndex = 3;
            // 
            // m_buttonSetFilter
            // 
            this.m_buttonSetFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSetFilter.Location = new System.Drawing.Point(303, 97);
            this.m_buttonSetFilter.Name = "m_buttonSetFilter";
            this.m_buttonSetFilter.Size = new System.Drawing.Size(36, 21);
            this.m_buttonSetFilter.TabIndex = 5;
            this.m_buttonSetFilter.Text = "...";
            this.m_buttonSetFilter.UseVisualStyleBackColor = true;
            // 
            // m_textBoxFilter
            // 
            this.m_textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilter.Location = new System.Drawing.Point(118, 97);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxFilter.TabIndex = 4;
            // 
            // m_labelFilter
            // 
            this.m_labelFilter.AutoSize = true;
            this.m_labelFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilter.Location = new System.Drawing.Point(6, 100);
            this.m_labelFilter.Name = "m_labelFilter";
            this.m_labelFilter.Size = new System.Drawing.Size(47, 12);
            this.m_labelFilter.TabIndex = 4;
            this.m_labelFilter.Text = "Filter:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(118, 43);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(221, 20);
            this.m_comboBoxDataset.TabIndex = 2;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(118, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(221, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(282, 208);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(201, 208);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // _FormImportPoints
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(367, 243);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_checkBoxSetRelateField);
            this.Controls.Add(this.m_groupBoxSetRelateField);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportPoints";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormImportPoints";
            this.m_groupBoxSetRelateField.ResumeLayout(false);
            this.m_groupBoxSetRelateField.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
