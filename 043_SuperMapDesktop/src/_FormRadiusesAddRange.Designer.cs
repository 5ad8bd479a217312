using System;
namespace SuperMap.Desktop
{
    internal class _FormRadiusesAddRange : SuperMap.Desktop.UI.UIForm
    {
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelStartValue;

        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStartValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEndValue;
        private SuperMap.Desktop.UI.UILabel m_labelEndValue;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonStepLength;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonStepCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStepLength;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStepCount;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxChangeEndValue;
        private System.Windows.Forms.PictureBox m_pictureBoxSeparator;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;




        public _FormRadiusesAddRange(System.Windows.Forms.DataGridView dataGridView)
        {
            this.InitializeComponent();
            this.m_dataGridView = dataGridView;
            this.Load += new System.EventHandler(this._FormRadiusesAddRange_Load);
            
        }
        private void _FormRadiusesAddRange_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxStartValue.Value = 10;
                this.m_textBoxEndValue.Value = 30;
                this.m_textBoxStepLength.Value = 10;
                this.m_textBoxStepCount.Value = 3;
                this.CheckButtonOKEnabled();
                this.InitializeResources();
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }
        private void InitializeResources()
        {
            try
            {
                this.Text = Properties.SpatialAnalystResources.String_AddRange_Capital;
                this.m_labelStartValue.Text = Properties.SpatialAnalystResources.String_StartValue;
                this.m_labelEndValue.Text = Properties.SpatialAnalystResources.String_RadiusRange_EndValue;
                this.m_radioButtonStepLength.Text = Properties.SpatialAnalystResources.String_RadiusRange_StepLength;
                this.m_radioButtonStepCount.Text = Properties.SpatialAnalystResources.String_RadiusRange_StepCount;
                this.m_checkBoxChangeEndValue.Text = Properties.SpatialAnalystResources.String_RadiusRange_UpdateEndValue;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxStartValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxEndValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxStepLength_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxStepCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                double starValue = this.m_textBoxStartValue.Value;
                double endValue = this.m_textBoxEndValue.Value;
                double stepLength = this.m_textBoxStepLength.Value;
                int stepCount = (int)this.m_textBoxStepCount.Value;
                if (this.m_radioButtonStepLength.Checked)
                {
                    while (starValue < endValue)
                    {
                        this.m_dataGridView.Rows.Add(this.m_dataGridView.RowCount, starValue);
                        starValue = starValue + stepLength;
                    }
                    if (this.m_checkBoxChangeEndValue.Checked)
                    {
                        this.m_dataGridView.Rows.Add(this.m_dataGridView.RowCount, starValue);
                    }
                    else
                    {
                        this.m_dataGridView.Rows.Add(this.m_dataGridView.RowCount, endValue);
                    }
                }
                else
                {
                    stepCount = stepCount - 1;
                    stepLength = (endValue - starValue) / stepCount;
                    for (int i = 0; i < stepCount; i++)
                    {
                        this.m_dataGridView.Rows.Add(this.m_dataGridView.RowCount, starValue + stepLength * i);
                    }
                    this.m_dataGridView.Rows.Add(this.m_dataGridView.RowCount, endValue);
                }
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch
            {
                //Nothing
            }
        }

        private void m_radioButtonStepLength_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_checkBoxChangeEndValue.Enabled = this.m_radioButtonStepLength.Checked;
                this.m_textBoxStepLength.Enabled = this.m_radioButtonStepLength.Checked;
                this.m_textBoxStepCount.Enabled = !this.m_radioButtonStepLength.Checked;
                this.m_textBoxStepCount.ShowErrorTip = this.m_textBoxStepCount.Enabled;
                this.CheckButtonOKEnabled();
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        private void CheckButtonOKEnabled()
        {
            try
            {
                double starValue = this.m_textBoxStartValue.Value;
                double endValue = this.m_textBoxEndValue.Value;
                double stepLength = this.m_textBoxStepLength.Value;
                int stepCount = (int)this.m_textBoxStepCount.Value;
                this.m_buttonOK.Enabled = ((endValue > starValue) && (!this.m_radioButtonStepLength.Checked || stepLength > 0) && (!this.m_radioButtonStepCount.Checked || stepCount > 0));
            }
            catch
            {
                //Nothing;
            }
        }
        #region 非标准代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelStartValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStartValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxEndValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelEndValue = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonStepLength = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonStepCount = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_textBoxStepLength = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxStepCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxChangeEndValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_pictureBoxSeparator = new System.Windows.Forms.PictureBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();

            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelStartValue
            // 
            this.m_labelStartValue.AutoSize = true;
            this.m_labelStartValue.Location = new System.Drawing.Point(12, 15);
            this.m_labelStartValue.Name = "m_labelStartValue";
            this.m_labelStartValue.Size = new System.Drawing.Size(77, 12);
            this.m_labelStartValue.TabIndex = 0;
            this.m_labelStartValue.Text = "Start Value:";
            // 
            // m_textBoxStartValue
            // 
            this.m_textBoxStartValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_textBoxStartValue.Value = 0;
            this.m_textBoxStartValue.Location = new System.Drawing.Point(115, 12);
            this.m_textBoxStartValue.Name = "m_textBoxStartValue";
            this.m_textBoxStartValue.ShowErrorTip = true;
            this.m_textBoxStartValue.Size = new System.Drawing.Size(169, 21);
            this.m_textBoxStartValue.TabIndex = 1;
            this.m_textBoxStartValue.Text = "";
            this.m_textBoxStartValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartValue.TextChanged += new System.EventHandler(this.m_textBoxStartValue_TextChanged);
            // 
            // m_textBoxEndValue
            // 
            this.m_textBoxEndValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_textBoxEndValue.Value = 0;
            this.m_textBoxEndValue.Location = new System.Drawing.Point(115, 39);
            this.m_textBoxEndValue.Name = "m_textBoxEndValue";
            this.m_textBoxEndValue.ShowErrorTip = true;
            this.m_textBoxEndValue.Size = new System.Drawing.Size(169, 21);
            this.m_textBoxEndValue.TabIndex = 3;
            this.m_textBoxEndValue.Text = "";
            this.m_textBoxEndValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndValue.TextChanged += new System.EventHandler(this.m_textBoxEndValue_TextChanged);
            // 
            // m_labelEndValue
            // 
            this.m_labelEndValue.AutoSize = true;
            this.m_labelEndValue.Location = new System.Drawing.Point(12, 42);
            this.m_labelEndValue.Name = "m_labelEndValue";
            this.m_labelEndValue.Size = new System.Drawing.Size(65, 12);
            this.m_labelEndValue.TabIndex = 2;
            this.m_labelEndValue.Text = "End Value:";
            // 
            // m_radioButtonStepLength
            // 
            this.m_radioButtonStepLength.AutoSize = true;
            this.m_radioButtonStepLength.Checked = true;
            this.m_radioButtonStepLength.Location = new System.Drawing.Point(14, 66);
            this.m_radioButtonStepLength.Name = "m_radioButtonStepLength";
            this.m_radioButtonStepLength.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonStepLength.TabIndex = 4;
            this.m_radioButtonStepLength.TabStop = true;
            this.m_radioButtonStepLength.Text = "Step Length:";
            this.m_radioButtonStepLength.UseVisualStyleBackColor = true;
            this.m_radioButtonStepLength.CheckedChanged += new System.EventHandler(this.m_radioButtonStepLength_CheckedChanged);
            // 
            // m_radioButtonStepCount
            // 
            this.m_radioButtonStepCount.AutoSize = true;
            this.m_radioButtonStepCount.Location = new System.Drawing.Point(14, 94);
            this.m_radioButtonStepCount.Name = "m_radioButtonStepCount";
            this.m_radioButtonStepCount.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonStepCount.TabIndex = 5;
            this.m_radioButtonStepCount.Text = "Step Count:";
            this.m_radioButtonStepCount.UseVisualStyleBackColor = true;
            // 
            // m_textBoxStepLength
            // 
            this.m_textBoxStepLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_textBoxStepLength.Value = 0;
            this.m_textBoxStepLength.Location = new System.Drawing.Point(115, 66);
            this.m_textBoxStepLength.Name = "m_textBoxStepLength";
            this.m_textBoxStepLength.ShowErrorTip = true;
            this.m_textBoxStepLength.Size = new System.Drawing.Size(169, 21);
            this.m_textBoxStepLength.TabIndex = 6;
            this.m_textBoxStepLength.Text = "";
            this.m_textBoxStepLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStepLength.TextChanged += new System.EventHandler(this.m_textBoxStepLength_TextChanged);
            // 
            // m_textBoxStepCount
            // 
            this.m_textBoxStepCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_textBoxStepCount.Enabled = false;
            this.m_textBoxStepCount.Value = 0;
            this.m_textBoxStepCount.Location = new System.Drawing.Point(115, 93);
            this.m_textBoxStepCount.MaxValue = 1000;
            this.m_textBoxStepCount.MinValue = 1;
            this.m_textBoxStepCount.Name = "m_textBoxStepCount";
            this.m_textBoxStepCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            this.m_textBoxStepCount.ShowErrorTip = true;
            this.m_textBoxStepCount.Size = new System.Drawing.Size(169, 21);
            this.m_textBoxStepCount.TabIndex = 7;
            this.m_textBoxStepCount.Text = "";
            this.m_textBoxStepCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStepCount.TextChanged += new System.EventHandler(this.m_textBoxStepCount_TextChanged);
            // 
            // m_checkBoxChangeEndValue
            // 
            this.m_checkBoxChangeEndValue.AutoSize = true;
            this.m_checkBoxChangeEndValue.Location = new System.Drawing.Point(14, 120);
            this.m_checkBoxChangeEndValue.Name = "m_checkBoxChangeEndValue";
            this.m_checkBoxChangeEndValue.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxChangeEndValue.TabIndex = 8;
            this.m_checkBoxChangeEndValue.Text = "Update End Value";
            this.m_checkBoxChangeEndValue.UseVisualStyleBackColor = true;
            // 
            // m_pictureBoxSeparator
            // 
            this.m_pictureBoxSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_pictureBoxSeparator.Location = new System.Drawing.Point(12, 142);
            this.m_pictureBoxSeparator.Name = "m_pictureBoxSeparator";
            this.m_pictureBoxSeparator.Size = new System.Drawing.Size(270, 1);
            this.m_pictureBoxSeparator.TabIndex = 9;
            this.m_pictureBoxSeparator.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(123, 149);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 10;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(204, 149);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 11;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormRadiusesAddRange
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(291, 178);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_pictureBoxSeparator);
            this.Controls.Add(this.m_checkBoxChangeEndValue);
            this.Controls.Add(this.m_textBoxStepCount);
            this.Controls.Add(this.m_textBoxStepLength);
            this.Controls.Add(this.m_radioButtonStepCount);
            this.Controls.Add(this.m_radioButtonStepLength);
            this.Controls.Add(this.m_textBoxEndValue);
            this.Controls.Add(this.m_labelEndValue);
            this.Controls.Add(this.m_textBoxStartValue);
            this.Controls.Add(this.m_labelStartValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(297, 206);
            this.Name = "_FormRadiusesAddRange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Range";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
