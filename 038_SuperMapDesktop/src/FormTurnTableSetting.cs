/*
 * Defines a fixed settings dialog: one group holds a dataset combo box and a create button,
 * another holds four labelled combo boxes, and OK and Cancel buttons close it with their dialog
 * results.
 */
namespace SuperMap.Desktop
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Desktop.UI;

    public class FormTurnTableSetting : UIForm
    {
        private IContainer components = null;
        private UIButton m_buttonCancel;
        private UIButton m_buttonCreatTurnTable;
        private UIButton m_buttonOK;
        private UIGroupBox m_groupBoxTurnTable;
        private UIComboBox uiComboBox1;
        private UIComboBox uiComboBox2;
        private UIComboBox uiComboBox3;
        private UIComboBox uiComboBox4;
        private UIComboBox uiComboBox5;
        private UIGroupBox uiGroupBox2;
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;

        public FormTurnTableSetting()
        {
            this.InitializeComponent();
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
        /// Layout is suspended on both group boxes and the form first and resumed at the end, so
        /// positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxTurnTable = new UIGroupBox();
            this.m_buttonCreatTurnTable = new UIButton();
            this.uiComboBox1 = new UIComboBox();
            this.uiLabel1 = new UILabel();
            this.uiGroupBox2 = new UIGroupBox();
            this.uiLabel5 = new UILabel();
            this.uiComboBox5 = new UIComboBox();
            this.uiComboBox4 = new UIComboBox();
            this.uiComboBox3 = new UIComboBox();
            this.uiComboBox2 = new UIComboBox();
            this.uiLabel4 = new UILabel();
            this.uiLabel3 = new UILabel();
            this.uiLabel2 = new UILabel();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBoxTurnTable.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            base.SuspendLayout();
            this.m_groupBoxTurnTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_groupBoxTurnTable.BackColor = Color.Transparent;
            this.m_groupBoxTurnTable.Controls.Add(this.m_buttonCreatTurnTable);
            this.m_groupBoxTurnTable.Controls.Add(this.uiComboBox1);
            this.m_groupBoxTurnTable.Controls.Add(this.uiLabel1);
            this.m_groupBoxTurnTable.Location = new Point(12, 12);
            this.m_groupBoxTurnTable.Name = "m_groupBoxTurnTable";
            this.m_groupBoxTurnTable.Size = new Size(0x155, 0x39);
            this.m_groupBoxTurnTable.TabIndex = 0;
            this.m_groupBoxTurnTable.TabStop = false;
            this.m_groupBoxTurnTable.Text = "TurnTable";
            this.m_buttonCreatTurnTable.Location = new Point(0x10a, 0x16);
            this.m_buttonCreatTurnTable.Name = "m_buttonCreatTurnTable";
            this.m_buttonCreatTurnTable.Size = new Size(0x45, 0x17);
            this.m_buttonCreatTurnTable.TabIndex = 2;
            this.m_buttonCreatTurnTable.Text = "Create...";
            this.m_buttonCreatTurnTable.UseVisualStyleBackColor = true;
            this.uiComboBox1.AutoDropDownHeight = false;
            this.uiComboBox1.AutoDropDownWidth = false;
            this.uiComboBox1.BackColor = SystemColors.Control;
            this.uiComboBox1.FormattingEnabled = true;
            this.uiComboBox1.Information = "";
            this.uiComboBox1.Location = new Point(0x73, 0x17);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Size = new Size(0x91, 20);
            this.uiComboBox1.TabIndex = 1;
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = Color.Transparent;
            this.uiLabel1.Location = new Point(6, 0x1b);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(0x35, 12);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "Dataset:";
            this.uiGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uiGroupBox2.BackColor = Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.uiLabel5);
            this.uiGroupBox2.Controls.Add(this.uiComboBox5);
            this.uiGroupBox2.Controls.Add(this.uiComboBox4);
            this.uiGroupBox2.Controls.Add(this.uiComboBox3);
            this.uiGroupBox2.Controls.Add(this.uiComboBox2);
            this.uiGroupBox2.Controls.Add(this.uiLabel4);
            this.uiGroupBox2.Controls.Add(this.uiLabel3);
            this.uiGroupBox2.Controls.Add(this.uiLabel2);
            this.uiGroupBox2.Location = new Point(12, 0x4b);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new Size(0x155, 0x9a);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "FieldSetting";
            this.uiLabel5.AutoSize = true;
            this.uiLabel5.BackColor = Color.Transparent;
            this.uiLabel5.Location = new Point(6, 120);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new Size(0x35, 12);
            this.uiLabel5.TabIndex = 6;
            this.uiLabel5.Text = "Dataset:";
            this.uiComboBox5.AutoDropDownHeight = false;
            this.uiComboBox5.AutoDropDownWidth = false;
            this.uiComboBox5.BackColor = SystemColors.Control;
            this.uiComboBox5.FormattingEnabled = true;
            this.uiComboBox5.Information = "";
            this.uiComboBox5.Location = new Point(0x73, 0x74);
            this.uiComboBox5.Name = "uiComboBox5";
            this.uiComboBox5.Size = new Size(220, 20);
            this.uiComboBox5.TabIndex = 7;
            this.uiComboBox4.AutoDropDownHeight = false;
            this.uiComboBox4.AutoDropDownWidth = false;
            this.uiComboBox4.BackColor = SystemColors.Control;
            this.uiComboBox4.FormattingEnabled = true;
            this.uiComboBox4.Information = "";
            this.uiComboBox4.Location = new Point(0x73, 0x56);
            this.uiComboBox4.Name = "uiComboBox4";
            this.uiComboBox4.Size = new Size(220, 20);
            this.uiComboBox4.TabIndex = 5;
            this.uiComboBox3.AutoDropDownHeight = false;
            this.uiComboBox3.AutoDropDownWidth = false;
            this.uiComboBox3.BackColor = SystemColors.Control;
            this.uiComboBox3.FormattingEnabled = true;
            this.uiComboBox3.Information = "";
            this.uiComboBox3.Location = new Point(0x73, 0x38);
            this.uiComboBox3.Name = "uiComboBox3";
            this.uiComboBox3.Size = new Size(220, 20);
            this.uiComboBox3.TabIndex = 3;
            this.uiComboBox2.AutoDropDownHeight = false;
            this.uiComboBox2.AutoDropDownWidth = false;
            this.uiComboBox2.BackColor = SystemColors.Control;
            this.uiComboBox2.FormattingEnabled = true;
            this.uiComboBox2.Information = "";
            this.uiComboBox2.Location = new Point(0x73, 0x1a);
            this.uiComboBox2.Name = "uiComboBox2";
            this.uiComboBox2.Size = new Size(220, 20);
            this.uiComboBox2.TabIndex = 1;
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.BackColor = Color.Transparent;
            this.uiLabel4.Location = new Point(6, 90);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(0x35, 12);
            this.uiLabel4.TabIndex = 4;
            this.uiLabel4.Text = "Dataset:";
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = Color.Transparent;
            this.uiLabel3.Location = new Point(6, 60);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(0x35, 12);
            this.uiLabel3.TabIndex = 2;
            this.uiLabel3.Text = "Dataset:";
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.BackColor = Color.Transparent;
            this.uiLabel2.Location = new Point(6, 30);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(0x35, 12);
            this.uiLabel2.TabIndex = 0;
            this.uiLabel2.Text = "Dataset:";
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonOK.Location = new Point(0xc5, 0xf1);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(0x4b, 0x17);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(0x116, 0xf1);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(0x4b, 0x17);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.m_buttonCancel;
            base.ClientSize = new Size(0x16d, 0x114);
            base.Controls.Add(this.m_buttonCancel);
            base.Controls.Add(this.m_buttonOK);
            base.Controls.Add(this.uiGroupBox2);
            base.Controls.Add(this.m_groupBoxTurnTable);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormTurnTableSetting";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "FormTurnTableSetting";
            this.m_groupBoxTurnTable.ResumeLayout(false);
            this.m_groupBoxTurnTable.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
