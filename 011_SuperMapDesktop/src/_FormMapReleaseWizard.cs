/*
 * Runs a five-page wizard that collects map-release settings into one shared iMapReleaseData and
 * then performs the release behind a progress dialog. Next and Previous walk a fixed chain of step
 * controls through SetCurrentStep, which saves the outgoing page, refuses to leave it when Save
 * returns false, then docks and loads the incoming one. The file-acknowledgement page is skipped
 * in both directions when UseLocalData is set. On the last page Next runs DoWork through the
 * progress form; progress events feed that form and turn a user cancel into m_isCancel, which
 * makes the run report failure so the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using Ionic.Zip;


namespace SuperMap.Desktop
{
    internal class _FormMapReleaseWizard : UIForm
    {
        /// <summary>
        /// The single data object every step works against and DoWork releases; it lives as long as
        /// the form.
        /// </summary>
        private iMapReleaseData m_mapReleaseData;
        /// <summary>
        /// Null only until the constructor's first SetCurrentStep; navigation compares it by
        /// reference against the five step fields.
        /// </summary>
        private _ControlStep m_currentStep;

        private _ControlStepDisclainmer m_disclainmer;
        private _ControlStepSelectData m_selectData;
        private _ControlStepSelectMap m_selectMap;
        private _ControlStepFiles m_acknowledgeFiles;
        private _ControlStepDepiction m_depiction;
        /// <summary>
        /// Created anew each time Next is pressed on the last page; the progress handler reads it
        /// to report progress and to detect a user cancel.
        /// </summary>
        private FormProgressTotalAsyn<bool> m_formProgress;
        /// <summary>
        /// Set by the progress handler on cancel and reset in DoWork's finally block, so each run
        /// starts uncancelled.
        /// </summary>
        private bool m_isCancel;

        private IContainer components;
        private Panel panel1;
        private UIButton m_buttonCancel;
        private UIButton m_buttonNext;
        private UIButton m_buttonPre;
        private UILabel uiLabel1;
        private UIPanel m_panelHeader;


        public iMapReleaseData MapReleaseData
        {
            get {return m_mapReleaseData; }
        }

        /// <summary>
        /// 地图独立发布向导窗体
        /// </summary>
        public _FormMapReleaseWizard()
        {
            InitializeComponent();
            InitializeResources();

            // All five pages are built once and reused, so a page keeps its control state when the
            // user moves back and forth.
            m_mapReleaseData = new iMapReleaseData();
            m_disclainmer = new _ControlStepDisclainmer(this);
            m_selectData = new _ControlStepSelectData(this);
            m_selectMap = new _ControlStepSelectMap(this);
            m_acknowledgeFiles = new _ControlStepFiles(this);
            m_depiction = new _ControlStepDepiction(this);
            // m_currentStep is still null here, so the disclaimer page is shown without any Save
            // check.
            SetCurrentStep(m_disclainmer);
        }

        /// <summary>
        /// 初始化窗口资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts and header font with resource values;
            // InitializeComponent only supplies defaults.
            this.Text = NetServicesResources.String_iMapRelease_FormRelease;
            uiLabel1.Text = NetServicesResources.String_iMapRelease_StepWelcome;
            uiLabel1.Font = new Font(NetServicesResources.String_iMapRelease_StepWelcomeFontName, 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            m_panelHeader.BackgroundImage = NetServicesResources.Image_iDesktopReleaseHeader;
            m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            m_buttonNext.Text = NetServicesResources.String_iMapRelease_NextStep;
            m_buttonPre.Text = NetServicesResources.String_iMapRelease_PreStep;
        }

        /// <summary>
        /// “下一步”按钮事件
        /// </summary>
        private void m_buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Forward order: disclaimer, data, map, then files unless UseLocalData is set,
                // then the description page, whose Next starts the release.
                if (m_currentStep == m_disclainmer)
                {
                    SetCurrentStep(m_selectData);
                }
                else if (m_currentStep == m_selectData)
                {
                    SetCurrentStep(m_selectMap);
                }
                else if (m_currentStep == m_selectMap)
                {
                    if (MapReleaseData.UseLocalData)
                    {
                        SetCurrentStep(m_depiction);
                        // Only the Next caption changes; the empty strings leave the other two
                        // buttons' texts as they are.
                        InvokeSetButtonsText(string.Empty, NetServicesResources.String_iMapRelease_Start, string.Empty);
                    }
                    else
                    {
                        SetCurrentStep(m_acknowledgeFiles);
                    }
                }
                else if (m_currentStep == m_acknowledgeFiles)
                {
                    SetCurrentStep(m_depiction);
                    InvokeSetButtonsText(string.Empty, NetServicesResources.String_iMapRelease_Start, string.Empty);
                }
                else if (m_currentStep == m_depiction)
                {
                    // Called directly because leaving the last page does not go through
                    // SetCurrentStep, which normally does the saving.
                    m_currentStep.Save();

                    m_formProgress = UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, true);
                    // DoWork returns true only when the release finished without a cancel; on true
                    // the wizard closes, otherwise it stays on this page.
                    bool isSuccessful = m_formProgress.DoWork(DoWork);
                    if (isSuccessful)
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the output window as a stack trace only, and the
                // wizard stays on the current page.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// 开始业务处理的工作线程
        /// </summary>
        private bool DoWork()
        {
            // Stays false when MapRelease or ClearCache throws, so the caller keeps the wizard
            // open.
            bool isSuccessful = false;
            try
            {
                // Removing before adding keeps a repeated run from attaching the handler twice.
                MapReleaseData.MapReleaseProgressChanged -= new MapReleaseProgressChangedEventHandler(MapReleaseData_MapReleaseProgressChanged);
                MapReleaseData.MapReleaseProgressChanged += new MapReleaseProgressChangedEventHandler(MapReleaseData_MapReleaseProgressChanged);

                MapReleaseData.MapRelease();
                MapReleaseData.ClearCache();

                // 取消的状态应该为直接关闭窗体，不需要弹出提示发布成功的信息
                isSuccessful = (!m_isCancel);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Reset here so a cancel in this run cannot make the next run report failure; the
                // handler is detached so no subscription remains between runs.
                m_isCancel = false;

                MapReleaseData.MapReleaseProgressChanged -= new MapReleaseProgressChangedEventHandler(MapReleaseData_MapReleaseProgressChanged);
            }

            return isSuccessful;
        }

        /// <summary>
        /// 业务处理进度条，接收进度信息
        /// </summary>
        private void MapReleaseData_MapReleaseProgressChanged(object sender, MapReleaseProgressChangedEventArgs args)
        {
            try
            {
                if (m_formProgress != null)
                {
                    m_formProgress.UpdateProgress(this.Text, args.CurrentMessage, args.CurrentPercent, args.TotalMessage, args.TotalPercent, TimeSpan.Zero);
                }

                // A missing dialog is treated like a user cancel: Cancel is set on the event args,
                // and m_isCancel makes DoWork return false.
                if (m_formProgress == null || m_formProgress.IsCancel)
                {
                    args.Cancel = true;
                    m_isCancel = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so a failing update does not
                // propagate into the code that raised the event.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        
        /// <summary>
        /// 业务处理
        /// </summary>
        private void Execute()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                InvokeSetButtonsEnabled(false, false, true);

                MapReleaseData.MapRelease();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The finally block restores the cursor and buttons and closes the form whether or
                // not the release threw.
                Cursor = Cursors.Default;
                InvokeSetButtonsEnabled(true, true, true);
                this.Close();
            }
        }


        /// <summary>
        /// 设置当前步骤的控件
        /// </summary>
        /// <param name="currentStep">当前步骤控件</param>
        private void SetCurrentStep(_ControlStep currentStep)
        {
            // Leaving a page requires its Save to succeed; on false a message is shown and the
            // current page stays, so callers cannot assume the switch happened.
            if (m_currentStep != null)
            {
                if(!m_currentStep.Save())
                {
                    MessageBox.Show(NetServicesResources.String_iMapRelease_UnKownError, UI.CommonToolkit.GetMessageBoxTitle());
                    return;
                }
            }

            m_currentStep = currentStep;

            // Clear only detaches the old page; it is not disposed and stays in its field for
            // reuse.
            panel1.Controls.Clear();

            uiLabel1.Text = m_currentStep.StepTitle;
            // Fill docking sizes the page to the content panel; LoadData runs after the page is
            // added, so it refreshes each time the page is shown.
            m_currentStep.Dock = System.Windows.Forms.DockStyle.Fill;

            panel1.Controls.Add(currentStep);
            m_currentStep.LoadData();
        }

        /// <summary>
        /// 上一步按钮事件
        /// </summary>
        private void m_buttonPre_Click(object sender, EventArgs e)
        {
            try
            {
                // Backward order mirrors Next; on the disclaimer page no branch matches, so
                // Previous does nothing.
                if (m_currentStep == m_selectData)
                {
                    SetCurrentStep(m_disclainmer);
                }
                else if (m_currentStep == m_selectMap)
                {
                    SetCurrentStep(m_selectData);
                }
                else if (m_currentStep == m_acknowledgeFiles)
                {
                    SetCurrentStep(m_selectMap);
                }
                else if (m_currentStep == m_depiction)
                {
                    // Restores the Next caption from Start before leaving the last page.
                    InvokeSetButtonsText(string.Empty, NetServicesResources.String_iMapRelease_NextStep, string.Empty);
                    // Returns to the map page when UseLocalData skipped the files page on the way
                    // forward.
                    if (MapReleaseData.UseLocalData)
                    {
                        SetCurrentStep(m_selectMap);
                    }
                    else
                    {
                        SetCurrentStep(m_acknowledgeFiles);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        internal void InvokeSetButtonsText(string preButton, string nextButton, string cancelButton)
        {
            // Invoke runs the update synchronously on the form's UI thread when called from
            // another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, string, string>(SetButtonsText), new object[] { preButton, nextButton, cancelButton });
            }
            else
            {
                SetButtonsText(preButton, nextButton, cancelButton);
            }
        }

        private void SetButtonsText(string preButton, string nextButton, string cancelButton)
        {
            // Null or empty means keep the current text; for example ("", Start, "") renames only
            // Next.
            if (!string.IsNullOrEmpty(preButton))
            {
                this.m_buttonPre.Text = preButton;
            }

            if (!string.IsNullOrEmpty(nextButton))
            {
                this.m_buttonNext.Text = nextButton;
            }

            if (!string.IsNullOrEmpty(cancelButton))
            {
                this.m_buttonCancel.Text = cancelButton;
            }
        }

        internal void InvokeSetButtonsEnabled(bool preEnabled, bool nextEnabled, bool cancelEnabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool, bool, bool>(SetButtonsEnabled), new object[] { preEnabled, nextEnabled, cancelEnabled });
            }
            else
            {
                SetButtonsEnabled(preEnabled, nextEnabled, cancelEnabled);
            }
        }

        /// <summary>
        /// Unlike SetButtonsText, every flag is applied, so callers must pass all three states.
        /// </summary>
        private void SetButtonsEnabled(bool preEnabled, bool nextEnabled, bool cancelEnabled)
        {
            this.m_buttonPre.Enabled = preEnabled;
            this.m_buttonNext.Enabled = nextEnabled;
            this.m_buttonCancel.Enabled = cancelEnabled;
        }






        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {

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
        /// Cancel has DialogResult.Cancel and is the form's CancelButton, so clicking it or
        /// pressing Esc sets the form's DialogResult, which closes a form shown with ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.m_buttonCancel = new UIButton();
            this.m_buttonNext = new UIButton();
            this.m_buttonPre = new UIButton();
            this.uiLabel1 = new UILabel();
            this.m_panelHeader = new UIPanel();
            this.m_panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(0, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(568, 237);
            this.panel1.TabIndex = 0;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(481, 286);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonNext
            // 
            this.m_buttonNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonNext.Location = new Point(400, 286);
            this.m_buttonNext.Name = "m_buttonNext";
            this.m_buttonNext.Size = new Size(75, 23);
            this.m_buttonNext.TabIndex = 2;
            this.m_buttonNext.Text = "Next>";
            this.m_buttonNext.UseVisualStyleBackColor = true;
            this.m_buttonNext.Click += new EventHandler(this.m_buttonNext_Click);
            // 
            // m_buttonPre
            // 
            this.m_buttonPre.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonPre.Location = new Point(319, 286);
            this.m_buttonPre.Name = "m_buttonPre";
            this.m_buttonPre.Size = new Size(75, 23);
            this.m_buttonPre.TabIndex = 1;
            this.m_buttonPre.Text = "<Pre";
            this.m_buttonPre.UseVisualStyleBackColor = true;
            this.m_buttonPre.Click += new EventHandler(this.m_buttonPre_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = Color.Transparent;
            this.uiLabel1.Font = new Font("幼圆", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = SystemColors.ActiveCaptionText;
            this.uiLabel1.Location = new Point(12, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(250, 16);
            this.uiLabel1.TabIndex = 4;
            this.uiLabel1.Text = "Welcome to use SuperMap MapRelease Wizard";
            // 
            // m_panelHeader
            // 
            this.m_panelHeader.BackColor = Color.Transparent;
            this.m_panelHeader.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_panelHeader.Controls.Add(this.uiLabel1);
            this.m_panelHeader.Location = new Point(0, 2);
            this.m_panelHeader.Name = "m_panelHeader";
            this.m_panelHeader.Size = new Size(566, 35);
            this.m_panelHeader.TabIndex = 0;
            // 
            // _FormMapReleaseWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(568, 318);
            this.Controls.Add(this.m_panelHeader);
            this.Controls.Add(this.m_buttonPre);
            this.Controls.Add(this.m_buttonNext);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapReleaseWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_FormMapReleaseWizard";
            this.m_panelHeader.ResumeLayout(false);
            this.m_panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
