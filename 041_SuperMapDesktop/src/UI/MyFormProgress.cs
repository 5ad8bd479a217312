/*
 * Shows a progress dialog that runs a caller-supplied DoWork delegate on the UI thread as soon as
 * the form is shown, then closes with OK or Cancel according to its result. While it runs, the
 * work reports through UpdateProgress, which marshals to the UI thread when needed and pumps
 * messages so the form repaints and the optional cancel button can be clicked. Cancel requests
 * pass through CancelBuilding, whose listeners may veto them, and are read back through IsCancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using System.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop.UI
{
	internal class MyFormProgress : UIForm
	{
        /// <summary>
        /// Returns true on success; OnShown turns the result into the dialog's DialogResult.
        /// </summary>
        public delegate bool DoWorkDelegate();
        public delegate void UpdateProgressSingle(string title, string message, int percent, TimeSpan remainTime);
        public DoWorkDelegate DoWork;

		private System.ComponentModel.IContainer components;
		private UILabel m_labelMessage;
		private UILabel m_labelRemainTime;
		private UIButton buttonCancel;
        private Janus.Windows.EditControls.UIProgressBar m_progressBarPercent;
        /// <summary>
        /// Set by the cancel button, possibly reverted by a CancelBuilding listener, and cleared
        /// when the form closes.
        /// </summary>
        private bool m_isCancel;
        
        public MyFormProgress()
        {
            InitializeComponent();
            InitializeResources();
            this.m_progressBarPercent.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.buttonCancel.Visible = false;
            this.ControlBox = false;
            m_isCancel = false;
        }

        #region 属性

        public bool CancelButtonVisible
        {
            get
            {
                return this.buttonCancel.Visible;
            }
            set
            {
                this.buttonCancel.Visible = value;
            }
        }

        /// <summary>
        /// Reports a pending cancel only while the cancel button is visible, so a hidden button
        /// always yields false even if m_isCancel is set.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                bool isVisilbe = m_isCancel;
                if (!this.CancelButtonVisible)
                {
                    isVisilbe=false;
                }

                return isVisilbe;
            }
        }
        #endregion

        void InitializeResources()
        {
            // Any failure loading the localized strings is swallowed, leaving the designer texts
            // in place.
            try
            {
                this.m_labelMessage.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_SuspensionPoints;
                this.m_labelRemainTime.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormProgressBar_RemainTime;
                this.Text = CommonToolkit.GetMessageBoxTitle();
                this.buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch
            {
            }
        }
       
        #region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        #region InitializeComponent
		private void InitializeComponent()
		{
            this.m_labelMessage = new UILabel();
            this.m_labelRemainTime = new UILabel();
            this.buttonCancel = new UIButton();
            this.m_progressBarPercent = new Janus.Windows.EditControls.UIProgressBar();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.m_labelMessage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_labelMessage.AutoEllipsis = true;
            this.m_labelMessage.BackColor = Color.Transparent;
            this.m_labelMessage.Location = new Point(12, 23);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(363, 12);
            this.m_labelMessage.TabIndex = 1;
            this.m_labelMessage.Text = "Message";
            // 
            // label_Remaintime
            // 
            this.m_labelRemainTime.AutoSize = true;
            this.m_labelRemainTime.BackColor = Color.Transparent;
            this.m_labelRemainTime.Location = new Point(10, 82);
            this.m_labelRemainTime.Name = "m_labelRemainTime";
            this.m_labelRemainTime.Size = new System.Drawing.Size(71, 12);
            this.m_labelRemainTime.TabIndex = 1;
            this.m_labelRemainTime.Text = "RemainTime:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Location = new Point(300, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // progressBar
            // 
            this.m_progressBarPercent.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_progressBarPercent.Location = new Point(12, 52);
            this.m_progressBarPercent.Name = "m_progressBarPercent";
            this.m_progressBarPercent.Size = new System.Drawing.Size(363, 23);
            this.m_progressBarPercent.TabIndex = 0;
            // 
            // FormProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 139);
            this.Controls.Add(this.m_progressBarPercent);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.m_labelRemainTime);
            this.Controls.Add(this.m_labelMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyFormProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormProgressBar";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
       
        #region 取消
        public event EventHandler<CancelEventArgs> CancelBuilding;             
        #endregion
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (DoWork != null)
            {
                // DoWork runs synchronously on the UI thread, so the form stays responsive only
                // through the DoEvents call in UpdateProgressValue.
                bool success = DoWork();

                if (success)
                {
                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    DialogResult = System.Windows.Forms.DialogResult.OK; 
                }
                else
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {

            base.OnClosing(e);
            // Clears the cancel flag, so it starts false if the form is shown again.
            this.m_isCancel = false;            
        }
        #region 事件

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.m_isCancel = true;
            // Listeners receive Cancel as false; setting it to true vetoes the request and
            // m_isCancel ends false. Without listeners the flag stays true.
            if (CancelBuilding != null)
            {
                CancelEventArgs cancelE = new CancelEventArgs();
                cancelE.Cancel = false;
                CancelBuilding(this, cancelE);
                this.m_isCancel = !cancelE.Cancel;                
            }
        }
        #endregion
        #region 更新进度值

        /// <param name="title">标题</param>
        /// <param name="message">描述信息</param>
        /// <param name="percent">进度值（取值0-100）</param>
		public void UpdateProgress( string title,
			string message, int percent, TimeSpan remainTime )
		{
            // Invoke blocks the calling thread until the update has run on the UI thread.
            if (this.InvokeRequired)
            {
                UpdateProgressSingle ups = new UpdateProgressSingle(UpdateProgressValue);
                this.Invoke(ups, new object[] { title, message, percent, remainTime });
            }
            else
            {
                UpdateProgressValue(title, message, percent, remainTime);
            }
		}
        private void UpdateProgressValue(string title,
               string message, int percent, TimeSpan remainTime)
        {
            try
            {

                try
                {

                    // An empty title keeps the current caption.
                    if (title != string.Empty)
                    {
                        this.Text = title;
                    }
                    m_progressBarPercent.Value = percent;                       
   
                    m_labelMessage.Text = message;           
                    
                    // When remainTime equals this fixed value, the label shows only its prefix
                    // with no time.
                    if (remainTime != TimeSpan.Parse("24305.13:20:00"))
                    {
                        m_labelRemainTime.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormProgressBar_RemainTime + remainTime.ToString();
                    }
                    else
                    {
                        m_labelRemainTime.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormProgressBar_RemainTime;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during the update goes to the application output as a stack
                    // trace instead of reaching the caller.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                // Runs even after a failed update, so pending paint and click messages, such as a
                // cancel click, are handled while DoWork holds the UI thread.
                System.Windows.Forms.Application.DoEvents();
            }
        }
        #endregion
    }
}
