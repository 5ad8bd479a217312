using System.Windows.Forms;
using System.Drawing;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    partial class _FormColorSchemeEdit : UIForm
    {
        private const int bmpWidth = 10;
        private const int bmpHeight = 10;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormColorSchemeEdit));
            this.panel1 = new SuperMap.Desktop.UI.UIPanel();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonReverseSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolButtonRampReverse = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonFirst = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolButtonLast = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnColor = new SuperMap.Desktop.UI.DataGridViewColorColumn();
            this.groupBoxPreview = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_colorSchemePreview = new SuperMap.Desktop.UI._ControlColorSchemePreview();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.groupBoxBasicMessage = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxIntervalColorCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSaveSchemeMatchFile = new SuperMap.Desktop.UI._TextBoxWithButton();
            this.labelDescription = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDescription = new SuperMap.Desktop.UI.UITextBox();
            this.label7 = new SuperMap.Desktop.UI.UILabel();
            this.labelColorSchemeMatchFile = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxAuthor = new SuperMap.Desktop.UI.UITextBox();
            this.labelColorChangeStyle = new SuperMap.Desktop.UI.UILabel();
            this.labelAuthor = new SuperMap.Desktop.UI.UILabel();
            this.labelIntervalColorCount = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxColorChnageStyle = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxSchemeName = new SuperMap.Desktop.UI.UITextBox();
            this.labelSchemeName = new SuperMap.Desktop.UI.UILabel();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.groupBoxPreview.SuspendLayout();
            this.groupBoxBasicMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(8, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 33);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolButtonOpen,
            this.m_toolButtonAdd,
            this.m_toolButtonRemove,
            this.toolStripSeparator2,
            this.m_toolButtonSelectAll,
            this.m_toolButtonReverseSelect,
            this.toolStripSeparator3,
            this.m_toolButtonRampReverse,
            this.m_toolButtonFirst,
            this.m_toolButtonMoveUp,
            this.m_toolButtonMoveDown,
            this.m_toolButtonLast});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(591, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolButtonOpen
            // 
            this.m_toolButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonOpen.Image")));
            this.m_toolButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonOpen.Name = "m_toolButtonOpen";
            this.m_toolButtonOpen.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonOpen.Text = "m_toolButtonOpen";
            // 
            // m_toolButtonAdd
            // 
            this.m_toolButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonAdd.Image")));
            this.m_toolButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonAdd.Name = "m_toolButtonAdd";
            this.m_toolButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonAdd.Text = "m_toolButtonAdd";
            // 
            // m_toolButtonRemove
            // 
            this.m_toolButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonRemove.Image")));
            this.m_toolButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonRemove.Name = "m_toolButtonRemove";
            this.m_toolButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonRemove.Text = "m_toolButtonRemove";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolButtonSelectAll
            // 
            this.m_toolButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonSelectAll.Image")));
            this.m_toolButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonSelectAll.Name = "m_toolButtonSelectAll";
            this.m_toolButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonSelectAll.Text = "m_toolButtonSelectAll";
            // 
            // m_toolButtonReverseSelect
            // 
            this.m_toolButtonReverseSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonReverseSelect.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonReverseSelect.Image")));
            this.m_toolButtonReverseSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonReverseSelect.Name = "m_toolButtonReverseSelect";
            this.m_toolButtonReverseSelect.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonReverseSelect.Text = "m_toolButtonReverseSelect";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolButtonRampReverse
            // 
            this.m_toolButtonRampReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonRampReverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonRampReverse.Image")));
            this.m_toolButtonRampReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonRampReverse.Name = "m_toolButtonRampReverse";
            this.m_toolButtonRampReverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonRampReverse.Text = "m_toolButtonRampReverse";
            // 
            // m_toolButtonFirst
            // 
            this.m_toolButtonFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonFirst.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonFirst.Image")));
            this.m_toolButtonFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonFirst.Name = "m_toolButtonFirst";
            this.m_toolButtonFirst.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonFirst.Text = "m_toolButtonFirst";
            // 
            // m_toolButtonMoveUp
            // 
            this.m_toolButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonMoveUp.Image")));
            this.m_toolButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonMoveUp.Name = "m_toolButtonMoveUp";
            this.m_toolButtonMoveUp.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonMoveUp.Text = "m_toolButtonMoveUp";
            // 
            // m_toolButtonMoveDown
            // 
            this.m_toolButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonMoveDown.Image")));
            this.m_toolButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonMoveDown.Name = "m_toolButtonMoveDown";
            this.m_toolButtonMoveDown.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonMoveDown.Text = "m_toolButtonMoveDown";
            // 
            // m_toolButtonLast
            // 
            this.m_toolButtonLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonLast.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonLast.Image")));
            this.m_toolButtonLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonLast.Name = "m_toolButtonLast";
            this.m_toolButtonLast.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonLast.Text = "m_toolButtonLast";
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnIndex,
            this.m_ColumnColor});
            this.m_dataGridView.Location = new System.Drawing.Point(9, 35);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.Size = new System.Drawing.Size(586, 210);
            this.m_dataGridView.TabIndex = 3;
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.HeaderText = "ColumnIndex";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.ReadOnly = true;
            this.m_ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnIndex.Width = 80;
            // 
            // m_ColumnColor
            // 
            this.m_ColumnColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnColor.HeaderText = "ColumnColor";
            this.m_ColumnColor.Name = "m_ColumnColor";
            this.m_ColumnColor.ReadOnly = true;
            this.m_ColumnColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPreview.Controls.Add(this.m_colorSchemePreview);
            this.groupBoxPreview.Location = new System.Drawing.Point(8, 250);
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(587, 47);
            this.groupBoxPreview.TabIndex = 4;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = "groupBoxPreview";
            // 
            // m_colorSchemePreview
            // 
            this.m_colorSchemePreview.BackColor = System.Drawing.SystemColors.Window;
            this.m_colorSchemePreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_colorSchemePreview.BackgroundImage")));
            this.m_colorSchemePreview.ColorScheme = null;
            this.m_colorSchemePreview.ForeColor = System.Drawing.SystemColors.Control;
            this.m_colorSchemePreview.Location = new System.Drawing.Point(6, 12);
            this.m_colorSchemePreview.Name = "m_colorSchemePreview";
            this.m_colorSchemePreview.Size = new System.Drawing.Size(575, 29);
            this.m_colorSchemePreview.TabIndex = 8;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOk.Location = new System.Drawing.Point(442, 406);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(76, 23);
            this.m_buttonOk.TabIndex = 8;
            this.m_buttonOk.Text = "buttonOk";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(523, 406);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(76, 23);
            this.m_buttonCancel.TabIndex = 11;
            this.m_buttonCancel.Text = "buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxBasicMessage
            // 
            this.groupBoxBasicMessage.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxBasicMessage.Controls.Add(this.m_textBoxIntervalColorCount);
            this.groupBoxBasicMessage.Controls.Add(this.m_textBoxSaveSchemeMatchFile);
            this.groupBoxBasicMessage.Controls.Add(this.labelDescription);
            this.groupBoxBasicMessage.Controls.Add(this.m_textBoxDescription);
            this.groupBoxBasicMessage.Controls.Add(this.label7);
            this.groupBoxBasicMessage.Controls.Add(this.labelColorSchemeMatchFile);
            this.groupBoxBasicMessage.Controls.Add(this.m_textBoxAuthor);
            this.groupBoxBasicMessage.Controls.Add(this.labelColorChangeStyle);
            this.groupBoxBasicMessage.Controls.Add(this.labelAuthor);
            this.groupBoxBasicMessage.Controls.Add(this.labelIntervalColorCount);
            this.groupBoxBasicMessage.Controls.Add(this.m_comboBoxColorChnageStyle);
            this.groupBoxBasicMessage.Controls.Add(this.m_textBoxSchemeName);
            this.groupBoxBasicMessage.Controls.Add(this.labelSchemeName);
            this.groupBoxBasicMessage.Location = new System.Drawing.Point(9, 303);
            this.groupBoxBasicMessage.Name = "groupBoxBasicMessage";
            this.groupBoxBasicMessage.Size = new System.Drawing.Size(586, 98);
            this.groupBoxBasicMessage.TabIndex = 7;
            this.groupBoxBasicMessage.TabStop = false;
            this.groupBoxBasicMessage.Text = "groupBoxBasicMessage";
            // 
            // m_textBoxIntervalColorCount
            // 
            this.m_textBoxIntervalColorCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxIntervalColorCount.DecimalDigits = 22;
            this.m_textBoxIntervalColorCount.Location = new System.Drawing.Point(411, 41);
            this.m_textBoxIntervalColorCount.Name = "m_textBoxIntervalColorCount";
            this.m_textBoxIntervalColorCount.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxIntervalColorCount.TabIndex = 8;
            this.m_textBoxIntervalColorCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxIntervalColorCount.Value = 0D;
            // 
            // m_textBoxSaveSchemeMatchFile
            // 
            this.m_textBoxSaveSchemeMatchFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxSaveSchemeMatchFile.Description = "";
            this.m_textBoxSaveSchemeMatchFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Save;
            this.m_textBoxSaveSchemeMatchFile.Filter = "";
            this.m_textBoxSaveSchemeMatchFile.InitialDirectory = null;
            this.m_textBoxSaveSchemeMatchFile.Location = new System.Drawing.Point(411, 70);
            this.m_textBoxSaveSchemeMatchFile.MultiSelect = false;
            this.m_textBoxSaveSchemeMatchFile.Name = "m_textBoxSaveSchemeMatchFile";
            this.m_textBoxSaveSchemeMatchFile.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxSaveSchemeMatchFile.TabIndex = 10;
            this.m_textBoxSaveSchemeMatchFile.Title = "";
            this.m_textBoxSaveSchemeMatchFile.Visible = false;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Location = new System.Drawing.Point(8, 73);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(101, 12);
            this.labelDescription.TabIndex = 28;
            this.labelDescription.Text = "labelDescription";
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Location = new System.Drawing.Point(98, 70);
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.Size = new System.Drawing.Size(172, 21);
            this.m_textBoxDescription.TabIndex = 9;
            this.m_textBoxDescription.Text = "Custom";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(8, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 26;
            // 
            // labelColorSchemeMatchFile
            // 
            this.labelColorSchemeMatchFile.AutoSize = true;
            this.labelColorSchemeMatchFile.BackColor = System.Drawing.Color.Transparent;
            this.labelColorSchemeMatchFile.Location = new System.Drawing.Point(288, 74);
            this.labelColorSchemeMatchFile.Name = "labelColorSchemeMatchFile";
            this.labelColorSchemeMatchFile.Size = new System.Drawing.Size(155, 12);
            this.labelColorSchemeMatchFile.TabIndex = 27;
            this.labelColorSchemeMatchFile.Text = "labelColorSchemeMatchFile";
            this.labelColorSchemeMatchFile.Visible = false;
            // 
            // m_textBoxAuthor
            // 
            this.m_textBoxAuthor.Location = new System.Drawing.Point(98, 42);
            this.m_textBoxAuthor.Name = "m_textBoxAuthor";
            this.m_textBoxAuthor.Size = new System.Drawing.Size(172, 21);
            this.m_textBoxAuthor.TabIndex = 7;
            this.m_textBoxAuthor.Text = "SuperMap";
            // 
            // labelColorChangeStyle
            // 
            this.labelColorChangeStyle.AutoSize = true;
            this.labelColorChangeStyle.BackColor = System.Drawing.Color.Transparent;
            this.labelColorChangeStyle.Location = new System.Drawing.Point(288, 17);
            this.labelColorChangeStyle.Name = "labelColorChangeStyle";
            this.labelColorChangeStyle.Size = new System.Drawing.Size(131, 12);
            this.labelColorChangeStyle.TabIndex = 18;
            this.labelColorChangeStyle.Text = "labelColorChangeStyle";
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.BackColor = System.Drawing.Color.Transparent;
            this.labelAuthor.Location = new System.Drawing.Point(8, 49);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(71, 12);
            this.labelAuthor.TabIndex = 8;
            this.labelAuthor.Text = "labelAuthor";
            // 
            // labelIntervalColorCount
            // 
            this.labelIntervalColorCount.AutoSize = true;
            this.labelIntervalColorCount.BackColor = System.Drawing.Color.Transparent;
            this.labelIntervalColorCount.Location = new System.Drawing.Point(288, 45);
            this.labelIntervalColorCount.Name = "labelIntervalColorCount";
            this.labelIntervalColorCount.Size = new System.Drawing.Size(143, 12);
            this.labelIntervalColorCount.TabIndex = 20;
            this.labelIntervalColorCount.Text = "labelIntervalColorCount";
            // 
            // m_comboBoxColorChnageStyle
            // 
            this.m_comboBoxColorChnageStyle.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxColorChnageStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorChnageStyle.FormattingEnabled = true;
            this.m_comboBoxColorChnageStyle.Location = new System.Drawing.Point(411, 14);
            this.m_comboBoxColorChnageStyle.Name = "m_comboBoxColorChnageStyle";
            this.m_comboBoxColorChnageStyle.Size = new System.Drawing.Size(167, 20);
            this.m_comboBoxColorChnageStyle.TabIndex = 6;
            // 
            // m_textBoxSchemeName
            // 
            this.m_textBoxSchemeName.Location = new System.Drawing.Point(98, 14);
            this.m_textBoxSchemeName.Name = "m_textBoxSchemeName";
            this.m_textBoxSchemeName.Size = new System.Drawing.Size(172, 21);
            this.m_textBoxSchemeName.TabIndex = 5;
            this.m_textBoxSchemeName.Text = "NewColorScheme";
            // 
            // labelSchemeName
            // 
            this.labelSchemeName.AutoSize = true;
            this.labelSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.labelSchemeName.Location = new System.Drawing.Point(7, 22);
            this.labelSchemeName.Name = "labelSchemeName";
            this.labelSchemeName.Size = new System.Drawing.Size(95, 12);
            this.labelSchemeName.TabIndex = 0;
            this.labelSchemeName.Text = "labelSchemeName";
            // 
            // _FormColorSchemeEdit
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(607, 435);
            this.Controls.Add(this.groupBoxBasicMessage);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormColorSchemeEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxBasicMessage.ResumeLayout(false);
            this.groupBoxBasicMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private UIPanel panel1;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private UIGroupBox groupBoxPreview;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        private DataGridViewTextBoxColumn m_ColumnIndex;
        private DataGridViewColorColumn m_ColumnColor;
        private UIGroupBox groupBoxBasicMessage;
        private UITextBox m_textBoxAuthor;
        private UILabel labelAuthor;
        private UITextBox m_textBoxSchemeName;
        private UILabel labelSchemeName;
        private UILabel labelColorChangeStyle;
        private UILabel labelIntervalColorCount;
        private UIComboBox m_comboBoxColorChnageStyle;
        private UILabel labelColorSchemeMatchFile;
        private ToolStripButton m_toolButtonOpen;
        private UIToolStrip toolStrip1;
        private ToolStripButton m_toolButtonAdd;
        private ToolStripButton m_toolButtonRemove;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolButtonSelectAll;
        private ToolStripButton m_toolButtonReverseSelect;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_toolButtonFirst;
        private ToolStripButton m_toolButtonMoveUp;
        private ToolStripButton m_toolButtonMoveDown;
        private ToolStripButton m_toolButtonLast;
        private UITextBox m_textBoxDescription;
        private UILabel label7;
        private UILabel labelDescription;
        private _ControlColorSchemePreview m_colorSchemePreview;
        private ToolStripButton m_toolButtonRampReverse;
        private _TextBoxWithButton m_textBoxSaveSchemeMatchFile;
        private TextBoxNumeric m_textBoxIntervalColorCount;
    }
}
