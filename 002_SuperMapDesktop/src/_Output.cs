/*
 * Shows program messages in a read-only rich text box that registers itself as the application's
 * output target. A message passed to Output(string, InfoType) goes through these steps in order:
 * exception reporting, an optional write to a daily log file, a filter on info type, a time
 * prefix, and the Outputting event, which may rewrite or cancel it. The message is then appended,
 * and the oldest lines are trimmed to MaxLineCount. Calls made off the UI thread are queued to it
 * with BeginInvoke. The text colour follows the current theme while the window handle exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using CommonToolkit = SuperMap.Desktop.UI.CommonToolkit;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
	internal class _Output : RichTextBox, IOutput
	{
        private ContextMenuStrip m_contextMenu;
		private ToolStripMenuItem m_menuItemCopy;
		private ToolStripSeparator m_toolStripSeparator1;
		private ToolStripMenuItem m_menuItemClear;
		private ToolStripSeparator m_toolStripSeparator2;
		private ToolStripMenuItem m_menuItemTimePrefixAdded;

		/// <summary>
		/// Set by Output(Exception, InfoType, FunctionID) and read by Output(string, InfoType) when
		/// the type is Exception, so an exception report gets the function id from the latest such
		/// call.
		/// </summary>
		private FunctionID m_funID;
		/// <summary>
		/// Only checked when a message is appended, so lowering it leaves the existing text
		/// untrimmed until the next message arrives.
		/// </summary>
		private int m_maxLineCount;
		private bool m_timePrefixAdded;
		private string m_timePrefixFormat;

		public _Output()
		{
			m_maxLineCount = 5000;
			this.Multiline = true;
			this.ReadOnly = true;
			this.Dock = DockStyle.Fill;
			this.DetectUrls = false;
			// Assigning here makes the most recently constructed instance the application-wide
			// output.
			Application.ActiveApplication.Output = this;
			m_timePrefixAdded = true;
			// Used as the DateTime.ToString format in AddTimePrefix.
			m_timePrefixFormat = CoreResources.String_Time_Type;
			this.BackColor = SystemColors.Window;
			ProcessContextMenu();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
			// The static event is subscribed only while a handle exists and is removed in
			// OnHandleDestroyed. The current theme is applied first so the initial colour is right
			// before any change is raised.
			CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// A newly built delegate removes the earlier one because delegate equality compares
			// target and method.
			CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
			base.OnHandleDestroyed(e);
		}

		void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
		{
			ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
		}

		private void ChangeThemeStyle(SuperMap.Desktop.UI.ThemeStyle style)
		{
			// Only an InnerAreaStyleE inner area with a style object supplies a fore colour. A
			// missing style or panel style, or any other area type, falls back to the default
			// colour.
			if (style != null && style.PanelStyle != null && style.PanelStyle.InnerAreaStyleType == SuperMap.Desktop.UI.InnerAreaStyleType.InnerAreaStyleE && style.PanelStyle.InnerAreaStyle != null)
			{
				this.ForeColor = style.PanelStyle.InnerAreaStyle.ForeColor;
			}
			else
			{
				this.ResetForeColor();
			}
		}

		private void ProcessContextMenu()
		{
			this.m_contextMenu = new _ContextMenu((XMLContextMenu)null);
            this.m_contextMenu.Opening += new System.ComponentModel.CancelEventHandler(m_contextMenu_Opening);
            this.m_toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripSeparator2 = new ToolStripSeparator();
            this.m_menuItemCopy = new ToolStripMenuItem(FrameResources.String_OutputCopy);
            this.m_menuItemCopy.Click += new System.EventHandler(m_menuItemCopy_Click);
            this.m_menuItemClear = new ToolStripMenuItem(FrameResources.String_OutputClear);
            this.m_menuItemClear.Click += new System.EventHandler(m_menuItemClear_Click);
            this.m_menuItemTimePrefixAdded = new ToolStripMenuItem(FrameResources.String_OutputTimePrefixAdded);
			this.m_menuItemTimePrefixAdded.Click += new System.EventHandler(m_menuItemTimePrefixAdded_Click);
            this.m_contextMenu.Items.Add(m_menuItemCopy);
            this.m_contextMenu.Items.Add(m_toolStripSeparator1);
            this.m_contextMenu.Items.Add(m_menuItemClear);
            this.m_contextMenu.Items.Add(m_toolStripSeparator2);
            this.m_contextMenu.Items.Add(m_menuItemTimePrefixAdded);

            this.ContextMenuStrip = m_contextMenu;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Ctrl+C copies the selection after the base class has handled the key.
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.C:
						this.Copy();
						break;
				}
			}			
		}

		private void m_menuItemTimePrefixAdded_Click(object sender, EventArgs e)
		{
			this.IsTimePrefixAdded = !this.IsTimePrefixAdded;
		}

		private void m_menuItemWordWrapped_Click(object sender, EventArgs e)
		{
			this.IsWordWrapped = !this.IsWordWrapped;
		}

		private void m_menuItemClear_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void DeleteSelection()
		{
			if (this.SelectedText.Length > 0)
			{
				int selectStart = this.SelectionStart;
				// Rebuilds Text without the selected range and puts the caret back where the
				// selection began. Setting Text works even though the box is ReadOnly.
				this.Text = this.Text.Remove(this.SelectionStart, this.SelectedText.Length);
				this.SelectionStart = selectStart;
			}
		}

		private void m_menuItemDelete_Click(object sender, EventArgs e)
		{
			this.DeleteSelection();
		}

		private void m_menuItemCut_Click(object sender, EventArgs e)
		{
			this.Copy();
			this.DeleteSelection();
		}

		private void m_menuItemCopy_Click(object sender, EventArgs e)
		{
			this.Copy();
		}

		private void m_contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Menu state is refreshed on each opening. The check mark mirrors the prefix flag,
			// Copy needs a selection and Clear needs some text.
			this.m_menuItemTimePrefixAdded.Checked = this.IsTimePrefixAdded;
			this.m_menuItemCopy.Enabled = this.SelectedText.Length > 0;
			this.m_menuItemClear.Enabled = this.Text.Length > 0;
		}

		/// <summary>
		/// 获取指定行的文本
		/// </summary>
		public string this[int line]
		{
			get
			{
				string lineText = string.Empty;
				try
				{
					// A negative or out-of-range index falls into the empty catch, so the indexer
					// returns an empty string instead of throwing.
					lineText = this.Lines[line];
				}
				catch
				{
				}
				return lineText;
			}
		}

		/// <summary>
		/// 行数
		/// </summary>
		public int LineCount
		{
			get
			{
				return this.Lines.Length;
			}
		}

		/// <summary>
		/// 最大保存行数	
		/// </summary>
		public int MaxLineCount
		{
			get
			{
				return m_maxLineCount;
			}
			set
			{
				m_maxLineCount = value;
			}
		}

		/// <summary>
		/// 是否自动换行
		/// </summary>
		public bool IsWordWrapped
		{
			get
			{
				return this.WordWrap;
			}
			set
			{
				this.WordWrap = value;
			}
		}

		/// <summary>
		/// 是否在信息之前添加时间
		/// </summary>
		public bool IsTimePrefixAdded
		{
			get
			{
				return this.m_timePrefixAdded;
			}
			set
			{
				this.m_timePrefixAdded = value;
			}
		}

		/// <summary>
		/// 框架输出时间前缀的格式串
		/// </summary>
		public string TimePrefixFormat
		{
			get
			{
				return this.m_timePrefixFormat;
			}
			set
			{
				this.m_timePrefixFormat = value;
			}
		}

		private void AppendMessageText(string message)
		{
			// 向文本框添加信息
			this.AppendText(message);
			this.AppendText(System.Environment.NewLine);
			string[] lines = this.Lines;
			if (lines.Length > this.m_maxLineCount)
			{
				int removeCount = lines.Length - this.m_maxLineCount;
				int removeLength = 0;
				for (int i = 0; i < removeCount; i++)
				{
					// The +1 counts the line break, which RichTextBox keeps as a single '\n' in
					// Text. With a maximum of 3 and 5 lines whose first two are 4 and 6 characters
					// long, removeCount is 2 and removeLength is 5 + 7 = 12.
					removeLength += lines[i].Length + 1;
				}				
				string text = this.Text;
				this.Text = text.Remove(0, Math.Min(removeLength, text.Length));
				// Replacing Text moves the caret, so it is put back at the end for ScrollToCaret
				// to show the newest line.
				this.SelectionStart = this.TextLength;
			}
			// 滚动文本框，保证最新行显示在最下面
			this.ScrollToCaret();
			// Repaints at once, so text shows even while the UI thread stays busy.
			this.Refresh();
		}

		#region IOutput 成员

		[Obsolete]
		public void Output(string message, InfoLevel level)
		{
			if (level == InfoLevel.Exception)
			{
				// The legacy overload maps the Exception level to the Exception type and every
				// other level to Information.
				this.Output(message, InfoType.Exception);
			}
			else
			{
				this.Output(message, InfoType.Information);
			}
		}

		public void Output(string message)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<string, InfoType>(this.Output), new object[] { message, InfoType.Information });
				return;
			}
			this.Output(message, InfoType.Information);
		}

		public void Output(Exception ex, InfoType type, FunctionID funID)
		{
			this.m_funID = funID;
			// The stack trace is joined directly after the message, with no separator.
			this.Output(ex.Message + ex.StackTrace, type);
		}

		public void Output(string message, InfoType type)
		{
			// Every failure below is swallowed, so a call to Output never throws to the caller,
			// and a failed step also skips the steps after it. Calls from other threads are queued to
			// the UI thread as in Output(string).
			try
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new Action<string, InfoType>(this.Output), new object[] { message, type });
					return;
				}
				// 在输出前选择输出异常信息的类型
				if (type == InfoType.Exception)
				{
					Application.ActiveApplication.UserInfoManage.FunctionException(m_funID, message);
				}
				// 打印本地状态信息... 应该放在输出强制刷新之前(要不在第二次写日志时取时间会发生写日志错误)......
				if (GlobalParameters.OutputToLog)
				{
					// Receives the message without the display prefix; Log adds its own prefix.
					this.Log(message, LogLevel.Debug);
				}
				// The type is treated as bit flags. A message is shown only if all of its bits are
				// set in OutputInfoType, for example Exception passes when OutputInfoType is
				// Information | Exception.
				if ((GlobalParameters.OutputInfoType & type) == type)
				{
					message = this.AddTimePrefix(message, LogLevel.Debug);
					// The time prefix is already added when handlers see the message. On this path
					// the panel is never auto-shown.
					if (this.Outputting != null)
					{
						OutputtingEventArgs e = new OutputtingEventArgs();
						e.Cancel = false;
						e.Message = message;
						Outputting(this, e);
						if (!e.Cancel)
						{
							AppendMessageText(e.Message);
						}
					}
					else
					{
						if (GlobalParameters.AutoShowOutputPanel)
						{
							IFormMain mainForm = Application.ActiveApplication.MainForm;
							if (mainForm != null)
							{
								// Finds the dock bar that hosts this control type, so the panel
								// can be made visible before the text is appended.
								IDockBar bar = mainForm.DockBarManager[typeof(_Output)];
								if (!bar.Visible)
								{
									bar.Visible = true;
								}
							}
						}
						AppendMessageText(message);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 向message前添加时间前缀
		/// </summary>
		private string AddTimePrefix(string message, LogLevel level)
		{
			if (this.m_timePrefixAdded)
			{
				// With a format such as "HH:mm:ss", a message becomes "[14:03:07] message".
				message = "[" + DateTime.Now.ToString(this.m_timePrefixFormat) + "] " + message;
			}
			return message;
		}

		/// <summary>
		/// 将状态信息以message的形式以level的方式记录到日志中
		/// </summary>
		/// <param name="message">要记录在日志中的信息</param>
		public void Log(string message, LogLevel level)
		{
			try
			{
				// 日志中信息是否要加时间
				message = this.AddTimePrefix(message, level);
				// Gives one file per day, named from the current culture's long date.
				string strFilePath = DateTime.Now.ToLongDateString() + ".log";
				// 在本地状态信息文件夹中找这个名字的文件
				strFilePath = CommonToolkit.PathWrap.GetFullPathName(GlobalParameters.LogFolder + Path.DirectorySeparatorChar + strFilePath);
				try
				{
					// CreateDirectory does nothing if the folder exists. If it fails, the
					// AppendAllText below throws and the outer catch drops the message.
					Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
				}
				catch
				{
				}
				// Outputting is raised here as well, so while OutputToLog is on, handlers see each
				// message twice: once bound for the file and once for the panel.
				if (this.Outputting != null)
				{
					OutputtingEventArgs e = new OutputtingEventArgs();
					e.Cancel = false;
					e.Message = message;
					Outputting(this, e);
					if (!e.Cancel)
					{
						message = e.Message + System.Environment.NewLine;
						// AppendAllText creates the file if it is absent.
						File.AppendAllText(strFilePath, message);
					}
				}
				else
				{
					message = message + System.Environment.NewLine;
					File.AppendAllText(strFilePath, message);
				}
			}
			catch
			{
			}
		}

		public void ClearOutput()
		{
            // Emptying Text also discards every stored line, so LineCount and the indexer start
            // over.
            this.Text = string.Empty;
		}

		public event OutputtingEventHandler Outputting;

		#endregion
	}
}
