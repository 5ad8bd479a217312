namespace SuperMap.Desktop
{
    partial class _ControlStepSelectMap
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UI.UILabel m_label;
        private UI.UICheckBox m_checkBoxMap;
        private UI.UICheckBox m_checkBoxScene;
        private UI.UIComboBox m_comboBoxMap;
        private UI.UIComboBox m_comboBoxScene;
        private UI.UILabel m_labelRoute;
        private UI.UITextBoxWithButton m_textBoxRoute;
        private UI.UICheckBox m_checkBoxRelate;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textBoxRoute = new SuperMap.Desktop.UI.UITextBoxWithButton();  
            this.m_labelRoute = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxScene = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxMap = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxScene = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_label = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxRelate = new SuperMap.Desktop.UI.UICheckBox();  
            this.SuspendLayout();  

            this.m_textBoxRoute.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxRoute.Description = "";
            this.m_textBoxRoute.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FileOpenDialog;
            this.m_textBoxRoute.Filter = "";
            this.m_textBoxRoute.InitialDirectory = null;
            this.m_textBoxRoute.Location = new System.Drawing.Point(173, 144);
            this.m_textBoxRoute.MultiSelect = false;
            this.m_textBoxRoute.Name = "m_textBoxRoute";
            this.m_textBoxRoute.Size = new System.Drawing.Size(276, 21);
            this.m_textBoxRoute.TabIndex = 4;
            this.m_textBoxRoute.Title = "打开";

            //
            // m_labelRoute
            // 
            this.m_labelRoute.AutoSize = true;
            this.m_labelRoute.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRoute.Location = new System.Drawing.Point(85, 148);
            this.m_labelRoute.Name = "m_labelRoute";
            this.m_labelRoute.Size = new System.Drawing.Size(59, 12);
            this.m_labelRoute.TabIndex = 8;
            this.m_labelRoute.Text = "FlyRoute:";
            //
            // m_comboBoxScene
            // 
            this.m_comboBoxScene.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxScene.FormattingEnabled = true;
            this.m_comboBoxScene.Location = new System.Drawing.Point(173, 99);
            this.m_comboBoxScene.Name = "m_comboBoxScene";
            this.m_comboBoxScene.Size = new System.Drawing.Size(276, 20);
            this.m_comboBoxScene.TabIndex = 3;
            //
            // m_comboBoxMap
            // 
            this.m_comboBoxMap.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMap.FormattingEnabled = true;
            this.m_comboBoxMap.Location = new System.Drawing.Point(173, 54);
            this.m_comboBoxMap.Name = "m_comboBoxMap";
            this.m_comboBoxMap.Size = new System.Drawing.Size(276, 20);
            this.m_comboBoxMap.TabIndex = 1;
            //
            // m_checkBoxScene
            // 
            this.m_checkBoxScene.AutoSize = true;
            this.m_checkBoxScene.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxScene.Location = new System.Drawing.Point(71, 103);
            this.m_checkBoxScene.Name = "m_checkBoxScene";
            this.m_checkBoxScene.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxScene.TabIndex = 2;
            this.m_checkBoxScene.Text = "ReleaseScene";
            this.m_checkBoxScene.UseVisualStyleBackColor = false;
            //
            // m_checkBoxMap
            // 
            this.m_checkBoxMap.AutoSize = true;
            this.m_checkBoxMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMap.Location = new System.Drawing.Point(71, 56);
            this.m_checkBoxMap.Name = "m_checkBoxMap";
            this.m_checkBoxMap.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxMap.TabIndex = 0;
            this.m_checkBoxMap.Text = "ReleaseMap";
            this.m_checkBoxMap.UseVisualStyleBackColor = false;
            //
            // m_label
            // 
            this.m_label.AutoSize = true;
            this.m_label.BackColor = System.Drawing.Color.Transparent;
            this.m_label.Location = new System.Drawing.Point(37, 15);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(137, 12);
            this.m_label.TabIndex = 3;
            this.m_label.Text = "Please select the data";
            //
            // m_checkBoxRelate
            // 
            this.m_checkBoxRelate.AutoSize = true;
            this.m_checkBoxRelate.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRelate.Location = new System.Drawing.Point(71, 189);
            this.m_checkBoxRelate.Name = "m_checkBoxRelate";
            this.m_checkBoxRelate.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxRelate.TabIndex = 6;
            this.m_checkBoxRelate.Text = "RelateMapAndScene";
            this.m_checkBoxRelate.UseVisualStyleBackColor = false;
            this.m_checkBoxRelate.Visible = false;
            //
            // _ControlStepSelectMap
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.m_textBoxRoute);
            this.Controls.Add(this.m_labelRoute);
            this.Controls.Add(this.m_checkBoxRelate);
            this.Controls.Add(this.m_comboBoxScene);
            this.Controls.Add(this.m_comboBoxMap);
            this.Controls.Add(this.m_checkBoxScene);
            this.Controls.Add(this.m_checkBoxMap);
            this.Controls.Add(this.m_label);
            
            this.Name = "_ControlStepSelectMap";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
