/*
 * A settings page of the options form for application and environment options. The constructor
 * builds the controls, swaps their placeholder texts for resource strings, loads current values
 * from GlobalParameters and SuperMap.Data.Environment, and subscribes to OptionsForm's SaveOptions
 * and OptionFormClose events. When SaveOptions fires, the control writes the edited values back to
 * those two stores, to the main form title and to the CacheFileLocation elements of SuperMap.xml.
 * OptionFormClose removes both subscriptions. Two checkbox handlers keep their dependent inputs
 * enabled or disabled. Caught exceptions write their stack trace to the application output.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using System.Xml;

namespace SuperMap.Desktop
{
    public class DesktopOptionEnvironment : UIUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox2;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionRunSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCheckWorkspaceVision;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionBaseSetting;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SuperMap.Desktop.UI.UILabel m_labelDesktopName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDesktopName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLog;
        private SuperMap.Desktop.UI.UIButton m_buttonLogFilePath;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLogFilePath;
        private SuperMap.Desktop.UI.UILabel m_labelFileCacheFolder;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFileCacheFolder;
        private SuperMap.Desktop.UI.UIButton m_buttonFileCacheFolder;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxOutputInfo;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxOutputException;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBox;
        private SuperMap.Desktop.UI.UILabel m_labelPrecision;
        /// <summary>
        /// Limits the decimal places to 0..15: the designer sets Maximum to 15, and Minimum keeps
        /// the NumericUpDown default of 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownLimitDecimalDigits;
        /// <summary>
        /// Accepts 0..16 through the designer Maximum and the default Minimum. It is enabled only
        /// while m_checkBoxSceneAntialias is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownSceneAntialiasValue;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSceneAntialias;
        /// <summary>
        /// The designer limits the thread count to 1..16, with a starting value of 2 before
        /// InitOptionInfo loads the real one.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericOMPNumThreads;
        private SuperMap.Desktop.UI.UILabel m_LabelOMPThreadsNum;
        private SuperMap.Desktop.UI.UILabel m_labelAnalystMemorySize;
        /// <summary>
        /// Item order matters: index 0 stands for AnalystMemorySize 0 and index 1 for -1, both when
        /// loading and when saving.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAnalystMemorySize;

        public DesktopOptionEnvironment()
        {
            // InitializeComponent must run first because every later call uses the controls it
            // creates.
            InitializeComponent();
            // The log path inputs start disabled. InitOptionInfo re-enables them only if setting
            // m_checkBoxLog.Checked to true raises CheckedChanged, so they stay disabled when
            // logging is off.
            m_textBoxLogFilePath.Enabled = false;
            m_buttonLogFilePath.Enabled = false;

            ProcessUIString();
            InitOptionInfo();
            // Both handlers stay attached until OptionFormClose runs. Without that removal, a
            // later save would still reach this control.
            OptionsForm.SaveOptions += new EventHandler(OptionsForm_SaveOptions);
            OptionsForm.OptionFormClose += new EventHandler(OptionsForm_OptionFormClose);
        }

        /// <summary>
        /// 设置窗口关闭的时候，取消保存事件和关闭事件的订阅。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionsForm_OptionFormClose(object sender, EventArgs e)
        {
            // Unsubscribing with a new delegate works because delegates compare equal when they
            // share the same target and method.
            OptionsForm.SaveOptions -= new EventHandler(OptionsForm_SaveOptions);
            OptionsForm.OptionFormClose -= new EventHandler(OptionsForm_OptionFormClose);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Rebuilds both section captions in a bold copy of the control's current font on every
            // paint, so they follow any change to the font.
            m_labelCaptionRunSetting.Font = new Font(this.Font, FontStyle.Bold);
            m_labelCaptionBaseSetting.Font = new Font(this.Font, FontStyle.Bold);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Text box height depends on the font in use after scaling. Copying it here keeps each
            // "..." button level with the field it browses for.
            m_buttonFileCacheFolder.Height = m_textBoxFileCacheFolder.Height;
            m_buttonLogFilePath.Height = m_textBoxLogFilePath.Height;
        }

        /// <summary>
        /// Overwrites the designer's placeholder texts with localized resource strings, so it must
        /// run after InitializeComponent.
        /// </summary>
        private void ProcessUIString()
        {
            m_labelCaptionBaseSetting.Text = FrameResources.String_CaptionBaseSetting;
            m_labelCaptionRunSetting.Text = FrameResources.String_CaptionRunSetting;

            m_labelDesktopName.Text = FrameResources.String_DesktopName;

            m_checkBoxCheckWorkspaceVision.Text = FrameResources.String_CheckWorkspaceVision;
            m_checkBoxLog.Text = FrameResources.String_SaveLog;
            
            m_labelFileCacheFolder.Text = FrameResources.String_FileCacheFolder;

            m_groupBox.Text = FrameResources.String_OutputLevel;
            m_checkBoxOutputInfo.Text = FrameResources.String_OutputLevelInfo;
            m_checkBoxOutputException.Text = FrameResources.String_OutputLevelDebug;
            m_labelPrecision.Text = FrameResources.String_DecimalPlaces;

            m_LabelOMPThreadsNum.Text = FrameResources.String_OMPThreadsNum;
            m_labelAnalystMemorySize.Text = FrameResources.String_AnalystMemorySize;

            m_checkBoxSceneAntialias.Text = FrameResources.String_UseSceneAntialias;
        }

        /// <summary>
        /// 初始化设置配置界面信息
        /// </summary>
        private void InitOptionInfo()
        {
            // One try covers all fields. An exception, such as a NumericUpDown throwing on a
            // stored value outside its Minimum..Maximum, leaves the remaining controls at their
            // designer values.
            try
            {
                m_textBoxDesktopName.Text = GlobalParameters.DesktopTitle;
                m_checkBoxCheckWorkspaceVision.Checked = GlobalParameters.AutoCheckWorkspaceVersion;

                m_checkBoxLog.Checked = GlobalParameters.OutputToLog;
                m_textBoxLogFilePath.Text = GlobalParameters.LogFolder;
                m_textBoxFileCacheFolder.Text = SuperMap.Data.Environment.FileCacheFolder;

                // Tests each flag separately. For example, Info|Debug checks both boxes and None
                // checks neither. GetOutputInfoType rebuilds the same flags when saving.
                m_checkBoxOutputInfo.Checked = ((GlobalParameters.OutputInfoType & InfoType.Info) == InfoType.Info);
                m_checkBoxOutputException.Checked = ((GlobalParameters.OutputInfoType & InfoType.Debug) == InfoType.Debug);
                // A stored value above 15 makes this assignment throw, which the catch below
                // reports.
                m_numericUpDownLimitDecimalDigits.Value = GlobalParameters.DecimalPlaces;
                m_numericOMPNumThreads.Value = SuperMap.Data.Environment.OMPNumThreads;

                this.m_comboBoxAnalystMemorySize.Items.Add(FrameResources.String_AnalystMemorySize_Normal);
                this.m_comboBoxAnalystMemorySize.Items.Add(FrameResources.String_AnalystMemorySize_Large);
                // If AnalystMemorySize is neither 0 nor -1, nothing is selected. SelectedIndex
                // then stays -1, and saving leaves the environment value untouched.
                if (SuperMap.Data.Environment.AnalystMemorySize == 0)
                {
                    this.m_comboBoxAnalystMemorySize.SelectedIndex = 0;
                }
                else if (SuperMap.Data.Environment.AnalystMemorySize == -1)
                {
                    this.m_comboBoxAnalystMemorySize.SelectedIndex = 1;
                }
               
                m_checkBoxSceneAntialias.Checked = GlobalParameters.UseSceneAntialias;
                m_numericUpDownSceneAntialiasValue.Enabled = GlobalParameters.UseSceneAntialias;
                m_numericUpDownSceneAntialiasValue.Value = GlobalParameters.SceneAntialias;
                //初始化
                if (SuperMap.Data.Environment.IsSceneAntialias != m_numericUpDownSceneAntialiasValue.Enabled)
                {
                    SuperMap.Data.Environment.IsSceneAntialias = m_numericUpDownSceneAntialiasValue.Enabled;
                }

                if (SuperMap.Data.Environment.SceneAntialiasValue != Convert.ToInt32(m_numericUpDownSceneAntialiasValue.Value))
                    SuperMap.Data.Environment.SceneAntialiasValue = Convert.ToInt32(m_numericUpDownSceneAntialiasValue.Value);
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Combines the two checkboxes into InfoType flags, starting from None. For example, only
        /// Debug checked gives Debug, and both checked give Debug|Info.
        /// </summary>
        private InfoType GetOutputInfoType()
        {
            InfoType outputInfoType = InfoType.None;
            if (m_checkBoxOutputException.Checked)
            {
                outputInfoType |= InfoType.Debug;
            }
            if (m_checkBoxOutputInfo.Checked)
            {
                outputInfoType |= InfoType.Info;
            }
            return outputInfoType;
        }
        /// <summary>
        /// 配置保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionsForm_SaveOptions(object sender, EventArgs e)
        {
            // Steps run in order under one try. If one step fails, such as loading a missing
            // SuperMap.xml, the steps before it stay applied and the ones after it are skipped.
            try
            {
                GlobalParameters.AutoCheckWorkspaceVersion = m_checkBoxCheckWorkspaceVision.Checked;
                GlobalParameters.OutputToLog = m_checkBoxLog.Checked;
                GlobalParameters.LogFolder = this.m_textBoxLogFilePath.Text;
                GlobalParameters.DesktopTitle = m_textBoxDesktopName.Text;
                GlobalParameters.OutputInfoType = GetOutputInfoType();
                // The main window title is rewritten only when it differs from the saved desktop
                // name.
                if (!(Application.ActiveApplication.MainForm as Form).Text.Equals(GlobalParameters.DesktopTitle))
                {
                    (Application.ActiveApplication.MainForm as Form).Text = GlobalParameters.DesktopTitle;
                }
                SuperMap.Data.Environment.FileCacheFolder = m_textBoxFileCacheFolder.Text;

                //修改SuperMap.xml中的生成的缓存文件存放路径
                string barseDir = AppDomain.CurrentDomain.BaseDirectory;
                // Builds the file path by plain concatenation onto the application base directory.
                string xmlFilepath = barseDir + "SuperMap.xml";
                XmlDocument xmldoc = new XmlDocument();
                // A null XmlResolver stops the loader from resolving external resources such as
                // DTDs that the file refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlFilepath);
                // Every CacheFileLocation element anywhere in the file gets the new folder. The
                // file is saved after each one, and if there are no such elements it is not
                // rewritten at all.
                XmlNodeList xmlNodeList = xmldoc.GetElementsByTagName("CacheFileLocation");
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    xmlNodeList[i].InnerText = m_textBoxFileCacheFolder.Text;
                    xmldoc.Save(xmlFilepath);
                }

                // Convert.ToInt32 rounds the decimal. Values 0..15 are stored, and any other value
                // only posts the input-limit message and keeps the old setting.
                int decimalPlace = Convert.ToInt32(m_numericUpDownLimitDecimalDigits.Value);
                if (decimalPlace <= 15 && decimalPlace >= 0)
                {
                    GlobalParameters.DecimalPlaces = decimalPlace;
                }
                else
                {
                    Application.ActiveApplication.Output.Output(FrameResources.String_InputValueLimit, InfoType.Message);
                }

                if (SuperMap.Data.Environment.OMPNumThreads != Convert.ToInt32(m_numericOMPNumThreads.Value))
                    SuperMap.Data.Environment.OMPNumThreads = Convert.ToInt32(m_numericOMPNumThreads.Value);

                // With no item selected (index -1), neither branch runs and the environment keeps
                // its value.
                if(this.m_comboBoxAnalystMemorySize.SelectedIndex == 0)
                {
                    SuperMap.Data.Environment.AnalystMemorySize = 0L;
                }
                else if(this.m_comboBoxAnalystMemorySize.SelectedIndex == 1)
                {
                    SuperMap.Data.Environment.AnalystMemorySize = -1L;
                }
                
                // Because load synced the environment to GlobalParameters, a difference here means
                // the user toggled the box. For example, stored true and unchecked gives false,
                // which is written to both stores.
                if (SuperMap.Data.Environment.IsSceneAntialias != m_checkBoxSceneAntialias.Checked)
                {
                    SuperMap.Data.Environment.IsSceneAntialias = m_checkBoxSceneAntialias.Checked;
                    GlobalParameters.UseSceneAntialias = SuperMap.Data.Environment.IsSceneAntialias;
                }

                // Same pattern as the flag above. The new value reaches GlobalParameters only when
                // it differs from the environment.
                if (SuperMap.Data.Environment.SceneAntialiasValue != Convert.ToInt32(m_numericUpDownSceneAntialiasValue.Value))
                {
                    SuperMap.Data.Environment.SceneAntialiasValue = Convert.ToInt32(m_numericUpDownSceneAntialiasValue.Value);
                    GlobalParameters.SceneAntialias = SuperMap.Data.Environment.SceneAntialiasValue;
                }
            }
            catch (System.Exception ex)
            {
                // On any failure, the user sees the generic input-limit message as well as the
                // stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                Application.ActiveApplication.Output.Output(FrameResources.String_InputValueLimit, InfoType.Message);
            }
        }

        private void m_buttonFileCacheFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialogCache = new FolderBrowserDialog();
                // The dialog opens at the current folder. Cancelling leaves the text box as it
                // was.
                folderBrowserDialogCache.SelectedPath = m_textBoxFileCacheFolder.Text;
                folderBrowserDialogCache.Description = FrameResources.String_CacheDirectory;
                if (folderBrowserDialogCache.ShowDialog() == DialogResult.OK)
                {
                    m_textBoxFileCacheFolder.Text = folderBrowserDialogCache.SelectedPath;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonLogFilePath_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialogLog = new FolderBrowserDialog();
                // Same pattern as the cache folder browser. The chosen path is stored only when
                // SaveOptions runs.
                folderBrowserDialogLog.SelectedPath = m_textBoxLogFilePath.Text;
                folderBrowserDialogLog.Description = FrameResources.String_LogDirectory;
                if (folderBrowserDialogLog.ShowDialog() == DialogResult.OK)
                {
                    m_textBoxLogFilePath.Text = folderBrowserDialogLog.SelectedPath;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxLog_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only toggles whether the path can be edited. SaveOptions still stores the path
                // text whether logging is on or off.
                this.m_textBoxLogFilePath.Enabled = m_checkBoxLog.Checked;
                this.m_buttonLogFilePath.Enabled = m_checkBoxLog.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxSceneAntialias_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Toggles only the enabled state. SaveOptions still saves the numeric value even
                // when the box is unchecked.
                m_numericUpDownSceneAntialiasValue.Enabled = m_checkBoxSceneAntialias.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. BeginInit/EndInit and SuspendLayout/ResumeLayout hold back
        /// initialization and layout until all properties are set. Texts set here are placeholders
        /// that ProcessUIString replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_labelCaptionRunSetting = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxCheckWorkspaceVision = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelCaptionBaseSetting = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.m_labelDesktopName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDesktopName = new SuperMap.Desktop.UI.UITextBox();
            this.m_checkBoxLog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonLogFilePath = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxLogFilePath = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelFileCacheFolder = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxFileCacheFolder = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonFileCacheFolder = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxOutputInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxOutputException = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPrecision = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownLimitDecimalDigits = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownSceneAntialiasValue = new System.Windows.Forms.NumericUpDown();
            this.m_checkBoxSceneAntialias = new SuperMap.Desktop.UI.UICheckBox();
            this.m_numericOMPNumThreads = new System.Windows.Forms.NumericUpDown();
            this.m_LabelOMPThreadsNum = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAnalystMemorySize = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxAnalystMemorySize = new SuperMap.Desktop.UI.UIComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.m_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLimitDecimalDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSceneAntialiasValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericOMPNumThreads)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox2.Location = new System.Drawing.Point(20, 173);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(437, 1);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // m_labelCaptionRunSetting
            // 
            this.m_labelCaptionRunSetting.AutoSize = true;
            this.m_labelCaptionRunSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionRunSetting.Location = new System.Drawing.Point(18, 159);
            this.m_labelCaptionRunSetting.Name = "m_labelCaptionRunSetting";
            this.m_labelCaptionRunSetting.Size = new System.Drawing.Size(107, 12);
            this.m_labelCaptionRunSetting.TabIndex = 9;
            this.m_labelCaptionRunSetting.Text = "CaptionRunSetting";
            // 
            // m_checkBoxCheckWorkspaceVision
            // 
            this.m_checkBoxCheckWorkspaceVision.AutoSize = true;
            this.m_checkBoxCheckWorkspaceVision.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCheckWorkspaceVision.Location = new System.Drawing.Point(25, 231);
            this.m_checkBoxCheckWorkspaceVision.Name = "m_checkBoxCheckWorkspaceVision";
            this.m_checkBoxCheckWorkspaceVision.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxCheckWorkspaceVision.TabIndex = 16;
            this.m_checkBoxCheckWorkspaceVision.Text = "CheckWorkspaceVision";
            this.m_checkBoxCheckWorkspaceVision.UseVisualStyleBackColor = true;
            // 
            // m_labelCaptionBaseSetting
            // 
            this.m_labelCaptionBaseSetting.AutoSize = true;
            this.m_labelCaptionBaseSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionBaseSetting.Location = new System.Drawing.Point(18, 4);
            this.m_labelCaptionBaseSetting.Name = "m_labelCaptionBaseSetting";
            this.m_labelCaptionBaseSetting.Size = new System.Drawing.Size(113, 12);
            this.m_labelCaptionBaseSetting.TabIndex = 0;
            this.m_labelCaptionBaseSetting.Text = "CaptionBaseSetting";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox3.Location = new System.Drawing.Point(20, 18);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(437, 1);
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            // 
            // m_labelDesktopName
            // 
            this.m_labelDesktopName.AutoSize = true;
            this.m_labelDesktopName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesktopName.Location = new System.Drawing.Point(23, 27);
            this.m_labelDesktopName.Name = "m_labelDesktopName";
            this.m_labelDesktopName.Size = new System.Drawing.Size(71, 12);
            this.m_labelDesktopName.TabIndex = 1;
            this.m_labelDesktopName.Text = "DesktopName";
            // 
            // m_textBoxDesktopName
            // 
            this.m_textBoxDesktopName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDesktopName.Location = new System.Drawing.Point(153, 24);
            this.m_textBoxDesktopName.Name = "m_textBoxDesktopName";
            this.m_textBoxDesktopName.Size = new System.Drawing.Size(300, 21);
            this.m_textBoxDesktopName.TabIndex = 2;
            // 
            // m_checkBoxLog
            // 
            this.m_checkBoxLog.AutoSize = true;
            this.m_checkBoxLog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLog.Location = new System.Drawing.Point(25, 207);
            this.m_checkBoxLog.Name = "m_checkBoxLog";
            this.m_checkBoxLog.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxLog.TabIndex = 13;
            this.m_checkBoxLog.Text = "SaveLog";
            this.m_checkBoxLog.UseVisualStyleBackColor = true;
            this.m_checkBoxLog.CheckedChanged += new System.EventHandler(this.m_checkBoxLog_CheckedChanged);
            // 
            // m_buttonLogFilePath
            // 
            this.m_buttonLogFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLogFilePath.Location = new System.Drawing.Point(425, 205);
            this.m_buttonLogFilePath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonLogFilePath.Name = "m_buttonLogFilePath";
            this.m_buttonLogFilePath.Size = new System.Drawing.Size(32, 21);
            this.m_buttonLogFilePath.TabIndex = 15;
            this.m_buttonLogFilePath.Text = "...";
            this.m_buttonLogFilePath.UseVisualStyleBackColor = true;
            this.m_buttonLogFilePath.Click += new System.EventHandler(this.m_buttonLogFilePath_Click);
            // 
            // m_textBoxLogFilePath
            // 
            this.m_textBoxLogFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLogFilePath.Location = new System.Drawing.Point(153, 205);
            this.m_textBoxLogFilePath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_textBoxLogFilePath.Name = "m_textBoxLogFilePath";
            this.m_textBoxLogFilePath.Size = new System.Drawing.Size(270, 21);
            this.m_textBoxLogFilePath.TabIndex = 14;
            // 
            // m_labelFileCacheFolder
            // 
            this.m_labelFileCacheFolder.AutoSize = true;
            this.m_labelFileCacheFolder.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFileCacheFolder.Location = new System.Drawing.Point(23, 183);
            this.m_labelFileCacheFolder.Name = "m_labelFileCacheFolder";
            this.m_labelFileCacheFolder.Size = new System.Drawing.Size(95, 12);
            this.m_labelFileCacheFolder.TabIndex = 10;
            this.m_labelFileCacheFolder.Text = "FileCacheFolder";
            // 
            // m_textBoxFileCacheFolder
            // 
            this.m_textBoxFileCacheFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFileCacheFolder.Location = new System.Drawing.Point(153, 180);
            this.m_textBoxFileCacheFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_textBoxFileCacheFolder.Name = "m_textBoxFileCacheFolder";
            this.m_textBoxFileCacheFolder.Size = new System.Drawing.Size(270, 21);
            this.m_textBoxFileCacheFolder.TabIndex = 11;
            // 
            // m_buttonFileCacheFolder
            // 
            this.m_buttonFileCacheFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFileCacheFolder.Location = new System.Drawing.Point(425, 180);
            this.m_buttonFileCacheFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonFileCacheFolder.Name = "m_buttonFileCacheFolder";
            this.m_buttonFileCacheFolder.Size = new System.Drawing.Size(32, 21);
            this.m_buttonFileCacheFolder.TabIndex = 12;
            this.m_buttonFileCacheFolder.Text = "...";
            this.m_buttonFileCacheFolder.UseVisualStyleBackColor = true;
            this.m_buttonFileCacheFolder.Click += new System.EventHandler(this.m_buttonFileCacheFolder_Click);
            // 
            // m_checkBoxOutputInfo
            // 
            this.m_checkBoxOutputInfo.AutoSize = true;
            this.m_checkBoxOutputInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOutputInfo.Location = new System.Drawing.Point(21, 19);
            this.m_checkBoxOutputInfo.Name = "m_checkBoxOutputInfo";
            this.m_checkBoxOutputInfo.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxOutputInfo.TabIndex = 0;
            this.m_checkBoxOutputInfo.Text = "Info";
            this.m_checkBoxOutputInfo.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxOutputException
            // 
            this.m_checkBoxOutputException.AutoSize = true;
            this.m_checkBoxOutputException.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOutputException.Location = new System.Drawing.Point(204, 19);
            this.m_checkBoxOutputException.Name = "m_checkBoxOutputException";
            this.m_checkBoxOutputException.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxOutputException.TabIndex = 1;
            this.m_checkBoxOutputException.Text = "Debug";
            this.m_checkBoxOutputException.UseVisualStyleBackColor = true;
            // 
            // m_groupBox
            // 
            this.m_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBox.Controls.Add(this.m_checkBoxOutputException);
            this.m_groupBox.Controls.Add(this.m_checkBoxOutputInfo);
            this.m_groupBox.Location = new System.Drawing.Point(25, 253);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(432, 43);
            this.m_groupBox.TabIndex = 17;
            this.m_groupBox.TabStop = false;
            this.m_groupBox.Text = "groupBox1";
            // 
            // m_labelPrecision
            // 
            this.m_labelPrecision.AutoSize = true;
            this.m_labelPrecision.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrecision.Location = new System.Drawing.Point(23, 54);
            this.m_labelPrecision.Name = "m_labelPrecision";
            this.m_labelPrecision.Size = new System.Drawing.Size(101, 12);
            this.m_labelPrecision.TabIndex = 3;
            this.m_labelPrecision.Text = "VisiblePrecision";
            // 
            // m_numericUpDownLimitDecimalDigits
            // 
            this.m_numericUpDownLimitDecimalDigits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownLimitDecimalDigits.Location = new System.Drawing.Point(153, 50);
            this.m_numericUpDownLimitDecimalDigits.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.m_numericUpDownLimitDecimalDigits.Name = "m_numericUpDownLimitDecimalDigits";
            this.m_numericUpDownLimitDecimalDigits.Size = new System.Drawing.Size(300, 21);
            this.m_numericUpDownLimitDecimalDigits.TabIndex = 4;
            this.m_numericUpDownLimitDecimalDigits.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // m_numericUpDownSceneAntialiasValue
            // 
            this.m_numericUpDownSceneAntialiasValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownSceneAntialiasValue.Location = new System.Drawing.Point(153, 130);
            this.m_numericUpDownSceneAntialiasValue.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.m_numericUpDownSceneAntialiasValue.Name = "m_numericUpDownSceneAntialiasValue";
            this.m_numericUpDownSceneAntialiasValue.Size = new System.Drawing.Size(300, 21);
            this.m_numericUpDownSceneAntialiasValue.TabIndex = 8;
            // 
            // m_checkBoxSceneAntialias
            // 
            this.m_checkBoxSceneAntialias.AutoSize = true;
            this.m_checkBoxSceneAntialias.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSceneAntialias.Location = new System.Drawing.Point(25, 131);
            this.m_checkBoxSceneAntialias.Name = "m_checkBoxSceneAntialias";
            this.m_checkBoxSceneAntialias.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxSceneAntialias.TabIndex = 7;
            this.m_checkBoxSceneAntialias.Text = "SetSceneAntialas";
            this.m_checkBoxSceneAntialias.UseVisualStyleBackColor = true;
            this.m_checkBoxSceneAntialias.CheckedChanged += new System.EventHandler(this.m_checkBoxSceneAntialias_CheckedChanged);
            // 
            // m_numericOMPNumThreads
            // 
            this.m_numericOMPNumThreads.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericOMPNumThreads.Location = new System.Drawing.Point(153, 77);
            this.m_numericOMPNumThreads.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.m_numericOMPNumThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericOMPNumThreads.Name = "m_numericOMPNumThreads";
            this.m_numericOMPNumThreads.Size = new System.Drawing.Size(300, 21);
            this.m_numericOMPNumThreads.TabIndex = 6;
            this.m_numericOMPNumThreads.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // m_LabelOMPThreadsNum
            // 
            this.m_LabelOMPThreadsNum.AutoSize = true;
            this.m_LabelOMPThreadsNum.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelOMPThreadsNum.Location = new System.Drawing.Point(23, 81);
            this.m_LabelOMPThreadsNum.Name = "m_LabelOMPThreadsNum";
            this.m_LabelOMPThreadsNum.Size = new System.Drawing.Size(83, 12);
            this.m_LabelOMPThreadsNum.TabIndex = 5;
            this.m_LabelOMPThreadsNum.Text = "OMPNumThreads";
            // 
            // m_labelAnalystMemorySize
            // 
            this.m_labelAnalystMemorySize.AutoSize = true;
            this.m_labelAnalystMemorySize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAnalystMemorySize.Location = new System.Drawing.Point(23, 107);
            this.m_labelAnalystMemorySize.Name = "m_labelAnalystMemorySize";
            this.m_labelAnalystMemorySize.Size = new System.Drawing.Size(107, 12);
            this.m_labelAnalystMemorySize.TabIndex = 5;
            this.m_labelAnalystMemorySize.Text = "AnalystMemorySize";
            // 
            // m_comboBoxAnalystMemorySize
            // 
            this.m_comboBoxAnalystMemorySize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAnalystMemorySize.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAnalystMemorySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAnalystMemorySize.FormattingEnabled = true;
            this.m_comboBoxAnalystMemorySize.Location = new System.Drawing.Point(153, 104);
            this.m_comboBoxAnalystMemorySize.Name = "m_comboBoxAnalystMemorySize";
            this.m_comboBoxAnalystMemorySize.Size = new System.Drawing.Size(300, 20);
            this.m_comboBoxAnalystMemorySize.TabIndex = 18;
            // 
            // DesktopOptionEnvironment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_comboBoxAnalystMemorySize);
            this.Controls.Add(this.m_numericOMPNumThreads);
            this.Controls.Add(this.m_labelAnalystMemorySize);
            this.Controls.Add(this.m_LabelOMPThreadsNum);
            this.Controls.Add(this.m_checkBoxSceneAntialias);
            this.Controls.Add(this.m_numericUpDownSceneAntialiasValue);
            this.Controls.Add(this.m_numericUpDownLimitDecimalDigits);
            this.Controls.Add(this.m_labelPrecision);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_buttonFileCacheFolder);
            this.Controls.Add(this.m_buttonLogFilePath);
            this.Controls.Add(this.m_textBoxFileCacheFolder);
            this.Controls.Add(this.m_textBoxLogFilePath);
            this.Controls.Add(this.m_textBoxDesktopName);
            this.Controls.Add(this.m_labelFileCacheFolder);
            this.Controls.Add(this.m_labelDesktopName);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.m_labelCaptionRunSetting);
            this.Controls.Add(this.m_checkBoxLog);
            this.Controls.Add(this.m_checkBoxCheckWorkspaceVision);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.m_labelCaptionBaseSetting);
            this.Name = "DesktopOptionEnvironment";
            this.Size = new System.Drawing.Size(471, 305);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLimitDecimalDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSceneAntialiasValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericOMPNumThreads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
