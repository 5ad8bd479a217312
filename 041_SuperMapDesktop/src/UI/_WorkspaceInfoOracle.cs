/*
 * Collects the settings for an Oracle workspace connection: instance, database, user, password and
 * workspace name. At construction, the instance list is filled from the tnsnames.ora file of each
 * Oracle home recorded in the registry. Dropping down the workspace-name list asks the database
 * for existing workspace names using the current fields. WorkspaceConnectionInfo builds a
 * connection object from the fields on each read. AmendInvalidParamter checks the required fields
 * and marks empty ones with an error icon until one of them is edited.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	internal partial class _WorkspaceInfoOracle : UIUserControl
	{
		/// <summary>
		/// Marks invalid fields; ShowErrorPrompt sets its messages and each TextChanged handler
		/// clears them all.
		/// </summary>
		private ErrorProvider m_errorProvider;

		public _WorkspaceInfoOracle()
		{
			this.InitializeComponent();
			this.m_errorProvider = new ErrorProvider();
			this.ProcessUIString();
			// Runs after InitializeComponent because it fills m_comboBoxServer and selects an item
			// in it.
			this.ReadOracleInstance();
		}

		/// <summary>
		/// 设置界面中各控件的显示文本
		/// </summary>
		private void ProcessUIString()
		{
			this.m_labelServer.Text = Resources.String_Label_DataSource_Instance;
			this.m_labelDatabase.Text = Resources.String_Label_DatabaseName;
			this.m_labelUser.Text = CoreResources.String_Label_DataUser;
			this.m_labelPassword.Text = CoreResources.String_Label_DataPassword;
			this.m_labelName.Text = CoreResources.String_Label_WorkspaceName;
		}

		/// <summary>
		/// 返回连接Oracle工作空间的信息
		/// </summary>
		public WorkspaceConnectionInfo WorkspaceConnectionInfo
		{
			get
			{
				// A new object is built on every get, so changes made to a returned object do not
				// reach the controls.
				WorkspaceConnectionInfo connectionInfo = new WorkspaceConnectionInfo();

				try
				{
					connectionInfo.Server = this.m_comboBoxServer.Text;
					connectionInfo.Database = this.m_textBoxDatabase.Text;
					connectionInfo.User = this.m_textBoxUser.Text;
					connectionInfo.Password = this.m_textBoxPassword.Text;
					connectionInfo.Type = WorkspaceType.Oracle;
					connectionInfo.Name = this.m_comboBoxWorkspaceName.Text;
				}
				catch
				{
					// ignore
				}

				return connectionInfo;
			}
		}

        /// <summary>
        /// Parses the tnsnames.ora under the given home and adds each alias whose entry mentions
        /// HOST to the instance list. Any exception, such as a missing file, ends reading silently
        /// and keeps whatever was added so far.
        /// </summary>
        private void ReadInstance(string oracleHome)
        {
            try
            {
                string lin = string.Empty;
                string entry = string.Empty;
                string path = oracleHome + "\\network\\ADMIN\\tnsnames.ora";
                StreamReader reader = File.OpenText(path);
                while (!reader.EndOfStream)
                {
                    lin = reader.ReadLine();
                    lin = lin.Trim();
                    // Blank lines and lines starting with "#" are skipped between entries.
                    if ((lin.Length == 0) || lin.Substring(0, 1).Equals("#"))
                    {
                        continue;
                    }
                    entry = string.Empty;
                    // A line containing "=" starts an entry, and the following lines are trimmed
                    // and joined to it until a blank line or the end of the file. A line without
                    // "=" gives an empty entry, which the checks below ignore.
                    if (lin.Contains("="))
                    {
                        lin = lin.Trim();
                        entry = entry + lin;
                        while (!reader.EndOfStream)
                        {
                            lin = reader.ReadLine();
                            lin = lin.Trim();
                            if (lin.Length == 0)
                            {
                                break;
                            }
                            entry = entry + lin;
                        }
                    }
                    int index = entry.IndexOf("=");
                    int startIndex = entry.IndexOf("HOST");
                    // For "ORCL = (DESCRIPTION = (ADDRESS = (PROTOCOL = TCP)(HOST = db1)(PORT =
                    // 1521)))", the trimmed text before the first "=" gives "ORCL". That alias is
                    // added only once, even if several homes list it.
                    if ((startIndex >= 0) && (index >= 0))
                    {
						lin = entry.Substring(0, index);
						lin = lin.Trim();
						if (!m_comboBoxServer.Items.Contains(lin))
						{
							this.m_comboBoxServer.Items.Add(lin);
                        }
                        // Takes the text from "HOST" up to the next ")" and keeps what follows its
                        // "=", trimmed: "db1" in that example.
                        lin = entry.Substring(startIndex);
                        startIndex = lin.IndexOf(")");
                        lin = lin.Substring(0, startIndex);
                        startIndex = lin.IndexOf("=");
                        lin = lin.Substring(startIndex + 1, (lin.Length - startIndex) - 1);
                        lin = lin.Trim();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the ORACLE_HOME value directly under SOFTWARE\Oracle, then the one in each subkey,
        /// so the same home can be read twice; ReadInstance skips duplicate aliases. The first
        /// instance found becomes selected.
        /// </summary>
        private void ReadOracleInstance()
        {
            this.m_comboBoxServer.Items.Clear();
            string oracleHome = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Oracle", "ORACLE_HOME", null) as string;
            this.ReadInstance(oracleHome);
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Oracle");
            if (key != null)
            {
                string[] subKeyNames = key.GetSubKeyNames();
                for (short i = 0; i < key.SubKeyCount; i++)
                {
                    RegistryKey homeKey = key.OpenSubKey(subKeyNames[i]);
                    oracleHome = homeKey.GetValue("ORACLE_HOME") as string;
                    this.ReadInstance(oracleHome);
                }
            }
            if (this.m_comboBoxServer.Items.Count > 0)
            {
                this.m_comboBoxServer.SelectedIndex = 0;
            }
        }

		private void m_comboBoxServer_DropDown(object sender, EventArgs e)
		{
		}

		private void m_comboBoxWorkspaceName_DropDown(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// The name list is refreshed only when the current fields form a valid connection;
				// otherwise, or on any error, it keeps its old items.
				if (WorkspaceWrap.IsConenctionInfoValid(this.WorkspaceConnectionInfo))
				{
					string[] instances = Workspace.GetWorkspaceName(this.WorkspaceConnectionInfo);
					foreach (string instance in instances)
					{
						if (!this.m_comboBoxWorkspaceName.Items.Contains(instance))
						{
							this.m_comboBoxWorkspaceName.Items.Add(instance);
						}
					}

					// Removes items the database did not return, so the list ends as exactly the
					// returned names: old {A, B} with returned {B, C} becomes {B, C}. Walking
					// backward keeps the indexes valid while removing.
					List<string> instanceNames = new List<string>();
					instanceNames.AddRange(instances);
					for (int index = this.m_comboBoxWorkspaceName.Items.Count - 1; index >= 0; index--)
					{
						if (!instanceNames.Contains(this.m_comboBoxWorkspaceName.Items[index].ToString()))
						{
							this.m_comboBoxWorkspaceName.Items.RemoveAt(index);
						}
					}
				}
			}
			catch
			{
			}
			// Restored after the try, so an error does not leave the wait cursor showing.
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// 对每个无效的控件检测并给出相应的错误提示
		/// </summary>
		/// <returns></returns>
		private Dictionary<Control, string> GetErrorPrompts()
		{
			// Only instance, user and workspace name are required; database and password may be
			// empty.
			Dictionary<Control, string> errors = null;

			try
			{
				errors = new Dictionary<Control, string>();

				if (this.m_comboBoxServer.Text.Length == 0)
				{
					errors.Add(this.m_comboBoxServer, CoreResources.String_InstanceName_Empty);
				}
				if (this.m_textBoxUser.Text.Length == 0)
				{
					errors.Add(this.m_textBoxUser, CoreResources.String_UserName_Empty);
				}
				if (this.m_comboBoxWorkspaceName.Text.Length == 0)
				{
					errors.Add(this.m_comboBoxWorkspaceName, CoreResources.String_WorkspaceName_Empty);
				}
			}
			catch
			{
			}

			// Maps each empty required control to its message, and is empty when all three are
			// filled.
			return errors;
		}

		/// <summary>
		/// 显示指定控件提示信息
		/// </summary>
		/// <param name="errorPrompts"></param>
		private void ShowErrorPrompt(Dictionary<Control, string> errorPrompts)
		{
			try
			{
				foreach (var item in errorPrompts)
				{
					this.m_errorProvider.SetIconAlignment(item.Key, ErrorIconAlignment.MiddleLeft);
					this.m_errorProvider.SetError(item.Key, item.Value);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 修正无效参数，返回是否所有的参数都有效
		/// </summary>
		/// <returns></returns>
		public bool AmendInvalidParamter()
		{
			bool valid = false;

			try
			{
				Dictionary<Control, string> errorPrompts = this.GetErrorPrompts();
				// A null dictionary counts as valid; an exception here leaves valid false.
				if ((errorPrompts == null) || (errorPrompts.Count == 0))
				{
					valid = true;
				}
				else
				{
					this.ShowErrorPrompt(errorPrompts);
					valid = false;
				}
			}
			catch
			{
			}

			return valid;
		}

		private void m_comboBoxServer_TextChanged(object sender, EventArgs e)
		{
			// Clears every error icon, not just this control's.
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
	}
}
