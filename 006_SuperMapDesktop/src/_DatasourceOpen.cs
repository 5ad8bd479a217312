/*
 * Collects the parameters for opening a database or web-service datasource in a WinForms panel and
 * turns them into one DatasourceConnectionInfo. SetDatasourceOpen is the entry point: it clears
 * every field, stores the engine type in m_engineType, fills the server list, shows or enables the
 * inputs that engine uses, and sets labels and a default alias. Later edits to the server,
 * database or service type rebuild the alias through SetDefaultAlias, or SetOGCDefaultAlias for
 * OGC. Reading DatasourceConnectionInfo builds the result from the inputs. Setting
 * DatasourceCloseInfo after SetDatasourceOpen refills the inputs from a saved connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.IO;
using Microsoft.Win32;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 数据源打开界面
	/// </summary>
	internal class _DatasourceOpen : _DatasourceInfo
	{
        /// <summary>
        /// Driver name copied into the result by the DatasourceConnectionInfo getter. Only the
        /// SQLPlus and PostgreSQL branches of SetDatasourceOpen set it, and
        /// InitializeDatasourceOpen empties it, so other engines never get it; OGC takes its Driver
        /// from the service type instead.
        /// </summary>
        private string m_driver = string.Empty;
        /// <summary>
        /// Engine chosen by the last SetDatasourceOpen call. Every handler, the getter and the
        /// DatasourceCloseInfo setter branch on it, so it must hold the right type before any of
        /// them run.
        /// </summary>
        private EngineType m_engineType = EngineType.OraclePlus;
      
        /// <summary>
        /// Builds the controls, then replaces the designer's placeholder label texts with localized
        /// resources. Any failure is written to the application output as a stack trace rather than
        /// thrown.
        /// </summary>
        public _DatasourceOpen()
        {
            try
            {
                InitializeComponent();               
                m_checkBoxAutoConnect.Checked = true;
                m_labelServer.Text = Resources.String_Label_DataSource_Server;
                m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                m_labelUser.Text = CoreResources.String_Label_DataUser;
                m_labelPassword.Text = CoreResources.String_Label_DataPassword;
                m_labelName.Text = Resources.String_Label_Datasource_Alias;
              
                m_CheckBoxReadOnly.Text = CoreResources.String_DataSource_ReadOnly;
                m_labelOpenMode.Text = Resources.String_Label_Datasource_OpenMode;
                this.m_checkBoxAutoConnect.Text = CoreResources.String_CheckBox_AutoConnect;
                // Auto-connect and this alias are only starting values; the reset inside
                // SetDatasourceOpen overwrites both.
                m_TextBoxAlias.Text = DataViewResources.String_SQLText;               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Prepares the panel for one engine type. The order of the first four calls matters: the
        /// reset runs while m_engineType still holds the old type, InitializeComboBoxServer needs
        /// the new type to pick its source, and SetControlsEnabled must add the OGC types before
        /// the OGC branch selects index 0. Exceptions are swallowed, which can leave the panel only
        /// partly set up.
        /// </summary>
        public void SetDatasourceOpen(EngineType engineType)
        {
            try
            {
                // Any alias that TextChanged handlers write during these clears is computed with
                // the previous engine type, but the reset empties the alias last, so none of it
                // survives.
                this.InitializeDatasourceOpen();
                m_engineType = engineType;
                // Selecting the first loaded server fires m_ComboBoxServer_TextChanged, which
                // already writes an alias from that name; the branches below set the alias again
                // explicitly.
                this.InitializeComboBoxServer();
                this.SetControlsEnabled(engineType);
                // For database engines the alias becomes the selected server or instance name when
                // there is one, otherwise a fixed per-engine name from DataViewResources. Example:
                // Oracle with a first tnsnames entry ORCL gives the alias ORCL.
                if (engineType == EngineType.SQLPlus)
                {
                    // InitializeComboBoxServer has just set this flag to true. Because the reset
                    // always empties the server list, clearing the flag here makes the next
                    // SQLPlus or PostgreSQL call load the list again instead of leaving it empty.
                    m_loadServerName = false;
                    m_labelServer.Text = Resources.String_Label_DataSource_Server;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_SQLText;
                    }
                    // Only SQLPlus and PostgreSQL carry a driver name; the getter passes it on as
                    // Driver.
                    this.m_driver = CoreResources.String_SQLServer;
                }
                else if (engineType == EngineType.OraclePlus)
                {
                    // Oracle, OracleSpatial, DB2 and DM label the first field as an instance; the
                    // other database engines label it as a server.
                    m_labelServer.Text = Resources.String_Label_DataSource_Instance;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_Oracle;
                    }
                }
                else if (engineType == EngineType.OracleSpatial)
                {
                    m_labelServer.Text = Resources.String_Label_DataSource_Instance;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_OracleSpatial;
                    }
                }
                else if (engineType == EngineType.PostgreSQL)
                {
                    m_loadServerName = false;
                    m_labelServer.Text = Resources.String_Label_DataSource_Server;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_PostgreSQL;
                    }
                    // The getter drops this driver again when the database field is left empty.
                    this.m_driver = "PostgreSQL ANSI";
                }
                else if (engineType == EngineType.DB2)
                {
                    // DB2 uses the server text box, which SetControlsEnabled disables, so no
                    // server can be typed for it.
                    m_labelServer.Text = Resources.String_Label_DataSource_Instance;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_DB2;
                    }
                }
                else if (engineType == EngineType.DM)
                {
                    m_labelServer.Text = Resources.String_Label_DataSource_Instance;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_DM;
                    }
                }
                else if (engineType == EngineType.KingBase)
                {
                    m_labelServer.Text = Resources.String_Label_DataSource_Server;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_KingBase;
                    }
                }
                else if (engineType == EngineType.ArcSDE)
                {
                    m_labelServer.Text = Resources.String_Label_DataSource_Server;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_ArcSDE;
                    }
                }
                else if (engineType == EngineType.MySQL)
                {
                    m_labelServer.Text = Resources.String_Label_DataSource_Server;
                    m_labelDatabase.Text = Resources.String_Label_DatabaseName;
                    if (m_ComboBoxServer.Text != null && !m_ComboBoxServer.Text.Equals(string.Empty))
                    {
                        m_TextBoxAlias.Text = m_ComboBoxServer.Text;
                    }
                    else
                    {
                        m_TextBoxAlias.Text = DataViewResources.String_MySQL;
                    }
                }
                else if (engineType == EngineType.OGC)
                {
                    // Selecting the first type requires SetControlsEnabled to have added the four
                    // OGC types. The selection fires SetOGCDefaultAlias, which sets both the alias
                    // and the read-only state, so this branch sets no alias itself.
                    this.m_ComboBoxServerType.SelectedIndex = 0;
                    this.m_labelServer.Text = Resources.String_Label_DataSource_ServiceAddress;
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                }
                else if (engineType == EngineType.iServerREST)
                {
                    this.m_labelServer.Text = Resources.String_Label_DataSource_ServiceAddress;
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                    this.m_labelPassword.Text = CoreResources.String_Label_Key;
                    this.m_TextBoxAlias.Text = DataViewResources.String_iServerRest;
                }
                else if (engineType == EngineType.SuperMapCloud)
                {
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                    this.m_labelPassword.Text = CoreResources.String_Label_Key;
                    this.m_TextBoxAlias.Text = DataViewResources.String_SuperMapCloud;
                    // Prefilling the server fires m_TextBoxServer_TextChanged. SetDefaultAlias
                    // maps this engine to the same resource name, and the reset left the database
                    // empty, so the alias set on the line above stays unchanged.
                    this.m_TextBoxServer.Text = DataViewResources.String_SuperMapCloudServer;
                }
                else if (engineType == EngineType.GoogleMaps)
                {
                    this.m_labelServer.Text = Resources.String_Label_DataSource_ServiceAddress;
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                    this.m_TextBoxAlias.Text = DataViewResources.String_GoogleMaps;
                    // As with SuperMapCloud, the server text handler recomputes the alias to the
                    // same fixed name.
                    this.m_TextBoxServer.Text = DataViewResources.String_GoogleMapsServer;
                }
                else if (engineType == EngineType.MapWorld)
                {
                    this.m_labelServer.Text = Resources.String_Label_DataSource_ServiceAddress;
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                    this.m_labelPassword.Text = CoreResources.String_Label_Key;
                    this.m_TextBoxAlias.Text = DataViewResources.String_MapWorld;
                    this.m_TextBoxServer.Text = DataViewResources.String_MapWorldServer;
                }
                else if (engineType == EngineType.BaiduMaps)
                {
                    this.m_labelServer.Text = Resources.String_Label_DataSource_ServiceAddress;
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                    this.m_labelPassword.Text = CoreResources.String_Label_Key;
                    this.m_TextBoxAlias.Text = DataViewResources.String_BaiduMap;
                    this.m_TextBoxServer.Text = DataViewResources.String_BaiduMapServer;
                }
                else if (engineType == EngineType.OpenStreetMaps)
                {
                    this.m_labelServer.Text = Resources.String_Label_DataSource_ServiceAddress;
                    this.m_labelDatabase.Text = Resources.String_Label_DataSource_ServerType;
                    this.m_labelPassword.Text = CoreResources.String_Label_Key;
                    this.m_TextBoxAlias.Text = DataViewResources.String_OpenStreetMaps;
                    this.m_TextBoxServer.Text = DataViewResources.String_OpenStreetMapsServer;
                }
               
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches which inputs are shown and which accept text for the engine. The server combo
        /// and server text box share one spot, as do the database text box and the service type
        /// combo, so each pair ends with exactly one visible. The visibility test reads
        /// m_engineType while the rest reads the parameter; SetDatasourceOpen sets the field before
        /// calling, so both are the same.
        /// </summary>
        private void SetControlsEnabled(EngineType enginetype)
        {
            try
            {
                if (m_engineType == EngineType.SQLPlus || m_engineType == EngineType.OraclePlus
                    || m_engineType == EngineType.OracleSpatial || m_engineType == EngineType.PostgreSQL)
                {
                    // Only the four engines with a selectable list show the combo. The guard only
                    // skips property writes that are already in place.
                    if (!m_ComboBoxServer.Visible || m_TextBoxServer.Visible)
                    {
                        m_ComboBoxServer.Visible = true;
                        m_TextBoxServer.Visible = false;
                    }
                }
                else
                {
                    if (m_ComboBoxServer.Visible || !m_TextBoxServer.Visible)
                    {
                        m_TextBoxServer.Visible = true;
                        m_ComboBoxServer.Visible = false;
                    }
                }

                if (enginetype == EngineType.OGC)
                {
                    // The OGC service types are added on every call, because the type list is
                    // cleared each time the panel is reset.
                    if (m_TextBoxDatabase.Visible || !m_ComboBoxServerType.Visible)
                    {
                        m_ComboBoxServerType.Visible = true;
                        m_TextBoxDatabase.Visible = false;
                    }
                    m_ComboBoxServerType.Items.Add(DataViewResources.String_OGCWMS);
                    m_ComboBoxServerType.Items.Add(DataViewResources.String_OGCWFS);
                    m_ComboBoxServerType.Items.Add(DataViewResources.String_OGCWCS);
                    m_ComboBoxServerType.Items.Add(DataViewResources.String_OGCWMTS);
                }
                else
                {
                    if (!m_TextBoxDatabase.Visible || m_ComboBoxServerType.Visible)
                    {
                        m_TextBoxDatabase.Visible = true;
                        m_ComboBoxServerType.Visible = false;
                    }
                }

                // Web and OGC services open read-only with the box locked, while all other engines
                // start writable and can be switched. Auto-connect is disabled in both branches;
                // the designer hides it, so it keeps whatever the reset or DatasourceCloseInfo
                // set.
                if (enginetype == EngineType.OGC || enginetype == EngineType.GoogleMaps || enginetype == EngineType.iServerREST ||
                    enginetype == EngineType.MapWorld || enginetype == EngineType.BaiduMaps 
                    || enginetype == EngineType.OpenStreetMaps||enginetype==EngineType.SuperMapCloud)
                {
                    m_checkBoxAutoConnect.Enabled = false;
                    m_CheckBoxReadOnly.Enabled = false;
                    m_CheckBoxReadOnly.Checked = true;
                }
                else
                {
                    m_checkBoxAutoConnect.Enabled = false;
                    m_CheckBoxReadOnly.Enabled = true;
                    m_CheckBoxReadOnly.Checked = false;
                }

                // DB2 and the fixed-address map services lock the server input. SuperMapCloud
                // re-enables only its text box, so its prefilled address can still be edited.
                if (enginetype == EngineType.DB2 || enginetype == EngineType.GoogleMaps || enginetype == EngineType.SuperMapCloud||
                    enginetype == EngineType.MapWorld || enginetype == EngineType.BaiduMaps 
                    || enginetype == EngineType.OpenStreetMaps)
                {
                    if (m_ComboBoxServer.Enabled)
                    {
                        m_ComboBoxServer.Enabled = false;
                    }
                    m_TextBoxServer.Enabled = false;
                    if (enginetype == EngineType.SuperMapCloud)
                    {
                        m_TextBoxServer.Enabled = true;
                    }
                }
                else
                {
                    // The text box is disabled only in the branch above, and that branch also
                    // disables the combo, so testing the combo alone tells whether both need
                    // enabling. Example: after SuperMapCloud (combo off, text box on), a following
                    // SQLPlus call turns both on.
                    if (!m_ComboBoxServer.Enabled)
                    {
                        m_ComboBoxServer.Enabled = true;
                        m_TextBoxServer.Enabled = true;
                    }
                }

                // Map services have no database or service type to enter, and their password field
                // is labelled as a key instead.
                if (enginetype == EngineType.GoogleMaps || enginetype == EngineType.SuperMapCloud || enginetype == EngineType.iServerREST ||
                    enginetype == EngineType.MapWorld || enginetype == EngineType.BaiduMaps || enginetype == EngineType.OpenStreetMaps)
                {
                    m_TextBoxDatabase.Enabled = false;
                    m_ComboBoxServerType.Enabled = false;
                    m_labelPassword.Text = CoreResources.String_Label_Key;
                }
                else
                {
                    m_TextBoxDatabase.Enabled = true;
                    m_ComboBoxServerType.Enabled = true;
                    m_labelPassword.Text = CoreResources.String_Label_DataPassword;
                }

                // These services take no user or password. GoogleMaps is not in this list, so its
                // user and key fields stay editable, and the getter reads both.
                if (enginetype == EngineType.SuperMapCloud || enginetype == EngineType.iServerREST || enginetype == EngineType.MapWorld ||
                    enginetype == EngineType.BaiduMaps || enginetype == EngineType.OpenStreetMaps)
                {
                    m_textBoxUser.Enabled = false;
                    m_textBoxPassword.Enabled = false;
                }
                else
                {
                    m_textBoxUser.Enabled = true;
                    m_textBoxPassword.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties every input and both combo lists and clears m_driver, so nothing from a previous
        /// engine carries into the next. Emptying the alias shows the empty-alias error icon until
        /// a default is written. Re-enabling the alias at the end unlocks one that
        /// DatasourceCloseInfo had locked.
        /// </summary>
        private void InitializeDatasourceOpen()
        {
            try
            {
                m_checkBoxAutoConnect.Checked = true;
                this.m_driver = string.Empty;
                this.m_ComboBoxServer.SelectedIndex = -1;
                this.m_ComboBoxServer.Items.Clear();
                this.m_ComboBoxServerType.SelectedIndex = -1;
                this.m_ComboBoxServerType.Items.Clear();
                this.m_TextBoxDatabase.Text = string.Empty;
                this.m_TextBoxServer.Text = string.Empty;
                this.m_textBoxUser.Text = string.Empty;
                this.m_textBoxPassword.Text = string.Empty;
                this.m_TextBoxAlias.Text = string.Empty;
                this.m_TextBoxAlias.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds each net service name found in the tnsnames.ora under the given Oracle home to the
        /// server list. An entry starts at a non-comment line containing '=' and takes in the
        /// following non-blank lines, trimmed and joined, up to a blank line or end of file. It is
        /// listed only if the joined text contains HOST, and its name is the text before the first
        /// '='. Any read failure is swallowed, keeping the names added before it.
        /// </summary>
        private void ReadInstance(string oracleHome)
        {
            try
            {
                string strKey = string.Empty;
                string strKeyAll = string.Empty;
                // A null home concatenates as an empty string, so the path becomes the rooted
                // \network\ADMIN\tnsnames.ora.
                string fileName = oracleHome + "\\network\\ADMIN\\tnsnames.ora";
                StreamReader sr = File.OpenText(fileName);
                while (!sr.EndOfStream)
                {
                    strKey = sr.ReadLine();
                    strKey = strKey.Trim();
                    if (strKey.Length != 0)
                    {
                        // Lines whose first character is '#' are comments and are skipped.
                        if (!strKey.Substring(0, 1).Equals("#"))
                        {
                            // A line without '=' leaves strKeyAll empty, so the checks below find
                            // nothing and the line is ignored.
                            strKeyAll = string.Empty;
                            if (strKey.Contains("="))
                            {
                                strKey = strKey.Trim();
                                strKeyAll += strKey;
                                while (!sr.EndOfStream)
                                {
                                    strKey = sr.ReadLine();
                                    strKey = strKey.Trim();
                                    if (strKey.Length == 0)
                                    {
                                        break;
                                    }
                                    strKeyAll += strKey;
                                }
                            }
                            // Example: 'ORCL =' followed by '(DESCRIPTION = (ADDRESS = (PROTOCOL =
                            // TCP)(HOST = h1)(PORT = 1521)))' joins to 'ORCL =(DESCRIPTION = ...'.
                            // That gives idx 5 and, after trimming, the name ORCL.
                            int idx = strKeyAll.IndexOf("=");
                            int indIp = strKeyAll.IndexOf("HOST");
                            if (indIp >= 0 && idx >= 0)
                            {
                                strKey = strKeyAll.Substring(0, idx);
                                strKey = strKey.Trim();
                                // Names already present are skipped, so several Oracle homes that
                                // list the same service produce one entry.
                                if (!m_ComboBoxServer.Items.Contains(strKey))
                                {
                                    m_ComboBoxServer.Items.Add(strKey);
                                }
                                strKey = strKeyAll.Substring(indIp);
                                indIp = strKey.IndexOf(")");
                                strKey = strKey.Substring(0, indIp);
                                indIp = strKey.IndexOf("=");
                                strKey = strKey.Substring(indIp + 1, strKey.Length - indIp - 1);
                                strKey = strKey.Trim();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

		#region DatasourceOpen成员

		/// <summary>
		/// Rebuilds m_datasourceConnectionInfo from the current inputs every time it is read, then
		/// returns base.DatasourceConnectionInfo. At most one connection is added, and none when
		/// the alias is empty. Failures are logged as a stack trace, and the base value is still
		/// returned.
		/// </summary>
		public override DatasourceConnectionInfo[] DatasourceConnectionInfo
		{
            get
            {
                try
                {
                    // The list is cleared first, so repeated reads never accumulate entries.
                    this.m_datasourceConnectionInfo.Clear();
                    DatasourceConnectionInfo datasourceConnectionInfo = new DatasourceConnectionInfo();
                    datasourceConnectionInfo.EngineType = m_engineType;
                    // GoogleMaps always uses the fixed service address from resources, ignores the
                    // server box, and sends no database.
                    if (m_engineType == EngineType.GoogleMaps)
                    {
                        datasourceConnectionInfo.User = m_textBoxUser.Text;
                        datasourceConnectionInfo.Password = m_textBoxPassword.Text;
                        datasourceConnectionInfo.Server = DataViewResources.String_GoogleMapsServer;
                    }
                    else
                    {
                        // Server comes from whichever of the two overlapping inputs
                        // SetControlsEnabled shows for this engine.
                        if (m_engineType == EngineType.SQLPlus || m_engineType == EngineType.OraclePlus ||
                            m_engineType == EngineType.OracleSpatial || m_engineType == EngineType.PostgreSQL)
                        {
                            datasourceConnectionInfo.Server = m_ComboBoxServer.Text;
                        }
                        else
                        {
                            datasourceConnectionInfo.Server = m_TextBoxServer.Text;
                        }

                        // OGC stores the chosen service type in Driver and sends an empty Database
                        // for every type. DatasourceCloseInfo later reads the type back from
                        // Driver.
                        if (m_engineType == EngineType.OGC)
                        {
                            datasourceConnectionInfo.Driver = m_ComboBoxServerType.Text;
                            if (datasourceConnectionInfo.Driver.Equals(DataViewResources.String_OGCWMTS))
                            {
                                datasourceConnectionInfo.Database = string.Empty;
                            }
                            else
                            {
                                datasourceConnectionInfo.Database = string.Empty;
                            }
                        }
                        else
                        {
                            datasourceConnectionInfo.Database = m_TextBoxDatabase.Text;
                        }
                        datasourceConnectionInfo.User = m_textBoxUser.Text;
                        datasourceConnectionInfo.Password = m_textBoxPassword.Text;
                    }
                    // An empty alias adds nothing, so the list stays empty;
                    // m_TextBoxAlias_TextChanged shows the error icon for that case.
                    if (m_TextBoxAlias.Text != string.Empty)
                    {
                        datasourceConnectionInfo.Alias = this.m_TextBoxAlias.Text;
                        // For OGC m_driver is empty, so the Driver taken from the service type
                        // above is not overwritten.
                        if (!this.m_driver.Equals(string.Empty))
                        {
                            // PostgreSQL with no database gets an empty Driver. With a database
                            // such as gis, Driver is the PostgreSQL driver name from m_driver.
                            if (m_engineType == EngineType.PostgreSQL && datasourceConnectionInfo.Database.Equals(string.Empty))
                            {
                                datasourceConnectionInfo.Driver = string.Empty;
                            }
                            else
                            {
                                datasourceConnectionInfo.Driver = this.m_driver;
                            }
                        }
                        datasourceConnectionInfo.IsReadOnly = this.m_CheckBoxReadOnly.Checked;
                        datasourceConnectionInfo.IsAutoConnect = this.m_checkBoxAutoConnect.Checked;
                        this.m_datasourceConnectionInfo.Add(datasourceConnectionInfo);
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return base.DatasourceConnectionInfo;
            }
			set
			{
                base.DatasourceConnectionInfo = value;
            }
        }

        /// <summary>
        /// Connection the panel was last filled from; only the DatasourceCloseInfo setter writes
        /// it.
        /// </summary>
        private DatasourceConnectionInfo m_datasourceCloseInfo;
        /// <summary>
        /// Whether the SQLPlus or PostgreSQL server list is loaded. InitializeComboBoxServer skips
        /// the load while this is true.
        /// </summary>
        private bool m_loadServerName = false;

        /// <summary>
        /// Setting this refills the inputs from a saved connection. Call it after
        /// SetDatasourceOpen, because it branches on m_engineType and the reset there would erase
        /// what it writes. A null value throws NullReferenceException, since the setter has no try
        /// block.
        /// </summary>
        internal override SuperMap.Data.DatasourceConnectionInfo DatasourceCloseInfo
        {
            get
            {
                return m_datasourceCloseInfo;
            }
            set
            {
                m_datasourceCloseInfo = value;
                // GoogleMaps, SuperMapCloud, iServerREST and MapWorld restore only the key and the
                // alias, and BaiduMaps and OpenStreetMaps restore only the alias. For these the
                // alias stays editable, so later edits can still recompute it.
                if (m_engineType == EngineType.GoogleMaps)
                {
                    m_textBoxPassword.Text = m_datasourceCloseInfo.Password;
                    this.m_TextBoxAlias.Text = m_datasourceCloseInfo.Alias;
                }
                else if (m_engineType == EngineType.SuperMapCloud || m_engineType == EngineType.iServerREST ||
                    m_engineType == EngineType.MapWorld)
                {
                    m_textBoxPassword.Text = m_datasourceCloseInfo.Password;
                    this.m_TextBoxAlias.Text = m_datasourceCloseInfo.Alias;
                }
                else if (m_engineType == EngineType.BaiduMaps || m_engineType == EngineType.OpenStreetMaps)
                {
                    this.m_TextBoxAlias.Text = m_datasourceCloseInfo.Alias;
                }
                else
                {
                    // Writing the server and database fires the TextChanged handlers, which may
                    // rewrite the alias. The stored alias is assigned after them and then locked,
                    // so the stored value is what remains.
                    if (m_engineType == EngineType.SQLPlus || m_engineType == EngineType.OraclePlus ||
                        m_engineType == EngineType.OracleSpatial || m_engineType == EngineType.PostgreSQL)
                    {
                        m_ComboBoxServer.Text = m_datasourceCloseInfo.Server;
                    }
                    else
                    {
                        m_TextBoxServer.Text = m_datasourceCloseInfo.Server;
                    }

                    if (m_engineType == EngineType.OGC)
                    {
                        // For OGC, the service type was stored in Driver when the connection was
                        // saved. It is selected again by matching its text.
                        m_ComboBoxServerType.Text = m_datasourceCloseInfo.Driver;
                    }
                    else
                    {
                        m_TextBoxDatabase.Text = m_datasourceCloseInfo.Database;
                    }
                    m_textBoxUser.Text = m_datasourceCloseInfo.User;
                    m_textBoxPassword.Text = m_datasourceCloseInfo.Password;
                    this.m_TextBoxAlias.Text = m_datasourceCloseInfo.Alias;
                    this.m_CheckBoxReadOnly.Checked = m_datasourceCloseInfo.IsReadOnly;
                    this.m_checkBoxAutoConnect.Checked = m_datasourceCloseInfo.IsAutoConnect;
                    // While the alias is locked, SetDefaultAlias does nothing, so later server or
                    // database edits keep the saved name; SetOGCDefaultAlias does not check the
                    // lock. InitializeDatasourceOpen unlocks the alias again.
                    this.m_TextBoxAlias.Enabled = false;
                }
            }
        }


		#endregion

        /// <summary>
        /// Derives the alias from the server, or from a fixed service name for the map services,
        /// then adds '_' and the database when one is typed. Example: server localhost and database
        /// gis give localhost_gis, and a database with no server gives _gis. Nothing changes while
        /// the alias box is disabled, which keeps an alias restored by DatasourceCloseInfo.
        /// </summary>
        private void SetDefaultAlias()
        {
            try
            {
                if (this.m_TextBoxAlias.Enabled)
                {
                    string strServer = string.Empty;
                    // Reads the server from whichever of the two overlapping inputs is visible; if
                    // neither is visible, the server part stays empty.
                    if (m_ComboBoxServer.Visible)
                    {
                        strServer = m_ComboBoxServer.Text;
                    }
                    else if (m_TextBoxServer.Visible)
                    {
                        strServer = m_TextBoxServer.Text;
                    }
                    if (m_engineType == EngineType.GoogleMaps)
                    {
                        strServer = DataViewResources.String_GoogleMaps;
                    }
                    else if (m_engineType == EngineType.SuperMapCloud)
                    {
                        strServer = DataViewResources.String_SuperMapCloud;
                    }
                    else if (m_engineType == EngineType.iServerREST)
                    {
                        strServer = DataViewResources.String_iServerRest;
                    }
                    else if (m_engineType == EngineType.MapWorld)
                    {
                        strServer = DataViewResources.String_MapWorld;
                    }
                    else if (m_engineType == EngineType.BaiduMaps)
                    {
                        strServer = DataViewResources.String_BaiduMap;
                    }
                    else if (m_engineType == EngineType.OpenStreetMaps)
                    {
                        strServer = DataViewResources.String_OpenStreetMaps;
                    }
                    if (m_TextBoxDatabase.Text != null && m_TextBoxDatabase.Text.Length > 0)
                    {
                        strServer = strServer + "_" + m_TextBoxDatabase.Text;
                    }
                    this.m_TextBoxAlias.Text = strServer;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
         
        /// <summary>
        /// The server, database and service-type handlers all behave the same way. They do nothing
        /// while m_engineType is 0. Otherwise OGC rebuilds its alias from the address and type, and
        /// every other engine rebuilds it from server and database. Exceptions are swallowed.
        /// </summary>
        private void m_ComboBoxServer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_engineType != 0)
                {
                    if (m_engineType == EngineType.OGC)
                    {
                        this.SetOGCDefaultAlias();
                    }
                    else
                    {
                        this.SetDefaultAlias();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same dispatch as the server handler; typing a database appends '_' and the database to
        /// the alias.
        /// </summary>
        private void m_TextBoxDatabase_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_engineType != 0)
                {
                    if (m_engineType == EngineType.OGC)
                    {
                        this.SetOGCDefaultAlias();
                    }
                    else
                    {
                        this.SetDefaultAlias();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the server list for the engine type. SQLPlus and PostgreSQL use the rows of
        /// CommonToolkit.DatasourceWrap.CurrentDataTable and only load when m_loadServerName is false. Oracle
        /// scans tnsnames.ora files every time.
        /// </summary>
        private void InitializeComboBoxServer()
        {
            try
            {
                // Rows are read from the first column without duplicates. Choosing index 0 fires
                // the server TextChanged handler, which writes an alias from that name.
                if (m_engineType == EngineType.SQLPlus) //SQL Server
                {
                    if (!m_loadServerName)
                    {
                        m_ComboBoxServer.Items.Clear();
                        DataTable dtServerName = CommonToolkit.DatasourceWrap.CurrentDataTable;
                        foreach (DataRow row in dtServerName.Rows)
                        {
                            if (!m_ComboBoxServer.Items.Contains(row[0]))
                            {
                                m_ComboBoxServer.Items.Add(row[0]);
                            }
                        }
                        if (m_ComboBoxServer.Items.Count > 0)
                        {
                            m_ComboBoxServer.SelectedIndex = 0;
                        }
                        m_loadServerName = true;
                    }
                }

                else if (m_engineType == EngineType.OraclePlus || m_engineType == EngineType.OracleSpatial)//Oracle
                {
                    // The Oracle list is rebuilt on every call, whatever the value of
                    // m_loadServerName.
                    m_ComboBoxServer.Items.Clear();                    
                    // Registry.GetValue yields null when the key or value is missing; ReadInstance
                    // then receives null and adds nothing if no file is found.
                    string oracleHome = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Oracle", "ORACLE_HOME", null) as string;
                    this.ReadInstance(oracleHome);                  
                    ////检查是否安装Oracle client9i
                    RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Oracle");
                   // Each subkey under SOFTWARE\Oracle is treated as another Oracle home, and its
                   // tnsnames.ora is read as well.
                   if (software != null)
                   {
                       string[] names = software.GetSubKeyNames();
                       for (short i = 0; i < software.SubKeyCount; i++)
                       {
                           RegistryKey homeKey = software.OpenSubKey(names[i]);
                           oracleHome = homeKey.GetValue("ORACLE_HOME") as string;
                           this.ReadInstance(oracleHome);
                       }
                    }
                    ////选择第一项
                    if (m_ComboBoxServer.Items.Count > 0)
                    {
                        m_ComboBoxServer.SelectedIndex = 0;
                    }
                }

                else if (m_engineType == EngineType.PostgreSQL)
                {
                    if (!m_loadServerName)
                    {
                        m_ComboBoxServer.Items.Clear();
                        DataTable dtServerName = CommonToolkit.DatasourceWrap.CurrentDataTable;
                        foreach (DataRow row in dtServerName.Rows)
                        {
                            if (!m_ComboBoxServer.Items.Contains(row[0]))
                            {
                                m_ComboBoxServer.Items.Add(row[0]);
                            }
                        }
                        if (m_ComboBoxServer.Items.Count > 0)
                        {
                            m_ComboBoxServer.SelectedIndex = 0;
                        }
                        m_loadServerName = true;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// An empty alias gets the error icon to the left of the box. Any non-empty text clears
        /// every error set on the provider.
        /// </summary>
        private void m_TextBoxAlias_TextChanged(object sender, EventArgs e)
        {
            if (m_TextBoxAlias.Text == string.Empty)
            {
                this.m_errorProvider.SetError(m_TextBoxAlias, CoreResources.String_AliasError);
                this.m_errorProvider.SetIconAlignment(m_TextBoxAlias, ErrorIconAlignment.MiddleLeft);
            }
            else
            {
                this.m_errorProvider.Clear();
            }
        }

        private void SetOGCDefaultAlias()
        {
            try
            {
                string strServer = string.Empty;
                int idx = this.m_TextBoxServer.Text.IndexOf(":" + System.IO.Path.DirectorySeparatorChar);
                if (idx < 0)
                {
                    idx = this.m_TextBoxServer.Text.IndexOf(":" + System.IO.Path.AltDirectorySeparatorChar);
                }
                if (idx >= 0 && idx + 3 < this.m_TextBoxServer.Text.Length)
                {
                    strServer = this.m_TextBoxServer.Text.Substring(idx + 3);
                    idx = strServer.IndexOf(System.IO.Path.DirectorySeparatorChar);
                    if (idx < 0)
                    {
                        idx = strServer.IndexOf(System.IO.Path.AltDirectorySeparatorChar);
                    }
                    // When idx is 0 (a separator right after '://'), the whole remainder is kept
                    // as the host.
                    if (idx > 0)
                    {
                        strServer = strServer.Substring(0, idx);
                    }
                    strServer += "_";
                }
                this.m_TextBoxAlias.Text = strServer + this.m_ComboBoxServerType.Text;
                //OGC进行特殊处理，WMTS、WMS、WCS数据源只读，WFS数据源可读写
                if (m_ComboBoxServerType.Text.Equals(DataViewResources.String_OGCWFS))
                {
                    // Only for WFS does OGC get an unlocked, writable read-only box, overriding
                    // the locked read-only state that SetControlsEnabled gave it.
                    m_CheckBoxReadOnly.Checked = false;
                    m_CheckBoxReadOnly.Enabled = true;
                }
                else
                {
                    m_CheckBoxReadOnly.Checked = true;
                    m_CheckBoxReadOnly.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same dispatch as the server combo handler, for engines that show the server text box.
        /// </summary>
        private void m_TextBoxServer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_engineType != 0)
                {
                    if (m_engineType == EngineType.OGC)
                    {
                        this.SetOGCDefaultAlias();
                    }
                    else
                    {
                        this.SetDefaultAlias();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when OGC selects its first type in SetDatasourceOpen, when DatasourceCloseInfo
        /// matches a saved type, and on user choice.
        /// </summary>
        private void m_ComboBoxServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_engineType != 0)
                {
                    if (m_engineType == EngineType.OGC)
                    {
                        this.SetOGCDefaultAlias();
                    }
                    else
                    {
                        this.SetDefaultAlias();
                    }
                }
            }
            catch
            {
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoConnect;
        private SuperMap.Desktop.UI.UILabel m_labelOpenMode;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxAlias;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxReadOnly;
        private SuperMap.Desktop.UI.UIComboBox m_ComboBoxServer;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPassword;
        private SuperMap.Desktop.UI.UITextBox m_textBoxUser;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxDatabase;
        private SuperMap.Desktop.UI.UILabel m_labelPassword;
        private SuperMap.Desktop.UI.UILabel m_labelUser;
        private SuperMap.Desktop.UI.UILabel m_labelDatabase;
        private SuperMap.Desktop.UI.UILabel m_labelServer;
        private SuperMap.Desktop.UI.UIComboBox m_ComboBoxServerType;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxServer;

        /// <summary>
        /// Disposes the designer container along with the control, then lets the base release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The server combo and server text box share the first row, and the
        /// database text box and service type combo share the second, which is why
        /// SetControlsEnabled shows only one of each pair. It also wires the alias, server,
        /// database and service type handlers, hides the auto-connect box, masks the password, and
        /// assigns an empty connection array through the property setter.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxAutoConnect = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelOpenMode = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxAlias = new SuperMap.Desktop.UI.UITextBox();
            this.m_CheckBoxReadOnly = new SuperMap.Desktop.UI.UICheckBox();
            this.m_ComboBoxServer = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxUser = new SuperMap.Desktop.UI.UITextBox();
            this.m_TextBoxDatabase = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUser = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatabase = new SuperMap.Desktop.UI.UILabel();
            this.m_labelServer = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxServerType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_TextBoxServer = new SuperMap.Desktop.UI.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_checkBoxAutoConnect
            // 
            this.m_checkBoxAutoConnect.AutoSize = true;
            this.m_checkBoxAutoConnect.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoConnect.Location = new System.Drawing.Point(206, 146);
            this.m_checkBoxAutoConnect.Name = "m_checkBoxAutoConnect";
            this.m_checkBoxAutoConnect.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxAutoConnect.TabIndex = 15;
            this.m_checkBoxAutoConnect.Text = "AutoConnect";
            this.m_checkBoxAutoConnect.UseVisualStyleBackColor = true;
            this.m_checkBoxAutoConnect.Visible = false;
            // 
            // m_labelOpenMode
            // 
            this.m_labelOpenMode.AutoSize = true;
            this.m_labelOpenMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOpenMode.Location = new System.Drawing.Point(3, 147);
            this.m_labelOpenMode.Name = "m_labelOpenMode";
            this.m_labelOpenMode.Size = new System.Drawing.Size(59, 12);
            this.m_labelOpenMode.TabIndex = 13;
            this.m_labelOpenMode.Text = "OpenMode:";
            // 
            // m_TextBoxAlias
            // 
            this.m_TextBoxAlias.Location = new System.Drawing.Point(104, 115);
            this.m_TextBoxAlias.Name = "m_TextBoxAlias";
            this.m_TextBoxAlias.Size = new System.Drawing.Size(291, 21);
            this.m_TextBoxAlias.TabIndex = 12;
            this.m_TextBoxAlias.TextChanged += new System.EventHandler(this.m_TextBoxAlias_TextChanged);
            // 
            // m_CheckBoxReadOnly
            // 
            this.m_CheckBoxReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CheckBoxReadOnly.AutoSize = true;
            this.m_CheckBoxReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxReadOnly.Location = new System.Drawing.Point(104, 146);
            this.m_CheckBoxReadOnly.Name = "m_CheckBoxReadOnly";
            this.m_CheckBoxReadOnly.Size = new System.Drawing.Size(72, 16);
            this.m_CheckBoxReadOnly.TabIndex = 14;
            this.m_CheckBoxReadOnly.Text = "ReadOnly";
            this.m_CheckBoxReadOnly.UseVisualStyleBackColor = true;
            // 
            // m_ComboBoxServer
            // 
            this.m_ComboBoxServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboBoxServer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxServer.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxServer.FormattingEnabled = true;
            this.m_ComboBoxServer.Location = new System.Drawing.Point(104, 9);
            this.m_ComboBoxServer.Name = "m_ComboBoxServer";
            this.m_ComboBoxServer.Size = new System.Drawing.Size(291, 20);
            this.m_ComboBoxServer.TabIndex = 2;
            this.m_ComboBoxServer.TextChanged += new System.EventHandler(this.m_ComboBoxServer_TextChanged);
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(3, 120);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(95, 12);
            this.m_labelName.TabIndex = 11;
            this.m_labelName.Text = "datasourceAlia:";
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Location = new System.Drawing.Point(104, 88);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(291, 21);
            this.m_textBoxPassword.TabIndex = 10;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            // 
            // m_textBoxUser
            // 
            this.m_textBoxUser.Location = new System.Drawing.Point(104, 61);
            this.m_textBoxUser.Name = "m_textBoxUser";
            this.m_textBoxUser.Size = new System.Drawing.Size(291, 21);
            this.m_textBoxUser.TabIndex = 8;
            // 
            // m_TextBoxDatabase
            // 
            this.m_TextBoxDatabase.Location = new System.Drawing.Point(104, 34);
            this.m_TextBoxDatabase.Name = "m_TextBoxDatabase";
            this.m_TextBoxDatabase.Size = new System.Drawing.Size(291, 21);
            this.m_TextBoxDatabase.TabIndex = 6;
            this.m_TextBoxDatabase.TextChanged += new System.EventHandler(this.m_TextBoxDatabase_TextChanged);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPassword.Location = new System.Drawing.Point(3, 93);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 9;
            this.m_labelPassword.Text = "Password:";
            // 
            // m_labelUser
            // 
            this.m_labelUser.AutoSize = true;
            this.m_labelUser.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUser.Location = new System.Drawing.Point(3, 66);
            this.m_labelUser.Name = "m_labelUser";
            this.m_labelUser.Size = new System.Drawing.Size(59, 12);
            this.m_labelUser.TabIndex = 7;
            this.m_labelUser.Text = "userName:";
            // 
            // m_labelDatabase
            // 
            this.m_labelDatabase.AutoSize = true;
            this.m_labelDatabase.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatabase.Location = new System.Drawing.Point(3, 39);
            this.m_labelDatabase.Name = "m_labelDatabase";
            this.m_labelDatabase.Size = new System.Drawing.Size(59, 12);
            this.m_labelDatabase.TabIndex = 4;
            this.m_labelDatabase.Text = "database:";
            // 
            // m_labelServer
            // 
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServer.Location = new System.Drawing.Point(3, 12);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(47, 12);
            this.m_labelServer.TabIndex = 1;
            this.m_labelServer.Text = "server:";
            // 
            // m_ComboBoxServerType
            // 
            this.m_ComboBoxServerType.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxServerType.FormattingEnabled = true;
            this.m_ComboBoxServerType.Location = new System.Drawing.Point(104, 35);
            this.m_ComboBoxServerType.Name = "m_ComboBoxServerType";
            this.m_ComboBoxServerType.Size = new System.Drawing.Size(291, 20);
            this.m_ComboBoxServerType.TabIndex = 5;
            this.m_ComboBoxServerType.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxServerType_SelectedIndexChanged);
            // 
            // m_TextBoxServer
            // 
            this.m_TextBoxServer.Location = new System.Drawing.Point(104, 8);
            this.m_TextBoxServer.Name = "m_TextBoxServer";
            this.m_TextBoxServer.Size = new System.Drawing.Size(291, 21);
            this.m_TextBoxServer.TabIndex = 3;
            this.m_TextBoxServer.TextChanged += new System.EventHandler(this.m_TextBoxServer_TextChanged);
            // 
            // _DatasourceOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_checkBoxAutoConnect);
            this.Controls.Add(this.m_labelOpenMode);
            this.Controls.Add(this.m_TextBoxAlias);
            this.Controls.Add(this.m_CheckBoxReadOnly);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_textBoxUser);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_labelUser);
            this.Controls.Add(this.m_labelDatabase);
            this.Controls.Add(this.m_labelServer);
            this.Controls.Add(this.m_ComboBoxServerType);
            this.Controls.Add(this.m_ComboBoxServer);
            this.Controls.Add(this.m_TextBoxServer);
            this.Controls.Add(this.m_TextBoxDatabase);
            this.DatasourceConnectionInfo = new SuperMap.Data.DatasourceConnectionInfo[0];
            this.Name = "_DatasourceOpen";
            this.Size = new System.Drawing.Size(402, 170);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

	}
}
