using System;
using System.Windows.Forms;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop {
    internal class _FormDisplayBandIndexes : UIForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 按钮OK。
        /// </summary>
        private UIButton m_buttonOK;

        /// <summary>
        /// 按钮Cancel。
        /// </summary>
        private UIButton m_buttonCancel;

        /// <summary>
        /// ColorSpace标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelDisplayColorSpace;

        /// <summary>
        /// 显示颜色空间下拉框。
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDisplayColorSpace;

        /// <summary>
        /// 显示波段R下拉框。
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxR;

        /// <summary>
        /// 显示波段R标签。
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelR;

        /// <summary>
        /// 显示波段B下拉框。
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxB;

        /// <summary>
        /// 显示波段B标签。
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelB;

        /// <summary>
        /// 显示波段G下拉框。
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxG;

        /// <summary>
        /// 显示波段G标签。
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelG;

        /// <summary>
        /// 显示波段A下拉框。
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxA;

        /// <summary>
        /// 显示波段A标签。
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelA;

        /// <summary>
        /// 影像图层
        /// </summary>
        private Layer m_layer;
        
        /// <summary>
        /// 地图对象
        /// </summary>
        private Map m_map;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelDisplayColorSpace = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDisplayColorSpace = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxR = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelR = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxB = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelB = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxG = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelG = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxA = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelA = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(200, 145);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(70, 22);
            this.m_buttonOK.TabIndex = 11;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(276, 145);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.m_buttonCancel.TabIndex = 12;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelDisplayColorSpace
            // 
            this.m_labelDisplayColorSpace.AutoSize = true;
            this.m_labelDisplayColorSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDisplayColorSpace.Location = new System.Drawing.Point(13, 13);
            this.m_labelDisplayColorSpace.Name = "m_labelDisplayColorSpace";
            this.m_labelDisplayColorSpace.Size = new System.Drawing.Size(71, 12);
            this.m_labelDisplayColorSpace.TabIndex = 0;
            this.m_labelDisplayColorSpace.Text = "ColorSpace:";
            // 
            // m_comboBoxDisplayColorSpace
            // 
            this.m_comboBoxDisplayColorSpace.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDisplayColorSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDisplayColorSpace.FormattingEnabled = true;
            this.m_comboBoxDisplayColorSpace.Location = new System.Drawing.Point(104, 10);
            this.m_comboBoxDisplayColorSpace.Name = "m_comboBoxDisplayColorSpace";
            this.m_comboBoxDisplayColorSpace.Size = new System.Drawing.Size(235, 20);
            this.m_comboBoxDisplayColorSpace.TabIndex = 1;
            this.m_comboBoxDisplayColorSpace.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDisplayColorSpace_SelectedIndexChanged);
            // 
            // m_comboBoxR
            // 
            this.m_comboBoxR.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxR.FormattingEnabled = true;
            this.m_comboBoxR.Location = new System.Drawing.Point(104, 36);
            this.m_comboBoxR.Name = "m_comboBoxR";
            this.m_comboBoxR.Size = new System.Drawing.Size(235, 20);
            this.m_comboBoxR.TabIndex = 3;
            // 
            // m_labelR
            // 
            this.m_labelR.AutoSize = true;
            this.m_labelR.BackColor = System.Drawing.Color.Transparent;
            this.m_labelR.Location = new System.Drawing.Point(13, 39);
            this.m_labelR.Name = "m_labelR";
            this.m_labelR.Size = new System.Drawing.Size(17, 12);
            this.m_labelR.TabIndex = 2;
            this.m_labelR.Text = "R:";
            // 
            // m_comboBoxB
            // 
            this.m_comboBoxB.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxB.FormattingEnabled = true;
            this.m_comboBoxB.Location = new System.Drawing.Point(104, 88);
            this.m_comboBoxB.Name = "m_comboBoxB";
            this.m_comboBoxB.Size = new System.Drawing.Size(235, 20);
            this.m_comboBoxB.TabIndex = 7;
            // 
            // m_labelB
            // 
            this.m_labelB.AutoSize = true;
            this.m_labelB.BackColor = System.Drawing.Color.Transparent;
            this.m_labelB.Location = new System.Drawing.Point(13, 91);
            this.m_labelB.Name = "m_labelB";
            this.m_labelB.Size = new System.Drawing.Size(17, 12);
            this.m_labelB.TabIndex = 6;
            this.m_labelB.Text = "B:";
            // 
            // m_comboBoxG
            // 
            this.m_comboBoxG.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxG.FormattingEnabled = true;
            this.m_comboBoxG.Location = new System.Drawing.Point(104, 62);
            this.m_comboBoxG.Name = "m_comboBoxG";
            this.m_comboBoxG.Size = new System.Drawing.Size(235, 20);
            this.m_comboBoxG.TabIndex = 5;
            // 
            // m_labelG
            // 
            this.m_labelG.AutoSize = true;
            this.m_labelG.BackColor = System.Drawing.Color.Transparent;
            this.m_labelG.Location = new System.Drawing.Point(13, 65);
            this.m_labelG.Name = "m_labelG";
            this.m_labelG.Size = new System.Drawing.Size(17, 12);
            this.m_labelG.TabIndex = 4;
            this.m_labelG.Text = "G:";
            // 
            // m_comboBoxA
            // 
            this.m_comboBoxA.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxA.FormattingEnabled = true;
            this.m_comboBoxA.Location = new System.Drawing.Point(104, 114);
            this.m_comboBoxA.Name = "m_comboBoxA";
            this.m_comboBoxA.Size = new System.Drawing.Size(235, 20);
            this.m_comboBoxA.TabIndex = 9;
            // 
            // m_labelA
            // 
            this.m_labelA.AutoSize = true;
            this.m_labelA.BackColor = System.Drawing.Color.Transparent;
            this.m_labelA.Location = new System.Drawing.Point(13, 117);
            this.m_labelA.Name = "m_labelA";
            this.m_labelA.Size = new System.Drawing.Size(17, 12);
            this.m_labelA.TabIndex = 8;
            this.m_labelA.Text = "A:";
            // 
            // _FormDisplayBandIndexes
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(351, 179);
            this.Controls.Add(this.m_comboBoxA);
            this.Controls.Add(this.m_labelA);
            this.Controls.Add(this.m_comboBoxB);
            this.Controls.Add(this.m_labelB);
            this.Controls.Add(this.m_comboBoxG);
            this.Controls.Add(this.m_labelG);
            this.Controls.Add(this.m_comboBoxR);
            this.Controls.Add(this.m_labelR);
            this.Controls.Add(this.m_comboBoxDisplayColorSpace);
            this.Controls.Add(this.m_labelDisplayColorSpace);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDisplayBandIndexes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormDisplayBandIndexes";
            this.Load += new System.EventHandler(this._FormDisplayBandIndexes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="map">地图对象</param>
        /// <param name="layer">影像图层</param>
        public _FormDisplayBandIndexes(Map map, Layer layer) {
            InitializeComponent();
            this.m_map = map;
            this.m_layer = layer;

            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.RGB);
            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.CMYK);
            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.ARGB);
            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.CMY);
            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.YIQ);
            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.YUV);
            this.m_comboBoxDisplayColorSpace.Items.Add(SuperMap.Data.ColorSpaceType.YCC);

            LayerSettingImage layerSettingImage = layer.AdditionalSetting as LayerSettingImage;
            this.m_comboBoxDisplayColorSpace.Text = layerSettingImage.DisplayColorSpace.ToString();

            SuperMap.Data.DatasetImage datasetImage = layer.Dataset as SuperMap.Data.DatasetImage;
            int i;
            int count = datasetImage.BandCount;
            for (i = 0; i < count; i++) {
                string bandName = datasetImage[i];
                this.m_comboBoxR.Items.Add(bandName);
                this.m_comboBoxG.Items.Add(bandName);
                this.m_comboBoxB.Items.Add(bandName);
                this.m_comboBoxA.Items.Add(bandName);
            }

            this.m_comboBoxR.SelectedIndex = layerSettingImage.DisplayBandIndexes[0];
            this.m_comboBoxG.SelectedIndex = layerSettingImage.DisplayBandIndexes[1];
            this.m_comboBoxB.SelectedIndex = layerSettingImage.DisplayBandIndexes[2];
            if (layerSettingImage.DisplayBandIndexes.Length >= 4) {
                this.m_comboBoxA.SelectedIndex = layerSettingImage.DisplayBandIndexes[3];
            }
            
        }

        private void m_buttonOK_Click(object sender, EventArgs e) {
            try {
                LayerSettingImage layerSettingImage = this.m_layer.AdditionalSetting as LayerSettingImage;
                layerSettingImage.DisplayColorSpace = (SuperMap.Data.ColorSpaceType)Enum.Parse(typeof(SuperMap.Data.ColorSpaceType),
                    this.m_comboBoxDisplayColorSpace.Text);
                
                if (m_comboBoxA.Visible) {
                    layerSettingImage.DisplayBandIndexes = new int[] { this.m_comboBoxR.SelectedIndex,
                    this.m_comboBoxG.SelectedIndex,
                    this.m_comboBoxB.SelectedIndex,
                    this.m_comboBoxA.SelectedIndex };
                } else {
                    layerSettingImage.DisplayBandIndexes = new int[] { this.m_comboBoxR.SelectedIndex,
                    this.m_comboBoxG.SelectedIndex,
                    this.m_comboBoxB.SelectedIndex};                    
                }

                m_map.Refresh();
                SuperMap.UI.LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                layersTree.RefreshNode(layersTree.FindNode(this.m_layer));
            }
            catch {
            }
        }       

        private void m_comboBoxDisplayColorSpace_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                SuperMap.Data.ColorSpaceType colorSpace = (SuperMap.Data.ColorSpaceType)Enum.Parse(typeof(SuperMap.Data.ColorSpaceType),
                    this.m_comboBoxDisplayColorSpace.Text);
                if (colorSpace == SuperMap.Data.ColorSpaceType.RGB) {
                    this.m_labelR.Text = "R:";
                    this.m_labelG.Text = "G:";
                    this.m_labelB.Text = "B:";
                    this.m_labelA.Text = "";
                    this.m_labelA.Visible = false;
                    this.m_comboBoxA.Visible = false;
                } else if (colorSpace == SuperMap.Data.ColorSpaceType.ARGB) {
                    this.m_labelR.Text = "R:";
                    this.m_labelG.Text = "G:";
                    this.m_labelB.Text = "B:";
                    this.m_labelA.Text = "A:";
                    this.m_labelA.Visible = true;
                    this.m_comboBoxA.Visible = true;
                } else if (colorSpace == SuperMap.Data.ColorSpaceType.CMYK) {
                    this.m_labelR.Text = "C:";
                    this.m_labelG.Text = "M:";
                    this.m_labelB.Text = "Y:";
                    this.m_labelA.Text = "K:";
                    this.m_labelA.Visible = true;
                    this.m_comboBoxA.Visible = true;
                } else if(colorSpace == SuperMap.Data.ColorSpaceType.CMY) {
                    this.m_labelR.Text = "C:";
                    this.m_labelG.Text = "M:";
                    this.m_labelB.Text = "Y:";
                    this.m_labelA.Text = "";
                    this.m_labelA.Visible = false;
                    this.m_comboBoxA.Visible = false;
                } else if (colorSpace == SuperMap.Data.ColorSpaceType.YIQ) {
                    this.m_labelR.Text = "Y:";
                    this.m_labelG.Text = "I:";
                    this.m_labelB.Text = "Q:";
                    this.m_labelA.Text = "";
                    this.m_labelA.Visible = false;
                    this.m_comboBoxA.Visible = false;
                } else if (colorSpace == SuperMap.Data.ColorSpaceType.YUV) {
                    this.m_labelR.Text = "Y:";
                    this.m_labelG.Text = "U:";
                    this.m_labelB.Text = "V:";
                    this.m_labelA.Text = "";
                    this.m_labelA.Visible = false;
                    this.m_comboBoxA.Visible = false;
                } else if (colorSpace == SuperMap.Data.ColorSpaceType.YCC) {
                    this.m_labelR.Text = "Y:";
                    this.m_labelG.Text = "C:";
                    this.m_labelB.Text = "C:";
                    this.m_labelA.Text = "";
                    this.m_labelA.Visible = false;
                    this.m_comboBoxA.Visible = false;
                }

                LayerSettingImage layerSettingImage = this.m_layer.AdditionalSetting as LayerSettingImage;
                int indexCount = layerSettingImage.DisplayBandIndexes.Length;
                if (indexCount >= 4) {
                    this.m_comboBoxA.SelectedIndex = layerSettingImage.DisplayBandIndexes[3];
                } else {
                    this.m_comboBoxA.SelectedIndex = 0;
                }               
            }
            catch {
            }
        }

        private void _FormDisplayBandIndexes_Load(object sender, EventArgs e) {
            try {
                this.InitializeResources();

            }
            catch {
            }
        }
        private void InitializeResources() {
            try {
                this.Text = SuperMap.Desktop.Properties.MapViewResources.String_FormDisplayBandIndexes_Title;
                this.m_labelDisplayColorSpace.Text = SuperMap.Desktop.Properties.MapViewResources.String_FormDisplayBandIndexes_labelDisplayColorSpace;
                this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch {
            }
        }
    }
}
