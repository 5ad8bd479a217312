namespace SuperMap.Desktop
{
    partial class VectorLayerPropertyTabPageControl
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
            this.SelectableCheckBox = new SuperMap.Desktop.UI.UICheckBox();
            this.SnapCheckBox = new SuperMap.Desktop.UI.UICheckBox();
            this.EditableCheckBox = new SuperMap.Desktop.UI.UICheckBox();
            this.symbolScaleCheckBox = new SuperMap.Desktop.UI.UICheckBox();
            this.LayerStyleLab = new SuperMap.Desktop.UI.UILabel();
            this.RepresentationFieldLab = new SuperMap.Desktop.UI.UILabel();
            this.LayerStyleButton = new SuperMap.Desktop.UI.UIButton();
            this.RepresentationFieldComboBox = new SuperMap.Desktop.UI.UIComboBox();
            this.ApplyButton = new SuperMap.Desktop.UI.UIButton();
            this.MinVisibleGeometrySizeLab = new SuperMap.Desktop.UI.UILabel();
            this.MinVisibleGeometrySizeTextBox = new SuperMap.Desktop.UI.UITextBox();
            this.SuspendLayout();
            // 
            // SelectableCheckBox
            // 
            this.SelectableCheckBox.AutoSize = true;
            this.SelectableCheckBox.Location = new System.Drawing.Point(17, 16);
            this.SelectableCheckBox.Name = "SelectableCheckBox";
            this.SelectableCheckBox.Size = new System.Drawing.Size(132, 16);
            this.SelectableCheckBox.TabIndex = 1;
            this.SelectableCheckBox.Text = "SelectableCheckBox";
            this.SelectableCheckBox.UseVisualStyleBackColor = true;
            this.SelectableCheckBox.CheckedChanged += new System.EventHandler(this.SelectableCheckBox_CheckedChanged);
            // 
            // SnapCheckBox
            // 
            this.SnapCheckBox.AutoSize = true;
            this.SnapCheckBox.Location = new System.Drawing.Point(17, 60);
            this.SnapCheckBox.Name = "SnapCheckBox";
            this.SnapCheckBox.Size = new System.Drawing.Size(96, 16);
            this.SnapCheckBox.TabIndex = 2;
            this.SnapCheckBox.Text = "SnapCheckBox";
            this.SnapCheckBox.UseVisualStyleBackColor = true;
            this.SnapCheckBox.CheckedChanged += new System.EventHandler(this.SnapCheckBox_CheckedChanged);
            // 
            // EditableCheckBox
            // 
            this.EditableCheckBox.AutoSize = true;
            this.EditableCheckBox.Location = new System.Drawing.Point(17, 38);
            this.EditableCheckBox.Name = "EditableCheckBox";
            this.EditableCheckBox.Size = new System.Drawing.Size(120, 16);
            this.EditableCheckBox.TabIndex = 0;
            this.EditableCheckBox.Text = "EditableCheckBox";
            this.EditableCheckBox.UseVisualStyleBackColor = true;
            this.EditableCheckBox.CheckedChanged += new System.EventHandler(this.EditableCheckBox_CheckedChanged);
            // 
            // symbolScaleCheckBox
            // 
            this.symbolScaleCheckBox.AutoSize = true;
            this.symbolScaleCheckBox.Location = new System.Drawing.Point(17, 82);
            this.symbolScaleCheckBox.Name = "symbolScaleCheckBox";
            this.symbolScaleCheckBox.Size = new System.Drawing.Size(138, 16);
            this.symbolScaleCheckBox.TabIndex = 3;
            this.symbolScaleCheckBox.Text = "symbolScaleCheckBox";
            this.symbolScaleCheckBox.UseVisualStyleBackColor = true;
            this.symbolScaleCheckBox.CheckedChanged += new System.EventHandler(this.symbolScaleCheckBox_CheckedChanged);
            // 
            // LayerStyleLab
            // 
            this.LayerStyleLab.AutoSize = true;
            this.LayerStyleLab.Location = new System.Drawing.Point(15, 137);
            this.LayerStyleLab.Name = "LayerStyleLab";
            this.LayerStyleLab.Size = new System.Drawing.Size(83, 12);
            this.LayerStyleLab.TabIndex = 4;
            this.LayerStyleLab.Text = "LayerStyleLab";
            // 
            // RepresentationFieldLab
            // 
            this.RepresentationFieldLab.AutoSize = true;
            this.RepresentationFieldLab.Location = new System.Drawing.Point(15, 166);
            this.RepresentationFieldLab.Name = "RepresentationFieldLab";
            this.RepresentationFieldLab.Size = new System.Drawing.Size(137, 12);
            this.RepresentationFieldLab.TabIndex = 5;
            this.RepresentationFieldLab.Text = "RepresentationFieldLab";
            // 
            // LayerStyleButton
            // 
            this.LayerStyleButton.Location = new System.Drawing.Point(191, 137);
            this.LayerStyleButton.Name = "LayerStyleButton";
            this.LayerStyleButton.Size = new System.Drawing.Size(141, 23);
            this.LayerStyleButton.TabIndex = 6;
            this.LayerStyleButton.Text = "LayerStyleButton";
            this.LayerStyleButton.UseVisualStyleBackColor = true;
            this.LayerStyleButton.Click += new System.EventHandler(this.LayerStyleButton_Click);
            // 
            // RepresentationFieldComboBox
            // 
            this.RepresentationFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RepresentationFieldComboBox.FormattingEnabled = true;
            this.RepresentationFieldComboBox.Location = new System.Drawing.Point(191, 166);
            this.RepresentationFieldComboBox.Name = "RepresentationFieldComboBox";
            this.RepresentationFieldComboBox.Size = new System.Drawing.Size(141, 20);
            this.RepresentationFieldComboBox.TabIndex = 7;
            this.RepresentationFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.RepresentationFieldComboBox_SelectedIndexChanged);
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(307, 333);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.ApplyButton.TabIndex = 12;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // MinVisibleGeometrySizeLab
            // 
            this.MinVisibleGeometrySizeLab.AutoSize = true;
            this.MinVisibleGeometrySizeLab.Location = new System.Drawing.Point(15, 113);
            this.MinVisibleGeometrySizeLab.Name = "MinVisibleGeometrySizeLab";
            this.MinVisibleGeometrySizeLab.Size = new System.Drawing.Size(155, 12);
            this.MinVisibleGeometrySizeLab.TabIndex = 13;
            this.MinVisibleGeometrySizeLab.Text = "MinVisibleGeometrySizeLab";
            // 
            // MinVisibleGeometrySizeTextBox
            // 
            this.MinVisibleGeometrySizeTextBox.Location = new System.Drawing.Point(191, 110);
            this.MinVisibleGeometrySizeTextBox.Name = "MinVisibleGeometrySizeTextBox";
            this.MinVisibleGeometrySizeTextBox.Size = new System.Drawing.Size(141, 21);
            this.MinVisibleGeometrySizeTextBox.TabIndex = 14;
            this.MinVisibleGeometrySizeTextBox.TextChanged += new System.EventHandler(this.MinVisibleGeometrySizeTextBox_TextChanged);
            // 
            // VectorLayerPropertyTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MinVisibleGeometrySizeTextBox);
            this.Controls.Add(this.MinVisibleGeometrySizeLab);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.RepresentationFieldComboBox);
            this.Controls.Add(this.LayerStyleButton);
            this.Controls.Add(this.RepresentationFieldLab);
            this.Controls.Add(this.LayerStyleLab);
            this.Controls.Add(this.symbolScaleCheckBox);
            this.Controls.Add(this.SnapCheckBox);
            this.Controls.Add(this.SelectableCheckBox);
            this.Controls.Add(this.EditableCheckBox);
            this.Name = "VectorLayerPropertyTabPageControl";
            this.Size = new System.Drawing.Size(440, 409);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UICheckBox SelectableCheckBox;
        private SuperMap.Desktop.UI.UICheckBox SnapCheckBox;
        private SuperMap.Desktop.UI.UICheckBox EditableCheckBox;
        private SuperMap.Desktop.UI.UICheckBox symbolScaleCheckBox;
        private SuperMap.Desktop.UI.UILabel LayerStyleLab;
        private SuperMap.Desktop.UI.UILabel RepresentationFieldLab;
        private SuperMap.Desktop.UI.UIButton LayerStyleButton;
        private SuperMap.Desktop.UI.UIComboBox RepresentationFieldComboBox;
        private SuperMap.Desktop.UI.UIButton ApplyButton;
        private SuperMap.Desktop.UI.UILabel MinVisibleGeometrySizeLab;
        private SuperMap.Desktop.UI.UITextBox MinVisibleGeometrySizeTextBox;
    }
}
