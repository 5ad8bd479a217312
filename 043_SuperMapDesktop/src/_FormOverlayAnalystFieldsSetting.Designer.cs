namespace SuperMap.Desktop
{
    internal partial class _FormOverlayAnalystFieldsSetting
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
            this.m_labelSourceDatasetFields = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCheckAllSourceDatasetFields = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCheckReverseSourceDatasetFields = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCheckReverseOverlayDatasetFields = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCheckAllOverlayDatasetFields = new SuperMap.Desktop.UI.UIButton();
            this.m_labelOverlayDatasetFields = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxSeparator = new System.Windows.Forms.PictureBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_listViewSourceDatasetFields = new System.Windows.Forms.ListView();
            this.m_columnHeaderSourceFieldIndexes = new System.Windows.Forms.ColumnHeader();
            this.m_columnHeaderSourceFieldNames = new System.Windows.Forms.ColumnHeader();
            this.m_listViewOverlayDatasetFields = new System.Windows.Forms.ListView();
            this.m_columnHeaderOverlayFieldIndexes = new System.Windows.Forms.ColumnHeader();
            this.m_columnHeaderOverlayFieldNames = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelSourceDatasetFields
            // 
            this.m_labelSourceDatasetFields.AutoSize = true;
            this.m_labelSourceDatasetFields.Location = new System.Drawing.Point(13, 13);
            this.m_labelSourceDatasetFields.Name = "m_labelSourceDatasetFields";
            this.m_labelSourceDatasetFields.Size = new System.Drawing.Size(125, 12);
            this.m_labelSourceDatasetFields.TabIndex = 0;
            this.m_labelSourceDatasetFields.Text = "SourceDatasetFields:";
            // 
            // m_buttonCheckAllSourceDatasetFields
            // 
            this.m_buttonCheckAllSourceDatasetFields.Location = new System.Drawing.Point(12, 234);
            this.m_buttonCheckAllSourceDatasetFields.Name = "m_buttonCheckAllSourceDatasetFields";
            this.m_buttonCheckAllSourceDatasetFields.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCheckAllSourceDatasetFields.TabIndex = 4;
            this.m_buttonCheckAllSourceDatasetFields.Text = "CheckAll";
            this.m_buttonCheckAllSourceDatasetFields.UseVisualStyleBackColor = true;
            this.m_buttonCheckAllSourceDatasetFields.Click += new System.EventHandler(this.m_buttonCheckAllSourceDatasetFields_Click);
            // 
            // m_buttonCheckReverseSourceDatasetFields
            // 
            this.m_buttonCheckReverseSourceDatasetFields.Location = new System.Drawing.Point(94, 234);
            this.m_buttonCheckReverseSourceDatasetFields.Name = "m_buttonCheckReverseSourceDatasetFields";
            this.m_buttonCheckReverseSourceDatasetFields.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCheckReverseSourceDatasetFields.TabIndex = 5;
            this.m_buttonCheckReverseSourceDatasetFields.Text = "ReverseAct";
            this.m_buttonCheckReverseSourceDatasetFields.UseVisualStyleBackColor = true;
            this.m_buttonCheckReverseSourceDatasetFields.Click += new System.EventHandler(this.m_buttonCheckReverseSourceDatasetFields_Click);
            // 
            // m_buttonCheckReverseOverlayDatasetFields
            // 
            this.m_buttonCheckReverseOverlayDatasetFields.Location = new System.Drawing.Point(267, 234);
            this.m_buttonCheckReverseOverlayDatasetFields.Name = "m_buttonCheckReverseOverlayDatasetFields";
            this.m_buttonCheckReverseOverlayDatasetFields.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCheckReverseOverlayDatasetFields.TabIndex = 7;
            this.m_buttonCheckReverseOverlayDatasetFields.Text = "ReverseAct";
            this.m_buttonCheckReverseOverlayDatasetFields.UseVisualStyleBackColor = true;
            this.m_buttonCheckReverseOverlayDatasetFields.Click += new System.EventHandler(this.m_buttonCheckReverseOverlayDatasetFields_Click);
            // 
            // m_buttonCheckAllOverlayDatasetFields
            // 
            this.m_buttonCheckAllOverlayDatasetFields.Location = new System.Drawing.Point(185, 234);
            this.m_buttonCheckAllOverlayDatasetFields.Name = "m_buttonCheckAllOverlayDatasetFields";
            this.m_buttonCheckAllOverlayDatasetFields.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCheckAllOverlayDatasetFields.TabIndex = 6;
            this.m_buttonCheckAllOverlayDatasetFields.Text = "CheckAll";
            this.m_buttonCheckAllOverlayDatasetFields.UseVisualStyleBackColor = true;
            this.m_buttonCheckAllOverlayDatasetFields.Click += new System.EventHandler(this.m_buttonCheckAllOverlayDatasetFields_Click);
            // 
            // m_labelOverlayDatasetFields
            // 
            this.m_labelOverlayDatasetFields.AutoSize = true;
            this.m_labelOverlayDatasetFields.Location = new System.Drawing.Point(186, 13);
            this.m_labelOverlayDatasetFields.Name = "m_labelOverlayDatasetFields";
            this.m_labelOverlayDatasetFields.Size = new System.Drawing.Size(131, 12);
            this.m_labelOverlayDatasetFields.TabIndex = 1;
            this.m_labelOverlayDatasetFields.Text = "OverlayDatasetFields:";
            // 
            // m_pictureBoxSeparator
            // 
            this.m_pictureBoxSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_pictureBoxSeparator.Location = new System.Drawing.Point(12, 264);
            this.m_pictureBoxSeparator.Name = "m_pictureBoxSeparator";
            this.m_pictureBoxSeparator.Size = new System.Drawing.Size(330, 1);
            this.m_pictureBoxSeparator.TabIndex = 8;
            this.m_pictureBoxSeparator.TabStop = false;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(267, 271);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(185, 271);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_listViewSourceDatasetFields
            // 
            this.m_listViewSourceDatasetFields.CheckBoxes = true;
            this.m_listViewSourceDatasetFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnHeaderSourceFieldIndexes,
            this.m_columnHeaderSourceFieldNames});
            this.m_listViewSourceDatasetFields.FullRowSelect = true;
            this.m_listViewSourceDatasetFields.GridLines = true;
            this.m_listViewSourceDatasetFields.HideSelection = false;
            this.m_listViewSourceDatasetFields.LabelWrap = false;
            this.m_listViewSourceDatasetFields.Location = new System.Drawing.Point(12, 28);
            this.m_listViewSourceDatasetFields.Name = "m_listViewSourceDatasetFields";
            this.m_listViewSourceDatasetFields.Size = new System.Drawing.Size(157, 200);
            this.m_listViewSourceDatasetFields.TabIndex = 2;
            this.m_listViewSourceDatasetFields.UseCompatibleStateImageBehavior = false;
            this.m_listViewSourceDatasetFields.View = System.Windows.Forms.View.Details;
            // 
            // m_columnHeaderSourceFieldIndexes
            // 
            this.m_columnHeaderSourceFieldIndexes.Text = "Indexes";
            // 
            // m_columnHeaderSourceFieldNames
            // 
            this.m_columnHeaderSourceFieldNames.Text = "Names";
            this.m_columnHeaderSourceFieldNames.Width = 93;
            // 
            // m_listViewOverlayDatasetFields
            // 
            this.m_listViewOverlayDatasetFields.CheckBoxes = true;
            this.m_listViewOverlayDatasetFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnHeaderOverlayFieldIndexes,
            this.m_columnHeaderOverlayFieldNames});
            this.m_listViewOverlayDatasetFields.FullRowSelect = true;
            this.m_listViewOverlayDatasetFields.GridLines = true;
            this.m_listViewOverlayDatasetFields.HideSelection = false;
            this.m_listViewOverlayDatasetFields.LabelWrap = false;
            this.m_listViewOverlayDatasetFields.Location = new System.Drawing.Point(185, 28);
            this.m_listViewOverlayDatasetFields.Name = "m_listViewOverlayDatasetFields";
            this.m_listViewOverlayDatasetFields.Size = new System.Drawing.Size(157, 200);
            this.m_listViewOverlayDatasetFields.TabIndex = 3;
            this.m_listViewOverlayDatasetFields.UseCompatibleStateImageBehavior = false;
            this.m_listViewOverlayDatasetFields.View = System.Windows.Forms.View.Details;
            // 
            // m_columnHeaderOverlayFieldIndexes
            // 
            this.m_columnHeaderOverlayFieldIndexes.Text = "Indexes";
            // 
            // m_columnHeaderOverlayFieldNames
            // 
            this.m_columnHeaderOverlayFieldNames.Text = "Names";
            this.m_columnHeaderOverlayFieldNames.Width = 93;
            // 
            // _FormOverlayAnalystFieldsSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(356, 300);
            this.Controls.Add(this.m_listViewOverlayDatasetFields);
            this.Controls.Add(this.m_listViewSourceDatasetFields);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_pictureBoxSeparator);
            this.Controls.Add(this.m_buttonCheckReverseOverlayDatasetFields);
            this.Controls.Add(this.m_buttonCheckAllOverlayDatasetFields);
            this.Controls.Add(this.m_labelOverlayDatasetFields);
            this.Controls.Add(this.m_buttonCheckReverseSourceDatasetFields);
            this.Controls.Add(this.m_buttonCheckAllSourceDatasetFields);
            this.Controls.Add(this.m_labelSourceDatasetFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(362, 332);
            this.Name = "_FormOverlayAnalystFieldsSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FieldsSetting";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasetFields;
        private SuperMap.Desktop.UI.UIButton m_buttonCheckAllSourceDatasetFields;
        private SuperMap.Desktop.UI.UIButton m_buttonCheckReverseSourceDatasetFields;
        private SuperMap.Desktop.UI.UIButton m_buttonCheckReverseOverlayDatasetFields;
        private SuperMap.Desktop.UI.UIButton m_buttonCheckAllOverlayDatasetFields;
        private SuperMap.Desktop.UI.UILabel m_labelOverlayDatasetFields;
        private System.Windows.Forms.PictureBox m_pictureBoxSeparator;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private System.Windows.Forms.ListView m_listViewSourceDatasetFields;
        private System.Windows.Forms.ListView m_listViewOverlayDatasetFields;
        private System.Windows.Forms.ColumnHeader m_columnHeaderSourceFieldIndexes;
        private System.Windows.Forms.ColumnHeader m_columnHeaderSourceFieldNames;
        private System.Windows.Forms.ColumnHeader m_columnHeaderOverlayFieldIndexes;
        private System.Windows.Forms.ColumnHeader m_columnHeaderOverlayFieldNames;
    }
}
