/*
 * Shows a progress window that runs template registration or unregistration for each detected
 * Visual Studio version on a background thread. Each step's status and message appear in a list.
 * Action must be set before the form loads, because the Load handler calls Initialize, which
 * builds the registers from it. Load adds one grey row per step, subscribes to each step manager's
 * events and starts Run on a new thread. The handlers hand updates back to the UI thread through
 * BeginInvoke, and Run closes the form when it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using SuperMap.Tools.Properties;

namespace SuperMap.Tools
{
	public class FormPrompt : Form
	{
		/// <summary>
		/// The chosen operation. Initialize reads it during Load, so changing it after the form has
		/// loaded has no effect.
		/// </summary>
		private Action m_action;
		/// <summary>
		/// Holds one register per installed Visual Studio version. Initialize fills it, and Run
		/// executes the registers in list order.
		/// </summary>
		private List<RegisterBase> m_registers;
		/// <summary>
		/// An overlay showing the running image over the icon cell of the step that is currently
		/// running.
		/// </summary>
		private PictureBox m_pictureBox;
		/// <summary>
		/// True while the worker thread is running the registers. The worker writes it and
		/// FormPrompt_FormClosing reads it on the UI thread.
		/// </summary>
		private bool m_running;

		public FormPrompt()
		{
			InitializeComponent();


			// 语言
			this.ProcessUIString();
            
			m_registers = new List<RegisterBase>(); 

			// Created by hand after InitializeComponent, so it is added after the list in the
			// Controls collection. That places it behind the list, and UpdateItemImage has to call
			// BringToFront.
			this.m_pictureBox = new PictureBox();
			this.m_pictureBox.Visible = false;
			m_pictureBox.Image = SuperMap.Tools.Properties.RegisterTemplateResources.Image_Running;
			m_pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			m_pictureBox.BackColor = Color.Transparent;
			m_pictureBox.ForeColor = Color.Transparent;
			this.Controls.Add(m_pictureBox); 
		}

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. It must run after
        /// InitializeComponent has created the column headers.
        /// </summary>
        private void ProcessUIString()
        {
            this.Text = SuperMap.Tools.Properties.RegisterTemplateResources.String_FormPrompt_Text;
            m_columnHeaderStep.Text = SuperMap.Tools.Properties.RegisterTemplateResources.String_ListView_ColumnHeader_Step;
            m_columnHeaderPrompt.Text = SuperMap.Tools.Properties.RegisterTemplateResources.String_ListView_ColumnHeader_Prompt;
        }

		protected void Initialize()
		{ 
			// Only these three versions are considered. Each one is kept only if the registry
			// lookup finds its Visual Studio path.
			VSVersion[] versions = new VSVersion[] { VSVersion.VS2008, VSVersion.VS2010, VSVersion.VS2012 };


			// Any other Action value leaves m_registers empty. Load then shows no rows, and Run
			// closes the form after its three-second pause.
			switch (m_action)
			{
				case Action.Register:
					foreach (VSVersion version in versions)
					{ 
						if (RegisterBase.IsVSInstalled(version))
						{
							this.m_registers.Add(new RegisterTemplates(version));
						}
					}
					break;
				case Action.Unregister:
					foreach (VSVersion version in versions)
					{
						if (RegisterBase.IsVSInstalled(version))
						{
							this.m_registers.Add(new UnregisterTemplates(version));
						}
					}
					break;
				default:
					break;
			}
		}

		private void RegisterTemplates_StepChanged(object sender, EventArgs e)
		{

		}

		private void FormPrompt_Load(object sender, EventArgs e)
		{
			// 初始化要执行的动作
			this.Initialize();


			// 初始化数据
			m_running = false;
			this.m_listView.Items.Clear();
			foreach (var register in this.m_registers)
			{
				// Subscribed before the worker thread starts, so events from the first step reach
				// the form.
				register.StepInfoManager.StepPromptChanged += new StepInfoManager.StepPromptChangedEventHandler(StepInfoManager_StepPromptChanged);
				register.StepInfoManager.StepStatusChanged += new StepInfoManager.StepStatusChangedEventHandler(StepInfoManager_StepStatusChanged);
				foreach (StepInfo step in register.StepInfoManager)
				{
					ListViewItem stepItem = new ListViewItem(step.Name);
					stepItem.SubItems.Add(string.Empty);
					// The Tag links the row to its StepInfo. UpdateItemImage and UpdateItemText
					// find rows by comparing this reference.
					stepItem.Tag = step;
					stepItem.ForeColor = Color.LightGray;
					stepItem.ImageKey = "Image_None.png";
					this.m_listView.Items.Add(stepItem);
				}
			}

			// Cancels user closes while m_running is true. Close() also reports UserClosing, so
			// CloseForm only succeeds because Run clears m_running first.
			this.FormClosing += new FormClosingEventHandler(FormPrompt_FormClosing);
			// The registers run off the UI thread so the window keeps painting. Every control
			// update comes back through BeginInvoke.
			ThreadStart threadStart = new ThreadStart(Run);
			Thread thread = new Thread(threadStart);
			thread.Start();
		}

		private void CloseForm()
		{
			Close();
		}

		/// <summary>
		/// Raised on the worker thread. BeginInvoke queues UpdateItemImage on the UI thread without
		/// blocking the running step.
		/// </summary>
		private void StepInfoManager_StepStatusChanged(object sender, StepStatusChangedEventArgs e)
		{
			try
			{
				UpdateStatus updateStatus = new UpdateStatus(UpdateItemImage);
				this.BeginInvoke(updateStatus, new object[] { e });
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}
		}

		/// <summary>
		/// Maps a step status to a key in m_imageList. For example, Done gives Image_Success.png,
		/// and any status not listed falls back to Image_None.png.
		/// </summary>
		private string GetImageKey(StepStatus status)
		{
			string imageKey = "Image_None.png";
			switch (status)
			{
				case StepStatus.Interrupted:
					imageKey = "Image_Warning.png";
					break;
				case StepStatus.Running:
					imageKey = "Image_Running.gif";
					break;
				case StepStatus.Done:
                    imageKey = "Image_Success.png";
					break;
				default:
					imageKey = "Image_None.png";
					break;
			}
			return imageKey;
		}

		/// <summary>
		/// Recolours only the first row tagged with this step, moves the overlay onto that row's
		/// icon and sets the row's image.
		/// </summary>
		private void UpdateItemImage(StepStatusChangedEventArgs e)
		{
			foreach (ListViewItem stepItem in m_listView.Items)
			{
                if (stepItem.Tag as StepInfo == e.StepInfo)
				{

					if (e.StepInfo.Status == StepStatus.Running)
					{ 
						m_pictureBox.Visible = true;
						stepItem.ForeColor = SystemColors.HotTrack;
                        m_pictureBox.BringToFront();
					}
					else if (e.StepInfo.Status == StepStatus.Interrupted)
					{
						m_pictureBox.Visible = false;
						stepItem.ForeColor = Color.Red;
					}
					else
					{
						m_pictureBox.Visible = false;
						stepItem.ForeColor = SystemColors.WindowText;
					}

					// GetItemRect returns list coordinates. The point goes to screen coordinates
					// and then to form coordinates, because the picture box is a child of the
					// form.
					Rectangle rect = m_listView.GetItemRect(stepItem.Index, ItemBoundsPortion.Icon);
					Point point = m_listView.PointToScreen(rect.Location);
					point = this.PointToClient(point);
					m_pictureBox.Location = point;
					stepItem.ImageKey = GetImageKey(e.StepInfo.Status);
                    break;
				}
			}
		}

		private void FormPrompt_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Only user closes are blocked, and only while the worker runs. Other close reasons
            // pass through.
            if (e.CloseReason == CloseReason.UserClosing && m_running)
			{
				e.Cancel = true;
			}
		}

		private void UpdateItemText(StepPromptChangedEventArgs e)
		{
			foreach (ListViewItem stepItem in m_listView.Items)
			{
				if (stepItem.Tag as StepInfo == e.StepInfo)
				{
					// SubItems[1] is the empty prompt cell that Load added for every row.
					stepItem.SubItems[1].Text = e.Message;
					stepItem.ForeColor = Color.Black;
					break;
				}
			}
		}

		/// <summary>
		/// Works like the status handler, but any BeginInvoke failure is dropped without a message.
		/// </summary>
		private void StepInfoManager_StepPromptChanged(object sender, StepPromptChangedEventArgs e)
		{
			try
			{
				UpdatePrompt updatePrompt = new UpdatePrompt(UpdateItemText);
				this.BeginInvoke(updatePrompt, new object[] { e });
			}
			catch (Exception)
			{ }
		} 

		/// <summary>
		/// Runs every register in order on the worker thread. On normal completion it waits three
		/// seconds so the final states stay visible. If a register throws, the remaining registers
		/// are skipped and the form closes at once.
		/// </summary>
		public void Run()
		{
			try
			{  
				m_running = true;
				foreach (var register in m_registers)
				{ 
					register.Run();
				}
				m_running = false;
				System.Threading.Thread.Sleep(3000);
			}
			catch
			{
				m_running = false;
			}

			// Closing is marshalled to the UI thread because this method runs on the worker
			// thread.
			this.BeginInvoke(new InvokeDelegate(CloseForm));
		}

		public Action Action { get { return m_action; } set { m_action = value; } } 

		#region cs

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView m_listView;
		private System.Windows.Forms.ColumnHeader m_columnHeaderStep;
		private System.Windows.Forms.ColumnHeader m_columnHeaderPrompt;
		private System.Windows.Forms.ImageList m_imageList;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the two-column list and the image list whose keys Load and GetImageKey use.
		/// ProcessUIString replaces the captions set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrompt));
			this.m_listView = new System.Windows.Forms.ListView();
			this.m_columnHeaderStep = new System.Windows.Forms.ColumnHeader();
			this.m_columnHeaderPrompt = new System.Windows.Forms.ColumnHeader();
			this.m_imageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_listView
			// 
			this.m_listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.m_columnHeaderStep,
			this.m_columnHeaderPrompt});
			this.m_listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listView.FullRowSelect = true;
			this.m_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_listView.LabelWrap = false;
			this.m_listView.Location = new System.Drawing.Point(0, 0);
			this.m_listView.Name = "m_listView";
			this.m_listView.Size = new System.Drawing.Size(730, 247);
			this.m_listView.SmallImageList = this.m_imageList;
			this.m_listView.TabIndex = 1;
			this.m_listView.UseCompatibleStateImageBehavior = false;
			this.m_listView.View = System.Windows.Forms.View.Details;
			// 
			// m_columnHeaderStep
			// 
			this.m_columnHeaderStep.Text = "step";
			this.m_columnHeaderStep.Width = 326;
			// 
			// m_columnHeaderPrompt
			// 
			this.m_columnHeaderPrompt.Text = "prompt";
			this.m_columnHeaderPrompt.Width = 400;
			// 
			// m_imageList
			// 
			this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
			this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_imageList.Images.SetKeyName(0, "Image_None.png");
			this.m_imageList.Images.SetKeyName(1, "Image_Success.png");
			this.m_imageList.Images.SetKeyName(2, "Image_Warning.png");
			this.m_imageList.Images.SetKeyName(3, "Image_Running.gif");
			// 
			// FormPrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(730, 247);
			this.ControlBox = false;
			this.Controls.Add(this.m_listView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPrompt";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SuperMap iDesktop 7C Register/UnRegister";
			this.Load += new System.EventHandler(this.FormPrompt_Load);
			this.ResumeLayout(false);
		}

		#region 控件事件

		/// <summary>
		/// These signatures match UpdateItemImage and UpdateItemText, so those methods can be
		/// passed to BeginInvoke.
		/// </summary>
		private delegate void UpdateStatus(StepStatusChangedEventArgs e);
		private delegate void UpdatePrompt(StepPromptChangedEventArgs e);
		public delegate void InvokeDelegate();

		#endregion

		#endregion

	}
}
