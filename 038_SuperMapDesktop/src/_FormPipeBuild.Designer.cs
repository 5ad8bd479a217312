namespace SuperMap.Desktop
{
	public partial class _FormPipeBuild : SuperMap.Desktop.UI.UIForm
	{
        private System.ComponentModel.IContainer components;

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
            this.m_groupBoxMarkerRotate = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelMarkerRotateZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerRotateY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMarkerRotateZ = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxMarkerRotateY = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxMarkerRotateX = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelMarkerRotateX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerScaleZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerScaleY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMarkerScaleZ = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxMarkerScaleY = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxMarkerScaleX = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelMarkerScaleX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLineSymbolID = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelLineSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsFieldOverWrite = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelMarkerSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMarkerSymbolID = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxSymbol = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxMarkerScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxIsValve = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelValveID = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFNode = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxTNode = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxNodeID = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelFNode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTNode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNodeID = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxMarkerRotate.SuspendLayout();
            this.m_groupBoxSymbol.SuspendLayout();
            this.m_groupBoxMarkerScale.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxMarkerRotate
            // 
            this.m_groupBoxMarkerRotate.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_labelMarkerRotateZ);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_labelMarkerRotateY);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_textBoxMarkerRotateZ);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_textBoxMarkerRotateY);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_textBoxMarkerRotateX);
            this.m_groupBoxMarkerRotate.Controls.Add(this.m_labelMarkerRotateX);
            this.m_groupBoxMarkerRotate.Location = new System.Drawing.Point(12, 181);
            this.m_groupBoxMarkerRotate.Name = "m_groupBoxMarkerRotate";
            this.m_groupBoxMarkerRotate.Size = new System.Drawing.Size(268, 106);
            this.m_groupBoxMarkerRotate.TabIndex = 2;
            this.m_groupBoxMarkerRotate.TabStop = false;
            this.m_groupBoxMarkerRotate.Text = "MarkerRotate";
            // 
            // m_labelMarkerRotateZ
            // 
            this.m_labelMarkerRotateZ.AutoSize = true;
            this.m_labelMarkerRotateZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerRotateZ.Location = new System.Drawing.Point(12, 78);
            this.m_labelMarkerRotateZ.Name = "m_labelMarkerRotateZ";
            this.m_labelMarkerRotateZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerRotateZ.TabIndex = 5;
            this.m_labelMarkerRotateZ.Text = "Z:";
            // 
            // m_labelMarkerRotateY
            // 
            this.m_labelMarkerRotateY.AutoSize = true;
            this.m_labelMarkerRotateY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerRotateY.Location = new System.Drawing.Point(12, 51);
            this.m_labelMarkerRotateY.Name = "m_labelMarkerRotateY";
            this.m_labelMarkerRotateY.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerRotateY.TabIndex = 3;
            this.m_labelMarkerRotateY.Text = "Y:";
            // 
            // m_textBoxMarkerRotateZ
            // 
            this.m_textBoxMarkerRotateZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerRotateZ.Location = new System.Drawing.Point(97, 74);
            this.m_textBoxMarkerRotateZ.Name = "m_textBoxMarkerRotateZ";
            this.m_textBoxMarkerRotateZ.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerRotateZ.TabIndex = 6;
            // 
            // m_textBoxMarkerRotateY
            // 
            this.m_textBoxMarkerRotateY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerRotateY.Location = new System.Drawing.Point(97, 47);
            this.m_textBoxMarkerRotateY.Name = "m_textBoxMarkerRotateY";
            this.m_textBoxMarkerRotateY.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerRotateY.TabIndex = 4;
            // 
            // m_textBoxMarkerRotateX
            // 
            this.m_textBoxMarkerRotateX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerRotateX.Location = new System.Drawing.Point(97, 20);
            this.m_textBoxMarkerRotateX.Name = "m_textBoxMarkerRotateX";
            this.m_textBoxMarkerRotateX.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerRotateX.TabIndex = 2;
            // 
            // m_labelMarkerRotateX
            // 
            this.m_labelMarkerRotateX.AutoSize = true;
            this.m_labelMarkerRotateX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerRotateX.Location = new System.Drawing.Point(12, 24);
            this.m_labelMarkerRotateX.Name = "m_labelMarkerRotateX";
            this.m_labelMarkerRotateX.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerRotateX.TabIndex = 1;
            this.m_labelMarkerRotateX.Text = "X:";
            // 
            // m_labelMarkerScaleZ
            // 
            this.m_labelMarkerScaleZ.AutoSize = true;
            this.m_labelMarkerScaleZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerScaleZ.Location = new System.Drawing.Point(13, 79);
            this.m_labelMarkerScaleZ.Name = "m_labelMarkerScaleZ";
            this.m_labelMarkerScaleZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerScaleZ.TabIndex = 5;
            this.m_labelMarkerScaleZ.Text = "Z:";
            // 
            // m_labelMarkerScaleY
            // 
            this.m_labelMarkerScaleY.AutoSize = true;
            this.m_labelMarkerScaleY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerScaleY.Location = new System.Drawing.Point(13, 51);
            this.m_labelMarkerScaleY.Name = "m_labelMarkerScaleY";
            this.m_labelMarkerScaleY.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerScaleY.TabIndex = 3;
            this.m_labelMarkerScaleY.Text = "Y:";
            // 
            // m_textBoxMarkerScaleZ
            // 
            this.m_textBoxMarkerScaleZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerScaleZ.Location = new System.Drawing.Point(97, 74);
            this.m_textBoxMarkerScaleZ.Name = "m_textBoxMarkerScaleZ";
            this.m_textBoxMarkerScaleZ.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerScaleZ.TabIndex = 6;
            // 
            // m_textBoxMarkerScaleY
            // 
            this.m_textBoxMarkerScaleY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerScaleY.Location = new System.Drawing.Point(97, 47);
            this.m_textBoxMarkerScaleY.Name = "m_textBoxMarkerScaleY";
            this.m_textBoxMarkerScaleY.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerScaleY.TabIndex = 4;
            // 
            // m_textBoxMarkerScaleX
            // 
            this.m_textBoxMarkerScaleX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarkerScaleX.Location = new System.Drawing.Point(97, 20);
            this.m_textBoxMarkerScaleX.Name = "m_textBoxMarkerScaleX";
            this.m_textBoxMarkerScaleX.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerScaleX.TabIndex = 2;
            // 
            // m_labelMarkerScaleX
            // 
            this.m_labelMarkerScaleX.AutoSize = true;
            this.m_labelMarkerScaleX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerScaleX.Location = new System.Drawing.Point(13, 24);
            this.m_labelMarkerScaleX.Name = "m_labelMarkerScaleX";
            this.m_labelMarkerScaleX.Size = new System.Drawing.Size(17, 12);
            this.m_labelMarkerScaleX.TabIndex = 1;
            this.m_labelMarkerScaleX.Text = "X:";
            // 
            // m_textBoxLineSymbolID
            // 
            this.m_textBoxLineSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLineSymbolID.Location = new System.Drawing.Point(372, 20);
            this.m_textBoxLineSymbolID.Name = "m_textBoxLineSymbolID";
            this.m_textBoxLineSymbolID.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxLineSymbolID.TabIndex = 4;
            // 
            // m_labelLineSymbolID
            // 
            this.m_labelLineSymbolID.AutoSize = true;
            this.m_labelLineSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineSymbolID.Location = new System.Drawing.Point(286, 24);
            this.m_labelLineSymbolID.Name = "m_labelLineSymbolID";
            this.m_labelLineSymbolID.Size = new System.Drawing.Size(47, 12);
            this.m_labelLineSymbolID.TabIndex = 3;
            this.m_labelLineSymbolID.Text = "LineID:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(399, 295);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK ";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(480, 295);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxIsFieldOverWrite
            // 
            this.m_checkBoxIsFieldOverWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxIsFieldOverWrite.AutoSize = true;
            this.m_checkBoxIsFieldOverWrite.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsFieldOverWrite.Checked = true;
            this.m_checkBoxIsFieldOverWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIsFieldOverWrite.Location = new System.Drawing.Point(12, 299);
            this.m_checkBoxIsFieldOverWrite.Name = "m_checkBoxIsFieldOverWrite";
            this.m_checkBoxIsFieldOverWrite.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxIsFieldOverWrite.TabIndex = 3;
            this.m_checkBoxIsFieldOverWrite.Text = "OverWrite";
            this.m_checkBoxIsFieldOverWrite.UseVisualStyleBackColor = false;
            this.m_checkBoxIsFieldOverWrite.Visible = false;
            // 
            // m_labelMarkerSymbolID
            // 
            this.m_labelMarkerSymbolID.AutoSize = true;
            this.m_labelMarkerSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerSymbolID.Location = new System.Drawing.Point(10, 23);
            this.m_labelMarkerSymbolID.Name = "m_labelMarkerSymbolID";
            this.m_labelMarkerSymbolID.Size = new System.Drawing.Size(59, 12);
            this.m_labelMarkerSymbolID.TabIndex = 1;
            this.m_labelMarkerSymbolID.Text = "MarkerID:";
            // 
            // m_textBoxMarkerSymbolID
            // 
            this.m_textBoxMarkerSymbolID.Location = new System.Drawing.Point(97, 20);
            this.m_textBoxMarkerSymbolID.Name = "m_textBoxMarkerSymbolID";
            this.m_textBoxMarkerSymbolID.Size = new System.Drawing.Size(165, 21);
            this.m_textBoxMarkerSymbolID.TabIndex = 2;
            // 
            // m_groupBoxSymbol
            // 
            this.m_groupBoxSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSymbol.Controls.Add(this.m_textBoxMarkerSymbolID);
            this.m_groupBoxSymbol.Controls.Add(this.m_labelMarkerSymbolID);
            this.m_groupBoxSymbol.Controls.Add(this.m_textBoxLineSymbolID);
            this.m_groupBoxSymbol.Controls.Add(this.m_labelLineSymbolID);
            this.m_groupBoxSymbol.Location = new System.Drawing.Point(12, 121);
            this.m_groupBoxSymbol.Name = "m_groupBoxSymbol";
            this.m_groupBoxSymbol.Size = new System.Drawing.Size(543, 54);
            this.m_groupBoxSymbol.TabIndex = 1;
            this.m_groupBoxSymbol.TabStop = false;
            this.m_groupBoxSymbol.Text = "Symbol";
            // 
            // m_groupBoxMarkerScale
            // 
            this.m_groupBoxMarkerScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMarkerScale.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarkerScale.Controls.Add(this.m_labelMarkerScaleZ);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_textBoxMarkerScaleX);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_labelMarkerScaleX);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_textBoxMarkerScaleY);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_labelMarkerScaleY);
            this.m_groupBoxMarkerScale.Controls.Add(this.m_textBoxMarkerScaleZ);
            this.m_groupBoxMarkerScale.Location = new System.Drawing.Point(287, 181);
            this.m_groupBoxMarkerScale.Name = "m_groupBoxMarkerScale";
            this.m_groupBoxMarkerScale.Size = new System.Drawing.Size(268, 106);
            this.m_groupBoxMarkerScale.TabIndex = 3;
            this.m_groupBoxMarkerScale.TabStop = false;
            this.m_groupBoxMarkerScale.Text = "MarkerScale";
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxIsValve);
            this.m_groupBoxSetting.Controls.Add(this.m_labelValveID);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxFNode);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxTNode);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxNodeID);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSetting.Controls.Add(this.m_labelFNode);
            this.m_groupBoxSetting.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSetting.Controls.Add(this.m_labelTNode);
            this.m_groupBoxSetting.Controls.Add(this.m_labelNodeID);
            this.m_groupBoxSetting.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(543, 103);
            this.m_groupBoxSetting.TabIndex = 0;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Symbol";
            // 
            // m_comboBoxIsValve
            // 
            this.m_comboBoxIsValve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxIsValve.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxIsValve.Dataset = null;
            this.m_comboBoxIsValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxIsValve.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxIsValve.IncludeSystemFields = true;
            this.m_comboBoxIsValve.IsFirstItemEmpty = false;
            this.m_comboBoxIsValve.Location = new System.Drawing.Point(372, 48);
            this.m_comboBoxIsValve.Name = "m_comboBoxIsValve";
            this.m_comboBoxIsValve.Size = new System.Drawing.Size(165, 20);
            this.m_comboBoxIsValve.SuggestFieldNames = new string[0];
            this.m_comboBoxIsValve.TabIndex = 7;
            // 
            // m_labelValveID
            // 
            this.m_labelValveID.AutoSize = true;
            this.m_labelValveID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelValveID.Location = new System.Drawing.Point(286, 51);
            this.m_labelValveID.Name = "m_labelValveID";
            this.m_labelValveID.Size = new System.Drawing.Size(53, 12);
            this.m_labelValveID.TabIndex = 6;
            this.m_labelValveID.Text = "IsValve:";
            // 
            // m_comboBoxFNode
            // 
            this.m_comboBoxFNode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFNode.Dataset = null;
            this.m_comboBoxFNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFNode.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxFNode.FormattingEnabled = true;
            this.m_comboBoxFNode.IncludeSystemFields = true;
            this.m_comboBoxFNode.IsFirstItemEmpty = false;
            this.m_comboBoxFNode.Location = new System.Drawing.Point(97, 74);
            this.m_comboBoxFNode.Name = "m_comboBoxFNode";
            this.m_comboBoxFNode.Size = new System.Drawing.Size(165, 20);
            this.m_comboBoxFNode.SuggestFieldNames = new string[0];
            this.m_comboBoxFNode.TabIndex = 9;            
            // 
            // m_comboBoxTNode
            // 
            this.m_comboBoxTNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTNode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxTNode.Dataset = null;
            this.m_comboBoxTNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTNode.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxTNode.FormattingEnabled = true;
            this.m_comboBoxTNode.IncludeSystemFields = true;
            this.m_comboBoxTNode.IsFirstItemEmpty = false;
            this.m_comboBoxTNode.Location = new System.Drawing.Point(372, 74);
            this.m_comboBoxTNode.Name = "m_comboBoxTNode";
            this.m_comboBoxTNode.Size = new System.Drawing.Size(165, 20);
            this.m_comboBoxTNode.SuggestFieldNames = new string[0];
            this.m_comboBoxTNode.TabIndex = 11;            
            // 
            // m_comboBoxNodeID
            // 
            this.m_comboBoxNodeID.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxNodeID.Dataset = null;
            this.m_comboBoxNodeID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeID.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxNodeID.FormattingEnabled = true;
            this.m_comboBoxNodeID.IncludeSystemFields = true;
            this.m_comboBoxNodeID.IsFirstItemEmpty = false;
            this.m_comboBoxNodeID.Location = new System.Drawing.Point(97, 48);
            this.m_comboBoxNodeID.Name = "m_comboBoxNodeID";
            this.m_comboBoxNodeID.Size = new System.Drawing.Size(165, 20);
            this.m_comboBoxNodeID.SuggestFieldNames = new string[0];
            this.m_comboBoxNodeID.TabIndex = 5;            
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(372, 20);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(165, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(97, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(165, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelFNode
            // 
            this.m_labelFNode.AutoSize = true;
            this.m_labelFNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFNode.Location = new System.Drawing.Point(10, 78);
            this.m_labelFNode.Name = "m_labelFNode";
            this.m_labelFNode.Size = new System.Drawing.Size(41, 12);
            this.m_labelFNode.TabIndex = 8;
            this.m_labelFNode.Text = "FNode:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(286, 23);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_labelTNode
            // 
            this.m_labelTNode.AutoSize = true;
            this.m_labelTNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTNode.Location = new System.Drawing.Point(286, 78);
            this.m_labelTNode.Name = "m_labelTNode";
            this.m_labelTNode.Size = new System.Drawing.Size(41, 12);
            this.m_labelTNode.TabIndex = 10;
            this.m_labelTNode.Text = "TNode:";
            // 
            // m_labelNodeID
            // 
            this.m_labelNodeID.AutoSize = true;
            this.m_labelNodeID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeID.Location = new System.Drawing.Point(10, 51);
            this.m_labelNodeID.Name = "m_labelNodeID";
            this.m_labelNodeID.Size = new System.Drawing.Size(47, 12);
            this.m_labelNodeID.TabIndex = 4;
            this.m_labelNodeID.Text = "NodeID:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(10, 23);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // FormPipeBuild
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(567, 328);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_checkBoxIsFieldOverWrite);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxMarkerScale);
            this.Controls.Add(this.m_groupBoxSymbol);
            this.Controls.Add(this.m_groupBoxMarkerRotate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPipeBuild";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormPipeBuild";
            this.Load += new System.EventHandler(this._FormTraceSingle_Load);
            this.m_groupBoxMarkerRotate.ResumeLayout(false);
            this.m_groupBoxMarkerRotate.PerformLayout();
            this.m_groupBoxSymbol.ResumeLayout(false);
            this.m_groupBoxSymbol.PerformLayout();
            this.m_groupBoxMarkerScale.ResumeLayout(false);
            this.m_groupBoxMarkerScale.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarkerRotate;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerRotateZ;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerRotateY;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerRotateZ;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerRotateY;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerRotateX;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerRotateX;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerScaleZ;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerScaleY;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerScaleZ;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerScaleY;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerScaleX;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerScaleX;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLineSymbolID;
        private SuperMap.Desktop.UI.UILabel m_labelLineSymbolID;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsFieldOverWrite;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerSymbolID;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarkerSymbolID;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSymbol;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarkerScale;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxFNode;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxTNode;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxNodeID;
        private SuperMap.Desktop.UI.UILabel m_labelFNode;
        private SuperMap.Desktop.UI.UILabel m_labelTNode;
        private SuperMap.Desktop.UI.UILabel m_labelNodeID;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxIsValve;
        private SuperMap.Desktop.UI.UILabel m_labelValveID;
    }
}
