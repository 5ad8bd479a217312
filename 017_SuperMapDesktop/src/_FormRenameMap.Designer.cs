using System;
using System.Windows.Forms;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Data;
namespace SuperMap.Desktop {
    internal class _FormRenameMap : UIForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 标签地图名称
        /// </summary>
        private UILabel m_labelMapName;

        /// <summary>
        /// 编辑框地图名称
        /// </summary>
        private SuperMap.Desktop.UI.UITextBox m_textBoxMapName;

        /// <summary>
        /// 按钮Certain
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonCertain;

        /// <summary>
        /// 按钮Cancel
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        /// <summary>
        /// maps对象
        /// </summary>
        private Maps m_maps;

        /// <summary>
        /// ErrorProvider
        /// </summary>
        private ErrorProvider m_errorProvider;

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
            this.m_labelMapName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMapName = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelMapName
            // 
            this.m_labelMapName.AutoSize = true;
            this.m_labelMapName.Location = new System.Drawing.Point(19, 7);
            this.m_labelMapName.Name = "m_labelMapName";
            this.m_labelMapName.Size = new System.Drawing.Size(47, 12);
            this.m_labelMapName.TabIndex = 0;
            this.m_labelMapName.Text = "MapName";
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Location = new System.Drawing.Point(19, 23);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.Size = new System.Drawing.Size(311, 21);
            this.m_textBoxMapName.TabIndex = 1;
            this.m_textBoxMapName.TextChanged += new System.EventHandler(this.m_textBoxMapName_TextChanged);
            // 
            // m_buttonCertain
            // 
            this.m_buttonCertain.Location = new System.Drawing.Point(191, 54);
            this.m_buttonCertain.Name = "m_buttonCertain";
            this.m_buttonCertain.Size = new System.Drawing.Size(70, 22);
            this.m_buttonCertain.TabIndex = 2;
            this.m_buttonCertain.Text = "OK";
            this.m_buttonCertain.UseVisualStyleBackColor = true;
            this.m_buttonCertain.Click += new System.EventHandler(this.m_buttonCertain_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(267, 54);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormRenameMap
            // 
            this.AcceptButton = this.m_buttonCertain;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(341, 82);
            this.Controls.Add(this.m_labelMapName);
            this.Controls.Add(this.m_textBoxMapName);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(347, 107);
            this.Name = "_FormRenameMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormRenameMap";
            this.Load += new System.EventHandler(this._FormSaveAsLayout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormRenameMap() {
            InitializeComponent();
            this.Text = SuperMap.Desktop.Properties.MapViewResources.String_MapRename;
            m_labelMapName.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_InputMapName;
            m_buttonCertain.Text = Desktop.Properties.Resources.String_Button_OK;
            m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
            m_errorProvider = new ErrorProvider();
        }


        /// <summary>
        /// 新地图名称
        /// </summary>
        public string MapName {
            get {
                return this.m_textBoxMapName.Text;
            }
            set {
                try {
                    this.m_textBoxMapName.Text = value;
                } catch {
                }
            }
        }

        /// <summary>
        /// 保存的地图集合对象
        /// </summary>
        public Maps Maps {
            get {
                return this.m_maps;
            }
            set {
                try {
                    this.m_maps = value;
                }
                catch {
                }
            }
        }

        /// <summary>
        /// 重命名地图确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCertain_Click(object sender, EventArgs e) {
            try {
            this.DialogResult = DialogResult.None;
            string name = CommonToolkit.MapWrap.GetAvailableMapName(this.m_textBoxMapName.Text, false);
            if (name.Equals(this.m_textBoxMapName.Text)) {
                this.DialogResult = DialogResult.OK;
            } else {
                string strMessage = string.Format(Desktop.Properties.MapViewResources.String_SaveAsMap_ExistName, this.m_textBoxMapName.Text);
                MessageBox.Show(strMessage, Desktop.Properties.CommonResources.String_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            }
            catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapRename);
            }
        }

        /// <summary>
        /// 重命名地图取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void _FormSaveAsLayout_Load(object sender, EventArgs e) {
            this.m_textBoxMapName.SelectAll();
        }

        private void m_textBoxMapName_TextChanged(object sender, EventArgs e) {
            try {
                string strMapName = this.m_textBoxMapName.Text;
                if (strMapName.Length == 0) {
                    this.m_errorProvider.SetError(this.m_textBoxMapName, SuperMap.Desktop.Properties.MapViewResources.String_SaveAsMap_EmptyName);
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxMapName, ErrorIconAlignment.MiddleLeft);
                    this.m_buttonCertain.Enabled = false;
                } else if (!_Toolkit.IsLawName(strMapName, false)) {
                    this.m_errorProvider.SetError(this.m_textBoxMapName, SuperMap.Desktop.Properties.MapViewResources.String_SaveMap_MessageMapNameIsNotLaw);
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxMapName, ErrorIconAlignment.MiddleLeft);
                    this.m_buttonCertain.Enabled = false;
                }
                else {
                    this.m_errorProvider.Clear();
                    this.m_buttonCertain.Enabled = true;
                }
            }
            catch {
            }
        }
    }
}
