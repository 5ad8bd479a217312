using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    public class _FormOpenIServerLayer3D  : UIForm
    {
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLayer3DName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxIServerURL;
        private SuperMap.Desktop.UI.UILabel m_labelLayer3DName;
        private SuperMap.Desktop.UI.UILabel m_labelURL;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLayer3DType;
        private SuperMap.Desktop.UI.UILabel m_labelLayer3DType;
        private string m_strIServerURL;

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
            this.m_textBoxLayer3DName = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxIServerURL = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelLayer3DName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelURL = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxLayer3DType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelLayer3DType = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_textBoxLayer3DName
            // 
            this.m_textBoxLayer3DName.Location = new System.Drawing.Point(124, 35);
            this.m_textBoxLayer3DName.Name = "m_textBoxLayer3DName";
            this.m_textBoxLayer3DName.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxLayer3DName.TabIndex = 11;
            // 
            // m_textBoxIServerURL
            // 
            this.m_textBoxIServerURL.Location = new System.Drawing.Point(124, 8);
            this.m_textBoxIServerURL.Name = "m_textBoxIServerURL";
            this.m_textBoxIServerURL.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxIServerURL.TabIndex = 10;
            // 
            // m_labelLayer3DName
            // 
            this.m_labelLayer3DName.AutoSize = true;
            this.m_labelLayer3DName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLayer3DName.Location = new System.Drawing.Point(4, 41);
            this.m_labelLayer3DName.Name = "m_labelLayer3DName";
            this.m_labelLayer3DName.Size = new System.Drawing.Size(71, 12);
            this.m_labelLayer3DName.TabIndex = 9;
            this.m_labelLayer3DName.Text = "layer3DName";
            // 
            // m_labelURL
            // 
            this.m_labelURL.AutoSize = true;
            this.m_labelURL.BackColor = System.Drawing.Color.Transparent;
            this.m_labelURL.Location = new System.Drawing.Point(4, 14);
            this.m_labelURL.Name = "m_labelURL";
            this.m_labelURL.Size = new System.Drawing.Size(65, 12);
            this.m_labelURL.TabIndex = 8;
            this.m_labelURL.Text = "IServerURL";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(249, 92);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "button2";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(170, 92);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 6;
            this.m_buttonOk.Text = "button1";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxLayer3DType
            // 
            this.m_comboBoxLayer3DType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLayer3DType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLayer3DType.FormattingEnabled = true;
            this.m_comboBoxLayer3DType.Location = new System.Drawing.Point(124, 63);
            this.m_comboBoxLayer3DType.Name = "m_comboBoxLayer3DType";
            this.m_comboBoxLayer3DType.Size = new System.Drawing.Size(200, 20);
            this.m_comboBoxLayer3DType.TabIndex = 12;
            // 
            // m_labelLayer3DType
            // 
            this.m_labelLayer3DType.AutoSize = true;
            this.m_labelLayer3DType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLayer3DType.Location = new System.Drawing.Point(5, 70);
            this.m_labelLayer3DType.Name = "m_labelLayer3DType";
            this.m_labelLayer3DType.Size = new System.Drawing.Size(71, 12);
            this.m_labelLayer3DType.TabIndex = 13;
            this.m_labelLayer3DType.Text = "layer3DType";
            // 
            // _FormOpenIServerLayer3D
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(329, 125);
            this.Controls.Add(this.m_labelLayer3DType);
            this.Controls.Add(this.m_comboBoxLayer3DType);
            this.Controls.Add(this.m_textBoxLayer3DName);
            this.Controls.Add(this.m_textBoxIServerURL);
            this.Controls.Add(this.m_labelLayer3DName);
            this.Controls.Add(this.m_labelURL);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormOpenIServerLayer3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormOpenIServerLayer3D";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public _FormOpenIServerLayer3D()
        {
            InitializeComponent();

            ProcessUIString();
            m_strIServerURL = string.Empty;

            m_comboBoxLayer3DType.Items.Add(_RealspaceToolkit.GetLayer3DTypeString(Layer3DType.KML));
            m_comboBoxLayer3DType.Items.Add(_RealspaceToolkit.GetLayer3DTypeString(Layer3DType.ISERVERGRAPHICS));
            m_comboBoxLayer3DType.Items.Add(_RealspaceToolkit.GetLayer3DTypeString(Layer3DType.ISERVERTILE));
            m_comboBoxLayer3DType.Items.Add(_RealspaceToolkit.GetLayer3DTypeString(Layer3DType.OBRITO_Layer));
            m_comboBoxLayer3DType.Items.Add(_RealspaceToolkit.GetLayer3DTypeString(Layer3DType.OBRITO_TileLayer));

            m_comboBoxLayer3DType.SelectedIndex = 0;

            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            this.m_textBoxIServerURL.TextChanged +=new System.EventHandler(m_textBoxIServerURL_TextChanged);
        }

        private void m_textBoxIServerURL_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string strIserverURL = this.m_textBoxIServerURL.Text;
                if (!strIserverURL.Equals(this.m_strIServerURL))
                {
                    int index = strIserverURL.LastIndexOf("/");
                    if (index != -1 && index != 6 && strIserverURL.Length > 6)//index != 6表示http://，
                    {
                        this.m_textBoxLayer3DName.Text = strIserverURL.Substring(index+1);
                    }
                    this.m_strIServerURL = strIserverURL;
                }
            }
            catch 
            {
                 
            }
        }

        private void ProcessUIString()
        {
            this.Text = Properties.RealspaceViewResources.String_LoadIServerSceneLayer3D;

            this.m_labelURL.Text = Properties.RealspaceViewResources.String_iServerURL;
            this.m_labelLayer3DName.Text = Properties.RealspaceViewResources.String_Layer3DName;
            this.m_labelLayer3DType.Text = Properties.RealspaceViewResources.String_Layer3DType;
            this.m_buttonOk.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        private void m_buttonOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.realSpace3DAddIServerLayer);

                string strIserverURL = this.m_textBoxIServerURL.Text;
                string strLayer3DName = this.m_textBoxLayer3DName.Text;

                FormScene UIScene = Application.ActiveForm as FormScene;
                Layer3Ds mapLayer3Ds = UIScene.SceneControl.Scene.Layers;
                if (strIserverURL != null && !strIserverURL.Equals(string.Empty)
                    && strLayer3DName != null && !strLayer3DName.Equals(string.Empty))
                {
                    strLayer3DName = _RealspaceToolkit.GetAvailableLayer3DName(mapLayer3Ds, strLayer3DName);

                    Layer3DType type = _RealspaceToolkit.GetLayer3DType(this.m_comboBoxLayer3DType.Text);
                    Layer3D UILayer3D = mapLayer3Ds.Add(strIserverURL, type, strLayer3DName, true);

                    if (UILayer3D == null)
                    {
                        string strCaption = string.Format(Properties.RealspaceViewResources.String_OpenIServerLayer3D_Failed, strLayer3DName);
                        Application.ActiveApplication.Output.Output(strCaption);
                        // 打开 Iserver Layer3D 失败:{0}。
                        SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.realSpace3DAddIServerLayer);
                    }
                    else
                    {
                        string strCaption = string.Format(Properties.RealspaceViewResources.String_OpenIServerLayer3D_Success, strLayer3DName);
                        Application.ActiveApplication.Output.Output(strCaption);
                        // 打开 Iserver Layer3D 成功:{0}。
                        this.DialogResult = DialogResult.OK;
                        SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.realSpace3DAddIServerLayer);
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(Properties.RealspaceViewResources.String_InputRightURL);
                    //请输入合法的URL
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.realSpace3DAddIServerLayer);
            }
        }

        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }
    }
}
