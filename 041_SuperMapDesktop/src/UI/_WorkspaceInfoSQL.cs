/*
 * Collects the server, database, user, password and workspace name for an SQL Server workspace,
 * and builds a WorkspaceConnectionInfo from them. On first use of the type, a static constructor
 * starts a background thread that copies server names into a static list shared by all instances.
 * The server drop-down fills from that list only once that thread has finished. The workspace-name
 * drop-down queries the workspace names for the current settings and syncs its items with them.
 * AmendInvalidParamter checks the required fields and shows error icons, and typing in the server,
 * user or name box clears them.
 */
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
	internal class _WorkspaceInfoSQL : UIUserControl
	{
		/// <summary>
		/// Shared by every instance. The server drop-down checks IsAlive on it before it reads
		/// m_allServers.
		/// </summary>
		private static Thread m_thread;
		private static List<string> m_allServers;
		private IContainer components;
		private UILabel m_labelServer;
		private UILabel m_labelDatabase;
		private UILabel m_labelUser;
		private UILabel m_labelPassword;
		private UITextBox m_textBoxDatabase;
		private UITextBox m_textBoxUser;
		private UITextBox m_textBoxPassword;
		private UILabel m_labelName;
		private UIComboBox m_comboBoxWorkspaceName;
		private UIComboBox m_comboBoxServer;
		private ErrorProvider m_errorProvider;
		public WorkspaceConnectionInfo WorkspaceConnectionInfo
		{
			get
			{
				// Each read builds a new object from the current texts. An exception is swallowed,
				// and the partly filled object is still returned.
				WorkspaceConnectionInfo workspaceConnectionInfo = new WorkspaceConnectionInfo();
				try
				{
					workspaceConnectionInfo.Server = this.m_comboBoxServer.Text;
					workspaceConnectionInfo.Database = this.m_textBoxDatabase.Text;
					workspaceConnectionInfo.User = this.m_textBoxUser.Text;
					workspaceConnectionInfo.Password = this.m_textBoxPassword.Text;
					workspaceConnectionInfo.Type = WorkspaceType.SQL;
					workspaceConnectionInfo.Name = this.m_comboBoxWorkspaceName.Text;
					workspaceConnectionInfo.Driver = Desktop.Properties.CoreResources.String_SQLServer;
				}
				catch
				{
				}
				return workspaceConnectionInfo;
			}
		}
		static _WorkspaceInfoSQL()
		{
			m_allServers = new List<string>();
			// Enumeration runs off the UI thread, so creating the control is not blocked. The list
			// is written on this thread and read by the UI only after the thread ends.
			m_thread = ThreadWrap.CreateThread(new ThreadStart(SuperMap.Desktop.UI._WorkspaceInfoSQL.EnumSQLServers));
			m_thread.Start();
		}
		private static void EnumSQLServers()
		{
			System.Data.DataTable currentDataTable = DatasourceWrap.CurrentDataTable;
			// Takes the first column of each row as the server name.
			foreach (DataRow dataRow in currentDataTable.Rows)
			{
				m_allServers.Add(dataRow[0].ToString());
			}
		}
		public _WorkspaceInfoSQL()
		{
			this.InitializeComponent();
			this.m_errorProvider = new ErrorProvider();
			this.ProcessUIString();
		}
		private void ProcessUIString()
		{
			this.m_labelServer.Text = SuperMap.Desktop.Properties.Resources.String_Label_DataSource_Server;
			this.m_labelDatabase.Text = SuperMap.Desktop.Properties.Resources.String_Label_DatabaseName;
			this.m_labelUser.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_DataUser;
			this.m_labelPassword.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_DataPassword;
			this.m_labelName.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_WorkspaceName;
		}
		private void m_comboBoxServer_DropDown(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Fills only when the list is empty and enumeration has finished. If the thread is
				// still running, this drop-down stays empty and the next one tries again. Once
				// filled, the list is never refreshed.
				if (this.m_comboBoxServer.Items.Count == 0 && !m_thread.IsAlive)
				{
					foreach (string current in m_allServers)
					{
						if (!this.m_comboBoxServer.Items.Contains(current))
						{
							this.m_comboBoxServer.Items.Add(current);
						}
					}
					if (this.m_comboBoxServer.Items.Count > 0)
					{
						this.m_comboBoxServer.SelectedIndex = 0;
					}
				}
			}
			catch
			{
			}
			this.Cursor = Cursors.Default;
		}
		private void m_comboBoxWorkspaceName_DropDown(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Adds names the query returned that are missing, then removes items that it no
				// longer returns. The list then mirrors the query's names.
				if (WorkspaceWrap.IsConenctionInfoValid(this.WorkspaceConnectionInfo))
				{
					string[] workspaceName = Workspace.GetWorkspaceName(this.WorkspaceConnectionInfo);
					string[] array = workspaceName;
					for (int i = 0; i < array.Length; i++)
					{
						string item = array[i];
						if (!this.m_comboBoxWorkspaceName.Items.Contains(item))
						{
							this.m_comboBoxWorkspaceName.Items.Add(item);
						}
					}
					List<string> workspaceNames = new List<string>();
					workspaceNames.AddRange(workspaceName);
					int count = this.m_comboBoxWorkspaceName.Items.Count;
					// Walks backwards so that RemoveAt does not shift indices still to be visited.
					for (int j = count - 1; j >= 0; j--)
					{
						if (!workspaceNames.Contains(this.m_comboBoxWorkspaceName.Items[j].ToString()))
						{
							this.m_comboBoxWorkspaceName.Items.RemoveAt(j);
						}
					}
				}
			}
			catch
			{
			}
			this.Cursor = Cursors.Default;
		}
		private Dictionary<Control, string> GetErrorPrompts()
		{
			Dictionary<Control, string> result = null;
			try
			{
				result = new Dictionary<Control, string>();
				// Only server and workspace name are required; database, user and password may be
				// empty.
				if (this.m_comboBoxServer.Text.Length == 0)
				{
					result.Add(this.m_comboBoxServer, Desktop.Properties.CoreResources.String_ServerName_Empty);
				}
				if (this.m_comboBoxWorkspaceName.Text.Length == 0)
				{
					result.Add(this.m_comboBoxWorkspaceName, Desktop.Properties.CoreResources.String_WorkspaceName_Empty);
				}
			}
			catch
			{
			}
			return result;
		}
		private void ShowErrorPrompt(Dictionary<Control, string> errorPrompts)
		{
			try
			{
				foreach (KeyValuePair<Control, string> current in errorPrompts)
				{
					this.m_errorProvider.SetIconAlignment(current.Key, ErrorIconAlignment.MiddleLeft);
					this.m_errorProvider.SetError(current.Key, current.Value);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns true when no errors are found. It returns false when errors are shown or when an
		/// exception leaves result at its initial false.
		/// </summary>
		public bool AmendInvalidParamter()
		{
			bool result = false;
			try
			{
				Dictionary<Control, string> errorPrompts = this.GetErrorPrompts();
				if (errorPrompts == null || errorPrompts.Count == 0)
				{
					result = true;
				}
				else
				{
					this.ShowErrorPrompt(errorPrompts);
					result = false;
				}
			}
			catch
			{
			}
			return result;
		}
		private void m_comboBoxServer_TextChanged(object sender, EventArgs e)
		{
			// Clear removes every icon, not just this control's, so any edit resets all prompts.
			this.m_errorProvider.Clear();
		}
		private void m_textBoxUser_TextChanged(object sender, EventArgs e)
		{
			this.m_errorProvider.Clear();
		}
		private void m_comboBoxWorkspaceName_TextChanged(object sender, EventArgs e)
		{
			this.m_errorProvider.Clear();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.m_labelServer = new UILabel();
			this.m_labelDatabase = new UILabel();
			this.m_labelUser = new UILabel();
			this.m_labelPassword = new UILabel();
			this.m_textBoxDatabase = new UITextBox();
			this.m_textBoxUser = new UITextBox();
			this.m_textBoxPassword = new UITextBox();
			this.m_labelName = new UILabel();
			this.m_comboBoxWorkspaceName = new UIComboBox();
			this.m_comboBoxServer = new UIComboBox();
			base.SuspendLayout();
			this.m_labelServer.AutoSize = true;
			this.m_labelServer.Location = new Point(3, 8);
			this.m_labelServer.Name = "m_labelServer";
			this.m_labelServer.Size = new Size(47, 12);
			this.m_labelServer.TabIndex = 0;
			this.m_labelServer.Text = "server:";
			this.m_labelDatabase.AutoSize = true;
			this.m_labelDatabase.Location = new Point(3, 32);
			this.m_labelDatabase.Name = "m_labelDatabase";
			this.m_labelDatabase.Size = new Size(83, 12);
			this.m_labelDatabase.TabIndex = 2;
			this.m_labelDatabase.Text = "databaseName:";
			this.m_labelUser.AutoSize = true;
			this.m_labelUser.Location = new Point(3, 58);
			this.m_labelUser.Name = "m_labelUser";
			this.m_labelUser.Size = new Size(59, 12);
			this.m_labelUser.TabIndex = 4;
			this.m_labelUser.Text = "userName:";
			this.m_labelPassword.AutoSize = true;
			this.m_labelPassword.Location = new Point(3, 83);
			this.m_labelPassword.Name = "m_labelPassword";
			this.m_labelPassword.Size = new Size(59, 12);
			this.m_labelPassword.TabIndex = 6;
			this.m_labelPassword.Text = "password:";
			this.m_textBoxDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxDatabase.Location = new Point(103, 30);
			this.m_textBoxDatabase.Name = "m_textBoxDatabase";
			this.m_textBoxDatabase.Size = new Size(375, 21);
			this.m_textBoxDatabase.TabIndex = 3;
			this.m_textBoxUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxUser.Location = new Point(103, 54);
			this.m_textBoxUser.Name = "m_textBoxUser";
			this.m_textBoxUser.Size = new Size(375, 21);
			this.m_textBoxUser.TabIndex = 5;
			this.m_textBoxUser.TextChanged += new EventHandler(this.m_textBoxUser_TextChanged);
			this.m_textBoxPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxPassword.Location = new Point(103, 79);
			this.m_textBoxPassword.Name = "m_textBoxPassword";
			this.m_textBoxPassword.Size = new Size(375, 21);
			this.m_textBoxPassword.TabIndex = 7;
			this.m_textBoxPassword.UseSystemPasswordChar = true;
			this.m_labelName.AutoSize = true;
			this.m_labelName.Location = new Point(3, 108);
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.Size = new Size(89, 12);
			this.m_labelName.TabIndex = 8;
			this.m_labelName.Text = "workspaceName:";
			this.m_comboBoxWorkspaceName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxWorkspaceName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.m_comboBoxWorkspaceName.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.m_comboBoxWorkspaceName.FormattingEnabled = true;
			this.m_comboBoxWorkspaceName.Location = new Point(103, 104);
			this.m_comboBoxWorkspaceName.Name = "m_comboBoxWorkspaceName";
			this.m_comboBoxWorkspaceName.Size = new Size(375, 20);
			this.m_comboBoxWorkspaceName.TabIndex = 9;
			this.m_comboBoxWorkspaceName.DropDown += new EventHandler(this.m_comboBoxWorkspaceName_DropDown);
			this.m_comboBoxWorkspaceName.TextChanged += new EventHandler(this.m_comboBoxWorkspaceName_TextChanged);
			this.m_comboBoxServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxServer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.m_comboBoxServer.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.m_comboBoxServer.FormattingEnabled = true;
			this.m_comboBoxServer.Location = new Point(103, 6);
			this.m_comboBoxServer.Name = "m_comboBoxServer";
			this.m_comboBoxServer.Size = new Size(375, 20);
			this.m_comboBoxServer.TabIndex = 1;
			this.m_comboBoxServer.DropDown += new EventHandler(this.m_comboBoxServer_DropDown);
			this.m_comboBoxServer.TextChanged += new EventHandler(this.m_comboBoxServer_TextChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.Controls.Add(this.m_comboBoxServer);
			base.Controls.Add(this.m_comboBoxWorkspaceName);
			base.Controls.Add(this.m_labelName);
			base.Controls.Add(this.m_textBoxPassword);
			base.Controls.Add(this.m_textBoxUser);
			base.Controls.Add(this.m_textBoxDatabase);
			base.Controls.Add(this.m_labelPassword);
			base.Controls.Add(this.m_labelUser);
			base.Controls.Add(this.m_labelDatabase);
			base.Controls.Add(this.m_labelServer);
			base.Name = "_WorkspaceInfoSQL";
			base.Size = new Size(481, 131);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
