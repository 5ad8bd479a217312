namespace SuperMap.Desktop
{
    partial class _FormGeometryOperationBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_radioButtonSum = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonNull = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_listView = new System.Windows.Forms.ListView();
            this.m_clnHeaderFiled = new System.Windows.Forms.ColumnHeader();
            this.m_clnHeaderFieldType = new System.Windows.Forms.ColumnHeader();
            this.m_clnHeaderOperation = new System.Windows.Forms.ColumnHeader();
            this.m_radioButtonGeometry = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonAVG = new SuperMap.Desktop.UI.UIRadioButton();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxGeometry = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxWeigth = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxEditLayer = new SuperMap.Desktop.UI.ComboBoxLayer();
            this.m_labelEditLayer = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_radioButtonSum
            // 
            this.m_radioButtonSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_radioButtonSum.AutoSize = true;
            this.m_radioButtonSum.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSum.Location = new System.Drawing.Point(15, 251);
            this.m_radioButtonSum.Name = "m_radioButtonSum";
            this.m_radioButtonSum.Size = new System.Drawing.Size(41, 16);
            this.m_radioButtonSum.TabIndex = 6;
            this.m_radioButtonSum.TabStop = true;
            this.m_radioButtonSum.Text = "Sum";
            this.m_radioButtonSum.UseVisualStyleBackColor = false;
            this.m_radioButtonSum.CheckedChanged += new System.EventHandler(this.m_radioButtonSum_CheckedChanged);
            // 
            // m_radioButtonNull
            // 
            this.m_radioButtonNull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_radioButtonNull.AutoSize = true;
            this.m_radioButtonNull.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonNull.Location = new System.Drawing.Point(15, 228);
            this.m_radioButtonNull.Name = "m_radioButtonNull";
            this.m_radioButtonNull.Size = new System.Drawing.Size(47, 16);
            this.m_radioButtonNull.TabIndex = 3;
            this.m_radioButtonNull.TabStop = true;
            this.m_radioButtonNull.Text = "Null";
            this.m_radioButtonNull.UseVisualStyleBackColor = false;
            this.m_radioButtonNull.CheckedChanged += new System.EventHandler(this.m_radioButtonNull_CheckedChanged);
            // 
            // m_listView
            // 
            this.m_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_clnHeaderFiled,
            this.m_clnHeaderFieldType,
            this.m_clnHeaderOperation});
            this.m_listView.FullRowSelect = true;
            this.m_listView.GridLines = true;
            this.m_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listView.HideSelection = false;
            this.m_listView.Location = new System.Drawing.Point(11, 38);
            this.m_listView.Name = "m_listView";
            this.m_listView.ShowItemToolTips = true;
            this.m_listView.Size = new System.Drawing.Size(447, 178);
            this.m_listView.TabIndex = 2;
            this.m_listView.UseCompatibleStateImageBehavior = false;
            this.m_listView.View = System.Windows.Forms.View.Details;
            this.m_listView.SelectedIndexChanged += new System.EventHandler(this.m_listView_SelectedIndexChanged);
            this.m_listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_listView_KeyUp);
            // 
            // m_clnHeaderFiled
            // 
            this.m_clnHeaderFiled.Text = "Field";
            this.m_clnHeaderFiled.Width = 125;
            // 
            // m_clnHeaderFieldType
            // 
            this.m_clnHeaderFieldType.Text = "Type";
            this.m_clnHeaderFieldType.Width = 80;
            // 
            // m_clnHeaderOperation
            // 
            this.m_clnHeaderOperation.Text = "Operation";
            this.m_clnHeaderOperation.Width = 210;
            // 
            // m_radioButtonGeometry
            // 
            this.m_radioButtonGeometry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_radioButtonGeometry.AutoSize = true;
            this.m_radioButtonGeometry.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonGeometry.Location = new System.Drawing.Point(129, 251);
            this.m_radioButtonGeometry.Name = "m_radioButtonGeometry";
            this.m_radioButtonGeometry.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonGeometry.TabIndex = 7;
            this.m_radioButtonGeometry.TabStop = true;
            this.m_radioButtonGeometry.Text = "Geometry";
            this.m_radioButtonGeometry.UseVisualStyleBackColor = false;
            this.m_radioButtonGeometry.CheckedChanged += new System.EventHandler(this.m_radioButtonGeometry_CheckedChanged);
            // 
            // m_radioButtonAVG
            // 
            this.m_radioButtonAVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_radioButtonAVG.AutoSize = true;
            this.m_radioButtonAVG.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonAVG.Location = new System.Drawing.Point(129, 228);
            this.m_radioButtonAVG.Name = "m_radioButtonAVG";
            this.m_radioButtonAVG.Size = new System.Drawing.Size(41, 16);
            this.m_radioButtonAVG.TabIndex = 4;
            this.m_radioButtonAVG.TabStop = true;
            this.m_radioButtonAVG.Text = "AVG";
            this.m_radioButtonAVG.UseVisualStyleBackColor = false;
            this.m_radioButtonAVG.CheckedChanged += new System.EventHandler(this.m_radioButtonAVG_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(11, 276);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 2);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(384, 283);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(303, 283);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 9;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_comboBoxGeometry
            // 
            this.m_comboBoxGeometry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGeometry.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxGeometry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGeometry.Enabled = false;
            this.m_comboBoxGeometry.FormattingEnabled = true;
            this.m_comboBoxGeometry.Location = new System.Drawing.Point(230, 250);
            this.m_comboBoxGeometry.Name = "m_comboBoxGeometry";
            this.m_comboBoxGeometry.Size = new System.Drawing.Size(229, 20);
            this.m_comboBoxGeometry.TabIndex = 8;
            this.m_comboBoxGeometry.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGeometry_SelectedIndexChanged);
            // 
            // m_comboBoxWeigth
            // 
            this.m_comboBoxWeigth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxWeigth.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxWeigth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxWeigth.Enabled = false;
            this.m_comboBoxWeigth.FormattingEnabled = true;
            this.m_comboBoxWeigth.Location = new System.Drawing.Point(230, 224);
            this.m_comboBoxWeigth.Name = "m_comboBoxWeigth";
            this.m_comboBoxWeigth.Size = new System.Drawing.Size(229, 20);
            this.m_comboBoxWeigth.TabIndex = 5;
            this.m_comboBoxWeigth.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxWeigth_SelectedIndexChanged);
            // 
            // m_comboBoxEditLayer
            // 
            this.m_comboBoxEditLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEditLayer.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxEditLayer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxEditLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEditLayer.FormattingEnabled = true;
            this.m_comboBoxEditLayer.Location = new System.Drawing.Point(129, 12);
            this.m_comboBoxEditLayer.Name = "m_comboBoxEditLayer";
            this.m_comboBoxEditLayer.SelectedLayer = null;
            this.m_comboBoxEditLayer.Size = new System.Drawing.Size(329, 22);
            this.m_comboBoxEditLayer.TabIndex = 1;
            this.m_comboBoxEditLayer.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEditLayer_SelectedIndexChanged);
            // 
            // m_labelEditLayer
            // 
            this.m_labelEditLayer.AutoSize = true;
            this.m_labelEditLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEditLayer.Location = new System.Drawing.Point(13, 15);
            this.m_labelEditLayer.Name = "m_labelEditLayer";
            this.m_labelEditLayer.Size = new System.Drawing.Size(65, 12);
            this.m_labelEditLayer.TabIndex = 0;
            this.m_labelEditLayer.Text = "EditLayer:";
            // 
            // _FormGeometryOperationBase
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(471, 313);
            this.Controls.Add(this.m_labelEditLayer);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_listView);
            this.Controls.Add(this.m_radioButtonAVG);
            this.Controls.Add(this.m_radioButtonGeometry);
            this.Controls.Add(this.m_radioButtonSum);
            this.Controls.Add(this.m_radioButtonNull);
            this.Controls.Add(this.m_comboBoxGeometry);
            this.Controls.Add(this.m_comboBoxEditLayer);
            this.Controls.Add(this.m_comboBoxWeigth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGeometryOperationBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GeometryOperation";
            this.Load += new System.EventHandler(this._FormGeometryOperationBase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected SuperMap.Desktop.UI.UIRadioButton m_radioButtonSum;
        protected SuperMap.Desktop.UI.UIRadioButton m_radioButtonNull;
        protected System.Windows.Forms.ListView m_listView;
        protected SuperMap.Desktop.UI.UIRadioButton m_radioButtonGeometry;
        protected SuperMap.Desktop.UI.UIRadioButton m_radioButtonAVG;
        protected SuperMap.Desktop.UI.UIGroupBox groupBox1;
        protected SuperMap.Desktop.UI.UIButton m_buttonCancel;
        protected SuperMap.Desktop.UI.UIButton m_buttonOK;
        protected System.Windows.Forms.ColumnHeader m_clnHeaderFiled;
        protected System.Windows.Forms.ColumnHeader m_clnHeaderOperation;
        protected System.Windows.Forms.ColumnHeader m_clnHeaderFieldType;
        protected SuperMap.Desktop.UI.UIComboBox m_comboBoxGeometry;
        protected SuperMap.Desktop.UI.UIComboBox m_comboBoxWeigth;
        internal SuperMap.Desktop.UI.ComboBoxLayer m_comboBoxEditLayer;
        protected SuperMap.Desktop.UI.UILabel m_labelEditLayer;
    }
}
