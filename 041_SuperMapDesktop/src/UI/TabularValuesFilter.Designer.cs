namespace SuperMap.Desktop.UI
{
    partial class TabularValuesFilter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle displayCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewValues = new System.Windows.Forms.DataGridView();
            this.m_dataGridViewColumnDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_dataGridViewFieldValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewValues)).BeginInit();
            this.SuspendLayout();
            //
            // m_dataGridViewValues
            //
            this.m_dataGridViewValues.AllowUserToAddRows = false;
            this.m_dataGridViewValues.AllowUserToDeleteRows = false;
            this.m_dataGridViewValues.AllowUserToResizeColumns = false;
            this.m_dataGridViewValues.AllowUserToResizeRows = false;
            this.m_dataGridViewValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewValues.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewValues.CausesValidation = false;
            this.m_dataGridViewValues.ColumnHeadersVisible = false;
            this.m_dataGridViewValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dataGridViewColumnDisplay,
            this.m_dataGridViewFieldValue});
            this.m_dataGridViewValues.GridColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewValues.Location = new System.Drawing.Point(3, 3);
            this.m_dataGridViewValues.MultiSelect = false;
            this.m_dataGridViewValues.Name = "m_dataGridViewValues";
            this.m_dataGridViewValues.RowHeadersVisible = false;
            this.m_dataGridViewValues.RowTemplate.Height = 23;
            this.m_dataGridViewValues.Size = new System.Drawing.Size(310, 428);
            this.m_dataGridViewValues.TabIndex = 0;
            this.m_dataGridViewValues.VirtualMode = true;
            this.m_dataGridViewValues.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewValues_CellValueNeeded);
            this.m_dataGridViewValues.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewValues_CellValuePushed);
            //
            // m_dataGridViewColumnDisplay
            //
            this.m_dataGridViewColumnDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            displayCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            displayCellStyle.NullValue = "False";
            this.m_dataGridViewColumnDisplay.DefaultCellStyle = displayCellStyle;
            this.m_dataGridViewColumnDisplay.FalseValue = "False";
            this.m_dataGridViewColumnDisplay.HeaderText = SuperMap.Desktop.Properties.CoreResources.String_FiledValue_Null;
            this.m_dataGridViewColumnDisplay.IndeterminateValue = "False";
            this.m_dataGridViewColumnDisplay.Name = "m_dataGridViewColumnDisplay";
            this.m_dataGridViewColumnDisplay.TrueValue = "True";
            this.m_dataGridViewColumnDisplay.Width = 5;
            //
            // m_dataGridViewFieldValue
            //
            this.m_dataGridViewFieldValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dataGridViewFieldValue.HeaderText = SuperMap.Desktop.Properties.CoreResources.String_FiledValue_Null;
            this.m_dataGridViewFieldValue.Name = "m_dataGridViewFieldValue";
            this.m_dataGridViewFieldValue.ReadOnly = true;
            this.m_dataGridViewFieldValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(151, 437);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(78, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(235, 437);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(78, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            //
            // TabularValuesFilter
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_dataGridViewValues);
            this.Name = "TabularValuesFilter";
            this.Size = new System.Drawing.Size(316, 463);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewValues)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView m_dataGridViewValues;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_dataGridViewColumnDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dataGridViewFieldValue;
    }
}
