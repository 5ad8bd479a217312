/*
 * A modal dialog that edits the rule settings held by an INetworkAnalystSetting: whether a rule
 * field is used, which field it is, and three value lists (FT, TF and prohibited). On Load,
 * Initialize fills the field combo from NetDataset and gives each value combo three items. Item 0
 * keeps the current values as a List<object> in its Data, item 1 opens a value-picking dialog, and
 * item 2 clears the list. Picking a different field empties all three lists. OK writes the field,
 * the flag and the lists back as string arrays. Netvironment must be assigned before the form
 * loads, or the controls stay empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Lets the user edit the rule settings of one INetworkAnalystSetting object; the object is
    /// read when the form loads and written only by the OK button.
    /// </summary>
    internal class _FormRuleSetting : UIForm
    {
        #region 字段

        // 记录选择的字段，避免反复修改
        private string m_selectedField;
        /// <summary>
        /// The settings being edited. When it is null, Initialize fills nothing and OK just closes
        /// the form with DialogResult.OK.
        /// </summary>
        internal INetworkAnalystSetting m_netEnvironment;

        private System.ComponentModel.IContainer components;
        private UICheckBox m_checkBoxUsingRule;
        private UIGroupBox m_groupBox;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UILabel m_labelProhibitedValues;
        private UILabel m_labelTFValues;
        private UILabel m_labelFTValues;
        private UILabel m_labelRuleField;
        private UIComboBox m_comboBoxProhibitedValues;
        private UIComboBox m_comboBoxTFValues;
        private UIComboBox m_comboBoxFTValues;
        private UIComboBox m_comboBoxRuleField;

        #endregion

        #region 构造函数

        public _FormRuleSetting()
        {
            InitializeComponent();
            InitializeResources();
            // Controls are filled on Load, not in the constructor, so the Netvironment property
            // set after construction is already in place when Initialize reads it.
            Load += new EventHandler(_FormRuleSetting_Load);
        }
        #endregion

        #region 属性

        internal INetworkAnalystSetting Netvironment
        {
            get
            {
                return m_netEnvironment;
            }
            set
            {
                m_netEnvironment = value;
            }
        }
        #endregion

        #region 方法

        private void _FormRuleSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Handlers are attached only after Initialize, so the selections made in code
                // while filling the controls reach none of them.
                Initialize();
                RegisterEvents();
            }
            catch (System.Exception exception)
            {
                // Failures are only logged to the application output; the form stays open.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxUsingRule_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxRuleField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The three value lists hold values of the previously chosen field, so they are
                // emptied whenever the field text differs from the last recorded one. The finally
                // records the new text even if clearing throws, so the next comparison is against
                // the current field.
                if (this.m_comboBoxRuleField.Text != m_selectedField)
                {
                    ClearValues(m_comboBoxFTValues);
                    ClearValues(m_comboBoxTFValues);
                    ClearValues(m_comboBoxProhibitedValues);
                }
            }
            finally
            {
                m_selectedField = this.m_comboBoxRuleField.Text;
            }
        }

        /// <summary>
        /// Shared by the three value combos, which all use the same fixed layout: 0 is the value
        /// summary, 1 is "setting" and 2 is "clear". Choosing item 0 changes nothing.
        /// </summary>
        private void m_comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UIComboBox comboBox = sender as UIComboBox;
                if (comboBox == null)
                {
                    return;
                }

                // Item 0 carries the live value list; itemsText starts from its current summary so
                // the text is kept unless an action below rebuilds it.
                ComboBoxItem item = comboBox.Items[0] as ComboBoxItem;
                if (item == null)
                {
                    return;
                }

                string itemsText = item.Name;

                // 获取选择项的值
                List<object> temps = item.Data as List<object>;
                // A summary without a list gets a fresh empty one, so the dialog and the clear
                // action always have a list to work on.
                if (temps == null)
                {
                    temps = new List<object>();
                }

                // 用户选择设置
                if (comboBox.SelectedIndex == 1)
                {
                    // The dialog receives temps itself as Values, along with the candidate values
                    // from GetOptionValues and the rule field's type.
                    _FormRuleFieldValueSetting dlgSetting = new _FormRuleFieldValueSetting();
                    dlgSetting.Text = Resources.String_GroupBox_Setting;
                    dlgSetting.OptionValues = GetOptionValues();
                    dlgSetting.Values = temps;
                    dlgSetting.FieldType = GetFieldType();

                    // The result is not checked; the summary below is rebuilt from temps after the
                    // dialog closes, so it shows whatever the list holds then.
                    DialogResult result = dlgSetting.ShowDialog();

                    StringBuilder descript = new StringBuilder();
                    foreach (object value in temps)
                    {
                        // Values are joined with spaces and the trailing space is trimmed, e.g. 1
                        // and 3 give "1 3".
                        descript.Append(value.ToString() + " ");
                    }

                    itemsText = descript.ToString().TrimEnd();
                }
                // 用户选择清除
                else if (comboBox.SelectedIndex == 2)
                {
                    // Clearing empties the same list object that item 0 already refers to, and
                    // blanks the summary text.
                    temps.Clear();
                    itemsText = string.Empty;
                }

                // 判断是否生成新的ComboBoxItem
                if (comboBox.SelectedIndex == 1 || comboBox.SelectedIndex == 2)
                {
                    // 新的ComboBoxItem, 翻新ComboBoxItem
                    ComboBoxItem newItem = new ComboBoxItem(temps, itemsText);
                    // Item 0 is replaced in place, so it stays the slot that GetValues,
                    // GetOptionValues and ClearValues read.
                    comboBox.Items.RemoveAt(0);
                    comboBox.Items.Insert(0, newItem);

                    // Selecting item 0 again shows the new summary instead of the "setting" or
                    // "clear" label. Setting SelectedIndex in code does not raise
                    // SelectionChangeCommitted, so this does not re-enter the handler.
                    comboBox.SelectedIndex = 0;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the dialog state back to the settings. FunctionStart and FunctionSuccess bracket
        /// the write for usage tracking. If anything throws, DialogResult is never set and the form
        /// stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_netEnvironment != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NtALSettRuleID);
                    // DefaultRuleField is stored even when rules are off, so Initialize can
                    // preselect the same field next time. Only RuleField is blanked when the box
                    // is unchecked.
                    m_netEnvironment.DefaultRuleField = this.m_comboBoxRuleField.Text;
                    m_netEnvironment.IsUsingRuleField = this.m_checkBoxUsingRule.Checked;
                    // 使用点从属属性，记录选择的字段，否则置空
                    if (m_netEnvironment.IsUsingRuleField)
                    {
                        m_netEnvironment.RuleField = m_netEnvironment.DefaultRuleField;
                    }
                    else
                    {
                        m_netEnvironment.RuleField = string.Empty;
                    }

                    // Each list is converted by GetValues; entries shown as the empty-value text
                    // are written back as empty strings.
                    m_netEnvironment.FTSingleWayRuleValues = GetValues(m_comboBoxFTValues);
                    m_netEnvironment.TFSingleWayRuleValues = GetValues(m_comboBoxTFValues);
                    m_netEnvironment.ProhibitedWayRuleValues = GetValues(m_comboBoxProhibitedValues);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NtALSettRuleID);
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NtALSettRuleID);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 方法
        /// </summary>
        private void Initialize()
        {
            // With no settings object, nothing is filled, and m_selectedField below ends up as the
            // empty combo's text.
            if (m_netEnvironment != null)
            {
                // The checkbox is set before SetControlEnabled runs below, which reads it to
                // enable the combos.
                this.m_checkBoxUsingRule.Checked = m_netEnvironment.IsUsingRuleField;

                if (m_netEnvironment.NetDataset != null)
                {
                    // 向下兼容,规则字段默认采用Int16,Int32,Int64,String类型字段
                    List<FieldType> filters = new List<FieldType>()
                                               {
                                                   FieldType.Int16,
                                                   FieldType.Int32,
                                                   FieldType.Int64,
                                                   FieldType.Text
                                               };

                    // Only fields whose type is in the filter list are offered; fields of any
                    // other type never appear as rule field choices.
                    foreach (FieldInfo fieldInfo in m_netEnvironment.NetDataset.FieldInfos)
                    {
                        if (filters.Contains(fieldInfo.Type))
                        {
                            ComboBoxItem comboBoxItem = new ComboBoxItem(fieldInfo, fieldInfo.Name);
                            this.m_comboBoxRuleField.Items.Add(comboBoxItem);
                        }
                    }

                    // Setting Text on a drop-down list selects the item with that text if one
                    // exists; otherwise SelectedIndex stays -1 and the first field is chosen
                    // below.
                    this.m_comboBoxRuleField.Text = m_netEnvironment.DefaultRuleField;
                    // 如果没有发现已经选择的属性字段, 则默认采用第一个作为规则字段
                    if (this.m_comboBoxRuleField.SelectedIndex == -1 && this.m_comboBoxRuleField.Items.Count > 0)
                    {
                        this.m_comboBoxRuleField.SelectedIndex = 0;
                    }
                }

                // The value combos are built even when NetDataset is null, so their three-item
                // layout exists whenever settings were given.
                InitializeValueCombobox(m_netEnvironment.FTSingleWayRuleValues, this.m_comboBoxFTValues);
                InitializeValueCombobox(m_netEnvironment.TFSingleWayRuleValues, this.m_comboBoxTFValues);
                InitializeValueCombobox(m_netEnvironment.ProhibitedWayRuleValues, this.m_comboBoxProhibitedValues);

                // 控件可用性设置
                SetControlEnabled();
            }

            // Records the starting field so the first user change of the field is compared against
            // it.
            m_selectedField = this.m_comboBoxRuleField.Text;
        }

        /// <summary>
        /// 界面资源化
        /// </summary>
        private void InitializeResources()
        {
            // Runs in the constructor after InitializeComponent, replacing the designer's
            // placeholder texts; the three value labels get ":" appended.
            this.Text = NetworkAnalystResources.String_ToolStripButton_Rule;
            this.m_checkBoxUsingRule.Text = NetworkAnalystResources.String_CheckBox_UsingRule;
            this.m_labelRuleField.Text = NetworkAnalystResources.String_Label_RuleField;
            this.m_labelFTValues.Text = NetworkAnalystResources.String_Label_FTValues + ":";
            this.m_labelTFValues.Text = NetworkAnalystResources.String_Label_TFValues + ":";
            this.m_labelProhibitedValues.Text = NetworkAnalystResources.String_Label_ProhibitedValues + ":";
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 初始化规则值的控件
        /// </summary>
        private void InitializeValueCombobox(string[] values, UIComboBox comboBox)
        {
            // Each stored string becomes a ComboBoxItem in the list. A null string becomes an item
            // with null Data and an empty string becomes one with empty Data; both are shown as
            // String_Empty. For example, {"2", "5"} gives the summary "2 5 ", keeping the trailing
            // space. A null array gives an empty list and an empty summary.
            string descript = string.Empty;
            List<object> items = new List<object>();

            if (values != null)
            {
                StringBuilder dec = new StringBuilder();
                foreach (string value in values)
                {
                    ComboBoxItem item = null;
                    if (value == null)
                    {
                        item = new ComboBoxItem(null, NetworkAnalystResources.String_Empty);
                        dec.Append(NetworkAnalystResources.String_Empty + " ");
                    }
                    else if (value.ToString() == string.Empty)
                    {
                        item = new ComboBoxItem(string.Empty, NetworkAnalystResources.String_Empty);
                        dec.Append(NetworkAnalystResources.String_Empty + " ");
                    }
                    else
                    {
                        item = new ComboBoxItem(value, value.ToString());
                        dec.Append(value.ToString() + " ");
                    }

                    items.Add(item);
                }

                descript = dec.ToString();
            }

            // 构建并添加3个Item
            comboBox.Items.Add(new ComboBoxItem(items, descript));
            comboBox.Items.Add(new ComboBoxItem(null, Resources.String_Button_Setting));
            comboBox.Items.Add(new ComboBoxItem(null, NetworkAnalystResources.String_Clear));

            //选中第一项
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        // 注册事件
        private void RegisterEvents()
        {
            // SelectionChangeCommitted is used for the value combos, so only choices made by the
            // user trigger the setting/clear actions.
            this.m_checkBoxUsingRule.CheckedChanged += new EventHandler(m_checkBoxUsingRule_CheckedChanged);
            this.m_comboBoxRuleField.SelectedIndexChanged +=  new EventHandler(m_comboBoxRuleField_SelectedIndexChanged);
            this.m_comboBoxFTValues.SelectionChangeCommitted +=  new EventHandler(m_comboBox_SelectionChangeCommitted);
            this.m_comboBoxTFValues.SelectionChangeCommitted += new EventHandler(m_comboBox_SelectionChangeCommitted);
            this.m_comboBoxProhibitedValues.SelectionChangeCommitted +=new EventHandler(m_comboBox_SelectionChangeCommitted);
            this.m_buttonOK.Click +=new EventHandler(m_buttonOK_Click);
        }

        /// <summary>
        /// 设置控件可设置性
        /// </summary>
        private void SetControlEnabled()
        {
            // The checkbox enables or disables all four combos together. The group box and the
            // buttons are not touched.
            bool enabled = this.m_checkBoxUsingRule.Checked;
            this.m_comboBoxRuleField.Enabled = enabled;
            this.m_comboBoxFTValues.Enabled = enabled;
            this.m_comboBoxTFValues.Enabled = enabled;
            this.m_comboBoxProhibitedValues.Enabled = enabled;
        }

        /// <summary>
        /// 得到规则字段的可能值集合
        /// </summary>
        /// <returns></returns>
        private List<object> GetOptionValues()
        {
            // Starts with every value already in the three lists, so values assigned to one rule
            // are not offered again.
            List<object> temps = new List<object>();   // 全部元素, 但是没有进行去重复处理
            List<object> optionValues = new List<object>();  // 可选择元素集合，排除options存在的, 及可能重复的内容

            ComboBoxItem comboBoxFT = this.m_comboBoxFTValues.Items[0] as ComboBoxItem;
            List<object> dataFT = comboBoxFT.Data as List<object>;
            if (dataFT != null)
            {
                temps.AddRange(dataFT);
            }

            ComboBoxItem comboBoxTF = this.m_comboBoxTFValues.Items[0] as ComboBoxItem;
            List<object> dataTF = comboBoxTF.Data as List<object>;
            if (dataTF != null)
            {
                temps.AddRange(dataTF);
            }

            ComboBoxItem comboBoxProhibited = this.m_comboBoxProhibitedValues.Items[0] as ComboBoxItem;
            List<object> dataProhibited = comboBoxProhibited.Data as List<object>;
            if (dataProhibited != null)
            {
                temps.AddRange(dataProhibited);
            }

            // Without a rule field text or settings object, only the empty list is returned; no
            // records are read.
            if (!string.IsNullOrEmpty(this.m_comboBoxRuleField.Text) && m_netEnvironment != null)
            {
                // The field is looked up by name; an index below 0 skips the record scan entirely.
                int index = m_netEnvironment.NetDataset.FieldInfos.IndexOf(this.m_comboBoxRuleField.Text);
                if (index >= 0)
                {
                    Recordset recordset = m_netEnvironment.NetDataset.GetRecordset(false, CursorType.Static);
                    if (recordset != null)
                    {
                        try
                        {
                            // Every record is read. A non-empty value is offered only if no value
                            // with the same text is already in temps, and it is then added to
                            // temps. For example, records 2, 3, 2 with empty lists give options 2
                            // and 3.
                            while (!recordset.IsEOF)
                            {
                                object value = recordset.GetFieldValue(index);
                                ComboBoxItem item = null;
                                if (!IsItemsListContain(temps, value))
                                {
                                    // 判断对象是否为空
                                    if (value == null)
                                    {
                                        item = new ComboBoxItem(null, NetworkAnalystResources.String_Empty);
                                        if (!IsItemsListContain(optionValues, item))
                                        {
                                            optionValues.Add(item);
                                        }
                                    }
                                    else if (value.ToString() == string.Empty)
                                    {
                                        item = new ComboBoxItem(string.Empty, NetworkAnalystResources.String_Empty);
                                        if (!IsItemsListContain(optionValues, item))
                                        {
                                            optionValues.Add(item);
                                        }
                                    }
                                    else
                                    {
                                        item = new ComboBoxItem(value, value.ToString());
                                        optionValues.Add(item);
                                        temps.Add(value);
                                    }
                                }
 
                                recordset.MoveNext();
                            }
                        }
                        finally
                        {
                            // The recordset is released in the finally block, so it is freed even
                            // if reading a value throws.
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
            }

            // The options are sorted with CompareItemsValue before they are returned, so numeric
            // fields list in numeric order.
            optionValues.Sort(CompareItemsValue);

            return optionValues;
        }

        /// <summary>
        /// 判断是否存在值一样的元素
        /// </summary>
        /// <param name="items"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool IsItemsListContain(List<object> items, object value)
        {
            bool revalue = false;
            try
            {
                foreach (object item in items)
                {
                    if (item != null && value != null)
                    {
                        if (item.ToString() == value.ToString())
                        {
                            revalue = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return revalue;
        }

        /// <summary>
        /// 获取规则字段数组
        /// </summary>
        /// <param name="comboBox"></param>
        /// <returns></returns>
        string[] GetValues(UIComboBox comboBox)
        {
            List<string> result = new List<string>();
            if (comboBox != null)
            {
                ComboBoxItem item = comboBox.Items[0] as ComboBoxItem;
                if (item != null)
                {
                    List<object> temps = item.Data as List<object>;
                    foreach (object value in temps)
                    {
                        if(value.ToString() == NetworkAnalystResources.String_Empty)
                        {
                            result.Add(string.Empty);
                        }
                        else
                        {
                            result.Add(value.ToString());
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// 清除combobox的值
        /// </summary>
        /// <param name="comboBox"></param>
        void ClearValues(UIComboBox comboBox)
        {
            if (comboBox != null && comboBox.Items.Count > 0)
            {
                ComboBoxItem item = comboBox.Items[0] as ComboBoxItem;
                if (item != null)
                {
                    List<object> temps = item.Data as List<object>;
                    if (temps != null)
                    {
                        temps.Clear();
                        item.Name = string.Empty;
                    }
                }

                comboBox.Invalidate();
            }
        }

        /// <summary>
        /// 获取当前字段的类型
        /// </summary>
        /// <returns></returns>
        FieldType GetFieldType()
        {
            // 默认为文本
            FieldType rValue = FieldType.Text;
            try
            {
                if (m_selectedField != null && m_selectedField != string.Empty)
                {
                    rValue = m_netEnvironment.NetDataset.FieldInfos[m_selectedField].Type;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return rValue;
        }
        #endregion

        #region IComparer实现
        /// <summary>
        /// 比较逻辑
        /// </summary>
        /// <param name="item1"></param>
        /// <param name="item2"></param>
        /// <returns></returns>
        public static int CompareItemsValue(object item1, object item2)
        {
            int iRet = 0;

            ComboBoxItem cbbItem1 = item1 as ComboBoxItem;
            ComboBoxItem cbbItem2 = item2 as ComboBoxItem;

            // 存在一个空
            if (cbbItem1 == null && cbbItem2 != null)
            {
                iRet = -1;
            }
            if (cbbItem1 != null && cbbItem2 == null)
            {
                iRet = 1;
            }

            // 都不是空时,没必要检查数据类型
            if (cbbItem1 != null && cbbItem2 != null)
            {
                // 一个是空值,另外一个不是空值，这基本上不可能出现的,但是判断一下总归是安全点的。
                if (cbbItem1.Data == null && cbbItem2.Data != null)
                {
                    iRet = -1;
                }

                if (cbbItem1.Data != null && cbbItem2.Data == null)
                {
                    iRet = 1;
                }

                if (cbbItem1.Data != null && cbbItem2.Data != null)
                {
                    // 类型不同，不作比较
                    if (Type.GetTypeCode(cbbItem1.Data.GetType()) != Type.GetTypeCode(cbbItem2.Data.GetType()))
                    {
                        iRet = -1;
                    }
                    else // 同类型
                    {
                        switch (Type.GetTypeCode(cbbItem1.Data.GetType()))
                        {
                            case TypeCode.String:
                                iRet = string.Compare(cbbItem1.Data.ToString(), cbbItem2.Data.ToString());
                                break;
                            case TypeCode.Int16:
                                if ((Int16)cbbItem1.Data < (Int16)cbbItem2.Data)
                                {
                                    iRet = -1;
                                }
                                else if ((Int16)cbbItem1.Data > (Int16)cbbItem2.Data)
                                {
                                    iRet = 1;
                                }
                                break;
                            case TypeCode.Int32:
                                if ((Int32)cbbItem1.Data < (Int32)cbbItem2.Data)
                                {
                                    iRet = -1;
                                }
                                else if ((Int32)cbbItem1.Data > (Int32)cbbItem2.Data)
                                {
                                    iRet = 1;
                                }
                                break;
                            case TypeCode.Int64:
                                if ((Int64)cbbItem1.Data < (Int64)cbbItem2.Data)
                                {
                                    iRet = -1;
                                }
                                else if ((Int64)cbbItem1.Data > (Int64)cbbItem2.Data)
                                {
                                    iRet = 1;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            

            return iRet;
        }

        #endregion

        #region 界面布局

        /// <summary>
        /// Disposes the designer component container, if any, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Cancel carries DialogResult.Cancel and is the CancelButton, so it
        /// closes the form without a handler. OK is the AcceptButton but has no DialogResult, so
        /// only m_buttonOK_Click closes the form with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxUsingRule = new UICheckBox();
            this.m_groupBox = new UIGroupBox();
            this.m_labelProhibitedValues = new UILabel();
            this.m_labelTFValues = new UILabel();
            this.m_labelFTValues = new UILabel();
            this.m_labelRuleField = new UILabel();
            this.m_comboBoxProhibitedValues = new UIComboBox();
            this.m_comboBoxTFValues = new UIComboBox();
            this.m_comboBoxFTValues = new UIComboBox();
            this.m_comboBoxRuleField = new UIComboBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxUsingRule
            // 
            this.m_checkBoxUsingRule.AutoSize = true;
            this.m_checkBoxUsingRule.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUsingRule.InformationMode = UICheckBox.InformationType.None;
            this.m_checkBoxUsingRule.InformationText = "";
            this.m_checkBoxUsingRule.Location = new System.Drawing.Point(17, 12);
            this.m_checkBoxUsingRule.Name = "m_checkBoxUsingRule";
            this.m_checkBoxUsingRule.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxUsingRule.TabIndex = 0;
            this.m_checkBoxUsingRule.Text = "UsingRule";
            this.m_checkBoxUsingRule.UseVisualStyleBackColor = false;
            // 
            // m_groupBox
            // 
            this.m_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBox.Controls.Add(this.m_labelProhibitedValues);
            this.m_groupBox.Controls.Add(this.m_labelTFValues);
            this.m_groupBox.Controls.Add(this.m_labelFTValues);
            this.m_groupBox.Controls.Add(this.m_labelRuleField);
            this.m_groupBox.Controls.Add(this.m_comboBoxProhibitedValues);
            this.m_groupBox.Controls.Add(this.m_comboBoxTFValues);
            this.m_groupBox.Controls.Add(this.m_comboBoxFTValues);
            this.m_groupBox.Controls.Add(this.m_comboBoxRuleField);
            this.m_groupBox.Location = new System.Drawing.Point(12, 12);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(275, 138);
            this.m_groupBox.TabIndex = 1;
            this.m_groupBox.TabStop = false;
            // 
            // m_labelProhibitedValues
            // 
            this.m_labelProhibitedValues.AutoSize = true;
            this.m_labelProhibitedValues.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProhibitedValues.Location = new System.Drawing.Point(6, 111);
            this.m_labelProhibitedValues.Name = "m_labelProhibitedValues";
            this.m_labelProhibitedValues.Size = new System.Drawing.Size(71, 12);
            this.m_labelProhibitedValues.TabIndex = 8;
            this.m_labelProhibitedValues.Text = "Prohibited:";
            // 
            // m_labelTFValues
            // 
            this.m_labelTFValues.AutoSize = true;
            this.m_labelTFValues.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTFValues.Location = new System.Drawing.Point(6, 83);
            this.m_labelTFValues.Name = "m_labelTFValues";
            this.m_labelTFValues.Size = new System.Drawing.Size(59, 12);
            this.m_labelTFValues.TabIndex = 4;
            this.m_labelTFValues.Text = "TFValues:";
            // 
            // m_labelFTValues
            // 
            this.m_labelFTValues.AutoSize = true;
            this.m_labelFTValues.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFTValues.Location = new System.Drawing.Point(6, 55);
            this.m_labelFTValues.Name = "m_labelFTValues";
            this.m_labelFTValues.Size = new System.Drawing.Size(59, 12);
            this.m_labelFTValues.TabIndex = 2;
            this.m_labelFTValues.Text = "FTValues:";
            // 
            // m_labelRuleField
            // 
            this.m_labelRuleField.AutoSize = true;
            this.m_labelRuleField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRuleField.Location = new System.Drawing.Point(6, 27);
            this.m_labelRuleField.Name = "m_labelRuleField";
            this.m_labelRuleField.Size = new System.Drawing.Size(65, 12);
            this.m_labelRuleField.TabIndex = 0;
            this.m_labelRuleField.Text = "RuleField:";
            // 
            // m_comboBoxProhibitedValues
            // 
            this.m_comboBoxProhibitedValues.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxProhibitedValues.AutoDropDownHeight = false;
            this.m_comboBoxProhibitedValues.AutoDropDownWidth = false;
            this.m_comboBoxProhibitedValues.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxProhibitedValues.DrawMode = DrawMode.Normal;
            this.m_comboBoxProhibitedValues.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxProhibitedValues.FormattingEnabled = true;
            this.m_comboBoxProhibitedValues.Information = "";
            this.m_comboBoxProhibitedValues.Location = new System.Drawing.Point(96, 108);
            this.m_comboBoxProhibitedValues.Name = "m_comboBoxProhibitedValues";
            this.m_comboBoxProhibitedValues.Size = new System.Drawing.Size(173, 22);
            this.m_comboBoxProhibitedValues.TabIndex = 9;
            // 
            // m_comboBoxTFValues
            // 
            this.m_comboBoxTFValues.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxTFValues.AutoDropDownHeight = false;
            this.m_comboBoxTFValues.AutoDropDownWidth = false;
            this.m_comboBoxTFValues.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTFValues.DrawMode = DrawMode.Normal;
            this.m_comboBoxTFValues.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxTFValues.FormattingEnabled = true;
            this.m_comboBoxTFValues.Information = "";
            this.m_comboBoxTFValues.Location = new System.Drawing.Point(96, 80);
            this.m_comboBoxTFValues.Name = "m_comboBoxTFValues";
            this.m_comboBoxTFValues.Size = new System.Drawing.Size(173, 22);
            this.m_comboBoxTFValues.TabIndex = 7;
            // 
            // m_comboBoxFTValues
            // 
            this.m_comboBoxFTValues.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxFTValues.AutoDropDownHeight = false;
            this.m_comboBoxFTValues.AutoDropDownWidth = false;
            this.m_comboBoxFTValues.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFTValues.DrawMode = DrawMode.Normal;
            this.m_comboBoxFTValues.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxFTValues.FormattingEnabled = true;
            this.m_comboBoxFTValues.Information = "";
            this.m_comboBoxFTValues.Location = new System.Drawing.Point(96, 52);
            this.m_comboBoxFTValues.Name = "m_comboBoxFTValues";
            this.m_comboBoxFTValues.Size = new System.Drawing.Size(173, 22);
            this.m_comboBoxFTValues.TabIndex = 5;
            // 
            // m_comboBoxRuleField
            // 
            this.m_comboBoxRuleField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxRuleField.AutoDropDownHeight = false;
            this.m_comboBoxRuleField.AutoDropDownWidth = false;
            this.m_comboBoxRuleField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRuleField.DrawMode = DrawMode.Normal;
            this.m_comboBoxRuleField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxRuleField.FormattingEnabled = true;
            this.m_comboBoxRuleField.Information = "";
            this.m_comboBoxRuleField.Location = new System.Drawing.Point(96, 24);
            this.m_comboBoxRuleField.Name = "m_comboBoxRuleField";
            this.m_comboBoxRuleField.Size = new System.Drawing.Size(173, 22);
            this.m_comboBoxRuleField.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(131, 158);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(212, 158);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormRuleSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(299, 192);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_checkBoxUsingRule);
            this.Controls.Add(this.m_groupBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRuleSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormRuleSetting";
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
