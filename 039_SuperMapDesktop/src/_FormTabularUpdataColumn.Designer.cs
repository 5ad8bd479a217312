using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormTabularUpdataColumn : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelUpdataBounds;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonUpdataTotalColumn;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonUpdataSelection;
        private SuperMap.Desktop.UI.UILabel m_labelUpdataField;
        private SuperMap.Desktop.UI.UILabel m_labelUpdataMode;
        private SuperMap.Desktop.UI.UILabel m_labelFirstField;
        private SuperMap.Desktop.UI.UILabel m_labelOperatorType;
        private SuperMap.Desktop.UI.UILabel m_labelSecondField;
        private SuperMap.Desktop.UI.UILabel m_labelExpression;
        private SuperMap.Desktop.UI.UILabel m_labelUpdataFieldType;
        private SuperMap.Desktop.UI.UILabel m_labelExpressionValue;
        private SuperMap.Desktop.UI.UILabel m_labelFirstFieldType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUpdataField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUpdataMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFirstField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOperatorType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxValue1;
        private SuperMap.Desktop.UI.UITextBox m_textBoxValue2;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSecondField;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSecondField;
        private SuperMap.Desktop.UI.UILabel m_labelSecondFieldType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxReverse;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonSecondField;
        private SuperMap.Desktop.UI.UILabel m_labelOperatorValueType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBox;
        private SuperMap.Desktop.UI.UIButton m_buttonRedo;
        private SuperMap.Desktop.UI.UIButton m_buttonUndo;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelUpdataBounds = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonUpdataTotalColumn = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonUpdataSelection = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_labelUpdataField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUpdataMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFirstField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOperatorType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSecondField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelExpression = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUpdataFieldType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelExpressionValue = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFirstFieldType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxUpdataField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxUpdataMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFirstField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxOperatorType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxValue1 = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxValue2 = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxSecondField = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxSecondField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSecondFieldType = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxReverse = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelOperatorValueType = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButtonSecondField = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_groupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonRedo = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonUndo = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelUpdataBounds
            // 
            this.m_labelUpdataBounds.AutoSize = true;
            this.m_labelUpdataBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUpdataBounds.Location = new System.Drawing.Point(13, 44);
            this.m_labelUpdataBounds.Name = "m_labelUpdataBounds";
            this.m_labelUpdataBounds.Size = new System.Drawing.Size(83, 12);
            this.m_labelUpdataBounds.TabIndex = 3;
            this.m_labelUpdataBounds.Text = "UpdateBounds:";
            // 
            // m_radioButtonUpdataTotalColumn
            // 
            this.m_radioButtonUpdataTotalColumn.AutoSize = true;
            this.m_radioButtonUpdataTotalColumn.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonUpdataTotalColumn.Location = new System.Drawing.Point(112, 42);
            this.m_radioButtonUpdataTotalColumn.Name = "m_radioButtonUpdataTotalColumn";
            this.m_radioButtonUpdataTotalColumn.Size = new System.Drawing.Size(125, 16);
            this.m_radioButtonUpdataTotalColumn.TabIndex = 4;
            this.m_radioButtonUpdataTotalColumn.Text = "UpdataTotalColumn";
            this.m_radioButtonUpdataTotalColumn.UseVisualStyleBackColor = false;
            this.m_radioButtonUpdataTotalColumn.CheckedChanged += new System.EventHandler(this.m_radioButtonUpdataTotalColumn_CheckedChanged);
            // 
            // m_radioButtonUpdataSelection
            // 
            this.m_radioButtonUpdataSelection.AutoSize = true;
            this.m_radioButtonUpdataSelection.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonUpdataSelection.Checked = true;
            this.m_radioButtonUpdataSelection.Location = new System.Drawing.Point(309, 42);
            this.m_radioButtonUpdataSelection.Name = "m_radioButtonUpdataSelection";
            this.m_radioButtonUpdataSelection.Size = new System.Drawing.Size(113, 16);
            this.m_radioButtonUpdataSelection.TabIndex = 5;
            this.m_radioButtonUpdataSelection.TabStop = true;
            this.m_radioButtonUpdataSelection.Text = "UpdataSelection";
            this.m_radioButtonUpdataSelection.UseVisualStyleBackColor = false;
            // 
            // m_labelUpdataField
            // 
            this.m_labelUpdataField.AutoSize = true;
            this.m_labelUpdataField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUpdataField.Location = new System.Drawing.Point(13, 15);
            this.m_labelUpdataField.Name = "m_labelUpdataField";
            this.m_labelUpdataField.Size = new System.Drawing.Size(77, 12);
            this.m_labelUpdataField.TabIndex = 0;
            this.m_labelUpdataField.Text = "UpdataField:";
            // 
            // m_labelUpdataMode
            // 
            this.m_labelUpdataMode.AutoSize = true;
            this.m_labelUpdataMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUpdataMode.Location = new System.Drawing.Point(13, 72);
            this.m_labelUpdataMode.Name = "m_labelUpdataMode";
            this.m_labelUpdataMode.Size = new System.Drawing.Size(71, 12);
            this.m_labelUpdataMode.TabIndex = 6;
            this.m_labelUpdataMode.Text = "UpdataMode:";
            // 
            // m_labelFirstField
            // 
            this.m_labelFirstField.AutoSize = true;
            this.m_labelFirstField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFirstField.Location = new System.Drawing.Point(13, 100);
            this.m_labelFirstField.Name = "m_labelFirstField";
            this.m_labelFirstField.Size = new System.Drawing.Size(71, 12);
            this.m_labelFirstField.TabIndex = 9;
            this.m_labelFirstField.Text = "FirstField:";
            // 
            // m_labelOperatorType
            // 
            this.m_labelOperatorType.AutoSize = true;
            this.m_labelOperatorType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOperatorType.Location = new System.Drawing.Point(13, 131);
            this.m_labelOperatorType.Name = "m_labelOperatorType";
            this.m_labelOperatorType.Size = new System.Drawing.Size(83, 12);
            this.m_labelOperatorType.TabIndex = 12;
            this.m_labelOperatorType.Text = "OperatorType:";
            // 
            // m_labelSecondField
            // 
            this.m_labelSecondField.AutoSize = true;
            this.m_labelSecondField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSecondField.Location = new System.Drawing.Point(13, 160);
            this.m_labelSecondField.Name = "m_labelSecondField";
            this.m_labelSecondField.Size = new System.Drawing.Size(77, 12);
            this.m_labelSecondField.TabIndex = 16;
            this.m_labelSecondField.Text = "SecondField:";
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpression.Location = new System.Drawing.Point(12, 191);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelExpression.TabIndex = 19;
            this.m_labelExpression.Text = "Expression:";
            // 
            // m_labelUpdataFieldType
            // 
            this.m_labelUpdataFieldType.AutoSize = true;
            this.m_labelUpdataFieldType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUpdataFieldType.Location = new System.Drawing.Point(410, 16);
            this.m_labelUpdataFieldType.Name = "m_labelUpdataFieldType";
            this.m_labelUpdataFieldType.Size = new System.Drawing.Size(53, 12);
            this.m_labelUpdataFieldType.TabIndex = 2;
            this.m_labelUpdataFieldType.Text = "TypeText";
            // 
            // m_labelExpressionValue
            // 
            this.m_labelExpressionValue.AutoSize = true;
            this.m_labelExpressionValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpressionValue.Location = new System.Drawing.Point(108, 191);
            this.m_labelExpressionValue.Name = "m_labelExpressionValue";
            this.m_labelExpressionValue.Size = new System.Drawing.Size(17, 12);
            this.m_labelExpressionValue.TabIndex = 20;
            this.m_labelExpressionValue.Text = "\'\'";
            // 
            // m_labelFirstFieldType
            // 
            this.m_labelFirstFieldType.AutoSize = true;
            this.m_labelFirstFieldType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFirstFieldType.Location = new System.Drawing.Point(410, 101);
            this.m_labelFirstFieldType.Name = "m_labelFirstFieldType";
            this.m_labelFirstFieldType.Size = new System.Drawing.Size(53, 12);
            this.m_labelFirstFieldType.TabIndex = 11;
            this.m_labelFirstFieldType.Text = "TypeText";
            // 
            // m_comboBoxUpdataField
            // 
            this.m_comboBoxUpdataField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUpdataField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUpdataField.FormattingEnabled = true;
            this.m_comboBoxUpdataField.Location = new System.Drawing.Point(110, 12);
            this.m_comboBoxUpdataField.Name = "m_comboBoxUpdataField";
            this.m_comboBoxUpdataField.Size = new System.Drawing.Size(294, 20);
            this.m_comboBoxUpdataField.TabIndex = 1;
            this.m_comboBoxUpdataField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxUpdataField_SelectedIndexChanged);
            // 
            // m_comboBoxUpdataMode
            // 
            this.m_comboBoxUpdataMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUpdataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUpdataMode.FormattingEnabled = true;
            this.m_comboBoxUpdataMode.Location = new System.Drawing.Point(110, 69);
            this.m_comboBoxUpdataMode.Name = "m_comboBoxUpdataMode";
            this.m_comboBoxUpdataMode.Size = new System.Drawing.Size(240, 20);
            this.m_comboBoxUpdataMode.TabIndex = 7;
            this.m_comboBoxUpdataMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxUpdataMode_SelectedIndexChanged);
            // 
            // m_comboBoxFirstField
            // 
            this.m_comboBoxFirstField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFirstField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFirstField.FormattingEnabled = true;
            this.m_comboBoxFirstField.Location = new System.Drawing.Point(110, 97);
            this.m_comboBoxFirstField.Name = "m_comboBoxFirstField";
            this.m_comboBoxFirstField.Size = new System.Drawing.Size(294, 20);
            this.m_comboBoxFirstField.TabIndex = 10;
            this.m_comboBoxFirstField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFirstField_SelectedIndexChanged);
            // 
            // m_comboBoxOperatorType
            // 
            this.m_comboBoxOperatorType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxOperatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOperatorType.FormattingEnabled = true;
            this.m_comboBoxOperatorType.Location = new System.Drawing.Point(110, 128);
            this.m_comboBoxOperatorType.Name = "m_comboBoxOperatorType";
            this.m_comboBoxOperatorType.Size = new System.Drawing.Size(184, 20);
            this.m_comboBoxOperatorType.TabIndex = 13;
            this.m_comboBoxOperatorType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOperatorType_SelectedIndexChanged);
            // 
            // m_textBoxValue1
            // 
            this.m_textBoxValue1.Location = new System.Drawing.Point(300, 128);
            this.m_textBoxValue1.Name = "m_textBoxValue1";
            this.m_textBoxValue1.Size = new System.Drawing.Size(50, 21);
            this.m_textBoxValue1.TabIndex = 14;
            this.m_textBoxValue1.TextChanged += new System.EventHandler(this.m_textBoxValue1_TextChanged);
            // 
            // m_textBoxValue2
            // 
            this.m_textBoxValue2.Location = new System.Drawing.Point(354, 128);
            this.m_textBoxValue2.Name = "m_textBoxValue2";
            this.m_textBoxValue2.Size = new System.Drawing.Size(50, 21);
            this.m_textBoxValue2.TabIndex = 15;
            this.m_textBoxValue2.TextChanged += new System.EventHandler(this.m_textBoxValue2_TextChanged);
            // 
            // m_textBoxSecondField
            // 
            this.m_textBoxSecondField.Location = new System.Drawing.Point(110, 157);
            this.m_textBoxSecondField.Name = "m_textBoxSecondField";
            this.m_textBoxSecondField.Size = new System.Drawing.Size(294, 21);
            this.m_textBoxSecondField.TabIndex = 17;
            this.m_textBoxSecondField.TextChanged += new System.EventHandler(this.m_textBoxSecondField_TextChanged);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(309, 237);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 25;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonUpdata_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(390, 237);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 27;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_comboBoxSecondField
            // 
            this.m_comboBoxSecondField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSecondField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSecondField.FormattingEnabled = true;
            this.m_comboBoxSecondField.Location = new System.Drawing.Point(110, 159);
            this.m_comboBoxSecondField.Name = "m_comboBoxSecondField";
            this.m_comboBoxSecondField.Size = new System.Drawing.Size(294, 20);
            this.m_comboBoxSecondField.TabIndex = 17;
            this.m_comboBoxSecondField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSecondField_SelectedIndexChanged);
            // 
            // m_labelSecondFieldType
            // 
            this.m_labelSecondFieldType.AutoSize = true;
            this.m_labelSecondFieldType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSecondFieldType.Location = new System.Drawing.Point(410, 163);
            this.m_labelSecondFieldType.Name = "m_labelSecondFieldType";
            this.m_labelSecondFieldType.Size = new System.Drawing.Size(53, 12);
            this.m_labelSecondFieldType.TabIndex = 18;
            this.m_labelSecondFieldType.Text = "TypeText";
            // 
            // m_checkBoxReverse
            // 
            this.m_checkBoxReverse.AutoSize = true;
            this.m_checkBoxReverse.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxReverse.Location = new System.Drawing.Point(356, 71);
            this.m_checkBoxReverse.Name = "m_checkBoxReverse";
            this.m_checkBoxReverse.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxReverse.TabIndex = 8;
            this.m_checkBoxReverse.Text = "Reverse";
            this.m_checkBoxReverse.UseVisualStyleBackColor = true;
            this.m_checkBoxReverse.CheckedChanged += new System.EventHandler(this.m_checkBoxReverse_CheckedChanged);
            // 
            // m_labelOperatorValueType
            // 
            this.m_labelOperatorValueType.AutoSize = true;
            this.m_labelOperatorValueType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOperatorValueType.Location = new System.Drawing.Point(108, 210);
            this.m_labelOperatorValueType.Name = "m_labelOperatorValueType";
            this.m_labelOperatorValueType.Size = new System.Drawing.Size(107, 12);
            this.m_labelOperatorValueType.TabIndex = 21;
            this.m_labelOperatorValueType.Text = "OperatorValueType";
            // 
            // m_textBoxWithButtonSecondField
            // 
            this.m_textBoxWithButtonSecondField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonSecondField.Description = "";
            this.m_textBoxWithButtonSecondField.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxWithButtonSecondField.Filter = "";
            this.m_textBoxWithButtonSecondField.InitialDirectory = null;
            this.m_textBoxWithButtonSecondField.Location = new System.Drawing.Point(108, 157);
            this.m_textBoxWithButtonSecondField.MultiSelect = false;
            this.m_textBoxWithButtonSecondField.Name = "m_textBoxWithButtonSecondField";
            this.m_textBoxWithButtonSecondField.Size = new System.Drawing.Size(294, 21);
            this.m_textBoxWithButtonSecondField.TabIndex = 17;
            this.m_textBoxWithButtonSecondField.Title = "";
            // 
            // m_groupBox
            // 
            this.m_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBox.Location = new System.Drawing.Point(14, 229);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(452, 2);
            this.m_groupBox.TabIndex = 22;
            this.m_groupBox.TabStop = false;
            // 
            // m_buttonRedo
            // 
            this.m_buttonRedo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonRedo.Location = new System.Drawing.Point(14, 237);
            this.m_buttonRedo.Name = "m_buttonRedo";
            this.m_buttonRedo.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRedo.TabIndex = 23;
            this.m_buttonRedo.Text = "Redo";
            this.m_buttonRedo.UseVisualStyleBackColor = true;
            this.m_buttonRedo.Visible = false;
            this.m_buttonRedo.Click += new System.EventHandler(this.m_buttonRedo_Click);
            // 
            // m_buttonUndo
            // 
            this.m_buttonUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonUndo.Location = new System.Drawing.Point(96, 237);
            this.m_buttonUndo.Name = "m_buttonUndo";
            this.m_buttonUndo.Size = new System.Drawing.Size(75, 23);
            this.m_buttonUndo.TabIndex = 24;
            this.m_buttonUndo.Text = "Undo";
            this.m_buttonUndo.UseVisualStyleBackColor = true;
            this.m_buttonUndo.Visible = false;
            this.m_buttonUndo.Click += new System.EventHandler(this.m_buttonUndo_Click);
            // 
            // _FormTabularUpdataColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(477, 271);
            this.Controls.Add(this.m_buttonUndo);
            this.Controls.Add(this.m_buttonRedo);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_textBoxWithButtonSecondField);
            this.Controls.Add(this.m_checkBoxReverse);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_textBoxSecondField);
            this.Controls.Add(this.m_textBoxValue2);
            this.Controls.Add(this.m_textBoxValue1);
            this.Controls.Add(this.m_comboBoxSecondField);
            this.Controls.Add(this.m_comboBoxOperatorType);
            this.Controls.Add(this.m_comboBoxFirstField);
            this.Controls.Add(this.m_comboBoxUpdataMode);
            this.Controls.Add(this.m_comboBoxUpdataField);
            this.Controls.Add(this.m_radioButtonUpdataSelection);
            this.Controls.Add(this.m_radioButtonUpdataTotalColumn);
            this.Controls.Add(this.m_labelSecondFieldType);
            this.Controls.Add(this.m_labelOperatorValueType);
            this.Controls.Add(this.m_labelFirstFieldType);
            this.Controls.Add(this.m_labelExpressionValue);
            this.Controls.Add(this.m_labelUpdataFieldType);
            this.Controls.Add(this.m_labelExpression);
            this.Controls.Add(this.m_labelSecondField);
            this.Controls.Add(this.m_labelOperatorType);
            this.Controls.Add(this.m_labelFirstField);
            this.Controls.Add(this.m_labelUpdataMode);
            this.Controls.Add(this.m_labelUpdataField);
            this.Controls.Add(this.m_labelUpdataBounds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTabularUpdataColumn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormTabularUpdataColumn";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 属性表与 SuperTable.
        /// </summary>
        public SuperMap.Desktop.UI.SuperTabular TabularControl
        {
            get
            {
                return m_tabularControl;
            }
            set
            {
                m_tabularControl = value;
                m_fieldInfos = m_tabularControl.Recordset.GetFieldInfos();
                SuperMap.Data.Dataset dataset = m_tabularControl.Recordset.Dataset;
                this.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Title + dataset.Name + "@" + dataset.Datasource.Alias;
                this.Initialize();
                this.SetButtonEnable();
            }
        }

        #region 变量
        private const int Con_ResultRecordCount = 1024;

        private SuperMap.Desktop.UI.SuperTabular m_tabularControl;

        private SuperMap.Data.FieldInfos m_fieldInfos;

        private int m_comboBoxUpdataFieldSelectedIndex = 0;

        private System.Windows.Forms.ErrorProvider m_errorProvider1;

        private System.Windows.Forms.ErrorProvider m_errorProvider2;

        /// <summary>
        /// 标记弹出窗口后，编辑状态时，控件是否作了更改
        /// 判断是否能可用 Undo 或 Redo 按钮
        /// </summary>
        private bool m_parmsChanged;

        #endregion

        #region 构造函数
        public _FormTabularUpdataColumn()
        {
            InitializeComponent();
            InitializeResources();

            this.m_textBoxWithButtonSecondField.TextChanged += new EventHandler(m_textBoxWithButtonSecondField_TextChanged);
            this.m_textBoxWithButtonSecondField.Filter = Properties.TabularViewResources.String_FormTabularUpdataColumn_Filter;

            m_errorProvider1 = new System.Windows.Forms.ErrorProvider();
            m_errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

            m_errorProvider2 = new System.Windows.Forms.ErrorProvider();
            m_errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

            m_parmsChanged = true;
        }


        private void Initialize()
        {
            try
            {
                this.m_comboBoxUpdataField.Items.Clear();

                foreach (SuperMap.Data.FieldInfo fieldInfo in m_fieldInfos)
                {
                    if (m_tabularControl.Recordset.IsReadOnly)
                        continue;

                    if (fieldInfo.IsSystemField)
                        continue;
                    //    字段名大小写  使用 Caption
                    ComboBoxItem<SuperMap.Data.FieldInfo> item = new ComboBoxItem<SuperMap.Data.FieldInfo>(fieldInfo, fieldInfo.Caption);
                    this.m_comboBoxUpdataField.Items.Add(item);
                }
                if (m_tabularControl.SelectedFullColumns.Count > 0)
                {
                    // 当选中列块时，把 “修改列” 设为 FullColumn
                    this.m_radioButtonUpdataTotalColumn.Checked = true;
                    this.m_comboBoxUpdataField.Enabled = true;
                    m_comboBoxUpdataFieldSelectedIndex = 0;

                    foreach (string fieldName in m_tabularControl.SelectedFieldNames)
                    {
                        m_comboBoxUpdataFieldSelectedIndex = GetComboBoxItemIndexByFieldName(fieldName);

                        if (m_comboBoxUpdataFieldSelectedIndex > 0)
                        {
                            break;
                        }
                        m_comboBoxUpdataFieldSelectedIndex = 0;
                    }
                    this.m_comboBoxUpdataField.SelectedIndex = m_comboBoxUpdataFieldSelectedIndex;
                }
                else
                {
                    //列块没有选中时，当前选中的单元格对应的字段设置为默认

                    this.m_radioButtonUpdataSelection.Enabled = true;
                    if (m_tabularControl.SelectedCells.Count <= 0)
                    {
                        this.m_radioButtonUpdataTotalColumn.Checked = true;
                        this.m_radioButtonUpdataSelection.Enabled = false;
                    }
                    else
                    {
                        this.m_radioButtonUpdataSelection.Checked = true;
                    }

                    string fieldName = string.Empty;
                    if (m_tabularControl.CurrentCell != null)
                    {
                        fieldName = m_fieldInfos[m_tabularControl.CurrentCell.ColumnIndex].Name;
                    }

                    //    列块没有选中时，“修改列的字段” 设为当前选中单元格对应的字段，否则设为默认
                    if (this.IsComboBoxItemsContain(fieldName))
                    {
                        m_comboBoxUpdataFieldSelectedIndex = GetComboBoxItemIndexByFieldName(fieldName);
                        this.m_comboBoxUpdataField.SelectedIndex = m_comboBoxUpdataFieldSelectedIndex;
                    }
                    else
                    {
                        this.m_radioButtonUpdataTotalColumn.Checked = true;
                        this.m_comboBoxUpdataField.Enabled = true;
                        this.m_comboBoxUpdataField.SelectedIndex = 0;
                        m_comboBoxUpdataFieldSelectedIndex = 0;
                    }
                }
                this.m_comboBoxFirstField.SelectedIndex = 0;
                this.m_comboBoxSecondField.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private int GetComboBoxItemIndexByFieldName(string fieldName)
        {
            int fieldIndex = 0;
            int index = 0;
            foreach (object o in this.m_comboBoxUpdataField.Items)
            {
                ComboBoxItem<SuperMap.Data.FieldInfo> item = o as ComboBoxItem<SuperMap.Data.FieldInfo>;
                if (item != null && item.Data.Name.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase))
                {
                    fieldIndex = index;
                    break;
                }
                index++;
            }
            return fieldIndex;
        }


        private bool IsComboBoxItemsContain(string fieldName)
        {
            bool isContain = false;
            foreach (object o in this.m_comboBoxUpdataField.Items)
            {
                ComboBoxItem<SuperMap.Data.FieldInfo> item = o as ComboBoxItem<SuperMap.Data.FieldInfo>;
                if (item != null && item.Data.Name.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase))
                {
                    isContain = true;
                    break;
                }
            }
            return isContain;
        }

        private void InitializeResources()
        {
            try
            {
                this.m_labelUpdataBounds.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelUpdataBounds;
                this.m_radioButtonUpdataSelection.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_radioButtonUpdateSelectedRows;
                this.m_radioButtonUpdataTotalColumn.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_radioButtonUpdateTotalColumn;
                this.m_labelUpdataField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelUpdataField;
                this.m_labelUpdataMode.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelUpdataMode;
                this.m_labelExpression.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelExpression;
                this.m_buttonApply.Text = Properties.Resources.String_Button_Apply;
                this.m_buttonClose.Text = Properties.Resources.String_Button_Close;
                this.m_checkBoxReverse.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_checkBoxReverse;
                this.m_buttonRedo.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_buttonRedo;
                this.m_buttonUndo.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_buttonUndo;
                this.m_labelFirstField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelField;
                this.m_labelSecondField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelFieldValue;
                this.m_labelOperatorType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelOperatorType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxWithButtonSecondField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                this.SetButtonUpdataEnable();
                this.UpDataExpressionValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxUpdataMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                {
                    this.UpdataModeSetValueState();
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField)
                {
                    this.UpdataModeOneFieldStates();
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields)
                {
                    this.UpdataModeTwoFieldsStates();
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath)
                {
                    this.UpdataModeMathStates();
                }
                this.SetComboBoxOperatorType();
                this.SetComboBoxFirstFieldItems();
                this.SetComboBoxSecondFieldItems();
                this.SetButtonUpdataEnable();
                this.SetFirstFieldEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxUpdataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;
                this.m_comboBoxUpdataMode.Items.Clear();

                switch (updataFieldType)
                {
                    case Data.FieldType.Boolean:
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue);
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField);
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields);
                        break;
                    case Data.FieldType.LongBinary:
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue);
                        break;
                    case Data.FieldType.Byte:
                    case Data.FieldType.Double:
                    case Data.FieldType.Int16:
                    case Data.FieldType.Int32:
                    case Data.FieldType.Int64:
                    case Data.FieldType.Single:
                    case Data.FieldType.Text:
                    case Data.FieldType.WText:
                    case Data.FieldType.Char:
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue);
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField);
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields);
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath);
                        break;
                    case Data.FieldType.DateTime:
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue);
                        this.m_comboBoxUpdataMode.Items.Add(Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath);
                        break;
                    default:
                        break;
                }
                this.m_comboBoxUpdataMode.SelectedIndex = 0;

                this.m_labelUpdataFieldType.Text = CommonToolkit.FieldTypeWrap.GetFieldTypeName(updataFieldType);
                this.SetComboBoxOperatorType();

                this.UpDataExpressionValue();
                this.SetComboBoxFirstFieldItems();
                this.SetComboBoxSecondFieldItems();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxOperatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                this.m_errorProvider1.Clear();
                this.m_errorProvider2.Clear();
                if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath)
                {
                    if (this.m_comboBoxOperatorType.Text == "Left" ||
                        this.m_comboBoxOperatorType.Text == "Right")
                    {
                        this.m_textBoxValue1.Enabled = true;
                        this.m_textBoxValue2.Enabled = false;
                        this.m_textBoxValue1.Text = "1";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "TrimEnd" || this.m_comboBoxOperatorType.Text == "TrimStart")
                    {
                        this.m_textBoxValue1.Enabled = true;
                        this.m_textBoxValue2.Enabled = false;
                        this.m_textBoxValue1.Text = "abc";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "LRemove" || this.m_comboBoxOperatorType.Text == "RRemove" ||
                     this.m_comboBoxOperatorType.Text == "AddDays" || this.m_comboBoxOperatorType.Text == "AddHours" ||
                     this.m_comboBoxOperatorType.Text == "AddMilliseconds" || this.m_comboBoxOperatorType.Text == "AddSeconds" ||
                     this.m_comboBoxOperatorType.Text == "AddMinutes" || this.m_comboBoxOperatorType.Text == "AddMonths" ||
                     this.m_comboBoxOperatorType.Text == "AddYears")
                    {
                        this.m_textBoxValue1.Enabled = true;
                        this.m_textBoxValue2.Enabled = false;
                        this.m_textBoxValue1.Text = "0";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Log")
                    {
                        this.m_textBoxValue1.Enabled = true;
                        this.m_textBoxValue2.Enabled = false;
                        this.m_textBoxValue1.Text = "10";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Mid")
                    {
                        this.m_textBoxValue1.Enabled = true;
                        this.m_textBoxValue2.Enabled = true;
                        this.m_textBoxValue1.Text = "0";
                        this.m_textBoxValue2.Text = "0";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Replace")
                    {
                        this.m_textBoxValue1.Enabled = true;
                        this.m_textBoxValue2.Enabled = true;
                        this.m_textBoxValue1.Text = string.Empty;
                        this.m_textBoxValue2.Text = string.Empty;
                    }
                    else
                    {
                        this.m_textBoxValue1.Enabled = false;
                        this.m_textBoxValue2.Enabled = false;
                    }
                }
                else
                {
                    this.m_textBoxValue1.Enabled = false;
                    this.m_textBoxValue2.Enabled = false;
                }
                this.UpDataExpressionValue();
                this.UpDataLabelOperatorValueType();
                this.SetFirstFieldEnabled();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void m_comboBoxSecondField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;

                if (updataFieldType == Data.FieldType.Boolean
                    && this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                {
                    this.m_labelSecondFieldType.Text = string.Empty;
                }
                else
                {
                    this.m_labelSecondFieldType.Text = CommonToolkit.FieldTypeWrap.GetFieldTypeName(m_fieldInfos[this.m_comboBoxSecondField.Text].Type);
                }

                this.UpDataExpressionValue();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxFirstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                this.m_labelFirstFieldType.Text = CommonToolkit.FieldTypeWrap.GetFieldTypeName(m_fieldInfos[this.m_comboBoxFirstField.Text].Type);
                this.SetComboBoxOperatorType();
                this.UpDataExpressionValue();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxReverse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                this.UpDataExpressionValue();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonUpdata_Click(object sender, EventArgs e)
        {
            Cursor cursorold = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.m_parmsChanged = false;

                string info = string.Empty;

                if (this.m_tabularControl.TabularEditHistory.ShowWarning && !this.m_tabularControl.TabularEditHistory.IsNextEditCanUndo())
                {
                    //提示最大历史记录值
                    info = Properties.TabularViewResources.String_FormTabularUpdataColumn_MaxThanHistoryCount;
                }

                if (this.m_radioButtonUpdataSelection.Checked)
                {
                    if (this.m_tabularControl.TabularEditHistory.ShowWarning
                        && this.m_tabularControl.TabularEditHistory.UseMaxRecordCountOneTime
                        && this.m_tabularControl.SelectedCells.Count > this.m_tabularControl.TabularEditHistory.MaxRecordCountOneTime)
                    {
                        //提示最大限制值
                        info = Properties.TabularViewResources.String_FormTabularUpdataColumn_MaxThanRecordCountOneTime;
                    }
                }
                else
                {
                    if (this.m_tabularControl.TabularEditHistory.ShowWarning
                        && this.m_tabularControl.TabularEditHistory.UseMaxRecordCountOneTime
                        && this.m_tabularControl.Recordset.RecordCount > this.m_tabularControl.TabularEditHistory.MaxRecordCountOneTime)
                    {
                        //提示最大限制值
                        info = Properties.TabularViewResources.String_FormTabularUpdataColumn_MaxThanRecordCountOneTime;
                    }
                }

                if (info != string.Empty)
                {
                    if (MessageBox.Show(info, Properties.TabularViewResources.String_FormTabularUpdataColumn_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        this.UpData();
                    }
                }
                else
                {
                    this.UpData();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularUpdataColumn);
            }

            Cursor.Current = cursorold;
        }

        private void m_textBoxSecondField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                if (this.SetButtonUpdataEnable())
                {
                    this.UpDataExpressionValue();
                }
                else
                {
                    this.m_labelExpressionValue.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_radioButtonUpdataTotalColumn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxValue1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                if (this.ValidateTextBoxValue())
                {
                    this.UpDataExpressionValue();
                }
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxValue2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_parmsChanged = true;
                if (this.ValidateTextBoxValue())
                {
                    this.UpDataExpressionValue();
                }
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonRedo_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.m_parmsChanged = true;
                this.m_tabularControl.Redo();
                this.SetButtonEnable();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonUndo_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.m_parmsChanged = true;
                this.m_tabularControl.Undo();
                this.SetButtonEnable();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void UpdataModeMathStates()
        {
            try
            {
                this.m_labelFirstField.Enabled = true;
                this.m_comboBoxFirstField.Enabled = true;
                this.m_labelOperatorType.Enabled = true;
                this.m_comboBoxOperatorType.Enabled = true;
                this.m_labelSecondField.Enabled = false;
                this.m_textBoxSecondField.Enabled = false;
                this.m_comboBoxSecondField.Enabled = false;
                this.m_labelOperatorValueType.Visible = true;
                this.m_checkBoxReverse.Enabled = false;
                this.m_labelSecondFieldType.Visible = false;
                this.m_labelFirstFieldType.Visible = true;
                this.m_textBoxWithButtonSecondField.Visible = false;

                this.m_labelFirstField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelField;
                this.m_labelOperatorType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelOperatorFunction;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdataModeTwoFieldsStates()
        {
            try
            {
                this.m_labelFirstField.Enabled = true;
                this.m_comboBoxFirstField.Enabled = true;
                this.m_labelOperatorType.Enabled = true;
                this.m_comboBoxOperatorType.Enabled = true;
                this.m_labelSecondField.Enabled = true;
                this.m_comboBoxSecondField.Enabled = true;
                this.m_labelOperatorValueType.Visible = false;
                this.m_checkBoxReverse.Enabled = true;
                this.m_comboBoxSecondField.Visible = true;
                this.m_textBoxSecondField.Visible = false;
                this.m_labelSecondFieldType.Visible = true;
                this.m_labelFirstFieldType.Visible = true;
                this.m_textBoxWithButtonSecondField.Visible = false;

                this.m_labelFirstField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelFirstField;
                this.m_labelSecondField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelSecondField1;
                this.m_labelOperatorType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelOperatorType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdataModeOneFieldStates()
        {
            try
            {
                this.m_labelFirstField.Enabled = true;
                this.m_comboBoxFirstField.Enabled = true;
                this.m_labelOperatorType.Enabled = true;
                this.m_comboBoxOperatorType.Enabled = true;
                this.m_labelSecondField.Enabled = true;
                this.m_textBoxSecondField.Enabled = true;
                this.m_labelOperatorValueType.Visible = false;
                this.m_checkBoxReverse.Enabled = true;
                this.m_textBoxSecondField.Visible = true;
                this.m_comboBoxSecondField.Visible = false;
                this.m_labelSecondFieldType.Visible = false;
                this.m_labelFirstFieldType.Visible = true;
                this.m_textBoxWithButtonSecondField.Visible = false;

                this.m_labelFirstField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelField;
                this.m_labelSecondField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelFieldValue;
                this.m_labelOperatorType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelOperatorType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdataModeSetValueState()
        {
            try
            {
                this.m_labelFirstField.Enabled = false;
                this.m_comboBoxFirstField.Enabled = false;
                this.m_labelOperatorType.Enabled = false;
                this.m_comboBoxOperatorType.Enabled = false;
                this.m_labelOperatorValueType.Visible = false;
                this.m_labelSecondField.Enabled = true;
                this.m_textBoxSecondField.Enabled = true;
                this.m_checkBoxReverse.Enabled = false;
                this.m_labelFirstFieldType.Visible = false;
                this.m_labelSecondFieldType.Visible = false;
                this.m_labelSecondField.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_labelSecondField;

                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;

                if (updataFieldType == Data.FieldType.Boolean)
                {
                    this.m_textBoxSecondField.Visible = false;
                    this.m_comboBoxSecondField.Visible = true;
                    this.m_comboBoxSecondField.Enabled = true;
                    this.m_textBoxWithButtonSecondField.Visible = false;
                }
                else if (updataFieldType == Data.FieldType.LongBinary)
                {
                    this.m_textBoxSecondField.Visible = false;
                    this.m_comboBoxSecondField.Visible = false;
                    this.m_textBoxWithButtonSecondField.Visible = true;
                }
                else
                {
                    this.m_textBoxSecondField.Visible = true;
                    this.m_comboBoxSecondField.Visible = false;
                    this.m_textBoxWithButtonSecondField.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetFirstFieldEnabled()
        {
            bool isEnabled = true;
            if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
            {
                isEnabled = false;
            }
            else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath)
            {
                if (this.m_comboBoxOperatorType.Text == "ObjectCenterX" || this.m_comboBoxOperatorType.Text == "ObjectCenterY" || this.m_comboBoxOperatorType.Text == "ObjectLeft" ||
                    this.m_comboBoxOperatorType.Text == "ObjectRight" || this.m_comboBoxOperatorType.Text == "ObjectTop" || this.m_comboBoxOperatorType.Text == "ObjectBottom" || this.m_comboBoxOperatorType.Text == "ObjectWidth" || this.m_comboBoxOperatorType.Text == "ObjectHeight")
                {
                    isEnabled = false;
                }
            }
            this.m_comboBoxFirstField.Enabled = isEnabled;
        }

        private void SetComboBoxOperatorType()
        {
            try
            {
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;

                this.m_comboBoxOperatorType.Items.Clear();

                if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue ||
                    this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField ||
                    this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields)
                {
                    switch (updataFieldType)
                    {
                        case Data.FieldType.Text:
                        case Data.FieldType.Char:
                        case Data.FieldType.WText:
                            this.m_comboBoxOperatorType.Items.Add("+");
                            break;
                        case Data.FieldType.DateTime:
                            this.m_comboBoxOperatorType.Items.Add("-");
                            break;
                        case Data.FieldType.Boolean:
                            this.m_comboBoxOperatorType.Items.Add("+");
                            this.m_comboBoxOperatorType.Items.Add("-");
                            this.m_comboBoxOperatorType.Items.Add(">");
                            this.m_comboBoxOperatorType.Items.Add(">=");
                            this.m_comboBoxOperatorType.Items.Add("<");
                            this.m_comboBoxOperatorType.Items.Add("<=");
                            this.m_comboBoxOperatorType.Items.Add("==");
                            this.m_comboBoxOperatorType.Items.Add("!=");
                            break;
                        default:
                            this.m_comboBoxOperatorType.Items.Add("+");
                            this.m_comboBoxOperatorType.Items.Add("-");
                            this.m_comboBoxOperatorType.Items.Add("*");
                            this.m_comboBoxOperatorType.Items.Add("/");
                            this.m_comboBoxOperatorType.Items.Add("%");
                            break;
                    }
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath)
                {
                    this.SetComboBoxOperatorTypeMath(updataFieldType);
                }
                this.m_comboBoxOperatorType.SelectedIndex = 0;
                this.UpDataExpressionValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetComboBoxOperatorTypeMath(SuperMap.Data.FieldType updataFieldType)
        {
            try
            {
                SuperMap.Data.FieldType firstFieldType = m_fieldInfos[this.m_comboBoxFirstField.Text].Type;

                if (firstFieldType == Data.FieldType.DateTime && updataFieldType != Data.FieldType.DateTime)
                {
                    this.m_comboBoxOperatorType.Items.Add("DaysInMonth");
                    this.m_comboBoxOperatorType.Items.Add("Second");
                    this.m_comboBoxOperatorType.Items.Add("Minute");
                    this.m_comboBoxOperatorType.Items.Add("Hour");
                    this.m_comboBoxOperatorType.Items.Add("Day");
                    this.m_comboBoxOperatorType.Items.Add("Month");
                    this.m_comboBoxOperatorType.Items.Add("Year");
                    this.m_comboBoxOperatorType.Items.Add("DayOfYear");
                    this.m_comboBoxOperatorType.Items.Add("DayOfWeek");
                }

                switch (updataFieldType)
                {
                    case Data.FieldType.Text:
                    case Data.FieldType.Char:
                    case Data.FieldType.WText:
                        this.m_comboBoxOperatorType.Items.Add("Left");
                        this.m_comboBoxOperatorType.Items.Add("Right");
                        this.m_comboBoxOperatorType.Items.Add("Mid");
                        this.m_comboBoxOperatorType.Items.Add("UCase");
                        this.m_comboBoxOperatorType.Items.Add("LCase");
                        this.m_comboBoxOperatorType.Items.Add("Trim");
                        this.m_comboBoxOperatorType.Items.Add("TrimEnd");
                        this.m_comboBoxOperatorType.Items.Add("TrimStart");
                        this.m_comboBoxOperatorType.Items.Add("ObjectCenterX");
                        this.m_comboBoxOperatorType.Items.Add("ObjectCenterY");
                        this.m_comboBoxOperatorType.Items.Add("ObjectLeft");
                        this.m_comboBoxOperatorType.Items.Add("ObjectRight");
                        this.m_comboBoxOperatorType.Items.Add("ObjectTop");
                        this.m_comboBoxOperatorType.Items.Add("ObjectBottom");
                        this.m_comboBoxOperatorType.Items.Add("ObjectWidth");
                        this.m_comboBoxOperatorType.Items.Add("ObjectHeight");
                        this.m_comboBoxOperatorType.Items.Add("LRemove");
                        this.m_comboBoxOperatorType.Items.Add("RRemove");
                        this.m_comboBoxOperatorType.Items.Add("Replace");
                        break;
                    case Data.FieldType.DateTime:
                        this.m_comboBoxOperatorType.Items.Add("AddDays");
                        this.m_comboBoxOperatorType.Items.Add("AddHours");
                        this.m_comboBoxOperatorType.Items.Add("AddMilliseconds");
                        this.m_comboBoxOperatorType.Items.Add("AddSeconds");
                        this.m_comboBoxOperatorType.Items.Add("AddMinutes");
                        this.m_comboBoxOperatorType.Items.Add("AddMonths");
                        this.m_comboBoxOperatorType.Items.Add("AddYears");
                        this.m_comboBoxOperatorType.Items.Add("Date");
                        this.m_comboBoxOperatorType.Items.Add("Now");
                        break;
                    default:
                        if (firstFieldType != Data.FieldType.DateTime)
                        {
                            this.m_comboBoxOperatorType.Items.Add("Abs");
                            this.m_comboBoxOperatorType.Items.Add("Sqrt");
                            this.m_comboBoxOperatorType.Items.Add("Ln");
                            this.m_comboBoxOperatorType.Items.Add("Log");
                            this.m_comboBoxOperatorType.Items.Add("Int");
                            this.m_comboBoxOperatorType.Items.Add("ObjectCenterX");
                            this.m_comboBoxOperatorType.Items.Add("ObjectCenterY");
                            this.m_comboBoxOperatorType.Items.Add("ObjectLeft");
                            this.m_comboBoxOperatorType.Items.Add("ObjectRight");
                            this.m_comboBoxOperatorType.Items.Add("ObjectTop");
                            this.m_comboBoxOperatorType.Items.Add("ObjectBottom");
                            this.m_comboBoxOperatorType.Items.Add("ObjectWidth");
                            this.m_comboBoxOperatorType.Items.Add("ObjectHeight");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetComboBoxFirstFieldItems()
        {
            try
            {
                string currentFieldName = this.m_comboBoxFirstField.Text;
                int index = 0;
                this.m_comboBoxFirstField.Items.Clear();
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;

                foreach (SuperMap.Data.FieldInfo fieldInfo in this.m_fieldInfos)
                {
                    if (fieldInfo.Type != Data.FieldType.LongBinary || (fieldInfo.Type == Data.FieldType.DateTime && updataFieldType == Data.FieldType.DateTime))
                    {
                        this.m_comboBoxFirstField.Items.Add(fieldInfo.Name);
                        if (currentFieldName.Equals(fieldInfo.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            index = this.m_comboBoxFirstField.Items.Count - 1;
                        }
                    }
                }
                this.m_comboBoxFirstField.SelectedIndex = index;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetComboBoxSecondFieldItems()
        {
            try
            {
                string currentFieldName = this.m_comboBoxSecondField.Text;
                int index = 0;
                this.m_comboBoxSecondField.Items.Clear();
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;

                if (updataFieldType == Data.FieldType.Boolean && this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                {
                    this.m_comboBoxSecondField.Items.Add(true);
                    this.m_comboBoxSecondField.Items.Add(false);
                }
                else
                {
                    foreach (SuperMap.Data.FieldInfo fieldInfo in this.m_fieldInfos)
                    {
                        if (fieldInfo.Type != Data.FieldType.LongBinary && fieldInfo.Type != Data.FieldType.DateTime)
                        {
                            this.m_comboBoxSecondField.Items.Add(fieldInfo.Name);
                            if (currentFieldName.Equals(fieldInfo.Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                index = this.m_comboBoxSecondField.Items.Count - 1;
                            }
                        }
                    }
                }
                this.m_comboBoxSecondField.SelectedIndex = index;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpDataLabelOperatorValueType()
        {
            try
            {
                if (this.m_comboBoxOperatorType.Text.Equals("Left"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Left;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Right"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Right;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Mid"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Mid;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("UCase"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Ucase;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("LCase"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Lcase;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Trim"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Trim;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("TrimEnd"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_TrimEnd;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("TrimStart"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_TrimStart;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectCenterX"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectCenterX;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectCenterY"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectCenterY;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectLeft"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectLeft;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectRight"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectRight;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectTop"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectTop;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectBottom"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectBottom;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectWidth"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectWidth;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("ObjectHeight"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_ObjectHeight;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("LRemove"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Lremove;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("RRemove"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Rremove;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Replace"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Replace;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddDays"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddDays;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddHours"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddHours;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddMilliseconds"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddMilliseconds;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddSeconds"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddSeconds;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddMinutes"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddMinutes;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddMonths"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddMonths;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("AddYears"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_AddYears;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Date"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Date;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Now"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Now;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Abs"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Abs;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Sqrt"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Sqrt;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Ln"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Ln;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Log"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Log;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Int"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Int;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("DaysInMonth"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_DaysInMonth;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Millisecond"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Millisecond;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Second"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Second;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Minute"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Minute;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Hour"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Hour;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Day"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Day;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Month"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Month;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("Year"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_Year;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("DayOfYear"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_DayOfYear;
                }
                else if (this.m_comboBoxOperatorType.Text.Equals("DayOfWeek"))
                {
                    this.m_labelOperatorValueType.Text = Properties.TabularViewResources.String_FormTabularUpdataColumn_DayOfWeek;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;
                if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                {
                    object value = this.GetTextBoxSecondFieldValue(updataFieldType);
                    value = FormatValue(updataFieldType, value);

                    if (updataFieldType == Data.FieldType.Char || updataFieldType == Data.FieldType.WText)
                    {
                        SuperMap.Data.FieldInfo fieldInfo = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data;
                        if (fieldInfo.MaxLength < value.ToString().Length)
                        {
                            value = value.ToString().Remove(fieldInfo.MaxLength);
                            this.m_textBoxSecondField.Text = value as string;
                            Application.ActiveApplication.Output.Output(string.Format(Properties.TabularViewResources.String_FormTabularUpdataColumn_FieldInfoDesValueIsOverlong, fieldInfo.Name));
                        }
                    }
                    this.UpdataModeSetValue(this.m_tabularControl.Recordset, value);
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField)
                {
                    object value = this.GetTextBoxSecondFieldValue(updataFieldType);
                    value = FormatValue(updataFieldType, value);
                    this.UpdataModeOneField(this.m_tabularControl.Recordset, value);
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields)
                {
                    this.UpdataModeTwoFields(this.m_tabularControl.Recordset);
                }
                else
                {
                    this.UpdataModeMath(this.m_tabularControl.Recordset);
                }
                this.InvalidateTabularControl();
                this.SetButtonEnable();
                this.SetButtonUpdataEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 格式化值.
        /// </summary>
        /// <param name="fieldType">字段类型.</param>
        /// <param name="value">值.</param>
        /// <returns>格式化后的值.</returns>
        private object FormatValue(SuperMap.Data.FieldType fieldType, object value)
        {
            try
            {
                if (fieldType == Data.FieldType.Byte)
                {
                    try
                    {
                        value = System.Convert.ToByte(value);
                    }
                    catch
                    {
                        value = null;
                    }
                }
                else if (fieldType == Data.FieldType.Single)
                {
                    value = System.Convert.ToSingle(value);
                }
                else if (fieldType == Data.FieldType.Int16)
                {
                    try
                    {
                        value = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                else if (fieldType == Data.FieldType.Int32)
                {
                    try
                    {
                        value = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                else if (fieldType == Data.FieldType.Int64)
                {
                    try
                    {
                        value = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                else if (fieldType == Data.FieldType.Double)
                {
                    value = System.Convert.ToDouble(value);
                }
                else if (fieldType == Data.FieldType.Text || fieldType == Data.FieldType.WText || fieldType == Data.FieldType.Char)
                {
                    if (value == null)
                    {
                        value = string.Empty;
                    }
                    else
                    {
                        value = value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return value;
        }

        private void InvalidateTabularControl()
        {
            try
            {
                this.m_tabularControl.InvalidateGrid();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdataModeSetValue(SuperMap.Data.Recordset recordset, object value)
        {
            TabularEditHistory.SetFieldValueStruct[] setFieldStruct = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularUpdataColumn);
                recordset.Batch.MaxRecordCount = Con_ResultRecordCount;
                recordset.Batch.Begin();
                int index = 0;

                int fieldIndex = recordset.GetFieldInfos().IndexOf((this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Name);//所修改字段在recordset里面的索引
                if (this.m_radioButtonUpdataTotalColumn.Checked)
                {
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[recordset.RecordCount];
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        object srcValue = recordset.GetFieldValue(fieldIndex);
                        recordset.SetFieldValue(fieldIndex, value);
                        //  在修改来更改的时候结构体差异应该这么写,应该保存修改之前的值
                        setFieldStruct[index] = new TabularEditHistory.SetFieldValueStruct(recordset.GetID(), fieldIndex, index, srcValue, value);
                        index++;
                        recordset.MoveNext();
                    }
                }
                else
                {
                    int[] ids = this.m_tabularControl.SelectedIDs;
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[ids.Length];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        int id = ids[i];
                        if (recordset.SeekID(id))
                        {
                            object srcValue = recordset.GetFieldValue(fieldIndex);
                            recordset.SetFieldValue(fieldIndex, value);
                            setFieldStruct[i] = new TabularEditHistory.SetFieldValueStruct(id, fieldIndex, srcValue, value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                setFieldStruct = null;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (setFieldStruct != null && setFieldStruct.Length > 0)
                {
                    recordset.Batch.Update();
                    TabularEditHistory.SetFieldValueStructList setFieldStructList = new TabularEditHistory.SetFieldValueStructList(setFieldStruct);
                    this.m_tabularControl.TabularEditHistory.AddHistory(setFieldStructList);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularUpdataColumn);
                }
                else
                {
                    recordset.Batch.Cancel();
                }
            }
        }

        /// <summary>
        /// 获取字段值.
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="id">记录ID</param>
        /// <returns>字段值</returns>
        private object GetFieldValue(string fieldName, int id)
        {
            object value = null;
            try
            {
                if (this.m_tabularControl.Recordset.SeekID(id))
                {
                    value = this.m_tabularControl.Recordset.GetFieldValue(fieldName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return value;
        }

        private object GetUpdataModeOneFieldValue(SuperMap.Data.FieldType fieldType, object srcValue, object value)
        {
            object desValue = null;
            try
            {
                if (this.m_checkBoxReverse.Checked)
                {
                    object tempValue = srcValue;
                    srcValue = value;
                    value = tempValue;
                }
                switch (fieldType)
                {
                    case Data.FieldType.Boolean:
                    case Data.FieldType.Byte:
                    case Data.FieldType.Double:
                    case Data.FieldType.Int16:
                    case Data.FieldType.Int32:
                    case Data.FieldType.Single:
                    case Data.FieldType.Int64:
                        {
                            double src = 0;
                            try
                            {
                                src = System.Convert.ToDouble(srcValue);
                            }
                            catch { }
                            double des = 0;
                            try
                            {
                                des = System.Convert.ToDouble(value);
                            }
                            catch { }
                            if (this.m_comboBoxOperatorType.Text == "+")
                            {
                                desValue = src + des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "-")
                            {
                                desValue = src - des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "*")
                            {
                                desValue = src * des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "/")
                            {
                                desValue = src / des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "%")
                            {
                                desValue = src % des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == ">")
                            {
                                desValue = src > des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == ">=")
                            {
                                desValue = src >= des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "<")
                            {
                                desValue = src < des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "<=")
                            {
                                desValue = src <= des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "==")
                            {
                                desValue = src == des;
                            }
                            else if (this.m_comboBoxOperatorType.Text == "!=")
                            {
                                desValue = src != des;
                            }
                            desValue = this.FormatValue(fieldType, desValue);
                        }
                        break;
                    case Data.FieldType.Text:
                    case Data.FieldType.Char:
                    case Data.FieldType.WText:
                        {
                            if (this.m_comboBoxOperatorType.Text == "+")
                            {
                                desValue = GetStringByAdd(srcValue, value);
                            }
                        }
                        break;
                    case Data.FieldType.DateTime:
                        {
                            if (this.m_comboBoxOperatorType.Text == "-")
                            {
                                DateTime src = DateTime.MinValue;
                                try
                                {
                                    src = System.Convert.ToDateTime(srcValue);
                                }
                                catch { }

                                DateTime des = DateTime.MinValue;
                                try
                                {
                                    des = System.Convert.ToDateTime(value);
                                }
                                catch { }

                                desValue = src - des;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private void UpdataModeOneField(SuperMap.Data.Recordset recordset, object value)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularUpdataColumn);
                TabularEditHistory.SetFieldValueStruct[] setFieldStruct = null;
                recordset.Batch.MaxRecordCount = Con_ResultRecordCount;
                recordset.Batch.Begin();
                int index = 0;
                SuperMap.Data.FieldInfo desFieldInfo = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data;
                int firstIndex = this.m_fieldInfos.IndexOf(this.m_comboBoxFirstField.Text);
                //所修改字段在recordset里面的索引
                int desIndex = recordset.GetFieldInfos().IndexOf(desFieldInfo.Name);
                bool isOverlong = false;
                if (this.m_radioButtonUpdataTotalColumn.Checked)
                {
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[recordset.RecordCount];
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        object desValue = recordset.GetFieldValue(desIndex);
                        object srcValue = recordset.GetFieldValue(firstIndex);
                        object otherValue = GetUpdataModeOneFieldValue(desFieldInfo.Type, srcValue, value);

                        if (desFieldInfo.Type == Data.FieldType.Char || desFieldInfo.Type == Data.FieldType.WText)
                        {
                            if (desFieldInfo.MaxLength < otherValue.ToString().Length)
                            {
                                otherValue = otherValue.ToString().Remove(desFieldInfo.MaxLength);
                                isOverlong = true;
                            }
                        }
                        recordset.SetFieldValue(desIndex, otherValue);
                        setFieldStruct[index] = new TabularEditHistory.SetFieldValueStruct(recordset.GetID(), desIndex, index, desValue, otherValue);
                        index++;
                        recordset.MoveNext();
                    }
                }
                else
                {
                    int[] ids = this.m_tabularControl.SelectedIDs;
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[ids.Length];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        int id = ids[i];
                        if (recordset.SeekID(id))
                        {
                            int resultID = recordset.GetID();
                            object oldValue = recordset.GetFieldValue(desIndex);
                            object srcValue = recordset.GetFieldValue(firstIndex);
                            object desValue = GetUpdataModeOneFieldValue(desFieldInfo.Type, srcValue, value);

                            if (desFieldInfo.Type == Data.FieldType.Char || desFieldInfo.Type == Data.FieldType.WText)
                            {
                                if (desFieldInfo.MaxLength < desValue.ToString().Length)
                                {
                                    desValue = desValue.ToString().Remove(desFieldInfo.MaxLength);
                                    isOverlong = true;
                                }
                            }
                            recordset.SetFieldValue(desIndex, desValue);
                            setFieldStruct[i] = new TabularEditHistory.SetFieldValueStruct(resultID, desIndex, oldValue, desValue);
                        }
                    }
                }
                if (isOverlong)
                {
                    Application.ActiveApplication.Output.Output(string.Format(Properties.TabularViewResources.String_FormTabularUpdataColumn_FieldInfoDesValueIsOverlong, desFieldInfo.Name));
                }
                recordset.Batch.Update();

                TabularEditHistory.SetFieldValueStructList setFieldStructList = new TabularEditHistory.SetFieldValueStructList(setFieldStruct);
                this.m_tabularControl.TabularEditHistory.AddHistory(setFieldStructList);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularUpdataColumn);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdataModeTwoFields(SuperMap.Data.Recordset recordset)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularUpdataColumn);
                TabularEditHistory.SetFieldValueStruct[] setFieldStruct = null;
                recordset.Batch.MaxRecordCount = Con_ResultRecordCount;
                recordset.Batch.Begin();
                int index = 0;
                SuperMap.Data.FieldInfo desFieldInfo = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data;
                //所修改字段在recordset里面的索引
                int desIndex = recordset.GetFieldInfos().IndexOf(desFieldInfo.Name);
                int firstIndex = this.m_fieldInfos.IndexOf(this.m_comboBoxFirstField.Text);
                int secondIndex = this.m_fieldInfos.IndexOf(this.m_comboBoxSecondField.Text);
                bool isOverlong = false;
                if (this.m_radioButtonUpdataTotalColumn.Checked)
                {
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[recordset.RecordCount];
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        object srcValue = recordset.GetFieldValue(firstIndex);
                        object desValue = recordset.GetFieldValue(desIndex);
                        object otherValue = recordset.GetFieldValue(secondIndex);
                        object tempValue = GetUpdataModeOneFieldValue(desFieldInfo.Type, srcValue, otherValue);

                        if (desFieldInfo.Type == Data.FieldType.Char || desFieldInfo.Type == Data.FieldType.WText)
                        {
                            if (desFieldInfo.MaxLength < tempValue.ToString().Length)
                            {
                                tempValue = tempValue.ToString().Remove(desFieldInfo.MaxLength);
                                isOverlong = true;
                            }
                        }
                        recordset.SetFieldValue(desIndex, tempValue);
                        setFieldStruct[index] = new TabularEditHistory.SetFieldValueStruct(recordset.GetID(), desIndex, index, desValue, tempValue);
                        index++;
                        recordset.MoveNext();
                    }
                }
                else
                {
                    int[] ids = this.m_tabularControl.SelectedIDs;
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[ids.Length];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        int id = ids[i];
                        if (recordset.SeekID(id))
                        {
                            int resultID = recordset.GetID();
                            object oldValue = recordset.GetFieldValue(desIndex);
                            object srcValue = recordset.GetFieldValue(firstIndex);
                            object otherValue = recordset.GetFieldValue(secondIndex);
                            object desValue = GetUpdataModeOneFieldValue(desFieldInfo.Type, srcValue, otherValue);

                            if (desFieldInfo.Type == Data.FieldType.Char || desFieldInfo.Type == Data.FieldType.WText)
                            {
                                if (desFieldInfo.MaxLength < desValue.ToString().Length)
                                {
                                    desValue = desValue.ToString().Remove(desFieldInfo.MaxLength);
                                    isOverlong = true;
                                }
                            }
                            recordset.SetFieldValue(desIndex, desValue);
                            setFieldStruct[i] = new TabularEditHistory.SetFieldValueStruct(resultID, desIndex, oldValue, desValue);
                        }
                    }
                }
                if (isOverlong)
                {
                    Application.ActiveApplication.Output.Output(string.Format(Properties.TabularViewResources.String_FormTabularUpdataColumn_FieldInfoDesValueIsOverlong, desFieldInfo.Name));
                }
                recordset.Batch.Update();
                TabularEditHistory.SetFieldValueStructList setFieldStructList = new TabularEditHistory.SetFieldValueStructList(setFieldStruct);
                this.m_tabularControl.TabularEditHistory.AddHistory(setFieldStructList);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularUpdataColumn);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpDataExpressionValue()
        {
            try
            {
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;
                string expressionValue = string.Empty;

                if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                {
                    try
                    {
                        expressionValue = this.GetTextBoxSecondFieldValue(updataFieldType).ToString();
                    }
                    catch
                    {
                        expressionValue = "null";
                    }

                    if (updataFieldType == Data.FieldType.Char && expressionValue == string.Empty)
                    {
                        expressionValue = "null";
                    }

                    if (updataFieldType == Data.FieldType.WText && expressionValue == string.Empty)
                    {
                        expressionValue = "null";
                    }

                    if (updataFieldType == Data.FieldType.LongBinary)
                    {
                        expressionValue = "null";
                    }
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField)
                {
                    string seconddField = this.GetTextBoxSecondFieldValue(updataFieldType).ToString();
                    if (!this.m_checkBoxReverse.Checked)
                    {
                        expressionValue = this.m_comboBoxFirstField.Text + " " + this.m_comboBoxOperatorType.Text + " " + seconddField;
                    }
                    else
                    {
                        expressionValue = seconddField + " " + this.m_comboBoxOperatorType.Text + " " + this.m_comboBoxFirstField.Text;
                    }
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields)
                {
                    if (this.m_checkBoxReverse.Checked)
                    {
                        expressionValue = this.m_comboBoxSecondField.Text + " " + this.m_comboBoxOperatorType.Text + " " + this.m_comboBoxFirstField.Text;
                    }
                    else
                    {
                        expressionValue = this.m_comboBoxFirstField.Text + " " + this.m_comboBoxOperatorType.Text + " " + this.m_comboBoxSecondField.Text;
                    }
                }
                else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath)
                {
                    expressionValue = this.GetExpressionValueMath(expressionValue);
                }
                this.m_labelExpressionValue.Text = expressionValue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private string GetExpressionValueMath(string expressionValue)
        {
            try
            {
                    if (this.m_comboBoxOperatorType.Text == "Left" || this.m_comboBoxOperatorType.Text == "Right")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxFirstField.Text +
                            "," + this.m_textBoxValue1.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Mid")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxFirstField.Text +
                            "," + this.m_textBoxValue1.Text + "," + this.m_textBoxValue2.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "UCase" || this.m_comboBoxOperatorType.Text == "LCase"
                        || this.m_comboBoxOperatorType.Text == "Trim")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxFirstField.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "TrimEnd" || this.m_comboBoxOperatorType.Text == "TrimStart")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxOperatorType.Text +
                            "," + this.GetCharArrayString(this.m_textBoxValue1.Text) + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "ObjectCenterX" || this.m_comboBoxOperatorType.Text == "ObjectCenterY" || this.m_comboBoxOperatorType.Text == "ObjectLeft" ||
                        this.m_comboBoxOperatorType.Text == "ObjectRight" || this.m_comboBoxOperatorType.Text == "ObjectTop" || this.m_comboBoxOperatorType.Text == "ObjectBottom"
                        || this.m_comboBoxOperatorType.Text == "ObjectWidth" || this.m_comboBoxOperatorType.Text == "ObjectHeight")
                    {
                        expressionValue = "Object." + this.m_comboBoxOperatorType.Text + "()";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "LRemove" || this.m_comboBoxOperatorType.Text == "RRemove")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxFirstField.Text +
                            "," + this.m_textBoxValue1.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Replace")
                    {
                        expressionValue = "Replace(" + this.m_comboBoxFirstField.Text + ",\"" + this.m_textBoxValue1.Text +
                            "\",\"" + this.m_textBoxValue2.Text + "\")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Abs" || this.m_comboBoxOperatorType.Text == "Sqrt"
                        || this.m_comboBoxOperatorType.Text == "Ln" || this.m_comboBoxOperatorType.Text == "Int")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxFirstField.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Log")
                    {
                        expressionValue = this.m_comboBoxOperatorType.Text + "(" + this.m_comboBoxFirstField.Text
                            + "," + this.m_textBoxValue1.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "AddDays" || this.m_comboBoxOperatorType.Text == "AddHours" ||
                        this.m_comboBoxOperatorType.Text == "AddMilliseconds" || this.m_comboBoxOperatorType.Text == "AddSeconds" ||
                        this.m_comboBoxOperatorType.Text == "AddMinutes" || this.m_comboBoxOperatorType.Text == "AddMonths" ||
                        this.m_comboBoxOperatorType.Text == "AddYears")
                    {
                        expressionValue = this.m_comboBoxFirstField.Text + "." + this.m_comboBoxOperatorType.Text +
                            "(" + this.m_textBoxValue1.Text + ")";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "DaysInMonth")
                    {
                        expressionValue = "DateTime.DaysInMonth(" + this.m_comboBoxFirstField.Text + ".Year," +
                            this.m_comboBoxFirstField.Text + ".Month)";
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Millisecond" || this.m_comboBoxOperatorType.Text == "Second" ||
                        this.m_comboBoxOperatorType.Text == "Minute" || this.m_comboBoxOperatorType.Text == "Hour" ||
                        this.m_comboBoxOperatorType.Text == "Day" || this.m_comboBoxOperatorType.Text == "Month" ||
                        this.m_comboBoxOperatorType.Text == "Year" || this.m_comboBoxOperatorType.Text == "Date" ||
                        this.m_comboBoxOperatorType.Text == "DayOfYear" || this.m_comboBoxOperatorType.Text == "DayOfWeek")
                    {
                        expressionValue = this.m_comboBoxFirstField.Text + "." + this.m_comboBoxOperatorType.Text;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Now")
                    {
                        expressionValue = "DateTime.Now";
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            return expressionValue;
        }

        private void UpdataModeMath(SuperMap.Data.Recordset recordset)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularUpdataColumn);
                TabularEditHistory.SetFieldValueStruct[] setFieldStruct = null;
                recordset.Batch.MaxRecordCount = Con_ResultRecordCount;
                recordset.Batch.Begin();
                int index = 0;
                SuperMap.Data.FieldInfo desFieldInfo = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data;
                int firstIndex = this.m_fieldInfos.IndexOf(this.m_comboBoxFirstField.Text);
                int desIndex = recordset.GetFieldInfos().IndexOf(desFieldInfo.Name);
                bool isOverlong = false;
                if (this.m_radioButtonUpdataTotalColumn.Checked)
                {
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[recordset.RecordCount];
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        object srcValue = recordset.GetFieldValue(firstIndex);
                        object desValue = recordset.GetFieldValue(desIndex);
                        SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                        object value = GetUpdataModeMathValue(desFieldInfo.Type, srcValue, geometry);
                        if (geometry != null)
                        {
                            geometry.Dispose();
                        }

                        if (desFieldInfo.Type == Data.FieldType.Char || desFieldInfo.Type == Data.FieldType.WText || desFieldInfo.Type == Data.FieldType.Text)
                        {
                            if (value != null && desFieldInfo.MaxLength < value.ToString().Length)
                            {
                                value = value.ToString().Remove(desFieldInfo.MaxLength);
                                isOverlong = true;
                            }
                        }
                        recordset.SetFieldValue(desIndex, value);
                        setFieldStruct[index] = new TabularEditHistory.SetFieldValueStruct(recordset.GetID(), desIndex, index, desValue, value);
                        index++;
                        recordset.MoveNext();
                    }
                }
                else
                {
                    int[] ids = this.m_tabularControl.SelectedIDs;
                    setFieldStruct = new TabularEditHistory.SetFieldValueStruct[ids.Length];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        int id = ids[i];
                        if (recordset.SeekID(id))
                        {
                            object oldValue = recordset.GetFieldValue(desIndex);
                            object srcValue = recordset.GetFieldValue(firstIndex);
                            SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                            object desValue = GetUpdataModeMathValue(desFieldInfo.Type, srcValue, geometry);
                            if (geometry != null)
                            {
                                geometry.Dispose();
                            }

                            if (desFieldInfo.Type == Data.FieldType.Char || desFieldInfo.Type == Data.FieldType.WText)
                            {
                                if (desFieldInfo.MaxLength < desValue.ToString().Length)
                                {
                                    desValue = desValue.ToString().Remove(desFieldInfo.MaxLength);
                                    isOverlong = true;
                                }
                            }
                            recordset.SetFieldValue(desIndex, desValue);
                            setFieldStruct[i] = new TabularEditHistory.SetFieldValueStruct(id, desIndex, oldValue, desValue);
                        }
                    }
                }
                if (isOverlong)
                {
                    Application.ActiveApplication.Output.Output(string.Format(Properties.TabularViewResources.String_FormTabularUpdataColumn_FieldInfoDesValueIsOverlong, desFieldInfo.Name));
                }
                recordset.Batch.Update();
                TabularEditHistory.SetFieldValueStructList setFieldStructList = new TabularEditHistory.SetFieldValueStructList(setFieldStruct);
                this.m_tabularControl.TabularEditHistory.AddHistory(setFieldStructList);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularUpdataColumn);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private object GetUpdataModeMathValue(SuperMap.Data.FieldType fieldType, object srcValue, SuperMap.Data.Geometry geometry)
        {
            object desValue = null;
            try
            {
                if (this.m_comboBoxOperatorType.Text == "Now")
                {
                    desValue = System.DateTime.Now;
                }
                else
                {
                    desValue = GetUpdataModeMathValueNotNull(fieldType, srcValue, geometry, desValue);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private object GetUpdataModeMathValueNotNull(SuperMap.Data.FieldType fieldType, object srcValue, SuperMap.Data.Geometry geometry, object desValue)
        {
            try
            {
                if (this.m_comboBoxOperatorType.Text == "ObjectCenterX")
                {
                    desValue = geometry.InnerPoint.X;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectCenterY")
                {
                    desValue = geometry.InnerPoint.Y;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectLeft")
                {
                    desValue = geometry.Bounds.Left;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectRight")
                {
                    desValue = geometry.Bounds.Right;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectTop")
                {
                    desValue = geometry.Bounds.Top;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectBottom")
                {
                    desValue = geometry.Bounds.Bottom;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectWidth")
                {
                    desValue = geometry.Bounds.Width;
                }
                else if (this.m_comboBoxOperatorType.Text == "ObjectHeight")
                {
                    desValue = geometry.Bounds.Height;
                }
                else
                {
                    if (srcValue == null)
                    {
                        return null;
                    }
                    if (this.m_comboBoxOperatorType.Text == "DaysInMonth")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = System.DateTime.DaysInMonth(src.Year, src.Month);

                    }
                    else if (this.m_comboBoxOperatorType.Text == "Millisecond")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Millisecond;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Second")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Second;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Minute")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Minute;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Hour")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Hour;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Day")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Day;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Month")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Month;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "Year")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.Year;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "DayOfYear")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = src.DayOfYear;
                    }
                    else if (this.m_comboBoxOperatorType.Text == "DayOfWeek")
                    {
                        System.DateTime src = System.Convert.ToDateTime(srcValue);
                        desValue = (int)src.DayOfWeek;
                    }
                    else
                    {
                        switch (fieldType)
                        {
                            case Data.FieldType.Boolean:
                                desValue = GetUpdataModeMathValueBoolean(srcValue, desValue);
                                break;
                            case Data.FieldType.Byte:
                            case Data.FieldType.Double:
                            case Data.FieldType.Int16:
                            case Data.FieldType.Int32:
                            case Data.FieldType.Single:
                            case Data.FieldType.Int64:
                                desValue = GetUpdataModeMathValueDouble(srcValue, desValue, fieldType);
                                desValue = FormatValue(fieldType, desValue);
                                if (fieldType == Data.FieldType.Double && double.IsNaN((Double)desValue))
                                {
                                    desValue = srcValue;
                                }
                                break;
                            case Data.FieldType.Text:
                            case Data.FieldType.Char:
                            case Data.FieldType.WText:
                                desValue = GetUpdataModeMathValueText(srcValue, desValue);
                                break;
                            case Data.FieldType.DateTime:
                                desValue = GetUpdataModeMathValueDataTime(srcValue, desValue);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private object GetUpdataModeMathValueDataTime(object srcValue, object desValue)
        {
            try
            {
                System.DateTime src = DateTime.MinValue;
                try
                {
                    src = System.Convert.ToDateTime(srcValue);
                }
                catch { }

                if (this.m_comboBoxOperatorType.Text == "AddDays")
                {
                    desValue = src.AddDays(System.Convert.ToDouble(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "AddHours")
                {
                    desValue = src.AddHours(System.Convert.ToDouble(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "AddMilliseconds")
                {
                    desValue = src.AddMilliseconds(System.Convert.ToDouble(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "AddSeconds")
                {
                    desValue = src.AddSeconds(System.Convert.ToDouble(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "AddMinutes")
                {
                    desValue = src.AddMinutes(System.Convert.ToDouble(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "AddMonths")
                {
                    desValue = src.AddMonths(Convert.ToInt32(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "AddYears")
                {
                    desValue = src.AddYears(System.Convert.ToInt32(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "Date")
                {
                    desValue = src.Date;
                }
                else if (this.m_comboBoxOperatorType.Text == "Now")
                {
                    desValue = System.DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private object GetUpdataModeMathValueText(object srcValue, object desValue)
        {
            try
            {
                string src = System.Convert.ToString(srcValue);

                if (srcValue is float)
                {
                    src = ((float)srcValue).ToString("R");
                }
                else if (srcValue is double)
                {
                    src = ((double)srcValue).ToString("R");
                }


                if (this.m_comboBoxOperatorType.Text == "Left")
                {
                    int srcLenght = src.Length;
                    desValue = src.Substring(0, System.Convert.ToInt32(this.m_textBoxValue1.Text) < srcLenght ? System.Convert.ToInt32(this.m_textBoxValue1.Text) : srcLenght);
                }
                else if (this.m_comboBoxOperatorType.Text == "Right")
                {
                    int srcLenght = src.Length;
                    desValue = src.Substring(srcLenght - System.Convert.ToInt32(this.m_textBoxValue1.Text) >= 0 ? srcLenght - System.Convert.ToInt32(this.m_textBoxValue1.Text) : 0);
                }
                else if (this.m_comboBoxOperatorType.Text == "Mid")
                {
                    int beginIndex = System.Convert.ToInt32(this.m_textBoxValue1.Text) >= 0 ? System.Convert.ToInt32(this.m_textBoxValue1.Text) : 0;
                    beginIndex = beginIndex < src.Length ? beginIndex : src.Length;
                    int sublenght = System.Convert.ToInt32(this.m_textBoxValue2.Text) - beginIndex;
                    sublenght = sublenght < src.Length - beginIndex ? sublenght : src.Length - beginIndex;
                    desValue = src.Substring(beginIndex, sublenght);
                }
                else if (this.m_comboBoxOperatorType.Text == "UCase")
                {
                    desValue = src.ToUpper();
                }
                else if (this.m_comboBoxOperatorType.Text == "LCase")
                {
                    desValue = src.ToLower();
                }
                else if (this.m_comboBoxOperatorType.Text == "TrimEnd")
                {
                    desValue = src.TrimEnd(this.m_textBoxValue1.Text.ToCharArray());
                }
                else if (this.m_comboBoxOperatorType.Text == "TrimStart")
                {
                    desValue = src.TrimStart(this.m_textBoxValue1.Text.ToCharArray());
                }
                else if (this.m_comboBoxOperatorType.Text == "Trim")
                {
                    desValue = src.Trim();
                }
                else if (this.m_comboBoxOperatorType.Text == "LRemove")
                {
                    desValue = src.Substring(System.Convert.ToInt32(this.m_textBoxValue1.Text) < src.Length ? System.Convert.ToInt32(this.m_textBoxValue1.Text) : src.Length);
                }
                else if (this.m_comboBoxOperatorType.Text == "RRemove")
                {
                    int srcLenght = src.Length;
                    int beginIndex = srcLenght - System.Convert.ToInt32(this.m_textBoxValue1.Text) > 0 ? srcLenght - System.Convert.ToInt32(this.m_textBoxValue1.Text) : 0;
                    desValue = src.Substring(0, beginIndex);
                }
                else if (this.m_comboBoxOperatorType.Text == "Replace")
                {
                    desValue = src.Replace(this.m_textBoxValue1.Text, this.m_textBoxValue2.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private object GetUpdataModeMathValueDouble(object srcValue, object desValue, SuperMap.Data.FieldType fieldType)
        {
            try
            {
                double src = 0;
                try
                {
                    src = System.Convert.ToDouble(srcValue);
                }
                catch { }

                if (this.m_comboBoxOperatorType.Text == "Abs")
                {
                    desValue = System.Math.Abs(src);
                }
                else if (this.m_comboBoxOperatorType.Text == "Sqrt")
                {
                    desValue = System.Math.Sqrt(src);
                }
                else if (this.m_comboBoxOperatorType.Text == "Ln")
                {
                    desValue = System.Math.Log(src);
                }
                else if (this.m_comboBoxOperatorType.Text == "Log")
                {
                    desValue = System.Math.Log(src, System.Convert.ToDouble(this.m_textBoxValue1.Text));
                }
                else if (this.m_comboBoxOperatorType.Text == "Int")
                {
                    desValue = System.Math.Truncate(src);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private object GetUpdataModeMathValueBoolean(object srcValue, object desValue)
        {
            try
            {
                double src = 0;
                try
                {
                    src = System.Convert.ToDouble(srcValue);
                }
                catch { }

                if (this.m_comboBoxOperatorType.Text == ">")
                {
                    desValue = src > System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                }
                else if (this.m_comboBoxOperatorType.Text == ">=")
                {
                    desValue = src >= System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                }
                else if (this.m_comboBoxOperatorType.Text == "<")
                {
                    desValue = src < System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                }
                else if (this.m_comboBoxOperatorType.Text == "<=")
                {
                    desValue = src <= System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                }
                else if (this.m_comboBoxOperatorType.Text == "==")
                {
                    desValue = src == System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                }
                else if (this.m_comboBoxOperatorType.Text == "!=")
                {
                    desValue = src != System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private static object GetStringByAdd(object srcValue, object value)
        {
            object desValue = null;
            try
            {
                string src = System.Convert.ToString(srcValue);

                if (srcValue is float)
                {
                    src = ((float)srcValue).ToString("R");
                }
                else if (srcValue is double)
                {
                    src = ((double)srcValue).ToString("R");
                }

                string des = System.Convert.ToString(value);
                if (value is float)
                {
                    des = ((float)value).ToString("R");
                }
                else if (value is double)
                {
                    des = ((double)value).ToString("R");
                }
                desValue = src + des;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desValue;
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private string GetCharArrayString(string value)
        {
            string charValue = string.Empty;
            try
            {
                char[] charlist = value.ToCharArray();
                foreach (char schar in charlist)
                {
                    charValue = charValue + "'" + schar + "',";
                }
                charValue = charValue.TrimEnd(new char[] { ',' });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return charValue;
        }

        private object GetTextBoxSecondFieldValue(SuperMap.Data.FieldType updataFieldType)
        {
            object secondFieldValue = string.Empty;
            try
            {
                if (updataFieldType == Data.FieldType.Byte ||
                    updataFieldType == Data.FieldType.Double ||
                    updataFieldType == Data.FieldType.Int16 ||
                    updataFieldType == Data.FieldType.Int32 ||
                    updataFieldType == Data.FieldType.Int64 ||
                    updataFieldType == Data.FieldType.Single ||
                    (updataFieldType == Data.FieldType.Boolean && this.m_comboBoxUpdataMode.Text != Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                    )
                {
                    try
                    {
                        secondFieldValue = System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        secondFieldValue = 0;
                    }
                }
                else if (updataFieldType == Data.FieldType.Boolean)
                {
                    secondFieldValue = System.Convert.ToBoolean(this.m_comboBoxSecondField.Text);
                }
                else if (updataFieldType == Data.FieldType.LongBinary)
                {
                    if (System.IO.File.Exists(this.m_textBoxWithButtonSecondField.Text))
                    {
                        secondFieldValue = System.IO.File.ReadAllBytes(this.m_textBoxWithButtonSecondField.Text);
                    }
                    else
                    {
                        secondFieldValue = null;
                    }
                }
                else if (updataFieldType == Data.FieldType.DateTime)
                {
                    try
                    {
                        secondFieldValue = System.Convert.ToDateTime(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        secondFieldValue = null;
                    }
                }
                else if (updataFieldType == Data.FieldType.Text || updataFieldType == Data.FieldType.WText ||
                         updataFieldType == Data.FieldType.Char)
                {
                    secondFieldValue = this.m_textBoxSecondField.Text;
                }
            }
            catch
            {
            }
            return secondFieldValue;
        }

        private bool ValidateTextBoxValue()
        {
            bool isValid = true;

            try
            {
                this.m_errorProvider1.Clear();
                this.m_errorProvider2.Clear();

                if (this.m_comboBoxOperatorType.Text == "Left" || this.m_comboBoxOperatorType.Text == "Right"
                    || this.m_comboBoxOperatorType.Text == "LRemove" || this.m_comboBoxOperatorType.Text == "RRemove" ||
                     this.m_comboBoxOperatorType.Text == "AddDays" || this.m_comboBoxOperatorType.Text == "AddHours" ||
                     this.m_comboBoxOperatorType.Text == "AddMilliseconds" || this.m_comboBoxOperatorType.Text == "AddSeconds" ||
                     this.m_comboBoxOperatorType.Text == "AddMinutes" || this.m_comboBoxOperatorType.Text == "AddMonths" ||
                     this.m_comboBoxOperatorType.Text == "AddYears")
                {
                    try
                    {
                        int value = System.Int32.Parse(this.m_textBoxValue1.Text);
                    }
                    catch
                    {
                        isValid = false;
                        this.m_errorProvider1.SetIconAlignment(this.m_textBoxValue1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider1.SetError(this.m_textBoxValue1, Properties.TabularViewResources.String_FormTabularUpdataColumn_PleaseInputInteger);
                    }
                }
                else if (this.m_comboBoxOperatorType.Text == "Log")
                {
                    try
                    {
                        int value = System.Int32.Parse(this.m_textBoxValue1.Text);
                        if (value == 0)
                        {
                            isValid = false;
                            this.m_errorProvider1.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider1.SetError(this.m_textBoxValue1, Properties.TabularViewResources.String_FormTabularUpdataColumn_PleaseInputNonZeroInteger);
                        }
                    }
                    catch
                    {
                        isValid = false;
                        this.m_errorProvider1.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider1.SetError(this.m_textBoxValue1, Properties.TabularViewResources.String_FormTabularUpdataColumn_PleaseInputNonZeroInteger);
                    }
                }
                else if (this.m_comboBoxOperatorType.Text == "Mid")
                {
                    try
                    {
                        int value1 = System.Int32.Parse(this.m_textBoxValue1.Text);
                        try
                        {
                            int value2 = System.Int32.Parse(this.m_textBoxValue2.Text);
                            if (value1 > value2)
                            {
                                isValid = false;
                                this.m_errorProvider2.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
                                this.m_errorProvider2.SetError(this.m_textBoxValue2, Properties.TabularViewResources.String_FormTabularUpdataColumn_InputValue1SmallThanValue2);
                            }
                        }
                        catch
                        {
                            isValid = false;
                            this.m_errorProvider2.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
                            this.m_errorProvider2.SetError(this.m_textBoxValue2, Properties.TabularViewResources.String_FormTabularUpdataColumn_PleaseInputInteger);
                        }
                    }
                    catch
                    {
                        isValid = false;
                        this.m_errorProvider1.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider1.SetError(this.m_textBoxValue1, Properties.TabularViewResources.String_FormTabularUpdataColumn_PleaseInputInteger);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isValid;
        }

        /// <summary>
        /// 设置按钮 Undo 和 Redo 是否激活.
        /// </summary>
        private void SetButtonEnable()
        {
            try
            {
                this.m_buttonRedo.Enabled = this.m_tabularControl.CanRedo;
                this.m_buttonUndo.Enabled = this.m_tabularControl.CanUndo;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置按钮 Apply 是否激活.
        /// </summary>
        /// <returns>按钮 Apply 是否激活.</returns>
        private bool SetButtonUpdataEnable()
        {
            bool isEnable = true;

            try
            {
                if (!this.m_parmsChanged)
                {
                    isEnable = false;
                }
                else if (this.m_comboBoxUpdataField.Text.Equals(string.Empty))
                {
                    isEnable = false;
                }
                else
                {
                    object secondFieldValue = null;
                    // 需更新的字段类型
                    SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;
                    if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeSetValue)
                    {
                        this.SetButtonEnableUpdataModeSetValue(ref secondFieldValue, ref isEnable);
                    }
                    else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField)
                    {
                        this.SetButtonEnableUpdataModeOneField(ref secondFieldValue, ref isEnable);
                    }
                    else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeMath)
                    {
                        Data.FieldType firstFieldType;

                        if (updataFieldType == Data.FieldType.DateTime)
                        {
                            firstFieldType = m_fieldInfos[this.m_comboBoxFirstField.Text].Type;
                            if (firstFieldType != Data.FieldType.DateTime)
                            {
                                isEnable = false;
                            }
                            else
                            {
                                isEnable = true;
                            }
                        }

                        if (!isEnable || (this.m_comboBoxOperatorType.Text == "Replace" && string.IsNullOrEmpty(this.m_textBoxValue1.Text)))
                        {
                            isEnable = false;
                        }
                        else
                        {
                            isEnable = true;
                        }

                        SuperMap.Data.DatasetType datasetType = this.m_tabularControl.Recordset.Dataset.Type;
                        if (isEnable)
                        {
                            if (datasetType == SuperMap.Data.DatasetType.Tabular || datasetType == SuperMap.Data.DatasetType.LinkTable)
                            {
                                if (this.m_comboBoxOperatorType.Text == "ObjectCenterX" || this.m_comboBoxOperatorType.Text == "ObjectCenterY" || this.m_comboBoxOperatorType.Text == "ObjectLeft" ||
                                    this.m_comboBoxOperatorType.Text == "ObjectRight" || this.m_comboBoxOperatorType.Text == "ObjectTop" || this.m_comboBoxOperatorType.Text == "ObjectBottom"
                                    || this.m_comboBoxOperatorType.Text == "ObjectWidth" || this.m_comboBoxOperatorType.Text == "ObjectHeight")
                                {
                                    isEnable = false;
                                }
                            }
                        }
                    }

                    if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeOneField)
                    {
                        Data.FieldType fieldType = m_fieldInfos[this.m_comboBoxFirstField.Text].Type;
                        if (fieldType == Data.FieldType.DateTime)
                        {
                            isEnable = false;
                        }
                    }
                    else if (this.m_comboBoxUpdataMode.Text == Properties.TabularViewResources.String_FormTabularUpdataColumn_UpdataModeTwoFields)
                    {
                        Data.FieldType firstFieldType = Data.FieldType.Double, secondFieldType = Data.FieldType.Double;
                        if (m_fieldInfos[this.m_comboBoxFirstField.Text] != null)
                            firstFieldType = m_fieldInfos[this.m_comboBoxFirstField.Text].Type;
                        if (m_fieldInfos[this.m_comboBoxSecondField.Text] != null)
                            secondFieldType = m_fieldInfos[this.m_comboBoxSecondField.Text].Type;
                        
                        if (firstFieldType == SuperMap.Data.FieldType.DateTime || secondFieldType == SuperMap.Data.FieldType.DateTime)
                        {
                            isEnable = false;
                        }
                    }
                }

                this.m_buttonApply.Enabled = isEnable && m_errorProvider1.GetError(this.m_textBoxValue1) == string.Empty &&
                    m_errorProvider2.GetError(this.m_textBoxValue2) == string.Empty;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isEnable;
        }

        private void SetButtonEnableUpdataModeSetValue(ref object value, ref bool enable)
        {
            try
            {
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;
                if (updataFieldType == Data.FieldType.Byte)
                {
                    try
                    {
                        value = System.Convert.ToByte(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.Single)
                {
                    try
                    {
                        value = System.Convert.ToSingle(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.Int16)
                {
                    try
                    {
                        value = System.Convert.ToInt16(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.Int32)
                {
                    try
                    {
                        value = System.Convert.ToInt32(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.Int64)
                {
                    try
                    {
                        value = System.Convert.ToInt64(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.Double)
                {
                    try
                    {
                        value = System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.LongBinary)
                {
                    if (!System.IO.File.Exists(this.m_textBoxWithButtonSecondField.Text) && this.m_textBoxWithButtonSecondField.Text != string.Empty)
                    {
                        enable = false;
                    }
                }
                else if (updataFieldType == Data.FieldType.DateTime)
                {
                    try
                    {
                        value = System.Convert.ToDateTime(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void SetButtonEnableUpdataModeOneField(ref object value, ref  bool enable)
        {
            try
            {
                SuperMap.Data.FieldType updataFieldType = (this.m_comboBoxUpdataField.SelectedItem as ComboBoxItem<SuperMap.Data.FieldInfo>).Data.Type;
                if (updataFieldType == Data.FieldType.Byte ||
                    updataFieldType == Data.FieldType.Double ||
                    updataFieldType == Data.FieldType.Int16 ||
                    updataFieldType == Data.FieldType.Int32 ||
                    updataFieldType == Data.FieldType.Int64 ||
                    updataFieldType == Data.FieldType.Single)
                {
                    try
                    {
                        value = System.Convert.ToDouble(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
                else if (updataFieldType == Data.FieldType.LongBinary)
                {
                    if (!System.IO.File.Exists(this.m_textBoxWithButtonSecondField.Text) && this.m_textBoxWithButtonSecondField.Text != string.Empty)
                    {
                        enable = false;
                    }
                }
                else if (updataFieldType == Data.FieldType.DateTime)
                {
                    try
                    {
                        value = System.Convert.ToDateTime(this.m_textBoxSecondField.Text);
                    }
                    catch
                    {
                        if (this.m_textBoxSecondField.Text != string.Empty)
                        {
                            enable = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Get and Set

        private string GetUpdataFieldSelectedName()
        {
            string fieldName = string.Empty;
            try
            {
                ICollectionBase<ICellInfo> cells = this.TabularControl.SelectedCells;
                int index = 0;
                List<int> cellIndexList = new List<int>();
                foreach (ICellInfo info in cells)
                {
                    index = info.ColumnIndex;
                    if (!cellIndexList.Contains(index))
                    {
                        cellIndexList.Add(info.ColumnIndex);
                    }
                }
                if (cellIndexList.Count > 0)
                {
                    cellIndexList.Sort();
                    SuperMap.Data.FieldInfos fieldInfos = m_tabularControl.Recordset.GetFieldInfos();
                    index = cellIndexList[0];
                    fieldName = fieldInfos[index].Name;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fieldName;
        }
        #endregion

    }
}
