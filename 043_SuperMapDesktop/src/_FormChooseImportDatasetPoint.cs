/*
 * Modal dialog that lets the user choose a datasource from the workspace, then a point dataset in
 * it, and type a filter expression. The constructor builds the controls and fills the datasource
 * list; selecting its first entry raises the selection-change handler, which refills the dataset
 * list from the chosen datasource. Clicking OK copies the chosen dataset and expression into
 * fields that the SelectedDataset and Expression properties expose after the dialog closes; on
 * cancel they stay null and empty.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class _FormChooseImportDatasetPoint : Form
    {
        private SuperMap.Data.Datasource m_datasource;
        private SuperMap.Data.Dataset m_dataset;
        private string m_expression;
        private IContainer components = null;
        private UILabel label1;
        private ComboBoxDatasource m_comboBoxDatasource;
        private ComboBoxDataset m_comboBoxDataset;
        private UILabel label2;
        private UILabel label3;
        private UITextBox m_textBoxExpression;
        private PictureBox pictureBox1;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIButton m_buttonSQLExpression;

        /// <summary>
        /// InitializeComponent must run first so the combo boxes exist and the selection handler is
        /// attached before InitializeDatasource selects an item.
        /// </summary>
        public _FormChooseImportDatasetPoint()
        {
            this.InitializeComponent();
            this.m_dataset = null;
            this.m_expression = string.Empty;
            this.InitializeDatasource();
        }

        /// <summary>
        /// Refills the dataset list with only the point datasets of m_datasource and selects the
        /// first one; OK and the expression button are enabled only when at least one point dataset
        /// exists, so OK cannot confirm an empty choice.
        /// </summary>
        private void InitializeDataset()
        {
            try
            {
                this.m_comboBoxDataset.Items.Clear();
                if (this.m_datasource != null)
                {
                    foreach (SuperMap.Data.Dataset dataset in this.m_datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Point)
                        {
                            this.m_comboBoxDataset.Add(dataset);
                        }
                    }
                }
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    this.m_comboBoxDataset.SelectedIndex = 0;
                }
                this.m_buttonOK.Enabled = this.m_comboBoxDataset.Items.Count > 0;
                this.m_buttonSQLExpression.Enabled = this.m_comboBoxDataset.Items.Count > 0;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void InitializeDatasource()
        {
            try
            {
                this.m_comboBoxDatasource.Items.Clear();
                foreach (SuperMap.Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    this.m_comboBoxDatasource.Add(datasource);
                }
                // Selecting index 0 fires m_comboBoxDatasource_SelectedIndexChanged, which loads
                // the dataset list; with no datasources nothing is selected, and OK stays disabled
                // from its designer setting.
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The expression text is stored exactly as typed, without validation.
                this.m_dataset = this.m_comboBoxDataset.SelectedDataset;
                this.m_expression = this.m_textBoxExpression.Text;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_buttonSQLExpression_Click(object sender, EventArgs e)
        {
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reselecting the same datasource leaves the dataset list and its current
                // selection untouched.
                if (!ReferenceEquals(this.m_datasource, this.m_comboBoxDatasource.SelectedDatasource))
                {
                    this.m_datasource = this.m_comboBoxDatasource.SelectedDatasource;
                    this.InitializeDataset();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Creates and lays out the controls; OK starts disabled, Cancel is the form's CancelButton
        /// so Escape closes the dialog, and OK is the AcceptButton for Enter.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_comboBoxDataset = new ComboBoxDataset();
            this.label2 = new UILabel();
            this.label3 = new UILabel();
            this.m_textBoxExpression = new UITextBox();
            this.pictureBox1 = new PictureBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_buttonSQLExpression = new UIButton();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据源:";
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new Point(0x4d, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new Size(0x79, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            this.m_comboBoxDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new Point(0x4d, 0x26);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new Size(0x79, 20);
            this.m_comboBoxDataset.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 0x29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2f, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据源:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 0x43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3b, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "过滤条件:";
            this.m_textBoxExpression.Location = new Point(0x4d, 0x40);
            this.m_textBoxExpression.Name = "m_textBoxExpression";
            this.m_textBoxExpression.Size = new Size(0x54, 0x15);
            this.m_textBoxExpression.TabIndex = 5;
            this.pictureBox1.BackColor = SystemColors.ControlDark;
            this.pictureBox1.Location = new Point(12, 0x5b);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0xba, 1);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new Point(0x2a, 0x62);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(0x4b, 0x17);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(0x7b, 0x62);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(0x4b, 0x17);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            this.m_buttonSQLExpression.Location = new Point(0xa7, 0x40);
            this.m_buttonSQLExpression.Name = "m_buttonSQLExpression";
            this.m_buttonSQLExpression.Size = new Size(0x1f, 0x15);
            this.m_buttonSQLExpression.TabIndex = 9;
            this.m_buttonSQLExpression.Text = "...";
            this.m_buttonSQLExpression.UseVisualStyleBackColor = true;
            this.m_buttonSQLExpression.Click += new EventHandler(this.m_buttonSQLExpression_Click);
            base.AcceptButton = this.m_buttonOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.m_buttonCancel;
            base.ClientSize = new Size(210, 0x85);
            base.Controls.Add(this.m_buttonSQLExpression);
            base.Controls.Add(this.m_buttonCancel);
            base.Controls.Add(this.m_buttonOK);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.m_textBoxExpression);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.m_comboBoxDataset);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.m_comboBoxDatasource);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "_FormChooseImportDatasetPoint";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择数据集";
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Null unless the dialog was closed with OK.
        /// </summary>
        public Dataset SelectedDataset =>
            this.m_dataset;

        public string Expression =>
            this.m_expression;
    }
}
