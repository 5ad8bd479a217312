/*
 * A page of the options dialog that lets the user choose one of four help-source settings and
 * opens help or what's-new content. The constructor fills in the localized captions, checks the
 * radio button matching the shared _XMLTag.g_nHelpType value, and then subscribes to the static
 * OptionsForm.SaveOptions and OptionsForm.OptionFormClose events. Saving writes the checked
 * button's index back into that same field. Closing removes both handlers. InitOptionInfo and
 * OptionsForm_SaveOptions must keep the same 0–3 mapping between buttons and values, or a saved
 * setting would reload as a different button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class DesktopOptionHelp : UIUserControl
    {
        public DesktopOptionHelp()
        {
            InitializeComponent();
            //初始化标题
            this.ProcessUIString();

            // This runs after InitializeComponent so the four radio buttons already exist. The
            // stored help type decides which one starts checked.
            this.InitOptionInfo();
            
            this.m_buttonHelp.Image = FrameResources.Image_Help;
            this.m_buttonWhatNew.Image = FrameResources.Image_WhatNew;

            //添加确认保存的事件
            OptionsForm.SaveOptions += new EventHandler(OptionsForm_SaveOptions);

            // Both section captions get a bold 9-point font built from this control's own font
            // name, replacing the font set in the designer.
            this.m_labelCaptionHelpSetting.Font = new Font(this.Font.Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.m_uiLabelSupport.Font = new Font(this.Font.Name, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

            // SaveOptions and OptionFormClose are static events, so the event keeps this page
            // alive and keeps calling its handlers until OptionsForm_OptionFormClose removes them.
            // Without that, pages from earlier dialogs would also run on later saves.
            OptionsForm.OptionFormClose += new EventHandler(OptionsForm_OptionFormClose);
        }

        /// <summary>
        /// This detaches both static handlers, including itself. Removing with a newly created
        /// delegate works because delegate equality compares the target object and the method, not
        /// the delegate instance.
        /// </summary>
        private void OptionsForm_OptionFormClose(object sender, EventArgs e)
        {
            OptionsForm.SaveOptions -= new EventHandler(OptionsForm_SaveOptions);

            OptionsForm.OptionFormClose -= new EventHandler(OptionsForm_OptionFormClose);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        private void ProcessUIString()
        {
            this.m_uiLabelSupport.Text = FrameResources.String_Help;

            this.m_labelCaptionHelpSetting.Text = FrameResources.String_CaptionHelpSetting;

            this.m_radioButtonOnlineLocal.Text = FrameResources.String_OnlineLocal;
            this.m_radioButtonLocalOnLine.Text = FrameResources.String_LocalOnLine;
            this.m_radioButtonLocal.Text = FrameResources.String_Local;
            this.m_radioButtonOnLine.Text = FrameResources.String_OnLine;
            this.m_buttonHelp.Text = FrameResources.String_BrowseHelp;
            this.m_buttonWhatNew.Text = FrameResources.String_BrowseWhatNew;
        }

        /// <summary>
        /// All four buttons are cleared first, then one is checked: 0 checks
        /// m_radioButtonOnlineLocal, 1 m_radioButtonLocalOnLine, 2 m_radioButtonLocal and 3
        /// m_radioButtonOnLine. Any other stored value leaves none checked. An exception is written
        /// to the output window as its stack trace.
        /// </summary>
        private void InitOptionInfo()
        {
            try
            {
                this.m_radioButtonOnlineLocal.Checked = false;
                this.m_radioButtonLocalOnLine.Checked = false;
                this.m_radioButtonLocal.Checked = false;
                this.m_radioButtonOnLine.Checked = false;

                switch (_XMLTag.g_nHelpType)
                {
                    case 0:
                        this.m_radioButtonOnlineLocal.Checked = true;
                        break;
                    case 1:
                        this.m_radioButtonLocalOnLine.Checked = true;
                        break;
                    case 2:
                        this.m_radioButtonLocal.Checked = true;
                        break;
                    case 3:
                        this.m_radioButtonOnLine.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This writes the index of the first checked button, in the same order InitOptionInfo
        /// uses. If no button is checked, for example because the stored value was outside 0–3 and
        /// the user picked nothing, g_nHelpType keeps its previous value.
        /// </summary>
        private void OptionsForm_SaveOptions(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonOnlineLocal.Checked)
                {
                    _XMLTag.g_nHelpType = 0;
                }
                else if (this.m_radioButtonLocalOnLine.Checked)
                {
                    _XMLTag.g_nHelpType = 1;
                }
                else if (this.m_radioButtonLocal.Checked)
                {
                    _XMLTag.g_nHelpType = 2;
                }
                else if (this.m_radioButtonOnLine.Checked)
                {
                    _XMLTag.g_nHelpType = 3;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DesktopOptionHelp_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// HelpManager.Show is called with no argument here. The what's-new button passes a file
        /// path resource instead.
        /// </summary>
        private void m_buttonHelp_Click(object sender, EventArgs e)
        {
            Application.ActiveApplication.HelpManager.Show();
        }

        private void m_buttonWhatNew_Click(object sender, EventArgs e)
        {
            Application.ActiveApplication.HelpManager.Show(FrameResources.String_FilePath_WhatNew);
        }

    }
}
