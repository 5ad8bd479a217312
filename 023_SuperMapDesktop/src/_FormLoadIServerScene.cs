/*
 * Dialog that opens a 3D scene published on an iServer from a service URL and a scene name. The
 * constructor builds the controls, applies localized text, wires both text boxes to re-evaluate
 * the OK button, and sets that button's initial state. On OK, the pair is first tried in a
 * throwaway Scene. Only if that opens is the probe closed and the pair handed to the ribbon's
 * _CtrlActionNewScene to open, after which the dialog returns OK. Each attempt is reported to the
 * user-info tracker as a start, then as a success or a failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Controls.Events;
using SuperMap.Desktop.Controls.UI;
using SuperMap.Desktop.Enums;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI.Controls;
using FileDialogType = SuperMap.Desktop.UI.FileDialogType;
using Rectangle = System.Drawing.Rectangle;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加载iServer的三维场景窗口的FormClass
    /// </summary>
    public class _FormLoadIServerScene : UIForm
    {
        public _FormLoadIServerScene()
        {
            this.InitializeComponent();
            this.ProcessUIString();

            this.m_textBoxIServerURL.TextChanged += this.TextBox_TextChanged;
            this.m_textBoxSceneName.TextChanged += this.TextBox_TextChanged;
            this.m_buttonOk.Click += this.m_buttonOk_Click;
            this.m_buttonCancel.Click += this.m_buttonCancel_Click;

            // Called once here because both boxes start empty and no TextChanged has fired yet, so
            // OK begins disabled.
            this.SetButtonOKEnabled();
        }

        private void ProcessUIString()
        {
            this.Text = RealspaceViewResources.String_LoadIServerScene;
            this.m_labelURL.Text = RealspaceViewResources.String_iServerURL;
            this.m_labelSceneName.Text = RealspaceViewResources.String_SceneName;
            this.m_buttonOk.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

         private void SetButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when both trimmed fields are non-empty, so input of only
                // spaces counts as empty.
                this.m_buttonOk.Enabled = !String.IsNullOrEmpty(this.m_textBoxSceneName.Text.Trim()) && !String.IsNullOrEmpty(this.m_textBoxIServerURL.Text.Trim());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneNewScene);
                string url = this.m_textBoxIServerURL.Text.Trim();
                string name = this.m_textBoxSceneName.Text.Trim();
                // The probe scene only checks that the URL and name open. It is closed and
                // disposed, and _CtrlActionNewScene.Run creates the scene that is actually used.
                using (Scene scene = new Scene())
                {
                    // isOpen stays false if Open returns false or anything inside throws, so both
                    // cases reach the failure message below.
                    bool isOpen = false;
                    try
                    {
                        if (scene.Open(url, name))
                        {
                            scene.Close();
                            var ribbonItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionNewScene)];
                            (ribbonItem.CtrlAction as _CtrlActionNewScene).Run(url, name);
                            isOpen = true;
                            // DialogResult is set only after the scene has been handed on; on
                            // failure it stays unset, leaving the dialog open for another try.
                            DialogResult = DialogResult.OK;
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneNewScene);
                    }
                    // Example: if the scene name is X and Open returns false, the output shows the
                    // failure text formatted with X, and the function is recorded as failed.
                    if (!isOpen)
                    {
                        string failedFormat = RealspaceViewResources.String_iServerSceneOpenFailed;
                        Application.ActiveApplication.Output.Output(String.Format(failedFormat, name));

                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SceneNewScene);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneNewScene);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneNewScene);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Releases the designer components container, if present, before the base form disposes.
        /// </summary>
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
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelURL = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSceneName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxIServerURL = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxSceneName = new SuperMap.Desktop.UI.UITextBox();
            this.SuspendLayout();
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(169, 64);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 0;
            this.m_buttonOk.Text = "button1";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(250, 64);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 1;
            this.m_buttonCancel.Text = "button2";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelURL
            // 
            this.m_labelURL.AutoSize = true;
            this.m_labelURL.BackColor = System.Drawing.Color.Transparent;
            this.m_labelURL.Location = new System.Drawing.Point(5, 16);
            this.m_labelURL.Name = "m_labelURL";
            this.m_labelURL.Size = new System.Drawing.Size(41, 12);
            this.m_labelURL.TabIndex = 2;
            this.m_labelURL.Text = "label1";
            // 
            // m_labelSceneName
            // 
            this.m_labelSceneName.AutoSize = true;
            this.m_labelSceneName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSceneName.Location = new System.Drawing.Point(5, 43);
            this.m_labelSceneName.Name = "m_labelSceneName";
            this.m_labelSceneName.Size = new System.Drawing.Size(41, 12);
            this.m_labelSceneName.TabIndex = 3;
            this.m_labelSceneName.Text = "label2";
            // 
            // m_textBoxIServerURL
            // 
            this.m_textBoxIServerURL.Location = new System.Drawing.Point(125, 10);
            this.m_textBoxIServerURL.Name = "m_textBoxIServerURL";
            this.m_textBoxIServerURL.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxIServerURL.TabIndex = 4;
            // 
            // m_textBoxSceneName
            // 
            this.m_textBoxSceneName.Location = new System.Drawing.Point(125, 37);
            this.m_textBoxSceneName.Name = "m_textBoxSceneName";
            this.m_textBoxSceneName.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxSceneName.TabIndex = 5;
            // 
            // _FormLoadIServerScene
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(331, 97);
            this.Controls.Add(this.m_textBoxSceneName);
            this.Controls.Add(this.m_textBoxIServerURL);
            this.Controls.Add(this.m_labelSceneName);
            this.Controls.Add(this.m_labelURL);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLoadIServerScene";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormLoadIServerScene";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;

        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        private UILabel m_labelURL;
        private UILabel m_labelSceneName;
        private UITextBox m_textBoxIServerURL;
        private UITextBox m_textBoxSceneName;
    }
}
