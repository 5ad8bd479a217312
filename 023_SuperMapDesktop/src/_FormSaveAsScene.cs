/*
 * Shows a dialog that asks for a scene name when a scene is saved or saved under a new name. The
 * caller sets SceneName, IsNewWindow and FormTitle before showing it. Each edit of the text box
 * checks the name, and OK is enabled only for a name that is not empty and passes
 * _Toolkit.IsLawName. On OK, the name goes to CommonToolkit.SceneWrap.GetAvailableSceneName. The
 * dialog ends with OK only when that call returns the name unchanged; otherwise an error box is
 * shown and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using System.Diagnostics;
using RealspaceViewResources = SuperMap.Desktop.Properties.RealspaceViewResources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景另存为的窗口
    /// </summary>
    internal class _FormSaveAsScene : SuperMap.Desktop.UI.UIForm
    {
        private IContainer components;
        private UILabel m_labelSceneName;
        private UITextBox m_textBoxSceneName;
        private UIButton m_buttonCertain;
        private UIButton m_buttonCancel;

        private Scenes m_scenes; // 场景合集
        /// <summary>
        /// Set through IsNewWindow and passed to GetAvailableSceneName on OK; the OK handler can
        /// clear it first, depending on the name's ending.
        /// </summary>
        private bool m_bNewWindow;
        /// <summary>
        /// Compared case-insensitively as a suffix of the entered name in the OK handler; starts as
        /// String.Empty in the constructor.
        /// </summary>
        private string m_strFormTitle;
        /// <summary>
        /// Created in the constructor; it shows the validation message as an icon to the left of
        /// the name box.
        /// </summary>
        private ErrorProvider m_errorProvider;

        #region 窗口设计

        /// <summary>
        /// 销毁窗口
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设置窗口
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelSceneName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSceneName = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelSceneName
            // 
            this.m_labelSceneName.AutoSize = true;
            this.m_labelSceneName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSceneName.Location = new System.Drawing.Point(12, 9);
            this.m_labelSceneName.Name = "m_labelSceneName";
            this.m_labelSceneName.Size = new System.Drawing.Size(59, 12);
            this.m_labelSceneName.TabIndex = 0;
            this.m_labelSceneName.Text = "SceneName";
            // 
            // m_textBoxSceneName
            // 
            this.m_textBoxSceneName.Location = new System.Drawing.Point(12, 24);
            this.m_textBoxSceneName.Name = "m_textBoxSceneName";
            this.m_textBoxSceneName.Size = new System.Drawing.Size(317, 21);
            this.m_textBoxSceneName.TabIndex = 1;
            this.m_textBoxSceneName.TextChanged += new System.EventHandler(this.m_textBoxSceneName_TextChanged);
            // 
            // m_buttonCertain
            // 
            this.m_buttonCertain.Location = new System.Drawing.Point(190, 51);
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
            this.m_buttonCancel.Location = new System.Drawing.Point(266, 51);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormSaveAsScene
            // 
            this.AcceptButton = this.m_buttonCertain;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(341, 82);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_textBoxSceneName);
            this.Controls.Add(this.m_labelSceneName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(347, 107);
            this.Name = "_FormSaveAsScene";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSaveAsScene";
            this.Load += new System.EventHandler(this._FormSaveAsScene_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 获取或者设置场景名
        /// </summary>
        public string SceneName
        {
            get  
            {
                return this.m_textBoxSceneName.Text;
            }
            set
            {
                try
                {
                    // Setting Text raises TextChanged, so a preset name is checked at once and the
                    // OK button's state follows it.
                    this.m_textBoxSceneName.Text = value;
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// 获取或设置场景集合
        /// </summary>
        public Scenes Scenes
        {
            get
            {
                return this.m_scenes;
            }
            set
            { 
                try
                {
                    this.m_scenes = value;
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// 是否是新建窗口
        /// </summary>
        public bool IsNewWindow
        {
            get
            {
                return m_bNewWindow;
            }
            set
            {
                this.m_bNewWindow = value;
                // A new window gets the save title, any other gets the save-as title, replacing
                // the title set by InitializeResources.
                if (this.m_bNewWindow)
                {
                    this.Text = RealspaceViewResources.String_Form_SaveScene;
                }
                else
                {
                    this.Text = RealspaceViewResources.String_Form_SaveAsScene;
                }
            }
        }

        /// <summary>
        /// 窗口的标题名称
        /// </summary>
        public string FormTitle
        {
            get
            {
                return m_strFormTitle;
            }
            set
            {
                m_strFormTitle = value; 
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormSaveAsScene()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it writes localized text into the controls
            // created there and replaces the designer's placeholder text.
            this.InitializeResources();

            // 默认不是新建
            this.m_bNewWindow = false;

            m_strFormTitle = String.Empty;

            m_errorProvider = new ErrorProvider();
        }

        /// <summary>
        /// 窗体中控件初始化为相应的资源文件
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Save-as is the default title; the IsNewWindow setter can replace it later.
                this.Text = RealspaceViewResources.String_Form_SaveAsScene;
                this.m_labelSceneName.Text = RealspaceViewResources.String_Label_InputSceneName;
                this.m_buttonCertain.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCertain_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the dialog open unless the name check below succeeds, because OK is the
                // AcceptButton but has no DialogResult of its own.
                this.DialogResult = DialogResult.None;

                // With FormTitle "Scene", the name "MyScene" ends with "scene" after lowercasing,
                // so the new-window flag is kept; for "Other" the flag is cleared before the
                // availability check.
                if (!(this.m_textBoxSceneName.Text.ToLower().EndsWith(this.m_strFormTitle.ToLower())))
                {
                    this.m_bNewWindow = false;
                }

                string strResult = CommonToolkit.SceneWrap.GetAvailableSceneName(this.m_textBoxSceneName.Text, this.m_bNewWindow);

                // A result that differs from the entered text means the name is taken, so the user
                // is told and may edit it.
                if (strResult.Equals(this.m_textBoxSceneName.Text))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    string strMessage = string.Format(RealspaceViewResources.String_SaveAsScene_ExistName, this.m_textBoxSceneName.Text); ;
                    MessageBox.Show(strMessage, CommonResources.String_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged; if the failure comes after DialogResult was set
                // to None, the dialog stays open.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also carries DialogResult.Cancel, so ShowDialog callers receive
            // Cancel.
            this.Close();
        }

        private void _FormSaveAsScene_Load(object sender, EventArgs e)
        {
            // Selecting the preset name lets the first keystroke replace it.
            this.m_textBoxSceneName.SelectAll();
        }

        private void m_textBoxSceneName_TextChanged(object sender, EventArgs e)
        {
            string name = this.m_textBoxSceneName.Text;
            // The empty check comes first, so an empty name gets the empty-name message rather
            // than the illegal-name one; both cases disable OK.
            if (name.Length == 0)
            {
                this.m_errorProvider.SetError(this.m_textBoxSceneName, RealspaceViewResources.String_FormRenameScene_EmptyName);
                this.m_errorProvider.SetIconAlignment(this.m_textBoxSceneName, ErrorIconAlignment.MiddleLeft);
                this.m_buttonCertain.Enabled = false;
            }
            else if (!_Toolkit.IsLawName(name, false))
            {
                this.m_errorProvider.SetError(this.m_textBoxSceneName, RealspaceViewResources.String_SaveMap_MessageSceneNameIsNotLaw);
                this.m_errorProvider.SetIconAlignment(this.m_textBoxSceneName, ErrorIconAlignment.MiddleLeft);
                this.m_buttonCertain.Enabled = false;
            }
            else
            {
                // Clear removes the icon from every control this provider marked, then OK is
                // enabled again.
                this.m_errorProvider.Clear();
                this.m_buttonCertain.Enabled = true;
            }
        }

    }
}
