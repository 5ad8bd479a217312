/*
 * A Windows Forms control that gathers the server, database, user, password and alias for a
 * database-backed datasource and turns them into DatasourceConnectionInfo entries. SetNewDataBase
 * must run first: it clears the fields, records the engine type and optional driver, shows either
 * a server combo box or a server text box, and relabels the fields. After that, edits to the
 * server and database fields rebuild a default alias through SetDefaultAlias. Opening the combo's
 * drop-down fills it from a shared data table or from tnsnames.ora files found through the
 * registry. Reading DatasourceConnectionInfo copies the current field values into the inherited
 * list before the base getter returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;
using UITextBox = SuperMap.Desktop.UI.UITextBox;
using UIComboBox = SuperMap.Desktop.UI.UIComboBox;
using UILabel = SuperMap.Desktop.UI.UILabel;
namespace SuperMap.Desktop
{
    /// <summary>
    /// A connection-settings panel built on _DatasourceInfo; it uses the inherited m_errorProvider
    /// for alias validation and the inherited m_datasourceConnectionInfo list to hand results to
    /// the base property.
    /// </summary>
    internal class _DatasourceNewDataBase : _DatasourceInfo
    {
        private System.ComponentModel.IContainer components;
        private UITextBox m_TextBoxAlias;
        private UILabel m_labelName;
        private UITextBox m_textBoxPassword;
        private UITextBox m_textBoxUser;
        private UILabel m_labelPassword;
        private UILabel m_labelUser;
        private UILabel m_labelDatabase;
        private UILabel m_labelServer;
        private UITextBox m_TextBoxServer;
        /// <summary>
        /// Sits at almost the same position as m_TextBoxServer; SetNewDataBase keeps exactly one of
        /// the two visible, and both DatasourceConnectionInfo and SetDefaultAlias read the server
        /// from whichever one the engine uses.
        /// </summary>
        private UIComboBox m_ComboBoxServer;
        private UITextBox m_TextBoxDatabase;
        /// <summary>
        /// True once the combo has been filled from the shared data table for SQLPlus or
        /// PostgreSQL, so later drop-downs keep the list; SetNewDataBase sets it back to false for
        /// those engines so the next drop-down reloads.
        /// </summary>
        private bool m_loadServerName;
        /// <summary>
        /// An empty value means no Driver is set on the connection info; only the SQLPlus and
        /// PostgreSQL branches of SetNewDataBase assign one.
        /// </summary>
        private string m_driver = string.Empty;
        /// <summary>
        /// ResetDatasourceOpen overwrites this with the enum's zero value, and the change handlers
        /// treat that zero value as "no engine chosen yet" and skip alias generation.
        /// </summary>
        private EngineType m_engineType = EngineType.SQLPlus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both server controls are placed at x = 104 with y 8 and 9, so they overlap and only
        /// visibility decides which one the user sees. The empty array is passed through the
        /// overridden property's setter, and the error provider is wrapped in BeginInit/EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TextBoxAlias = new UITextBox();
            this.m_labelName = new UILabel();
            this.m_textBoxPassword = new UITextBox();
            this.m_textBoxUser = new UITextBox();
            this.m_labelPassword = new UILabel();
            this.m_labelUser = new UILabel();
            this.m_labelDatabase = new UILabel();
            this.m_labelServer = new UILabel();
            this.m_TextBoxServer = new UITextBox();
            this.m_ComboBoxServer = new UIComboBox();
            this.m_TextBoxDatabase = new UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TextBoxAlias
            // 
            this.m_TextBoxAlias.Location = new Point(104, 116);
            this.m_TextBoxAlias.Name = "m_TextBoxAlias";
            this.m_TextBoxAlias.Size = new Size(273, 21);
            this.m_TextBoxAlias.TabIndex = 11;
            this.m_TextBoxAlias.TextChanged += new EventHandler(this.m_TextBoxAlias_TextChanged);
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = Color.Transparent;
            this.m_labelName.Location = new Point(3, 121);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new Size(95, 12);
            this.m_labelName.TabIndex = 10;
            this.m_labelName.Text = "datasourceAlia:";
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Location = new Point(104, 89);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new Size(273, 21);
            this.m_textBoxPassword.TabIndex = 9;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            // 
            // m_textBoxUser
            // 
            this.m_textBoxUser.Location = new Point(104, 62);
            this.m_textBoxUser.Name = "m_textBoxUser";
            this.m_textBoxUser.Size = new Size(273, 21);
            this.m_textBoxUser.TabIndex = 7;
            this.m_textBoxUser.TextChanged += new EventHandler(this.m_textBoxUser_TextChanged);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = Color.Transparent;
            this.m_labelPassword.Location = new Point(3, 94);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new Size(59, 12);
            this.m_labelPassword.TabIndex = 8;
            this.m_labelPassword.Text = "Password:";
            // 
            // m_labelUser
            // 
            this.m_labelUser.AutoSize = true;
            this.m_labelUser.BackColor = Color.Transparent;
            this.m_labelUser.Location = new Point(3, 67);
            this.m_labelUser.Name = "m_labelUser";
            this.m_labelUser.Size = new Size(59, 12);
            this.m_labelUser.TabIndex = 6;
            this.m_labelUser.Text = "userName:";
            // 
            // m_labelDatabase
            // 
            this.m_labelDatabase.AutoSize = true;
            this.m_labelDatabase.BackColor = Color.Transparent;
            this.m_labelDatabase.Location = new Point(3, 40);
            this.m_labelDatabase.Name = "m_labelDatabase";
            this.m_labelDatabase.Size = new Size(59, 12);
            this.m_labelDatabase.TabIndex = 4;
            this.m_labelDatabase.Text = "database:";
            // 
            // m_labelServer
            // 
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.BackColor = Color.Transparent;
            this.m_labelServer.Location = new Point(3, 13);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new Size(47, 12);
            this.m_labelServer.TabIndex = 1;
            this.m_labelServer.Text = "server:";
            // 
            // m_TextBoxServer
            // 
            this.m_TextBoxServer.Location = new Point(104, 8);
            this.m_TextBoxServer.Name = "m_TextBoxServer";
            this.m_TextBoxServer.Size = new Size(273, 21);
            this.m_TextBoxServer.TabIndex = 3;
            this.m_TextBoxServer.TextChanged += new EventHandler(this.m_TextBoxServer_TextChanged);
            // 
            // m_ComboBoxServer
            // 
            this.m_ComboBoxServer.BackColor = SystemColors.Control;
            this.m_ComboBoxServer.FormattingEnabled = true;
            this.m_ComboBoxServer.Location = new Point(104, 9);
            this.m_ComboBoxServer.Name = "m_ComboBoxServer";
            this.m_ComboBoxServer.Size = new Size(273, 20);
            this.m_ComboBoxServer.TabIndex = 2;
            this.m_ComboBoxServer.SelectedIndexChanged += new EventHandler(this.m_ComboBoxServer_SelectedIndexChanged);
            this.m_ComboBoxServer.DropDown += new EventHandler(this.m_ComboBoxServer_DropDown);
            this.m_ComboBoxServer.TextChanged += new EventHandler(this.m_ComboBoxServer_TextChanged);
            // 
            // m_TextBoxDatabase
            // 
            this.m_TextBoxDatabase.Location = new Point(104, 35);
            this.m_TextBoxDatabase.Name = "m_TextBoxDatabase";
            this.m_TextBoxDatabase.Size = new Size(273, 21);
            this.m_TextBoxDatabase.TabIndex = 5;
            this.m_TextBoxDatabase.TextChanged += new EventHandler(this.m_TextBoxDatabase_TextChanged);
            // 
            // _DatasourceNewDataBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.m_TextBoxAlias);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_textBoxUser);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_labelUser);
            this.Controls.Add(this.m_labelDatabase);
            this.Controls.Add(this.m_labelServer);
            this.Controls.Add(this.m_TextBoxServer);
            this.Controls.Add(this.m_ComboBoxServer);
            this.Controls.Add(this.m_TextBoxDatabase);
            this.DatasourceConnectionInfo = new DatasourceConnectionInfo[0];
            this.Name = "_DatasourceNewDataBase";
            this.Size = new Size(386, 143);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Labels and the default alias are replaced from resource strings after layout; any
        /// exception is written as a stack trace to the application output instead of being thrown
        /// to the caller.
        /// </summary>
        public _DatasourceNewDataBase()
        {
            try
            {
                InitializeComponent();
                this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Server;
                this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                this.m_labelUser.Text = CoreResources.String_Label_DataUser;
                this.m_labelPassword.Text = CoreResources.String_Label_DataPassword;
                this.m_labelName.Text = Properties.Resources.String_Label_Datasource_Alias;
                this.m_TextBoxAlias.Text = DataEditorResources.String_SQLText;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Reset runs first and leaves m_engineType at its zero value, so the TextChanged handlers
        /// fired while the fields are cleared do not build an alias. Each branch then selects the
        /// server control, relabels the fields, sets a default alias and records the engine; an
        /// engine with no branch keeps the zero value. Any exception is swallowed.
        /// </summary>
        public void SetNewDataBase(EngineType engineType)
        {
            try
            {
                this.ResetDatasourceOpen();
                
                if (engineType == EngineType.SQLPlus)
                {
                    // Makes the combo the visible server input for this engine, whichever control
                    // was shown for the previous engine.
                    if (!this.m_ComboBoxServer.Visible || this.m_TextBoxServer.Visible)
                    {
                        this.m_ComboBoxServer.Visible = true;
                        this.m_TextBoxServer.Visible = false;
                    }
                    // Forces the next drop-down to reload server names for the new selection.
                    this.m_loadServerName = false;
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Server;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_SQLText;
                    this.m_engineType = EngineType.SQLPlus;
                    this.m_driver = CoreResources.String_SQLServer;
                }
                else if (engineType == EngineType.OraclePlus)
                {
                    if (!this.m_ComboBoxServer.Visible || this.m_TextBoxServer.Visible)
                    {
                        this.m_ComboBoxServer.Visible = true;
                        this.m_TextBoxServer.Visible = false;
                    }
                    // With the database box disabled, SetDefaultAlias appends the user name
                    // instead of a database name, and m_textBoxUser_TextChanged starts updating
                    // the alias.
                    this.m_TextBoxDatabase.Enabled = false;
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Instance;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_Oracle;
                    this.m_engineType = EngineType.OraclePlus;
                }
                else if (engineType == EngineType.OracleSpatial)
                {
                    if (!this.m_ComboBoxServer.Visible || this.m_TextBoxServer.Visible)
                    {
                        this.m_ComboBoxServer.Visible = true;
                        this.m_TextBoxServer.Visible = false;
                    }
                    this.m_TextBoxDatabase.Enabled = false;
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Instance;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_OracleSpatial;
                    this.m_engineType = EngineType.OracleSpatial;
                }
                else if (engineType == EngineType.PostgreSQL)
                {
                    if (!this.m_ComboBoxServer.Visible || this.m_TextBoxServer.Visible)
                    {
                        this.m_ComboBoxServer.Visible = true;
                        this.m_TextBoxServer.Visible = false;
                    }
                    this.m_loadServerName = false;
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Server;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_PostgreSQL;
                    this.m_engineType = EngineType.PostgreSQL;
                    // The fixed driver name that DatasourceConnectionInfo later copies into
                    // info.Driver.
                    this.m_driver = "PostgreSQl ANSI";
                }
                else if (engineType == EngineType.DB2)
                {
                    // DB2, DM, KingBase and MySQL use the free-text server box, so the combo is
                    // hidden here.
                    if (this.m_ComboBoxServer.Visible || !this.m_TextBoxServer.Visible)
                    {
                        this.m_TextBoxServer.Visible = true;
                        this.m_ComboBoxServer.Visible = false;
                    }
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Instance;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_DB2;
                    this.m_engineType = EngineType.DB2;
                }
                else if (engineType == EngineType.DM)
                {
                    if (this.m_ComboBoxServer.Visible || !this.m_TextBoxServer.Visible)
                    {
                        this.m_TextBoxServer.Visible = true;
                        this.m_ComboBoxServer.Visible = false;
                    }
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Instance;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_DM;
                    this.m_engineType = EngineType.DM;
                }
                else if (engineType == EngineType.KingBase)
                {
                    if (this.m_ComboBoxServer.Visible || !this.m_TextBoxServer.Visible)
                    {
                        this.m_TextBoxServer.Visible = true;
                        this.m_ComboBoxServer.Visible = false;
                    }
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Server;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataEditorResources.String_KingBase;
                    this.m_engineType = EngineType.KingBase;
                }
                // This is a separate if rather than an else-if, but the earlier branches test
                // other enum values, so at most one branch assigns the engine.
                if (engineType == EngineType.MySQL)
                {
                    if (this.m_ComboBoxServer.Visible || !this.m_TextBoxServer.Visible)
                    {
                        this.m_TextBoxServer.Visible = true;
                        this.m_ComboBoxServer.Visible = false;
                    }
                    this.m_labelServer.Text = Properties.Resources.String_Label_DataSource_Server;
                    this.m_labelDatabase.Text = Properties.Resources.String_Label_DatabaseName;
                    this.m_TextBoxAlias.Text = DataViewResources.String_MySQL;
                    this.m_engineType = EngineType.MySQL;
                }
                // For DB2 both server inputs are disabled. Any other engine re-enables them, so a
                // DB2 selection does not carry over to the next call.
                if (this.m_engineType == EngineType.DB2)
                {
                    if (this.m_ComboBoxServer.Enabled)
                    {
                        this.m_ComboBoxServer.Enabled = false;
                        this.m_TextBoxServer.Enabled = false;
                    }
                }
                else if (!this.m_ComboBoxServer.Enabled)
                {
                    this.m_ComboBoxServer.Enabled = true;
                    this.m_TextBoxServer.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The engine is set to its zero value before the texts are cleared so the TextChanged
        /// handlers skip alias generation. The database box is re-enabled so an Oracle selection
        /// does not leave it disabled. Exceptions are swallowed.
        /// </summary>
        private void ResetDatasourceOpen()
        {
            try
            {
                this.m_engineType = default(EngineType);
                this.m_driver = string.Empty;
                // Clearing the selection before the items ensures the combo shows no stale server
                // text.
                this.m_ComboBoxServer.SelectedIndex = -1;
                this.m_ComboBoxServer.Items.Clear();
                this.m_TextBoxDatabase.Enabled = true;
                this.m_TextBoxDatabase.Text = string.Empty;
                this.m_TextBoxServer.Text = string.Empty;
                this.m_textBoxUser.Text = string.Empty;
                this.m_textBoxPassword.Text = string.Empty;
                this.m_TextBoxAlias.Text = string.Empty;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Every read rebuilds the inherited list with at most one entry from the current field
        /// values. When the alias is empty no entry is added, so a blank alias produces no
        /// connection. Exceptions go to the application output, and the base getter is read
        /// afterwards in every case.
        /// </summary>
        public override DatasourceConnectionInfo[] DatasourceConnectionInfo
        {
            get
            {
                try
                {
                    this.m_datasourceConnectionInfo.Clear();
                    DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                    info.EngineType = this.m_engineType;
                    // These four engines are the ones SetNewDataBase pairs with the combo, so the
                    // server must be read from the combo here; the remaining engines use the text
                    // box.
                    if (((this.m_engineType == EngineType.SQLPlus) || (this.m_engineType == EngineType.OraclePlus)) || ((this.m_engineType == EngineType.OracleSpatial) || (this.m_engineType == EngineType.PostgreSQL)))
                    {
                        info.Server = this.m_ComboBoxServer.Text;
                    }
                    else
                    {
                        info.Server = this.m_TextBoxServer.Text;
                    }
                    info.Database = this.m_TextBoxDatabase.Text;
                    info.User = this.m_textBoxUser.Text;
                    info.Password = this.m_textBoxPassword.Text;
                    if (this.m_TextBoxAlias.Text != "")
                    {
                        info.Alias = this.m_TextBoxAlias.Text;
                        // Only SQLPlus and PostgreSQL leave a non-empty driver, so the other
                        // engines keep whatever Driver default the info object has.
                        if (this.m_driver != string.Empty)
                        {
                            info.Driver = this.m_driver;
                        }
                        this.m_datasourceConnectionInfo.Add(info);
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return base.DatasourceConnectionInfo;
            }
            set
            {
                base.DatasourceConnectionInfo = value;
            }
        }
        /// <summary>
        /// The zero-value check keeps the clearing done in ResetDatasourceOpen from writing an
        /// alias before an engine is set.
        /// </summary>
        private void m_TextBoxServer_TextChanged(object sender, EventArgs e)
        {
            if (this.m_engineType != default(EngineType))
            {
                this.SetDefaultAlias();
            }
        }
        /// <summary>
        /// Selecting an item, including the automatic selection of index 0 after a drop-down load,
        /// refreshes the alias.
        /// </summary>
        private void m_ComboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_engineType != default(EngineType))
            {
                this.SetDefaultAlias();
            }
        }
        private void m_ComboBoxServer_TextChanged(object sender, EventArgs e)
        {
            if (this.m_engineType != default(EngineType))
            {
                this.SetDefaultAlias();
            }
        }
        private void m_TextBoxDatabase_TextChanged(object sender, EventArgs e)
        {
            if (this.m_engineType != default(EngineType))
            {
                this.SetDefaultAlias();
            }
        }
        /// <summary>
        /// Builds the alias as the visible server text plus "_" and either the database name (box
        /// enabled) or the user name (box disabled). Example: server "srv01" with database "gis"
        /// gives "srv01_gis"; an Oracle instance "inst1" with user "user1" gives "inst1_user1". The
        /// result overwrites whatever alias the user typed, and nothing happens while the alias box
        /// is disabled.
        /// </summary>
        private void SetDefaultAlias()
        {
            try
            {
                if (this.m_TextBoxAlias.Enabled)
                {
                    string alias = string.Empty;
                    if (this.m_ComboBoxServer.Visible)
                    {
                        alias = this.m_ComboBoxServer.Text;
                    }
                    else if (this.m_TextBoxServer.Visible)
                    {
                        alias = this.m_TextBoxServer.Text;
                    }
                    // An empty database or user name adds no suffix, so the alias is then just the
                    // server text.
                    if (this.m_TextBoxDatabase.Enabled)
                    {
                        if ((this.m_TextBoxDatabase.Text != null) && (this.m_TextBoxDatabase.Text.Length > 0))
                        {
                            alias = alias + "_" + this.m_TextBoxDatabase.Text;
                        }
                    }
                    else if ((this.m_textBoxUser.Text != null) && (this.m_textBoxUser.Text.Length > 0))
                    {
                        alias = alias + "_" + this.m_textBoxUser.Text;
                    }
                    this.m_TextBoxAlias.Text = alias;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Shows a wait cursor while the combo is filled. SQLPlus and PostgreSQL load the distinct
        /// values of the first column of the shared current data table once per engine selection.
        /// The Oracle engines reload on every drop-down from tnsnames.ora files. Any exception is
        /// swallowed.
        /// </summary>
        private void m_ComboBoxServer_DropDown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int index;
                string[] subKeyNames;
                RegistryKey oracleList;
                DataTable currentDataTable;
                string oracleHome;
                if (this.m_engineType == EngineType.SQLPlus)
                {
                    if (!this.m_loadServerName)
                    {
                        this.m_ComboBoxServer.Items.Clear();
                        currentDataTable = CommonToolkit.DatasourceWrap.CurrentDataTable;
                        foreach (DataRow origRow in currentDataTable.Rows)
                        {
                            // Items.Contains skips repeated server names, so each value appears
                            // once even if the table holds several rows for it.
                            if (!this.m_ComboBoxServer.Items.Contains(origRow[0]))
                            {
                                this.m_ComboBoxServer.Items.Add(origRow[0]);
                            }
                        }
                        if (this.m_ComboBoxServer.Items.Count > 0)
                        {
                            // Selecting the first item raises SelectedIndexChanged, which rebuilds
                            // the alias from that server.
                            this.m_ComboBoxServer.SelectedIndex = 0;
                        }
                        this.m_loadServerName = true;
                    }
                }
                else if ((this.m_engineType == EngineType.OraclePlus) || (this.m_engineType == EngineType.OracleSpatial))
                {
                    this.m_ComboBoxServer.Items.Clear();
                    // A missing ORACLE_HOME value gives null, which concatenates as empty in
                    // ReadInstance; the failed file open is absorbed by ReadInstance's own catch.
                    oracleHome = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Oracle", "ORACLE_HOME", null) as string;
                    this.ReadInstance(oracleHome);
                    oracleList = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Oracle");
                    subKeyNames = oracleList.GetSubKeyNames();
                    // Each subkey under the root key may hold its own ORACLE_HOME, so instances
                    // from every home listed there are merged; Items.Contains in ReadInstance
                    // removes duplicates.
                    for (index = 0; index < oracleList.SubKeyCount; index++)
                    {
                        RegistryKey localMachine = oracleList.OpenSubKey(subKeyNames[index]);
                        oracleHome = localMachine.GetValue("ORACLE_HOME") as string;
                        this.ReadInstance(oracleHome);
                    }
                    if (this.m_ComboBoxServer.Items.Count > 0)
                    {
                        this.m_ComboBoxServer.SelectedIndex = 0;
                    }
                }
                else if (this.m_engineType == EngineType.PostgreSQL && !this.m_loadServerName)
                {
                    this.m_ComboBoxServer.Items.Clear();
                    DataTable dt = CommonToolkit.DatasourceWrap.CurrentDataTable;


                    foreach (DataRow origRow in dt.Rows)
                    {
                        if (!this.m_ComboBoxServer.Items.Contains(origRow[0]))
                        {
                            this.m_ComboBoxServer.Items.Add(origRow[0]);
                        }
                    }
                    if (this.m_ComboBoxServer.Items.Count > 0)
                    {
                        this.m_ComboBoxServer.SelectedIndex = 0;
                    }
                    this.m_loadServerName = true;
                }
            }
            catch
            {
            }
            // Runs after the try/catch, so the cursor is restored even when loading fails.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike the other handlers this one does not check the engine; it only refreshes the
        /// alias when the database box is disabled, which is the case for the Oracle engines.
        /// </summary>
        private void m_textBoxUser_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_TextBoxDatabase.Enabled)
            {
                this.SetDefaultAlias();
            }
        }
        /// <summary>
        /// Parses a tnsnames.ora under the given home and adds each entry name to the server combo.
        /// Blank lines and lines starting with "#" are skipped. A line containing "=" starts an
        /// entry, and the following lines are joined to it up to the next blank line. Any failure,
        /// such as a missing file, is swallowed.
        /// </summary>
        private void ReadInstance(string oracleHome)
        {
            try
            {
                string instanceName;
                string instance2;
                string connectString = oracleHome + @"\network\ADMIN\tnsnames.ora";
                StreamReader sr = File.OpenText(connectString);
                while (!sr.EndOfStream)
                {
                    instance2 = sr.ReadLine();
                    instance2 = instance2.Trim();
                    // The length check comes first, so Substring(0, 1) never runs on an empty
                    // line.
                    if ((instance2.Length != 0) && !instance2.Substring(0, 1).Equals("#"))
                    {
                        instanceName = string.Empty;
                        // A line without "=" leaves instanceName empty, so both IndexOf calls
                        // return -1 and nothing is added.
                        if (instance2.Contains("="))
                        {
                            instance2 = instance2.Trim();
                            instanceName = instanceName + instance2;
                            // Entries must be separated by blank lines; without one, the next
                            // entry is joined into the same string and only the first name before
                            // "=" is kept.
                            while (!sr.EndOfStream)
                            {
                                instance2 = sr.ReadLine();
                                instance2 = instance2.Trim();
                                if (instance2.Length == 0)
                                {
                                    break;
                                }
                                instanceName = instanceName + instance2;
                            }
                        }
                        int indexEqual = instanceName.IndexOf("=");
                        int indexHost = instanceName.IndexOf("HOST");
                        // Only entries that mention HOST count as instances. Example: "INST1 ="
                        // followed by "(DESCRIPTION = (ADDRESS = (HOST = h1)(PORT = 1521)))" joins
                        // into one string, and the text before the first "=" is trimmed to "INST1"
                        // and added.
                        if ((indexHost >= 0) && (indexEqual >= 0))
                        {
                            instance2 = instanceName.Substring(0, indexEqual);
                            instance2 = instance2.Trim();
                            if (!this.m_ComboBoxServer.Items.Contains(instance2))
                            {
                                this.m_ComboBoxServer.Items.Add(instance2);
                            }
                            instance2 = instanceName.Substring(indexHost);
                            indexHost = instance2.IndexOf(")");
                            instance2 = instance2.Substring(0, indexHost);
                            indexHost = instance2.IndexOf("=");
                            instance2 = instance2.Substring(indexHost + 1, (instance2.Length - indexHost) - 1);
                            instance2 = instance2.Trim();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An empty alias shows the error icon at the middle left of the alias box. Any other text
        /// calls Clear, which removes every error set on this provider, not only the alias error.
        /// </summary>
        private void m_TextBoxAlias_TextChanged(object sender, EventArgs e)
        {
            if (this.m_TextBoxAlias.Text == "")
            {
                this.m_errorProvider.SetError(this.m_TextBoxAlias, CoreResources.String_AliasError);
                this.m_errorProvider.SetIconAlignment(this.m_TextBoxAlias, ErrorIconAlignment.MiddleLeft);
            }
            else
            {
                this.m_errorProvider.Clear();
            }
        }
    }
}
